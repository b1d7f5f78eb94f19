/*
 * Lists the kinds of device data a backup covers, from IP settings to display names.
 */
namespace CmdEditProgram
{
    public enum BackupDataType
    {
        IP,
        PresetMemory,
        UnitData,
        InputVideo,
        CrossPoint,
        EDID,
        PresetCommand,
        ReplyCommand,
        CommandLink,
        WebBrowserName,
        DisplayName,
    }
}
