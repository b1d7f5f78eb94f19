/*
 * Describes the MSD-EX32 model to the command editor by overriding Product with fixed values. Each
 * specification getter builds a new object from local constants. GetPortName maps RS1, LAN1 to
 * LAN8 and LoopBack to display names and usable-flag bits. GetProductInitializeCommandLinkList
 * builds ten tally toggle links and a power-on link, all fed from one IDPublisher.
 * SetUnitMenuCommandTable fills the base table first and then replaces its two RS232C entries.
 */
using System.Collections.Generic;
using System.Linq;
namespace CmdEditProgram
{
    class Product_MSD_EX32 : Product
    {
        #region プロパティ

        public override string ProductName { get; protected set; } = "MSD-EX32";
       

        #endregion プロパティ

        #region プロテクトメソッド


        /// <summary>
        /// ハードウェアの仕様を取得する
        /// </summary>
        /// <returns></returns>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            int dmaxTally = 32;
            int dmaxControllPanel = 32;
            int dmaxNotify = 0;
            // The constructor arguments are positional ints in the order tally, control panel,
            // notify, so swapping two locals would change the limits without a compile error.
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
            int dmaxLinkCount = 21;
            int dmaxToggleStatus = 10;

            // The argument order is command length, password length, communication data length,
            // link count limit, toggle status limit; the toggle limit of 10 equals the ten tally
            // letters used for the initial links.
            return new CommandEditSpecifications(lengthCommand, lengthPassward, lengthCommunicationData, dmaxLinkCount, dmaxToggleStatus);
        }
        /// <summary>
        /// ポートの仕様を取得する
        /// </summary>
        /// <returns></returns>
        protected override PortSpecifications GetPortSpecifications()
        {
            int dmaxPortRS = 1;
            int dmaxPortLan = 8;

            // These counts agree with the GetPortName table, which holds RS1 and LAN1 to LAN8; the
            // LoopBack entry there is not counted.
            return new PortSpecifications(dmaxPortRS, dmaxPortLan);
        }

        /// <summary>
        /// 製品に紐づくイニシャライズコマンドのリンクリストを取得
        /// </summary>
        /// <returns></returns>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            // Entries are appended in order: the ten tally toggles first, then the power-on link
            // last.
            var link = new List<CommandLink>();

            //TallyLink
            IDPublisher idPublisher = new IDPublisher(0);
            // Splits the letters into ten one-character strings, and each is handed to
            // ExecutionConditionInfoFactory.GetTypeCommand to form that tally's condition.
            string[] tallyChared = "ABCDEFGHIJ".ToCharArray().Select(s => s.ToString()).ToArray();
            for (int i = 0; i <= tallyChared.Length - 1; i++)
            {
                // The index is zero-based here, so names run from "TENKEY  0" for letter A to
                // "TENKEY  9" for letter J, each with two spaces before the digit.
                string toggleName = "TENKEY  " + i;
                // The same idPublisher, started at 0, is passed to every call, including the
                // power-on link below, so all links in the list draw from one publisher.
                link.AddRange(MakeCommandLinkToggleOrSingle(toggleName, ExecutionConditionInfoFactory.GetTypeCommand(tallyChared[i]), idPublisher, toggle: true));
            }

            //電源リンク
            link.AddRange(MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), idPublisher, toggle: false));

            return link;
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
            // Each value pairs a display name with the integer of its MenuCommandUsableFlag
            // member, and a new dictionary is created on every call.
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
                { PortType.LAN8,       new BitData("LAN8"       ,(int)MenuCommandUsableFlag.CMD_LAN8       ) },
                { PortType.LoopBack,   new BitData("Loop Back"  ,(int)MenuCommandUsableFlag.CMD_LOOP_BACK  ) },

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
            // RS232C
            UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_SETTING] = CommandTableCollection.TableSetRSCommunicationSetting.GetClientAppSideCommandInfo(PatternSetRSCommunicationSetting.SEND_DONT_SPECIFY_NUMBER, PatternSetRSCommunicationSetting.PROCESS_DONT_SPECIFY_NUMBER, new ValueMap(0, 0));
            // RS232Cｺﾏﾝﾄﾞﾓｰﾄﾞ
            UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_MODE] = CommandTableCollection.TableSetRSCommunicationMode.GetClientAppSideCommandInfo(PatternSetRSCommunicationMode.SEND_DONT_SPECIFY_NUMBER, PatternSetRSCommunicationMode.PROCESS_DEFAULT, new ValueMap(0, 0));

        }
        #endregion プロテクトメソッド
    }
}
