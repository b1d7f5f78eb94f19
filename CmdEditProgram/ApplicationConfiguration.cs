/*
 * Holds the settings that the application's 16-line configuration file stores: the connection
 * choice, the serial port parameters, the LAN address and port, and four file names.
 * ConfigFileReader fills an instance field by field, and ConfigFileWriter writes the same fields
 * back in the same order. The RSSetting and LANSetting properties bundle the current values into
 * the objects that the connection classes take.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// 「COMMAND EDIT PROGRAM.INI」ファイルを管理するコンテナクラスです。
    /// </summary>
    internal class ApplicationConfiguration
    {
        /// <summary>
        /// 接続の種類を示すフラグです。
        /// </summary>
        public ConnectionType ConnectFlag
        {
            get;
            set;
        }

        /// <summary>
        /// シリアルCOMのポートです。
        /// </summary>
        public int ComPort
        {
            get;
            set;
        }

        /// <summary>
        /// シリアルCOMのパラメータであるボーレートです。
        /// </summary>
        public BaudRate BaudRate
        {
            get;
            set;
        }

        /// <summary>
        /// シリアルCOMのパラメータのbit数です。
        /// </summary>
        public DataBit DataBit
        {
            get;
            set;
        }

        /// <summary>
        /// シリアルCOMのパラメータであるパリティチェックです。
        /// </summary>
        public ParityCheck ParityCheck
        {
            get;
            set;
        }

        /// <summary>
        /// シリアルCOMのパラメータであるストップビットです。
        /// </summary>
        public StopBit StopBit
        {
            get;
            set;
        }

        /// <summary>
        /// LAN接続時に使われるipアドレスです。
        /// </summary>
        public int[] IPAddress
        {
            get;
            set;
        }

        /// <summary>
        /// LAN接続時に使われるポート番号です。
        /// </summary>
        public int PortNumber
        {
            get;
            set;
        }

        /// <summary>
        /// コマンドファイル名です。
        /// </summary>
        public string CommandFileName
        {
            get;
            set;
        }

        /// <summary>
        /// セッティングファイル名です。
        /// </summary>
        public string SettingFileName
        {
            get;
            set;
        }

        /// <summary>
        /// リストファイル名です。
        /// </summary>
        public string ListFileName
        {
            get;
            set;
        }

        /// <summary>
        /// バックアップファイル名です。
        /// </summary>
        public string BackupFileName
        {
            get;
            set;
        }

        /// <summary>
        /// ConfigFileWriter starts its header line with SOFT_NAME, and ConfigFileReader rejects any
        /// file whose first line does not begin with this text, so changing it makes existing files
        /// unreadable.
        /// </summary>
        public static readonly string SOFT_NAME = "COMMAND EDIT PROGRAM";

        public static readonly string SOFTB_NAME = "MSD-4402-A/4403-A V1.00";

        /// <summary>
        /// ConfigFileWriter writes this version into the configuration header. CommandFileWriter
        /// uses its own SOFT_VERSION constant for the command file header.
        /// </summary>
        public static readonly string SOFT_VERSION = "1.02";

        /// <summary>ファイルに記載されている列数です。</summary>
        public static readonly int COLUMN_OF_FILE = 16;

        /// <summary>
        /// インスタンスを初期化する際に実行する処理を記述するコンストラクタです。
        /// </summary>
        public ApplicationConfiguration()
        {
            // Holds one element per dotted-decimal octet. ConfigFileReader writes indexes 0 to 3
            // and ConfigFileWriter reads them, so the array must exist with at least four entries
            // before either one runs.
            this.IPAddress = new int[4];
        }

        /// <summary>
        /// RS232リモートの設定に関するクラスです。
        /// </summary>
        public RSSetting RSSetting
        {
            get
            {
                // Each read builds a new RSSetting from the current property values, so a later
                // change to ComPort or BaudRate does not alter a value already taken.
                return new RSSetting(this.ComPort, this.BaudRate, this.DataBit, this.ParityCheck, this.StopBit);
            }
        }

        /// <summary>
        /// LANリモートの設定に関するクラスです。
        /// </summary>
        /// <value>
        /// LANリモートの設定に関するクラスです。
        /// </value>
        public LANSetting LANSetting
        {
            get
            {
                // Built anew on each read from IPAddress and PortNumber.
                return new LANSetting(this.IPAddress, this.PortNumber);
            }
        }
    }
}
