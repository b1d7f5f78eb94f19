namespace CmdEditProgram
{
    /// <summary>
    /// What a CEC command does when the display does not reply (ControlCEC.ProcessingNoReply);
    /// the values are those the list output prints as ERROR:STOP (0) and ERROR:EXEC (1).
    /// </summary>
    public enum DisplayProccessingNoReply
    {
        Stop = 0,
        Stay = 1
    }
}
