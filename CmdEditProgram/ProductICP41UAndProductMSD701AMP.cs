/*
 * Supplies the fixed model data for two devices, ICP-V41U and MSD-701AMP, by overriding Product's
 * factory methods. Each class returns hardware, command-edit and port counts, then builds default
 * settings lists for RS-232C ports, LAN ports (ICP-V41U only), command links, contact-closure pins
 * and CEC outputs. Several methods build one template object and then read from it or clone it for
 * each port. The lists these methods return are indexed by hard-coded port-type lists, so each
 * count must match the length of its list. GetProductInitializeLANOperation reads
 * UnitSpecifications, so the port specification must already be set when it is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GeneralPurpose;

// 説明：機種固有情報を記述した処理のソースコード
namespace CmdEditProgram
{
    //ICP-V41U
	class ProductICP41U : Product
	{
		/// <summary>
		/// 固有スペック作成処理
		/// </summary>
		/// <returns>固有スペック作成結果</returns>
		protected override HardwareSpecifications GetHardwareSpecifications()
		{
			// Fixed ICP-V41U figures: four inputs, one LAN port and three outputs, handed
			// unchanged to HardwareSpecifications.
			int inputMax = 4;
	        int numberOfPortLAN = 1;
	        int outputMax = 3;
	        return new HardwareSpecifications(inputMax, numberOfPortLAN, outputMax);
		}

		/// <summary>
		/// 制御出力編集のスペック作成処理
		/// </summary>
		/// <returns>編集スペック作成結果</returns>
		protected override CommandEditSpecifications GetCommandEditSpecifications()
		{
            // Command-edit limits for this model: 64 of mask data, 30 registered commands, 32
            // write steps, 20 read steps and 9 reply commands.
            int lengthOfMaskData = 64;
            int maximumNumberOfRegisteredCommands = 30;
            int numberOfProgramStepWrite = 32;
            //20
            int numberOfProgramStepRead = 20;
            int numberOfReplyCommand = 9;
            return new CommandEditSpecifications(lengthOfMaskData, maximumNumberOfRegisteredCommands, numberOfProgramStepWrite, numberOfProgramStepRead, numberOfReplyCommand);
		}

		/// <summary>
		/// 入出力ポートスペック生成処理
		/// </summary>
		/// <returns>入出力ポートスペック</returns>
		protected override PortSpecifications GetPortSpecifications()
		{
			int numberOfPortRS = 1;

            // Twelve LAN ports here; GetProductInitializeLANOperation builds one entry per LAN
            // port from a twelve-entry port list, so this count must not exceed twelve.
            int numberOfPortLAN = 12;

            return new PortSpecifications(numberOfPortRS, numberOfPortLAN);
		}

		/// <summary>
		/// 商品初期化RS232C入出力動作生成処理
		/// </summary>
		/// <returns>商品初期化RS232C入出力動作</returns>
		public override List<RSCommunication> GetProductInitializeRSCommunication()
		{
            // Builds one RSCommunication per entry of portType, each with the same 9600 bps,
            // 8-bit, no-parity, 1-stop-bit template.
            List<RSCommunication> rs = new List<RSCommunication>();

            //bps=9600, data=8, patiy=off, stop=1
            SerialCommunicationParameters serialParam = new SerialCommunicationParameters();
            serialParam.BaudRate = BaudRate.Bps_9600;
            serialParam.DataBits = DataBit.Bit_8;
            serialParam.Parity = ParityCheck.None;
            serialParam.StopBits = StopBit.Bit_1;

            // Only RS1 exists, so numberRS is 1 and the loop runs once.
            List<PortType> portType = new List<PortType> { PortType.RS1 };

            int numberRS = portType.Count;

            int idx = 0;
            // setIdx and idx advance together, so portType[idx] is always the port for the current
            // pass.
            for (int setIdx = 0; setIdx <= numberRS - 1; ++setIdx)
            {
                List<Parameter> transferDirectionOptions = new List<Parameter>();
                transferDirectionOptions.Add(new Parameter(0, "Receive"));
                transferDirectionOptions.Add(new Parameter(1, "Transmitter"));

                // Only the second port (setIdx 1) would default to Transmitter; with one port
                // setIdx is only 0, so RS1 defaults to value 0, Receive.
                int _value = 1 == setIdx ? 1 : 0;
                SettingItems transferDirection = new SettingItems(new ValueMap(transferDirectionOptions, _value));

                //送受信方向、シリアルパラメータのデフォルトセット
                PortType setType = portType[idx];
                // The direction setting and the shared serial template are passed through Clone()
                // for each port rather than passed directly.
                rs.Add(new RSCommunication(setType, transferDirection.Clone(), serialParam.Clone()));

                idx++;
            }

            return rs;
		}

		/// <summary>
		/// 商品初期化LAN入出力権限生成処理
		/// </summary>
		/// <returns>商品初期化LAN入出力権限</returns>
		public override List<LANOperation> GetProductInitializeLANOperation()
		{
            // Makes one LANOperation per LAN port counted in UnitSpecifications, taking each
            // port's type from the twelve-entry list below; a count above twelve would make
            // portType[index] throw ArgumentOutOfRangeException.
            List<LANOperation> lanOperations = new List<LANOperation>();

            //割り当てLANポート数分、用意する
            int numberOfPort = UnitSpecifications.PortSpec.NumberOfPortLAN;

            //LANポート一覧
            List<PortType> portType = new List<PortType>
                    {
                        PortType.LAN1, PortType.LAN2, PortType.LAN3, PortType.LAN4,
                        PortType.LAN5, PortType.LAN6, PortType.LAN7, PortType.LAN8,
                        PortType.OUT1B_LAN, PortType.OUT2B_LAN, PortType.OUT3B_LAN, PortType.OUT4B_LAN,
                    };

            //ポートマッピング生成
            Func<int, bool> funcValid = 
                delegate(int port)
                {
                    // Port validator: 23, 80 and 1100 are accepted outright, and any other number
                    // only from 5000 to 6999; for example 5500 passes while 8080 and 443 fail.
                    switch(port)
                    {
                        case 23 :
                        case 80 :
                        case 1100 : break;
                        default : 
                            // Reached for every value not listed above, so the 5000 to 6999 range
                            // is the only other way to pass.
                            if(!(5000 <= port && port <= 6999))
                                return false;
                            break;
                    }
                    return true;
                };
            //パスワード文字列確認処理
            Func<string, bool> funcCheckPass = 
                delegate(string pass)
                {
                    // An empty password is allowed and returns true before the alphanumeric check,
                    // which itself would reject an empty string; a null string would throw on
                    // Length.
                    if(pass.Length == 0)
                        return true;

                    // Any non-empty password must consist only of ASCII letters and digits, so
                    // "abc123" passes while "abc 123" or a full-width character fails.
                    if(!IsHalfWidthAlphanumeric(pass))
                        return false;


                    return true;
                };

            //デフォルトポートマッピングを設定
            SettingItems defaultPortMap = new SettingItems(new ValueMap(1, 65535, 1100));

            //デフォルト動作権限
            SettingItems defaultType = new SettingItems(new ValueMap(0, 1, 0));
            //デフォルトIP設定
            AddressSetting defaultAddressValue = new AddressSetting(new List<int> { 192, 168, 1, 198 });

            //デフォルトパスワード
            SettingItemsString defaultPassword = new SettingItemsString(new StringMap(0, 32), funcCheckPass);

            // index and i move together, so index always selects the port type for the current
            // pass.
            int index = 0;
			for(int i = 0; i <= numberOfPort - 1; ++i)
			{
                //送信権限のみ
                PortType findType = portType[index];
                // The operation setting offers only Transmitter (value 1), so LAN ports have no
                // Receive choice.
                SettingItems defaultOperation = new SettingItems(new ValueMap(new List<Parameter>()
                    {
                        new Parameter(1, "Transmitter")
                    },
                    1));

                // 23 and 6999 are the lowest and highest numbers funcValid accepts; this first
                // value is replaced by both branches below for p from 1 to 12.
                SettingItems defaultPort = new SettingItems(new ValueMap(23, 6999, 1100), funcValid);

                //ポート番号,動作権限のみ固有値なので、それ以外はデフォルト値で初期化
                int p = i + 1;
                // p is the one-based port number; ports 1 to 8 (LAN1 to LAN8) get 1100 as their
                // last argument.
                if (1 <= p && p <= 8)
                {
                    defaultPort = new SettingItems(new ValueMap(23, 6999, 1100), funcValid);
                }
                else if( 9 <= p && p <= 12)
                {
                    // Ports 9 to 12 (OUT1B_LAN to OUT4B_LAN) get 80 instead of 1100; both values
                    // pass funcValid.
                    defaultPort = new SettingItems(new ValueMap(23, 6999, 80), funcValid);
                }

                // The shared templates (type, IP address, port map, password) and the operation
                // setting go through Clone(), while defaultPort, built new on each pass, is passed
                // as is.
                lanOperations.Add
                (
                     new LANOperation
                    (
                        findType
                        ,defaultOperation.Clone()
                        ,defaultPort
                        ,defaultType.Clone()
                        ,defaultAddressValue.Clone()
                        ,defaultPortMap.Clone()
                        ,defaultPassword.Clone()
                    )
                );

                index++;
			}
            return lanOperations;
		}
        /// <summary>
        /// 文字が半角英数混在の半角空白ではないかをチェックします。
        /// </summary>
        /// <param name="target">文字</param>
        /// <returns>エラー無しならTrue</returns>
        public static bool IsHalfWidthAlphanumeric(string target)
        {
            // Empty input returns false before the regex runs; otherwise the pattern
            // ^[a-zA-Z0-9]+$ matches only when every character is an ASCII letter or digit, so
            // spaces and full-width letters fail. Null input would throw on Length. The Regex is
            // built on every call.
            if (target.Length <= 0)
            {
                return false;
            }

            //全角英数混在&全角文字以外に反応するパターン
            Regex regex = new Regex(@"^[a-zA-Z0-9]+$");
            //↑全角文字以外を入力させないために、全角文字そのものを文字セットより除外する

            return regex.IsMatch(target);
        }

		/// <summary>
		/// 商品初期化コマンドリンク設定生成処理
		/// </summary>
		/// <returns>商品初期化コマンドリンク設定</returns>
		public override List<CommandLink> GetProductInitializeCommandLinkList()
		{
            // Builds nine toggled command links, then the power-on and standby links, all drawing
            // IDs from one IDPublisher that starts at 0.
            List<CommandLink> cmdLinkList = new List<CommandLink>();

            IDPublisher publisher = new IDPublisher(0);

            // Eleven letters are split into one-letter strings, but the loop reads only the first
            // nine, A to I.
            string[] pinNameIn = ("ABCDEFGHIJK".ToCharArray()).Select(s => s.ToString()).ToArray();
            // i runs 1 to 9 for the labels "COMMAND F1" to "COMMAND F9", and pinIndex = i - 1
            // pairs each label with a letter; for example i = 3 gives "COMMAND F3" with pin "C".
            for (int i = 1; i <= 9; i++)
            {
                string name = "COMMAND F" + i.ToString();
                int pinIndex = (int)i - 1;
                // The flag true is passed for these command links, and every link the call returns
                // then has Toggle set to 1.
                List<CommandLink> makeLink = MakeCommandLinkToggleOrSingle(name, ExecutionConditionInfoFactory.GetTypeCommand(pinNameIn[pinIndex]), publisher, true);
                foreach (var item in makeLink)
                {
                    item.Toggle = 1;
                }
                cmdLinkList.AddRange(makeLink);
            }

            // Sets the publisher's count to 29 before the power links are made, whatever count the
            // nine command links left.
            publisher.SetCount(29);

            //power
            cmdLinkList.AddRange
            (
                MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), publisher, false)
            );
            // The second power link is labelled with the standby string and uses
            // LinkType.PowerOff.
            cmdLinkList.AddRange
            (
                MakeCommandLinkToggleOrSingle(Properties.Resources.STR_STANDBY, new ExecutionConditionInfo(LinkType.PowerOff), publisher, false)
            );

            return cmdLinkList;
		}

        /// <summary>
        /// 接点信号制御設定生成処理
        /// </summary>
        /// <returns>接点信号制御設定</returns>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            // ピン番号
            List<int> pinNoList = new List<int>() { 1, 2, 3 };

            //ピン制御
            List<Parameter> pinControlOptions = new List<Parameter>();
            // Four pin-control choices, values 0 to 3; the default below selects value 0.
            pinControlOptions.Add(new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            pinControlOptions.Add(new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            pinControlOptions.Add(new Parameter(2, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            pinControlOptions.Add(new Parameter(3, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));

            //デフォルトピン制御
            List<SettingItems> pinControl = new List<SettingItems>();
            // Enumerable.Repeat yields the same SettingItems reference three times, so every entry
            // in pinControl is one shared object.
            pinControl.AddRange(Enumerable.Repeat<SettingItems>(new SettingItems(new ValueMap(pinControlOptions.ToArray(), 0)), pinNoList.Count));

            //パルス幅
            Func<int, bool> funcValidPalseWidth =
                delegate(int number)
                {
                    //値が０は有効
                    if(number == 0)
                        return true;

                    //ピン制御モードがパルスで、且つ値が１０の倍数の場合は有効
                    if(100 <= number && number <= 9990 && number % 10 == 0)
                        return true;

                    // Pulse widths pass only as 0 or as a multiple of 10 from 100 to 9990; for
                    // example 150 passes, while 155 and 50 fail.
                    return false;
                };

            //デフォルトパルス幅
            List<SettingItems> palseWidth = new List<SettingItems>();
            // As with pinControl, all three pulse-width entries are the same object, with 0 and
            // 9990 as the range the validator also allows.
            palseWidth.AddRange(Enumerable.Repeat<SettingItems>(new SettingItems(new ValueMap(0, 9990, 0), funcValidPalseWidth), pinNoList.Count));

            List<TallyPin> tallyPinList = new List<TallyPin>();
            // Range(1, 1) yields only s = 1, so this makes three pins, (1,1), (1,2) and (1,3),
            // each using pinControl[1] and palseWidth[1].
            tallyPinList.AddRange( 
				Enumerable.Range(1, 1).SelectMany
				((s) => 
				 	Enumerable.Select(pinNoList, (t) => new ContactClosurePin(s, t, pinControl[s], palseWidth[s]))
				 )
			);

            // The tally port number comes from this class's GetPortNumberInTallyOutput override.
            return new ControlTallyOutput(GetPortNumberInTallyOutput(), tallyPinList);
        }

		/// <summary>
		/// 外部コマンドCEC制御設定生成処理
		/// </summary>
		/// <returns>外部コマンドCEC制御設定</returns>
		protected override ControlCEC GetControlCEC()
		{
            //MAX NUMBER
            int unitOutputMaxNumber = UnitSpecifications.HardwareSpec.OutputMax;

            // The CEC setting is built by the factory from this model's CEC port number and the
            // hardware output count, which is 3 here.
            return ControlCECFactory.CreateInstanceInOnlyOutA(GetPortNumberInCEC(), unitOutputMaxNumber);
		}

		/// <summary>
		/// 商品固有の接点信号制御出力番号取得からポート番号を取得する処理
		/// </summary>
		/// <returns>商品固有の接点信号制御出力番号からポート番号を取得した値</returns>
		protected override int GetPortNumberInTallyOutput()
		{
			// Port number that GetControlTallyOutput passes to ControlTallyOutput.
			return (int)0x01000000;
		}

		/// <summary>
		/// 商品固有の外部コマンドCEC制御出力番号取得処理（ポート番号取得処理）
		/// </summary>
		/// <returns>商品固有の外部コマンドCEC制御出力番号取得からポート番号を取得した値</returns>
		protected override int GetPortNumberInCEC()
		{
			// Port number that GetControlCEC passes to the CEC factory.
			return (int)0x02000000;
		}



		/// <summary>
		/// 商品固有メニューコマンドテーブル初期化処理
		/// </summary>
		protected override void SetUnitMenuCommandTable()
		{
			// The base table is filled first, so the assignments below replace whatever it put
			// under these keys rather than being overwritten by it.
			base.SetUnitMenuCommandTable();

            // ICP-V41U用 コマンドテーブルの変更
            // LAN系コマンド設定
            UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_PORT] = null;
            // Six entries (LAN operation port and command-link toggle and start-up, get and set)
            // are set to null for this model.
            UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_PORT] = null;
            UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_TOGGLE] = null;
            UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_START_UP] = null;
            UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_TOGGLE] = null;
            UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_START_UP] = null;
			// The LAN operation-mode get and set entries are replaced with the client-side
			// defaults of the LANFunction2 tables.
			UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_MODE] = CommandTableCollection.TableGetLANFunction2.GetClientAppSideCommandInfoDefault();
			UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_MODE] = CommandTableCollection.TableSetLANFunction2.GetClientAppSideCommandInfoDefault();
        }


        /// <summary>
        /// 映像入出力ポート名を返す
        /// </summary>
        /// <returns></returns>
        override protected Dictionary<PortType, BitData> GetPortName()
        {
            // Maps each port type to its display name and number; the four OUT*B_LAN ports are
            // shown as LAN9 to LAN12, matching the twelve LAN ports set up above.
            Dictionary<PortType, BitData> dictionaryForward = new Dictionary<PortType, BitData>()
            {
                { PortType.LoopBack, new BitData("Loop Back", 0) } ,
                { PortType.RS1,      new BitData("RS1", 1) } ,
				{ PortType.LAN1,     new BitData("LAN1", 12)},
				{ PortType.LAN2,     new BitData("LAN2", 13)},
				{ PortType.LAN3,     new BitData("LAN3", 14)},
				{ PortType.LAN4,     new BitData("LAN4", 15)},
				{ PortType.LAN5,     new BitData("LAN5", 16)},
				{ PortType.LAN6,     new BitData("LAN6", 17)},
				{ PortType.LAN7,     new BitData("LAN7", 18)},
				{ PortType.LAN8,     new BitData("LAN8", 19)},
				{ PortType.OUT1B_LAN,new BitData("LAN9", 20)},
				{ PortType.OUT2B_LAN,new BitData("LAN10", 21)},
				{ PortType.OUT3B_LAN,new BitData("LAN11", 22)},
				{ PortType.OUT4B_LAN,new BitData("LAN12", 23)},
            };

            return dictionaryForward;
        }

        /// <summary>
        /// 商品名
        /// </summary>
        public override string ProductName { get; protected set; } = "ICP-V41U";
    }


    //MSD-701AMP
	class ProductMSD701AMP : Product
	{
		/// <summary>
		/// 固有スペック作成処理
		/// </summary>
		/// <returns>固有スペック作成結果</returns>
		protected override HardwareSpecifications GetHardwareSpecifications()
		{
			// Fixed MSD-701AMP figures: seven inputs, one LAN port and six outputs.
			int inputMax = 7;
	        int numberOfPortLAN = 1;
	        int outputMax = 6;
	        return new HardwareSpecifications(inputMax, numberOfPortLAN, outputMax);
		}

		/// <summary>
		/// 制御出力編集のスペック作成処理
		/// </summary>
		/// <returns>編集スペック作成結果</returns>
		protected override CommandEditSpecifications GetCommandEditSpecifications()
		{
            // Limits differ from ICP-V41U only in mask data (32) and read steps (38).
            int lengthOfMaskData = 32;
            int maximumNumberOfRegisteredCommands = 30;
            int numberOfProgramStepWrite = 32;
            //38
            int numberOfProgramStepRead = 38;
            int numberOfReplyCommand = 9;
            return new CommandEditSpecifications(lengthOfMaskData, maximumNumberOfRegisteredCommands, numberOfProgramStepWrite, numberOfProgramStepRead, numberOfReplyCommand);
		}

		/// <summary>
		/// 入出力ポートスペック生成処理
		/// </summary>
		/// <returns>入出力ポートスペック</returns>
		protected override PortSpecifications GetPortSpecifications()
		{
			// Four RS ports and eight LAN ports; this class has no LAN-operation override of its
			// own.
			int numberOfPortRS = 4;

            int numberOfPortLAN = 8;

            return new PortSpecifications(numberOfPortRS, numberOfPortLAN);
		}

		/// <summary>
		/// 商品初期化RS232C入出力動作生成処理
		/// </summary>
		/// <returns>商品初期化RS232C入出力動作</returns>
		public override List<RSCommunication> GetProductInitializeRSCommunication()
		{
            // Makes one RSCommunication for each of four RS ports, all with the same serial
            // template.
            List<RSCommunication> rs = new List<RSCommunication>();

			//割り当てRSポート数分、用意する
			int numberOfPort = 4;
            //bps=9600, data=8, patiy=off, stop=1
            SerialCommunicationParameters serialParam = new SerialCommunicationParameters();
            serialParam.BaudRate = BaudRate.Bps_9600;
            serialParam.DataBits = DataBit.Bit_8;
            serialParam.Parity   = ParityCheck.None;
            serialParam.StopBits = StopBit.Bit_1;

            // Exactly four entries, matching the hard-coded numberOfPort, so portType[idx] stays
            // in range.
            List<PortType> portType = new List<PortType> 
                        { 
                        PortType.RS1, PortType.RS2,
                        PortType.OUT1B_RS, PortType.OUT2B_RS
                        };

            int idx = 0;
			for(int i = 0; i <= numberOfPort - 1; ++i)
			{
                List<Parameter> transferDirectionOptions = new List<Parameter>();
                transferDirectionOptions.Add(new Parameter(0, "Receive"));
                transferDirectionOptions.Add(new Parameter(1, "Transmitter"));
                // Unlike ICP-V41U, every port here defaults to value 0, Receive, with no per-port
                // choice.
                SettingItems transferDirection = new SettingItems(new ValueMap(transferDirectionOptions, 0));

                //送受信方向、シリアルパラメータのデフォルトセット
                PortType setType = portType[idx];
                rs.Add(new RSCommunication(setType, transferDirection.Clone(), serialParam.Clone()));

                idx++;
            }

            return rs;
		}

		/// <summary>
		/// 商品初期化コマンドリンク設定生成処理
		/// </summary>
		/// <returns>商品初期化コマンドリンク設定</returns>
		public override List<CommandLink> GetProductInitializeCommandLinkList()
		{
            // Makes 29 MakeCommandLinkToggleOrSingle calls in this order: nine commands, two power
            // links, two display links, then eight video and eight audio links, all from one
            // publisher starting at 0.
            List<CommandLink> cmdLinkList = new List<CommandLink>();

            IDPublisher publisher = new IDPublisher(0);

            //フィールド名
            string[] pinNameIn = ("ABCDEFGHI".ToCharArray()).Select(s => s.ToString()).ToArray();
            // Runs over all nine letters, A to I, giving labels "COMMAND A" to "COMMAND I"; these
            // links pass true, but Toggle is not changed afterwards.
            for (int i = 0; i <= pinNameIn.Length -1; i++)
            {
                string name = "COMMAND " + pinNameIn[i];
                cmdLinkList.AddRange(MakeCommandLinkToggleOrSingle(name, ExecutionConditionInfoFactory.GetTypeCommand(pinNameIn[i]), publisher, true));
            }

            // After the commands come the power-on and power-off links, labelled with the resource
            // strings.
            cmdLinkList.AddRange
            (
                MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), publisher, false)
            );
            cmdLinkList.AddRange
            (
                MakeCommandLinkToggleOrSingle(Properties.Resources.STR_POWER + " " + Properties.Resources.STR_OFF, new ExecutionConditionInfo(LinkType.PowerOff), publisher, false)
            );


            // Display 1 on and off use GetTypeDisplay with a first argument of 1 and 0 and a
            // second argument of 1.
            cmdLinkList.AddRange
            (
                MakeCommandLinkToggleOrSingle(Properties.Resources.STR_DISPLAY + "1 " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, 1), publisher, false)
            );
            cmdLinkList.AddRange
            (
                MakeCommandLinkToggleOrSingle(Properties.Resources.STR_DISPLAY + "1 " + Properties.Resources.STR_POWER + " " + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, 1), publisher, false)
            );
            // The outer loop runs only for outCount = 1.
            for (int outCount= 1; outCount <= 1; outCount++)
            {
                //ビデオ
                for (int inCount = 1; inCount <= 7; inCount++)
                {
                    // One video link per input 1 to 7; for example inCount 3 gives the label
                    // video:out1-in3, built from the resource strings.
                    cmdLinkList.AddRange
                    (
                        MakeCommandLinkToggleOrSingle(Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_OUT + outCount + "-" + Properties.Resources.STR_IN + inCount, ExecutionConditionInfoFactory.GetTypeVideoChannel(outCount, inCount), publisher, false)
                    );
                }
                // Input 0 stands for the OFF choice of the output, after the seven inputs.
                cmdLinkList.AddRange
                (
                    MakeCommandLinkToggleOrSingle(Properties.Resources.STR_VIDEO + ":" + Properties.Resources.STR_OUT + outCount + "-" + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(outCount, 0), publisher, false)
                );
                //オーディオ
                for (int inCount = 1; inCount <= 7; inCount++)
                {
                    cmdLinkList.AddRange
                    (
                        MakeCommandLinkToggleOrSingle(Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_OUT + outCount + "-" + Properties.Resources.STR_IN + inCount, ExecutionConditionInfoFactory.GetTypeAudioChannel(outCount, inCount), publisher, false)
                    );
                }
                // Audio repeats the video pattern: inputs 1 to 7, then 0 for OFF.
                cmdLinkList.AddRange
                (
                    MakeCommandLinkToggleOrSingle(Properties.Resources.STR_AUDIO + ":" + Properties.Resources.STR_OUT + outCount + "-" + Properties.Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(outCount, 0), publisher, false)
                );
            }

            return cmdLinkList;
		}

        /// <summary>
        /// 接点信号制御設定生成処理
        /// </summary>
        /// <returns>接点信号制御設定</returns>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            // ピン番号
            List<int> pinNoList = new List<int>() { 1, 2, 3 };

            //ピン制御
            List<Parameter> pinControlOptions = new List<Parameter>();
            pinControlOptions.Add(new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            pinControlOptions.Add(new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            pinControlOptions.Add(new Parameter(2, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            pinControlOptions.Add(new Parameter(3, Properties.Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));

            //デフォルトピン制御
            List<SettingItems> pinControl = new List<SettingItems>();
            // Nine references to one shared SettingItems whose default is value 3, the fourth
            // pin-control choice, not 0 as on ICP-V41U.
            pinControl.AddRange(Enumerable.Repeat<SettingItems>(new SettingItems(new ValueMap(pinControlOptions.ToArray(), 3)), pinNoList.Count * 3));

            //パルス幅
            Func<int, bool> funcValidPalseWidth =
                delegate(int number)
                {
                    //値が０は有効
                    if(number == 0)
                        return true;

                    //ピン制御モードがパルスで、且つ値が１０の倍数の場合は有効
                    if(100 <= number && number <= 9990 && number % 10 == 0)
                        return true;

                    return false;
                };

            //デフォルトパルス幅
            List<SettingItems> palseWidth = new List<SettingItems>();
            // Nine references to one shared pulse-width setting with the same 0, 9990 and 0
            // arguments and the same validator.
            palseWidth.AddRange(Enumerable.Repeat<SettingItems>(new SettingItems(new ValueMap(0, 9990, 0), funcValidPalseWidth), pinNoList.Count * 3));

            List<TallyPin> tallyPinList = new List<TallyPin>();
            // Range(1, 2) yields s = 1 and 2, so six pins are made, three per group, reading
            // entries 1 and 2 of the nine-entry lists.
            tallyPinList.AddRange( 
				Enumerable.Range(1, 2).SelectMany
				((s) => 
				 	Enumerable.Select(pinNoList, (t) => new ContactClosurePin(s, t, pinControl[s], palseWidth[s]))
				 )
			);

            return new ControlTallyOutput(GetPortNumberInTallyOutput(), tallyPinList);
        }

		/// <summary>
		/// 外部コマンドCEC制御設定生成処理
		/// </summary>
		/// <returns>外部コマンドCEC制御設定</returns>
		protected override ControlCEC GetControlCEC()
		{
            //リトライオーバー
            List<Parameter> retryOverOptions = new List<Parameter>();
            // Two retry-over choices; they are used as the authentication-support setting, default
            // 0.
            retryOverOptions.Add(new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_RETRY_OVER1));
            retryOverOptions.Add(new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_RETRY_OVER2));

            //AuthentiagionSupport
            SettingItems authenticationSupport = new SettingItems(new ValueMap(retryOverOptions.ToArray(), 0));
            //コマンド識別子
            List<Parameter> local_CommandIdentifierOptions = new List<Parameter>();
            // Three command-identifier choices; each output below gets its own SettingItems built
            // from them, default 0.
            local_CommandIdentifierOptions.Add(new Parameter(0, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND1));
            local_CommandIdentifierOptions.Add(new Parameter(1, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND2));
            local_CommandIdentifierOptions.Add(new Parameter(2, Properties.Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND3));

            List<CECOutput> local_output = new List<CECOutput>();
            // Outputs 1 and 2 are HDMI and output 3 is HDBaseT.
            CECOutput OutputA = new CECOutput(1, ChannelType.HDMI, new SettingItems(new ValueMap(local_CommandIdentifierOptions.ToArray(), 0)));
            CECOutput OutputB = new CECOutput(2, ChannelType.HDMI, new SettingItems(new ValueMap(local_CommandIdentifierOptions.ToArray(), 0)));
            CECOutput OutputC = new CECOutput(3, ChannelType.HDBaseT, new SettingItems(new ValueMap(local_CommandIdentifierOptions.ToArray(), 0)));

            // The tags give the display labels OUT A to OUT C, in the order the outputs are added.
            OutputA.Tag = "OUT A";
            OutputB.Tag = "OUT B";
            OutputC.Tag = "OUT C";
            local_output.Add(OutputA);
            local_output.Add(OutputB);
            local_output.Add(OutputC);

            // Unlike ICP-V41U, this model builds ControlCEC directly instead of using
            // ControlCECFactory.
            return new ControlCEC(GetPortNumberInCEC(), authenticationSupport, local_output);
		}


		/// <summary>
		/// 商品固有の接点信号制御出力番号取得からポート番号を取得する処理
		/// </summary>
		/// <returns>商品固有の接点信号制御出力番号からポート番号を取得した値</returns>
		protected override int GetPortNumberInTallyOutput()
		{
			// Port number that GetControlTallyOutput passes to ControlTallyOutput for this model.
			return (int)0x00002000;
		}

		/// <summary>
		/// 商品固有の外部コマンドCEC制御出力番号取得処理（ポート番号取得処理）
		/// </summary>
		/// <returns>商品固有の外部コマンドCEC制御出力番号取得からポート番号を取得した値</returns>
		protected override int GetPortNumberInCEC()
		{
			// Port number that GetControlCEC passes to ControlCEC.
			return (int)0x00004000;
		}

		/// <summary>
		/// 商品固有メニューコマンドテーブル初期化処理
		/// </summary>
		protected override void SetUnitMenuCommandTable()
		{
			// Keeps the base table unchanged, with no per-model overrides.
			base.SetUnitMenuCommandTable();
        }

        /// <summary>
        /// 映像入出力ポート名を返す
        /// </summary>
        /// <returns></returns>
        override protected Dictionary<PortType, BitData> GetPortName()
        {
            // Numbers run 0 to 12 in order: four RS ports, eight LAN ports, then LoopBack last.
            // OUT1B_RS is labelled "OUT C RS" and OUT2B_RS "IN5 RS".
            Dictionary<PortType, BitData> dictionaryForward = new Dictionary<PortType, BitData>()
            {
                { PortType.RS1,     new BitData("RS1", 0) } ,
                { PortType.RS2,     new BitData("RS2", 1) } ,
                { PortType.OUT1B_RS,new BitData("OUT C RS", 2) } ,
                { PortType.OUT2B_RS,new BitData("IN5 RS", 3) } ,
				{ PortType.LAN1,    new BitData("LAN1", 4) },
				{ PortType.LAN2,    new BitData("LAN2", 5) },
				{ PortType.LAN3,    new BitData("LAN3", 6) },
				{ PortType.LAN4,    new BitData("LAN4", 7) },
				{ PortType.LAN5,    new BitData("LAN5", 8) },
				{ PortType.LAN6,    new BitData("LAN6", 9) },
				{ PortType.LAN7,    new BitData("LAN7", 10) },
				{ PortType.LAN8,    new BitData("LAN8", 11) },
				{ PortType.LoopBack,new BitData("Loop Back", 12) }
            };


            // A new dictionary is built on every call.
            return dictionaryForward;

		}

        /// <summary>
        /// 商品名
        /// </summary>
        public override string ProductName { get; protected set; } = "MSD-701AMP";
  	}
}
