/*
 * Defines a device model that has a second RS port on OUT1B, by overriding Product hooks that
 * return fixed limits and factory-default settings. The spec getters give output, meter, command,
 * link and port counts. The initializers build default RS, LAN and command-link lists, and the LAN
 * loop count is read from UnitSpecifications.PortSpec. Tally and CEC controls use fixed port
 * numbers, the menu command table is edited after the base fills it, and GetPortName assigns each
 * port a bit, including bit 4 for the extra RS port.
 */
using CmdEditProgram.Properties;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CmdEditProgram
{
	/// <summary>
	/// Model definition reached through the Product base class; apart from the static
	/// IsHalfWidthAlphanumeric helper used by the password check, every member here is an override.
	/// </summary>
	class ProductMSDV41UC : Product
	{
        /// <summary>
        /// Name string reported for this model; only Product or a subclass can set it, because the
        /// setter is protected.
        /// </summary>
        public override string ProductName { get; protected set; } = "MSD-V41UC";

        /// <summary>
        /// Hardware limits are 4 outputs, 1 audio level meter and 6 video level meters; OutputMax
        /// is reused by GetControlCEC as the key-assign port count.
        /// </summary>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            // MSD-V41UCのハード仕様
            int outputMax = 4;
            int audioLevelMeterMax = 1;
            int videoLevelMeterMax = 6;
			return new HardwareSpecifications(outputMax, audioLevelMeterMax, videoLevelMeterMax);
		}

		/// <summary>
		/// Limits the editor to 64 commands and 32 links with names up to 30 characters, and 9
		/// key-scheduler items, equal to the nine toggle links created later.
		/// </summary>
		protected override CommandEditSpecifications GetCommandEditSpecifications()
		{
            // MSD-V41UCのCommandEdit仕様
            int commandCountMax = 64;
            int commandNameLengthMax = 30;
            int linkCountMax = 32;
            int linkNameLengthMax = 30;
            int keyItemCountInKeyScheduler = 9;
			return new CommandEditSpecifications(commandCountMax, commandNameLengthMax, linkCountMax, linkNameLengthMax, keyItemCountInKeyScheduler);
        }

        /// <summary>
        /// Two RS ports, RS1 and OUT1B_RS, and twelve LAN ports; GetPortName lists a bit for each
        /// of them.
        /// </summary>
        protected override PortSpecifications GetPortSpecifications()
        {
            // MSD-V41UCのポート仕様
            int rsPortCount = 2;
            int lanPortCount = 12;
            return new PortSpecifications(rsPortCount, lanPortCount);
        }



        /// <summary>
        /// Builds the default RS list with shared parameters of 9600 bps, 8 data bits, no parity
        /// and 1 stop bit, plus a Receive/Transmitter choice per port.
        /// </summary>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            // 各ポートにつき、レシーブかトランスミッターを設定する
            List<RSCommunication> s = new List<RSCommunication>();
            // The count is fixed at 2 instead of coming from the port specification; a value above
            // the two entries of port would make the lookup fail.
            int a = 2;
            // 下表設定
            // 通信パラメータ
            SerialCommunicationParameters sp = new SerialCommunicationParameters();
            sp.BaudRate = BaudRate.Bps_9600;
            sp.DataBits = DataBit.Bit_8;
            sp.Parity = ParityCheck.None;
            sp.StopBits = StopBit.Bit_1;
            // ポート
            List<PortType> port = new List<PortType>
            {
                //RS1
                PortType.RS1,
                //OUT1B RS
                PortType.OUT1B_RS
            };
            // temp is incremented with i, so it always indexes the same position as i.
            for (int i = 0, temp = 0; i <= a - 1; i++)
            {
                // ポートごとのさらなる設定
                // レシーブか、トランスミッターか
                List<Parameter> r = new List<Parameter>();
                // 受信
                r.Add(new Parameter(0, "Receive"));
                // 送信
                r.Add(new Parameter(1, "Transmitter"));
                // Traced: i = 0 gives RS1 with Receive (0), and i = 1 gives OUT1B_RS with
                // Transmitter (1).
                int setting = i >= 1 ? 1 : 0;
                SettingItems service = new SettingItems(new ValueMap(r, setting));
                // RSポート設定情報をリスト化
                PortType p = port[temp];
                // Clone is applied to both service and sp before they go into the entry.
                s.Add(new RSCommunication(p, service.Clone(), sp.Clone()));
                temp++;
            }
            return s;
        }

        public override List<LANOperation> GetProductInitializeLANOperation()
        {
            // 各ポートにつき、LanIOモードを設定する
            List<LANOperation> s = new List<LANOperation>();
            // The count is read from the unit specification and must stay within the 12 entries of
            // port, or port[temp] throws.
            int a = UnitSpecifications.PortSpec.NumberOfPortLAN;
            // 下表設定
            // ポート
            List<PortType> port = new List<PortType>
            {
                //LAN1
                PortType.LAN1,
                //LAN2
                PortType.LAN2,
                //LAN3
                PortType.LAN3,
                //LAN4
                PortType.LAN4,
                //LAN5
                PortType.LAN5,
                //LAN6
                PortType.LAN6,
                //LAN7
                PortType.LAN7,
                //LAN8
                PortType.LAN8,
                //OUT1B LAN
                PortType.OUT1B_LAN,
                //OUT2B LAN
                PortType.OUT2B_LAN,
                //OUT3B LAN
                PortType.OUT3B_LAN,
                //OUT4B LAN
                PortType.OUT4B_LAN
            };
            // Only 23, 80, 1100 and 5000–6999 pass. So 6000 is accepted, while 4000 is rejected
            // despite lying inside the ValueMap range 23–6999.
            System.Func<int, bool> portNumIsRIO_Common = (int x)
                => x == 23
                || x == 80
                || x == 1100
                || 5000 <= x && x <= 6999;
            // The Length == 0 branch admits an empty password, which IsHalfWidthAlphanumeric alone
            // would reject; "Pass99" passes and "pass word" fails.
            System.Func<string, bool> passIsAlphanumericRIO = (string x)
                => x.Length == 0 || IsHalfWidthAlphanumeric(x);
            // These four settings are shared templates that each loop pass copies through Clone.
            SettingItems lanPort = new SettingItems(new ValueMap(1, 65535, 1100));
            SettingItems lanIO = new SettingItems(new ValueMap(0, 1, 0));
            AddressSetting ipAddr = new AddressSetting(new List<int>{ 192, 168, 1, 198 });
            SettingItemsString pass = new SettingItemsString(new StringMap(0, 32), passIsAlphanumericRIO);
            for (int i = 0, temp = 0; i <= a - 1; i++)
            {
                // Transmitterに設定する
                SettingItems transmitterConfig = new SettingItems(new ValueMap(new List<Parameter> { new Parameter(1, "Transmitter") }, 1));
                PortType p = port[temp];
                // IOモードによって取りうる値が決まる
                SettingItems portNum = new SettingItems(new ValueMap(23, 6999, 1100), portNumIsRIO_Common);
                // portNum_int is the 1-based port number, so i = 8 gives 9, the OUT1B_LAN entry.
                int portNum_int = i + 1;
                if (1 <= portNum_int && portNum_int <= 8)
                {
                    portNum = new SettingItems(new ValueMap(23, 6999, 1100), portNumIsRIO_Common);
                }
                else if (9 <= portNum_int && portNum_int <= 12)
                {
                    // The OUT1B–OUT4B LAN ports (9–12) start at 80, while LAN1–LAN8 start at 1100.
                    portNum = new SettingItems(new ValueMap(23, 6999, 80), portNumIsRIO_Common);
                }
                s.Add(new LANOperation(p, transmitterConfig.Clone(), portNum, lanIO.Clone(), ipAddr.Clone(), lanPort.Clone(), pass.Clone()));
                temp++;
            }
            return s;
        }

		/// <summary>
		/// Returns false at once for an empty string; otherwise true only when every character is
		/// an ASCII letter or digit.
		/// </summary>
		public static bool IsHalfWidthAlphanumeric(string target)
		{
			if (target.Length <= 0)
			{
				return false;
			}
			Regex regex = new Regex("^[a-zA-Z0-9]+$");
			return regex.IsMatch(target);
		}

		/// <summary>
		/// Builds the default command links: nine toggle links for command functions, power on and
		/// standby, video main-1 off with inputs 1–4, and audio main-1 off with inputs 1–4. One
		/// IDPublisher feeds every MakeCommandLinkToggleOrSingle call, and SetCount(29),
		/// SetCount(39) and SetCount(49) move its count before each later group.
		/// </summary>
		public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            List<CommandLink> c = new List<CommandLink>();
            IDPublisher IDPub = new IDPublisher(0);
            //初期ID00未使用#1-11(29)
            //#Aの出力でtoggle
            string[] Afunc = "ABCDEFGHIJK".ToCharArray().Select(x => x.ToString()).ToArray();
            int funcCount = 9;

            for (int number = 1; number <= funcCount; number++)
            {
                string NAME = "COMMAND F" + number.ToString();
                // 0-bバグの修正
                int i = number - 1;
                // Trace: number = 9 gives i = 8, the name "COMMAND F9" and command function "I".
                var link1 = MakeCommandLinkToggleOrSingle(
                    NAME,
                    ExecutionConditionInfoFactory.GetTypeCommand(Afunc[i]),
                    IDPub,
                    toggle: true);

                // Toggle is forced to 1 on each link returned for a function.
                foreach (var k in link1)
                    k.Toggle = 1;

                c.AddRange(link1);
            }
            // ここから30-
            IDPub.SetCount(29);

            // Power and standby links are built as single links (toggle: false).
            c.AddRange(
                MakeCommandLinkToggleOrSingle(
                    Resources.STR_POWER + " " + Resources.STR_ON,
                    new ExecutionConditionInfo(LinkType.PowerOn),
                    IDPub,
                    toggle: false));

            c.AddRange(
                MakeCommandLinkToggleOrSingle(
                    Resources.STR_STANDBY,
                    new ExecutionConditionInfo(LinkType.PowerOff),
                    IDPub,
                    toggle: false));

            // 40-
            IDPub.SetCount(39);
            // Link-4はVideo選択の仕組みを利用してオフ
            c.AddRange(
                MakeCommandLinkToggleOrSingle(
                    Resources.STR_VIDEO + ":" + Resources.STR_MAIN + 1.ToString() + "-" + Resources.STR_OFF,
                    ExecutionConditionInfoFactory.GetTypeVideoChannel(1, 0),
                    IDPub,
                    toggle: false));
            // Link-0~3はINをIDの抽象化のもと作成
            for (int i = 1; i <= 4; i++)
                c.AddRange(
                    MakeCommandLinkToggleOrSingle(
                        Resources.STR_VIDEO + ":" + Resources.STR_MAIN + 1.ToString() + "-" + Resources.STR_IN + i.ToString(),
                        ExecutionConditionInfoFactory.GetTypeVideoChannel(1, i),
                        IDPub,
                        toggle: false));

            // 50-
            IDPub.SetCount(49);
            // The audio group mirrors the video group: value 0 builds the off link, then values
            // 1–4 build the input links on main 1.
            c.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_MAIN + 1.ToString() + "-" + Resources.STR_OFF,
                   ExecutionConditionInfoFactory.GetTypeAudioChannel(1, 0),
                   IDPub,
                   toggle: false));
            for (int i = 1; i <= 4; i++)
                c.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_MAIN + 1.ToString() + "-" + Resources.STR_IN + i.ToString(),
                    ExecutionConditionInfoFactory.GetTypeAudioChannel(1, i),
                    IDPub,
                    toggle: false));

            return c;
        }

        /// <summary>
        /// Builds the contact-closure tally output for one group with pins 1–3. Each pin pairs a
        /// pin-control choice among four parameters, defaulting to 3, with a pulse width checked by
        /// isPalseWidthRIO_MSDV41.
        /// </summary>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            // MSD-V41ではPinNo順に,
            // PIN_CONTROLが1,2,3
            // で制御
            List<int> pinNoList = new List<int> { 1, 2, 3 };

            List<Parameter> PCparam = new List<Parameter>();
            PCparam.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            PCparam.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            PCparam.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            PCparam.Add(new Parameter(3, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));
            List<SettingItems> pinControl = new List<SettingItems>();
            // Nine settings (3 pins × 3) share the PCparam array; the pin selection below uses
            // index k - 1, so pin 2 reads index 1.
            pinControl.AddRange(Enumerable.Range(0, pinNoList.Count * 3).Select(_ => new SettingItems(new ValueMap(PCparam.ToArray(), 3))));
            // The check accepts 0 or a multiple of 10 between 100 and 9990: 9990 passes, 9995 and
            // 90 fail.
            System.Func<int, bool> isPalseWidthRIO_MSDV41 = (int i) =>
                {
                    if (i == 0)return true;
                    if (100 <= i && i <= 9990 && i % 10 == 0)return true;
                    return false;
                };
            List<SettingItems> palseWidth = new List<SettingItems>();
            palseWidth.AddRange(Enumerable.Range(0, pinNoList.Count * 3).Select(_ => new SettingItems(new ValueMap(0, 9990, 0), isPalseWidthRIO_MSDV41)));

            List<TallyPin> t = new List<TallyPin>();
            t.AddRange(
                Enumerable.Range(1, 1)
                    .SelectMany(l => pinNoList.Select(k => new ContactClosurePin(l, k, pinControl[k - 1], palseWidth[k - 1])))
                );


            return new ControlTallyOutput(GetPortNumberInTallyOutput(), t);
        }

        protected override ControlCEC GetControlCEC()
        {
            // MSD-V41ではキーアサインのポートを規定する
            // ここでは、OUT1A～4AのみをkeyAssignPortにもってくる
            int keyAssignPort = UnitSpecifications.HardwareSpec.OutputMax;
            return ControlCECFactory.CreateInstanceInOnlyOutA(GetPortNumberInCEC(),keyAssignPort);
        }

        protected override int GetPortNumberInTallyOutput()
        {
            // Fixed port number that GetControlTallyOutput passes to ControlTallyOutput;
            // GetPortNumberInCEC returns a different value.
            return 0x01000000;
        }

        protected override int GetPortNumberInCEC()
        {
            return 0x02000000;
        }

        protected override void SetUnitMenuCommandTable()
        {
			// Calling the base first means the edits below apply to the table it fills: six
			// entries become null, and both LAN operation mode entries take the
			// TableGetLANFunction2 and TableSetLANFunction2 defaults.
			base.SetUnitMenuCommandTable();

			// 仕様が異なる関数をnullにしておき、線引きしておく
			UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_PORT] = null;
			UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_PORT] = null;
			UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_TOGGLE] = null;
			UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_START_UP] = null;
			UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_TOGGLE] = null;
			UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_START_UP] = null;

			// 異なる処理は書き換える
			UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_MODE]
                 = CommandTableCollection.TableGetLANFunction2.GetClientAppSideCommandInfoDefault(null);

			UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_MODE]
				 = CommandTableCollection.TableSetLANFunction2.GetClientAppSideCommandInfoDefault(null);
		}

        /// <summary>
        /// Assigns each port a display name and bit. LoopBack is bit 0, RS1 bit 1 and OUT1B_RS bit
        /// 4. LAN1–LAN8 use bits 12–19, and the OUT1B–OUT4B LAN ports use bits 20–23, shown as
        /// LAN9–LAN12.
        /// </summary>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // 本体のポートに対応している持続性データ
            return new Dictionary<PortType, BitData>
            {
                // 本体に付属しているせいで便宜上入れているに過ぎないportタイプなので、
                // 仕様そのものに意味のあるものではない
                {PortType.LoopBack, new BitData("Loop Back", 0)},
                {PortType.RS1, new BitData("RS1", 1)},
                {PortType.OUT1B_RS, new BitData("OUT1B RS", 4)},
                // 現在時点のMSDV-41シリーズの仕様では、LANポートはビット列12番～23番に込められている
                {PortType.LAN1, new BitData("LAN1", 12)},
                {PortType.LAN2, new BitData("LAN2", 13)},
                {PortType.LAN3, new BitData("LAN3", 14)},
                {PortType.LAN4, new BitData("LAN4", 15)},
                {PortType.LAN5, new BitData("LAN5", 16)},
                {PortType.LAN6, new BitData("LAN6", 17)},
                {PortType.LAN7, new BitData("LAN7", 18)},
                {PortType.LAN8, new BitData("LAN8", 19)},
                {PortType.OUT1B_LAN, new BitData("LAN9", 20)},
                {PortType.OUT2B_LAN, new BitData("LAN10", 21)},
                {PortType.OUT3B_LAN, new BitData("LAN11", 22)},
                {PortType.OUT4B_LAN, new BitData("LAN12", 23)}
            };
        }
    }
}
