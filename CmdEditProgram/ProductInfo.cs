/*
 * Reads and writes product limits kept in a custom configuration section named ProductInfo. Load
 * opens the executable configuration file named in a file map and returns that section. The int
 * properties read and write the section's attributes through the base indexer, keyed by the string
 * constants. Save writes changes back through the configuration the section was read from, so it
 * needs an instance returned by Load.
 */
using System.Configuration;        //ExeConfigurationFileMap , ConfigurationManager で必要

namespace CmdEditProgram
{
    class ProductInfo : ConfigurationSection
    {
        /// <summary>
        /// PortName, NumberOfPort, UnUsedPortFlag and UnUsedPortPosition have no
        /// ConfigurationProperty attribute, so they are plain in-memory values that Load does not
        /// fill and Save does not write; NumberOfPort starts at 8.
        /// </summary>
        public string[] PortName { get; set; }
        public int NumberOfPort { get; set; } = 8;
        public bool UnUsedPortFlag { get; set; }
        public int[] UnUsedPortPosition { get; set; }

        /// <summary>
        /// 標準入力の数の最大値
        /// </summary>
        public const string Input_Max = "9";
        /// <summary>
        /// 標準出力の数の最大値
        /// </summary>
        public const string Output_Max = "4";
        /// <summary>
        /// 入力コマンド数の最大値
        /// </summary>
        public const string Command_Max = "30";
        /// <summary>
        /// 入力コンタクト数の最大値
        /// </summary>
        public const string Contact_Max = "9";
        /// <summary>
        /// ＬＡＮポート番号の最大値
        /// </summary>
        public const string LANPort_Max = "65535";
        /// <summary>
        /// 外部返信コマンド数
        /// </summary>
        public const string NumberOfReplyCommand = "32";
        /// <summary>
        /// コマンド連結数
        /// </summary>
        public const string NumberOfCommandLink = "32";
        /// <summary>
        /// 外部インターフェース用ポート数
        /// </summary>
        public const string NumberOfPort_RS = "32";
        /// <summary>
        /// 外部インターフェース用ＬＡＮ数
        /// </summary>
        public const string NumberOfPort_LAN = "32";

        public static ProductInfo Load()
        {
            string exeFilePath = ""; // DLLではなくEXEを開いていると想定

            // The file map decides which file Load reads and which file Save later writes.
            var fileMap = new ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = exeFilePath;

            // ConfigurationUserLevel.None opens only the application-level file named in the map,
            // with no per-user files merged in.
            var config = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);

            // The as cast yields null when the section is absent or is not a ProductInfo, so
            // callers must check for null.
            return config.GetSection("ProductInfo") as ProductInfo;
        }

        public void Save()
        {
            // CurrentConfiguration is the Configuration this section came from; a section built
            // with new has none, so call this only on an instance from Load.
            this.CurrentConfiguration.Save();
        }

        /// <summary>
        /// 標準入力の数の最大値を設定します。
        /// </summary>
        [ConfigurationProperty(Input_Max, DefaultValue = 9)]
        public int InputMax
        {
            get
            {
                // The constants are attribute names, not limits: this reads the attribute named by
                // Input_Max and unboxes it as int, which works because DefaultValue is an int;
                // with no attribute in the file it returns 9.
                return (int)base[Input_Max];
            }
            set
            {
                // The new value stays in memory until Save writes it to the file.
                base[Input_Max] = value;
            }
        }

        /// <summary>
        /// 標準出力の数の最大値を設定します。
        /// </summary>
        [ConfigurationProperty(Output_Max, DefaultValue = 4)]
        public int OutputMax
        {
            get
            {
                return (int)base[Output_Max];
            }
            set
            {
                base[Output_Max] = value;
            }
        }

        /// <summary>
        /// 入力コマンド数の最大値を設定します。
        /// </summary>
        [ConfigurationProperty(Command_Max, DefaultValue = 30)]
        public int CommandMax
        {
            get
            {
                return (int)base[Command_Max];
            }
            set
            {
                base[Command_Max] = value;
            }
        }

        /// <summary>
        /// 入力コンタクト数の最大値を設定します。
        /// </summary>
        [ConfigurationProperty(Contact_Max, DefaultValue = 9)]
        public int ContactMax
        {
            get
            {
                return (int)base[Contact_Max];
            }
            set
            {
                base[Contact_Max] = value;
            }
        }

        /// <summary>
        /// ＬＡＮポート番号の最大値を設定します。
        /// </summary>
        [ConfigurationProperty(LANPort_Max, DefaultValue = 65535)]
        public int LANPortMax
        {
            get
            {
                return (int)base[LANPort_Max];
            }
            set
            {
                base[LANPort_Max] = value;
            }
        }

        /// <summary>
        /// 外部返信コマンド数を設定します。
        /// </summary>
        [ConfigurationProperty(LANPort_Max, DefaultValue = 32)]
        public int NumberOfExternalCommand
        {
            get
            {
                return (int)base[LANPort_Max];
            }
            set
            {
                base[LANPort_Max] = value;
            }
        }
    }
}
