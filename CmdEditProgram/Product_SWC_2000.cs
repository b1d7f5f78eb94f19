/*
 * Describes the SWC-2000 model to the command editor by overriding Product with fixed values. It
 * has no tallies, control panels or notify slots, and 1 RS port and 7 LAN ports, and its port
 * table maps RS1, LAN1 to LAN7 and LoopBack. The initial link list holds sixteen button toggles
 * for letters A to P plus single power-on and power-off links, all fed from one IDPublisher.
 * GetBackupInfo lists five backup data types and passes DisplayName to SetUsed with false.
 * SetUnitMenuCommandTable fills the base table before replacing the RS232C command-mode query
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace CmdEditProgram
{
    class Product_SWC_2000 : Product
    {

        #region プロパティ

        public override string ProductName { get; protected set; } = "SWC-2000";
   
        #endregion プロパティ

        #region プロテクトメソッド


        /// <summary>
        /// ハードウェアの仕様を取得する
        /// </summary>
        /// <returns></returns>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            int dmaxTally = 0;
            int dmaxControllPanel = 0;
            int dmaxNotify = 0;
            // All three limits are zero, in the argument order tally, control panel, notify.
            return new HardwareSpecifications(dmaxTally, dmaxControllPanel, dmaxNotify);
        }
        /// <summary>
        /// コマンド編集の仕様を取得する
        /// </summary>
        /// <returns></returns>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            int lengthCommand = 32;
            int lengthPassward = 30;
            int lengthCommunicationData = 32;
            int dmaxLinkCount = 34;
            int dmaxToggleStatus = 9;

            // Compared with MSD-EX32, the link count limit is 34 instead of 21 and the toggle
            // status limit is 9 instead of 10, while the three lengths are the same.
            return new CommandEditSpecifications(lengthCommand, lengthPassward, lengthCommunicationData, dmaxLinkCount, dmaxToggleStatus);
        }
        /// <summary>
        /// ポートの仕様を取得する
        /// </summary>
        /// <returns></returns>
        protected override PortSpecifications GetPortSpecifications()
        {
            int dmaxPortRS = 1;
            int dmaxPortLan = 7;

            // Seven LAN ports match LAN1 to LAN7 in GetPortName; this model's table has no LAN8
            // entry.
            return new PortSpecifications(dmaxPortRS, dmaxPortLan);
        }

        /// <summary>
        /// 製品に紐づくイニシャライズコマンドのリンクリストを取得
        /// </summary>
        /// <returns></returns>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            // The result is ordered as sixteen button toggles, then power on, then power off.
            var link = new List<CommandLink>();

            //ButtonLink
            IDPublisher idPublisher = new IDPublisher(0);
            // Sixteen one-character strings, A to P, are each turned into a condition by
            // ExecutionConditionInfoFactory.GetTypeCommand.
            string[] buttonChared = "ABCDEFGHIJKLMNOP".ToCharArray().Select(s => s.ToString()).ToArray();
            for (int i = 0; i <= buttonChared.Length -1; i++)
            {
                // Names are one-based, unlike the zero-based tally names on MSD-EX32: i = 0 with
                // letter A gives "BUTTON  1", and i = 15 with letter P gives "BUTTON  16".
                int idx = i + 1;
                string toggleName = "BUTTON  " + idx;
                link.AddRange(MakeCommandLinkToggleOrSingle(toggleName, ExecutionConditionInfoFactory.GetTypeCommand(buttonChared[i]), idPublisher, toggle: true));
            }

            //電源リンク
            link.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), idPublisher, toggle: false));
            // Power off is added after power on with the same idPublisher, as a single link rather
            // than a toggle.
            link.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_OFF, new ExecutionConditionInfo(LinkType.PowerOff), idPublisher, toggle: false));
            return link;
        }
        

        public override BackupInfo GetBackupInfo()
        {
            // Each BitData takes the enum member's name from Enum.GetName and its bit value from
            // the member's integer, so IP becomes the name "IP" with the value
            // (int)BackupDataType.IP.
            var dict = new Dictionary<BackupDataType, BitData>()
            {
                { BackupDataType.IP,                new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.IP), (int)BackupDataType.IP) },
                { BackupDataType.PresetCommand,     new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.PresetCommand), (int)BackupDataType.PresetCommand) },
                { BackupDataType.ReplyCommand,      new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.ReplyCommand), (int)BackupDataType.ReplyCommand) },
                { BackupDataType.CommandLink,       new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.CommandLink), (int)BackupDataType.CommandLink) },
                { BackupDataType.WebBrowserName,    new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.WebBrowserName), (int)BackupDataType.WebBrowserName) },
            };

            var ret = new BackupInfo(dict);
            // DisplayName is not a key in the dictionary above; it is passed to SetUsed with false
            // after the BackupInfo is built.
            ret.SetUsed((int)BackupDataType.DisplayName, false);
            return ret;
        }

      

        /// <summary>
        /// TallyOutputの制御情報を取得する
        /// </summary>
        /// <returns></returns>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            // No tally output or CEC control object is supplied for this model; both getters
            // return null.
            return null;
        }
        /// <summary>
        /// CECの制御情報を取得する
        /// </summary>
        /// <returns></returns>
        protected override ControlCEC GetControlCEC()
        {
            return null;
        }

        /// <summary>
        /// デバイスポート情報を取得する
        /// </summary>
        /// <returns></returns>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // The LoopBack entry passes the literal 8 as its bit value, where every other entry
            // casts a MenuCommandUsableFlag member.
            var portNameDic = new Dictionary<PortType, BitData>() {
            #region 機器端子 

            { PortType.RS1,        new BitData("RS1"        ,(int)MenuCommandUsableFlag.CMD_RS1        ) },
            { PortType.LAN1,       new BitData("LAN1"       ,(int)MenuCommandUsableFlag.CMD_LAN1       ) },
            { PortType.LAN2,       new BitData("LAN2"       ,(int)MenuCommandUsableFlag.CMD_LAN2       ) },
            { PortType.LAN3,       new BitData("LAN3"       ,(int)MenuCommandUsableFlag.CMD_LAN3       ) },
            { PortType.LAN4,       new BitData("LAN4"       ,(int)MenuCommandUsableFlag.CMD_LAN4       ) },
            { PortType.LAN5,       new BitData("LAN5"       ,(int)MenuCommandUsableFlag.CMD_LAN5       ) },
            { PortType.LAN6,       new BitData("LAN6"       ,(int)MenuCommandUsableFlag.CMD_LAN6       ) },
            { PortType.LAN7,       new BitData("LAN7"       ,(int)MenuCommandUsableFlag.CMD_LAN7       ) },
            { PortType.LoopBack,   new BitData("Loop Back"  ,8                                         ) },

            #endregion 機器端子
            };
            return portNameDic;
        }

        /// <summary>
        /// コマンド管理クラスをセットする。
        /// </summary>
        protected override void SetUnitMenuCommandTable()
        {
            //------------------------------------
            // システム
            //------------------------------------
            base.SetUnitMenuCommandTable();
            // RS232Cｺﾏﾝﾄﾞﾓｰﾄﾞ
            UnitMenuCommandTable[ProductCommand.GET_RS_COMMUNITION_MODE] = CommandTableCollection.TableGetRSCommunicationMode.GetClientAppSideCommandInfo(PatternGetRSCommunicationMode.SEND_DEFAULT, PatternGetRSCommunicationMode.PROCESS_DONT_SPECIFY_NUMBER, null);
        }
        #endregion プロテクトメソッド
    }
}
