/*
 * Describes the MSD-702UHD model to the command editor by overriding Product's members with fixed
 * counts, port lists, default serial and SCI settings, tally and CEC controls, and the initial
 * list of command links. Several values have to agree across methods. The 7 inputs and 2 outputs
 * in GetHardwareSpecifications match the input loops 1..7 and the output loop 1..2 in
 * GetProductInitializeCommandLinkList. The three RS ports and eight LAN ports in
 * GetPortSpecifications match the PortType entries used for RS communication and in GetPortName.
 * The class adds no fields, and ProductName is its only stored value.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    /// <summary>
    /// Each override returns this model's answer for one aspect of the product.
    /// SetUnitMenuCommandTable is the only override that writes into inherited state.
    /// </summary>
    class ProductMSD702UHD : Product
    {
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            // 取扱説明書に記載の通りにしています。
            // 入力、出力、外部指令端子は2本。
            // 6.1.4	RS422入力, 6.1.5	RS422出力
            // 6.1.13	外部指令端子
            int input = 7;
            // GetProductInitializeCommandLinkList builds its routes for outputs 1 and 2, and for
            // inputs 1 to 7 on each output.
            int output = 2;
            int inoutSwitch = 9;

            return new HardwareSpecifications(input, output, inoutSwitch);
        }

        /// <summary>
        /// Returns fixed command-editing limits for this model. The MSD801UHD class in this program
        /// differs only in executionCondition.
        /// </summary>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            // コマンド送信先指定は機種依存なし。
            // 32コマンド。それを256ビットで表現。
            // コマンドは、整数Nを指定して、guiでは"COMMAND N"と表示されます。
            // 司令で実行方法を指定。
            // トグルが可能。
            // 実行条件の中身がProductで異なる。
            int commandDestinationsWidth = 32;
            int commandTotal = 30;
            int buttonTotal = 32;
            // For comparison, GetProductInitializeCommandLinkList makes 46 calls to
            // MakeCommandLinkToggleOrSingle, and nine of them set the toggle flag.
            int executionCondition = 55;
            int commnadDestiationsNumber = 9;

            return new CommandEditSpecifications(commandDestinationsWidth, commandTotal, buttonTotal, executionCondition, commnadDestiationsNumber);
        }
        
        protected override PortSpecifications GetPortSpecifications()
        {
            // 取扱説明書に記載の通りにしています。
            // RSポートは3つ
            // 6.1.4	RS422入力, 6.1.5	RS422出力

            // お願いメールの通り LANポートは最低1つ、
            int number_of_rs = 3;
            // Eight LAN ports, which matches the LAN1 to LAN8 entries in GetPortName.
            int number_of_lan = 8;

            return new PortSpecifications(number_of_rs, number_of_lan);
        }

        /// <summary>
        /// Builds one RSCommunication per RS port, in the order RS1, OUT1B_RS, OUT2B_RS. Each port
        /// gets a Receive/Transmitter choice with 0 as the second ValueMap argument, plus its own
        /// Clone() of the one serial-parameter object.
        /// </summary>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            List<RSCommunication> resultRSCommunication = new List<RSCommunication>();

            // This count must not exceed the three entries of portTypeList, or the index lookup
            // inside the loop throws ArgumentOutOfRangeException.
            int numberOfRS = 3;

            SerialCommunicationParameters param = new SerialCommunicationParameters();
            param.Parameter = 12;

            var portTypeList = new List<PortType>() { PortType.RS1, PortType.OUT1B_RS, PortType.OUT2B_RS };
            // Advances in step with i, so pass 0 uses RS1 and pass 2 uses OUT2B_RS.
            int portTypeListIndex = 0;
            for (int i = 0; i < numberOfRS; i++)
            {
                // A new two-choice setting is built on every pass. The port receives its Clone()
                // rather than the object built here.
                SettingItems dataTreatment = new SettingItems(new ValueMap(new List<Parameter> 
                { 
                    new Parameter(0, "Receive"),
                    new Parameter(1, "Transmitter"),
                }.ToArray(), 0));

                PortType p = portTypeList[portTypeListIndex];
                resultRSCommunication.Add(new RSCommunication(p, dataTreatment.Clone(), param.Clone()));

                portTypeListIndex += 1;
            }

            return resultRSCommunication;
        }

        /// <summary>
        /// Appends links in a fixed order, and the shared publisher depends on that order. First
        /// come COMMAND A to I, then power on, then display 1 and 2 on and off. Then, for each
        /// output, come video IN1 to IN7, Publish, video Off, audio IN1 to IN7, Publish, audio Off.
        /// That totals 9 + 1 + 4 + 2 × 16 = 46 calls.
        /// </summary>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {
            List<CommandLink> productInitializelCommandLinkList = new List<CommandLink>();
            // GUIにおけるポート状態確認、入出力切換のためのボタングループの指定方法は以下です。
            // トグル動作をする同じグループ番号のボタンデータの集合に対し、切換え指定を行います。
            // idpubliser毎に、1つのグループ番号に登録できるボタンは32個以下です。
            // このため、idpublisherを複数使用し、グループ番号を変えて指定しています。
            // なお、PortModeTableの条件なので、トグル動作はしません。
            IDPublisher publisher = new IDPublisher(0);

            // コマンドA-Iは、常時（トグル動作）
            // 様々な、出力を行う指示の前にこの指示を行うことで、外部入出力を切り替える
            Func<char, string> createAllCommandStr = s => s.ToString();
            // Splits "ABCDEFGHI" into nine one-letter strings. Each letter goes both into the
            // label and to GetTypeCommand, so "C" gives the label "COMMAND C".
            string[] commandAllString = "ABCDEFGHI".ToCharArray().Select(createAllCommandStr).ToArray();
            for (int i = 0; i < commandAllString.Length; i++)
            {
                string commandStr = "COMMAND " + commandAllString[i];
                // Only these nine calls pass true as the last argument.
                productInitializelCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(commandStr, ExecutionConditionInfoFactory.GetTypeCommand(commandAllString[i]), publisher, true));
            }

            // 電源 オン
            productInitializelCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), publisher, false));

            // ディスプレイ1 電源 オン
            productInitializelCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + "1 " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, 1), publisher, false));

            // ディスプレイ1 電源 オフ
            productInitializelCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + "1 " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, 1), publisher, false));

            // ディスプレイ2 電源 オン
            productInitializelCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + "2 " + Resources.STR_POWER + " " + Resources.STR_ON, ExecutionConditionInfoFactory.GetTypeDisplay(1, 2), publisher, false));

            // ディスプレイ2 電源 オフ
            productInitializelCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_DISPLAY + "2 " + Resources.STR_POWER + " " + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeDisplay(0, 2), publisher, false));

            // STR_VIDEOは、映像　STR_OUT{}ーSTR_IN{}
            // MSD702UHD
            // Group00：OUT1ーIN0～IN6
            for (int outputVideo = 1; outputVideo <= 2; outputVideo++)
            {
                for (int videoInputIndex = 1; videoInputIndex <= 7; videoInputIndex++)
                {
                    // With outputVideo 2 and input 5, the label is STR_VIDEO + ":" + STR_OUT +
                    // "2-" + STR_IN + "5".
                    productInitializelCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + outputVideo.ToString() + "-" + Resources.STR_IN + videoInputIndex.ToString(), ExecutionConditionInfoFactory.GetTypeVideoChannel(outputVideo, videoInputIndex), publisher, false));
                }
                // No Publish call falls between the seven input entries, but one comes before the
                // Off entry. Moving this call changes which entries are built between the same
                // pair of Publish calls.
                publisher.Publish();

                // Passes 0 as the input index for the entry labelled STR_OFF.
                productInitializelCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + outputVideo.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(outputVideo, 0), publisher, false));

                for (int audioInputIndex = 1; audioInputIndex <= 7; audioInputIndex++)
                {
                    productInitializelCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + outputVideo.ToString() + "-" + Resources.STR_IN + audioInputIndex.ToString(), ExecutionConditionInfoFactory.GetTypeAudioChannel(outputVideo, audioInputIndex), publisher, false));
                }
                // The audio Off entry and the next output's video entries are built after this
                // call.
                publisher.Publish();

                productInitializelCommandLinkList.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + outputVideo.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(outputVideo, 0), publisher, false));
            }
            return productInitializelCommandLinkList;
        }

        /// <summary>
        /// Builds three contact-closure pins, numbered 1 to 3, all of type 1, at the port number
        /// from GetPortNumberInTallyOutput.
        /// </summary>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            // ダミーのtallyoutputpin
            List<int> pinNoList = new List<int>() { 1, 2, 3 };

            // 「制御」リストボックスの要素
            List<Parameter> pinNoParam = new List<Parameter>();
            pinNoParam.Add(new Parameter(PinControlIdx.ID_NONE, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            pinNoParam.Add(new Parameter(PinControlIdx.ID_LOW, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            pinNoParam.Add(new Parameter(PinControlIdx.ID_HIGH, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            pinNoParam.Add(new Parameter(PinControlIdx.ID_PULSE, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));

            List<SettingItems> pinControl = new List<SettingItems>();
            // Repeat yields the one constructed value pinNoList.Count × 3 = 9 times, each with
            // ID_PULSE as the second ValueMap argument. The pin query below reads only index 1.
            pinControl.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(pinNoParam.ToArray(), PinControlIdx.ID_PULSE)), pinNoList.Count * 3));

            // Accepts 0, or 100 to 9990 in steps of 10. So 0, 100, 250 and 9990 pass, while 50,
            // 105 and 10000 fail.
            Func<int, bool> check = delegate (int value)
            {
                if (value == 0)
                {
                    return true;
                }
                else if (((100 <= value) && (value <= 9990)) && ((value % 10) == 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            };

            List<SettingItems> palseWidth = new List<SettingItems>();
            // The ValueMap bounds 0 and 9990 match the range that check enforces. Repeat again
            // yields nine entries from one value.
            palseWidth.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(0, 9990, 0), check), pinNoList.Count * 3));

            var pins = new List<TallyPin>();
            // Enumerable.Range(1, 1) yields only 1, so the query produces ContactClosurePin(1, 1,
            // …), (1, 2, …) and (1, 3, …), all passing pinControl[1] and palseWidth[1].
            pins.AddRange(from type in Enumerable.Range(1, 1)
                          from num in pinNoList
                          select new ContactClosurePin(type, num, pinControl[type], palseWidth[type])
                         );

            return new ControlTallyOutput(GetPortNumberInTallyOutput(), pins);
        }

        protected override ControlCEC GetControlCEC()
        {
            // The HDMI count is read from UnitSpecifications.HardwareSpec instead of being
            // repeated as a literal here.
            int numberOfHDMI = UnitSpecifications.HardwareSpec.OutputMax;

            return ControlCECFactory.CreateInstanceInHasOutB(GetPortNumberInCEC(), numberOfHDMI);
        }

        public override SettingItems GetProductInitializeSCIConnect()
        {
            // Choices are 0 Off, 1 OUT1B and 2 OUT2B, with 0 as the second ValueMap argument.
            // Values 1 and 2 equal the BitData numbers of OUT1B_RS and OUT2B_RS in GetPortName.
            return new SettingItems(new ValueMap(new List<Parameter>
            {
                new Parameter(0, Resources.STR_OFF),
                new Parameter(1, Resources.STR_OUT + "1B"),
                new Parameter(2, Resources.STR_OUT + "2B"),
            }.ToArray(), 0));
        }

        /// <summary>
        /// 既存の処理から。不明な値です
        /// </summary>
        /// <returns></returns>
        protected override int GetPortNumberInTallyOutput()
        {
            // GetControlTallyOutput passes this to the ControlTallyOutput constructor.
            return 0x2000;
        }

        /// <summary>
        /// 既存の処理から。不明な値です
        /// </summary>
        /// <returns></returns>
        protected override int GetPortNumberInCEC()
        {
            // GetControlCEC passes this to ControlCECFactory.
            return 0x4000;
        }

        protected override void SetUnitMenuCommandTable()
        {
            // The base call runs first, so the two assignments below take effect over anything it
            // wrote under the same keys.
            base.SetUnitMenuCommandTable();

            UnitMenuCommandTable[ProductCommand.GET_SCI_CONNECT] = CommandTableCollection.TableGetSCIConnect.GetClientAppSideCommandInfoDefault();
            UnitMenuCommandTable[ProductCommand.SET_SCI_CONNECT] = CommandTableCollection.TableSetSCIConnect.GetClientAppSideCommandInfoDefault();
        }

        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // RS ports take numbers 0 to 2, LAN1 to LAN8 take 4 to 11, and LoopBack takes 12. No
            // entry uses 3. A new dictionary is built on each call.
            return new Dictionary<PortType, BitData>
            {
                { PortType.RS1,  new BitData("RS1", 0)},
                { PortType.OUT1B_RS,  new BitData("OUT1B RS", 1)},
                { PortType.OUT2B_RS,  new BitData("OUT2B RS", 2)},
                { PortType.LAN1,  new BitData("LAN1", 0x4)},
                { PortType.LAN2,  new BitData("LAN2", 0x5)},
                { PortType.LAN3,  new BitData("LAN3", 0x6)},
                { PortType.LAN4,  new BitData("LAN4", 0x7)},
                { PortType.LAN5,  new BitData("LAN5", 0x8)},
                { PortType.LAN6,  new BitData("LAN6", 0x9)},
                { PortType.LAN7,  new BitData("LAN7", 0xA)},
                { PortType.LAN8,  new BitData("LAN8", 0xB)},
                { PortType.LoopBack,  new BitData("Loop Back", 0xC)},
            };
        }

        /// <summary>
        /// Values of the four "control" list entries in GetControlTallyOutput. ID_PULSE is also the
        /// ValueMap second argument there.
        /// </summary>
        static class PinControlIdx
        {
            public const int ID_NONE = 0;
            public const int ID_LOW = 1;
            public const int ID_HIGH = 2;
            public const int ID_PULSE = 3;
        };

        public override string ProductName { get; protected set; } = "MSD-702UHD";
    }
}
