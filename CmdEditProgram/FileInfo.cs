/*
 * Holds fixed identity strings for the tool; outside code can only read them, and
 * FileInfoBRIVIRIOCmdEdit sets them in its constructor.
 */
namespace CmdEditProgram
{
    class FileInfo
    {
        public string SOFT_NAME { get; protected set; }
        public string SOFTB_NAME { get; protected set; }
        public string SOFT_VERSION { get; protected set; }
        public string SOFT_REVISION { get; protected set; }
        public string SOFT_DATE { get; protected set; }
    }

    class FileInfoBRIVIRIOCmdEdit : FileInfo
    {
        public FileInfoBRIVIRIOCmdEdit()
        {
            #region ファイル情報
            SOFT_NAME = "Control Command Configuration Tool";
            // Becomes the first field of every backup header written by BackupFileWriter2.
            SOFTB_NAME = "MSD-4402-A/4403-A V1.00";
            SOFT_VERSION = "1.80";
            SOFT_REVISION = "R1";
            SOFT_DATE = "2023/10/01";
            #endregion
        }
    }
}
