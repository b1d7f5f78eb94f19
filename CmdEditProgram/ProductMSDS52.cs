/*
 * Supplies the MSD-S52 defaults to the Product base class. The limits are two outputs and five
 * inputs, with three RS ports: RS1 defaults to Receive, and OUT1B_RS and OUT2B_RS default to
 * Transmitter. The command links are F1–F9, FN1–FN2, power, standby and video/audio routes for
 * OUT1 and OUT2, alongside three contact-closure pins, a CEC component and a gap-free port-name
 * bit map. One IDPublisher is passed to every MakeCommandLinkToggleOrSingle call, and Publish is
 * also called on it directly before each OFF link. The order of these calls therefore decides what
 * each link receives.
 */
using CmdEditProgram.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    class ProductMSDS52 : Product
    {
        /// <summary>
        /// ハードウェア固有の情報を返します。
        /// </summary>
        protected override HardwareSpecifications GetHardwareSpecifications()
        {
            // Five inputs and two outputs match the IN1–IN5 loops and the OUT1/OUT2 loop in
            // GetProductInitializeCommandLinkList.
            var inputMax = 5;
            var outputMax = 2;
            var commandMax = 6;
            return new HardwareSpecifications(inputMax, outputMax, commandMax);
        }

        /// <summary>
        /// コマンド編集固有の情報を返します。
        /// </summary>
        protected override CommandEditSpecifications GetCommandEditSpecifications()
        {
            var commandNameMaxLength = 32;
            var commandNameMinLength = 30;
            var linkNameMaxLength = 32;
            var connectProtocolTextBoxMaxLength = 48;//本体側のProtocol解釈処理の制限に合わせて48文字まで可能とする。48文字を超えていても動作は問題なし。最大のFunction11を走らせるとき、本体Rxで50文字内に納まる必要あり。
            var connectProtocolTextBoxMaxRow = 11;

            // All five values are int and are passed by position, so their order must follow the
            // constructor's parameters.
            return new CommandEditSpecifications(commandNameMaxLength,
                                                                    commandNameMinLength,
                                                                    linkNameMaxLength,
                                                                    connectProtocolTextBoxMaxLength,
                                                                    connectProtocolTextBoxMaxRow);
        }

        /// <summary>
        /// ポート固有の情報を返します。
        /// </summary>
        protected override PortSpecifications GetPortSpecifications()
        {
            // Three RS ports, equal to the literal portNum in GetProductInitializeRSCommunication;
            // that method does not read this value.
            var numberOfPortRS = 3;
            var numberOfPortLAN = 8;
            return new PortSpecifications(numberOfPortRS, numberOfPortLAN);
        }

        /// <summary>
        /// 製品RS通信コンポーネントのデフォルト設定を作成して返します。
        /// </summary>
        public override List<RSCommunication> GetProductInitializeRSCommunication()
        {
            List<RSCommunication> result = new List<RSCommunication>();//電文RX/TX設定・RS保護設定

            // portNum must not exceed the three entries in connectPortTypeList; a larger value
            // makes the index throw ArgumentOutOfRangeException.
            var portNum = 3;//この製品のRSポート数
            // One set of serial parameters (9600 bps, 8 data bits, no parity, 1 stop bit) is
            // shared by all ports through Clone.
            SerialCommunicationParameters serialCommunicationParameters = new SerialCommunicationParameters();
            serialCommunicationParameters.BaudRate = BaudRate.Bps_9600;
            serialCommunicationParameters.DataBits = DataBit.Bit_8;
            serialCommunicationParameters.Parity = ParityCheck.None;
            serialCommunicationParameters.StopBits = StopBit.Bit_1;
            //RS1，およびRS2ポートにて接続可能な製品ポートの一覧
            var connectPortTypeList = new List<PortType>() { PortType.RS1, PortType.OUT1B_RS, PortType.OUT2B_RS };
            var connectIndex = 0;
            //0～RSポート数-1番のグループタグについて、ポートと色のスロットを作成
            for (var i = 0; i <= portNum - 1; i++)
            {
                // The expression i == 0 ? 0 : 1 gives RS1 the Receive key 0 and both OUT1B_RS and
                // OUT2B_RS the Transmitter key 1.
                var port = new SettingItems(new ValueMap(
                    new List<Parameter>()
                    {
                        new Parameter(0, "Receive"),
                        new Parameter(1, "Transmitter"),
                    },
                    i == 0 ? 0 : 1));
                var connectPort = connectPortTypeList[connectIndex];
                // Each port receives the results of Clone on its choice and on the shared serial
                // parameters, not serialCommunicationParameters itself.
                result.Add(new RSCommunication(connectPort, port.Clone(),serialCommunicationParameters.Clone()));
                connectIndex++;//次のグループ色付けで、次のポートに適用
            }
            return result;
        }

        /// <summary>
        /// 製品コマンドIDリストのデフォルト設定を作成して返します。
        /// </summary>
        public override List<CommandLink> GetProductInitializeCommandLinkList()
        {

            var result = new List<CommandLink>();
            // The single IDPublisher is threaded through every call below, so reordering calls
            // changes what each link receives.
            var point = new IDPublisher(0);

            //コマンドF1～F9：一致⇒実行/不一致⇒解除
            string[] commandList = "ABCDEFGHIJK".ToCharArray().Select(x => x.ToString()).ToArray();
            var max = 9;
            // commandList holds the letters A–K. Fn uses index n − 1, so F1 uses A and F9 uses I,
            // and each command link passes true as its last argument.
            for (var commandIndex = 1; commandIndex <= max; commandIndex++)
            {
                var name = "COMMAND F" + commandIndex.ToString();
                var index = commandIndex - 1;
                result.AddRange(MakeCommandLinkToggleOrSingle(name, ExecutionConditionInfoFactory.GetTypeCommand(commandList[index]), point, true));
            }
            // FN1 and FN2 use index 9 + n − 1, i.e. J and K, so all 11 letters are used. POWER ON
            // follows directly, with no Publish calls in between.
            for (var commandIndex = 1; commandIndex <= 2; commandIndex++)
            {
                var name = "COMMAND FN" + commandIndex.ToString();
                var index = max + commandIndex - 1;
                result.AddRange(MakeCommandLinkToggleOrSingle(name, ExecutionConditionInfoFactory.GetTypeCommand(commandList[index]), point, true));
            }
            //POWER ON
            result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_POWER + " " + Resources.STR_ON, new ExecutionConditionInfo(LinkType.PowerOn), point, false));
            //STANDBY
            result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_STANDBY, new ExecutionConditionInfo(LinkType.PowerOff), point, false));

            //OUT1B/2B：映像入力1～5⇒一致⇒実行/不一致⇒解除
            for (var output = 1; output <= 2; output++)
            {
                // For each output the order is video IN1–IN5, two Publish calls, video OFF (input
                // 0), audio IN1–IN5, two Publish calls and audio OFF. Two outputs give 24 link
                // calls and 8 Publish calls.
                for (var input = 1; input <= 5; input++)
                {
                    // Output 2 and input 4 give the label STR_VIDEO + ":" + STR_OUT + "2-" +
                    // STR_IN + "4".
                    result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_IN + input.ToString(), ExecutionConditionInfoFactory.GetTypeVideoChannel(output, input), point, false));
                }
                point.Publish();
                // The Publish results are discarded. Any state the calls change in point is what
                // the OFF link and all later links start from, so this pair must stay between IN5
                // and OFF.
                point.Publish();
                result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_VIDEO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeVideoChannel(output, 0), point, false));
                for (var input = 1; input <= 5; input++)
                {
                    result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_IN + input.ToString(), ExecutionConditionInfoFactory.GetTypeAudioChannel(output, input), point, false));
                }
                point.Publish();
                // Same placement for audio: after audio IN5 and before audio OFF, on each of the
                // two outputs.
                point.Publish();
                result.AddRange(MakeCommandLinkToggleOrSingle(Resources.STR_AUDIO + ":" + Resources.STR_OUT + output.ToString() + "-" + Resources.STR_OFF, ExecutionConditionInfoFactory.GetTypeAudioChannel(output, 0), point, false));
            }
            return result;
        }

        /// <summary>
        /// 製品コンタクトクロージャコンポーネントのデフォルト設定を作成して返します。
        /// </summary>
        protected override ControlTallyOutput GetControlTallyOutput()
        {
            // Three pins numbered 1–3. Both lists below are sized 3 * 3 = 9.
            var pinNoList = new List<int>() { 1, 2, 3 };

            var parameterList = new List<Parameter>();
            parameterList.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            parameterList.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            parameterList.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            parameterList.Add(new Parameter(3, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));

            var pinControl = new List<SettingItems>();
            // Enumerable.Repeat yields the same SettingItems reference for all nine entries, built
            // from the four CONTROL parameters with 3, the CONTROL4 key, as the second argument.
            pinControl.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(parameterList.ToArray(), 3)), pinNoList.Count * 3));

            // f1 accepts 0, or a multiple of 10 from 100 through 9990. For example, 100 passes,
            // while 10 and 9995 fail.
            Func<int, bool> f1 = (x) => x == 0 || (100 <= x && x <= 9990 && x % 10 == 0) ? true : false;
            var palseWidth = new List<SettingItems>();
            palseWidth.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(0, 9990, 0), f1), pinNoList.Count * 3));

            var settingInfoList = new List<TallyPin>();
            // Only i = 1 is produced, giving pins (1,1), (1,2) and (1,3). All three use element 1
            // of pinControl and palseWidth, the shared instance.
            settingInfoList.AddRange(Enumerable.Range(1, 1).SelectMany(i => Enumerable.Select(pinNoList, j => new ContactClosurePin(i, j, pinControl[i], palseWidth[i]))));

            return new ControlTallyOutput(GetPortNumberInTallyOutput(), settingInfoList);
        }

        /// <summary>
        /// 製品CECコンポーネントのデフォルト設定を作成して返します。
        /// </summary>
        protected override ControlCEC GetControlCEC()
        {
            // OutputMax comes through UnitSpecifications and is passed with port 0x2000 to the
            // factory.
            var maxOutB = UnitSpecifications.HardwareSpec.OutputMax;
            return ControlCECFactory.CreateInstanceInHasOutB(GetPortNumberInCEC(), maxOutB);
        }

        /// <summary>
        /// 製品TALLY/OUTコンポーネントに対応するポート番号（Unsigned Integer型）を返します
        /// </summary>
        protected override int GetPortNumberInTallyOutput()
        {
            return 0x1000;
        }

        /// <summary>
        /// 製品CECコンポーネントに対応するポート番号（Unsigned Integer型）を返します
        /// </summary>
        protected override int GetPortNumberInCEC()
        {
            return 0x2000;
        }

        /// <summary>
        /// 製品毎のメニュー通信コマンドと紐づいている通信コマンド情報を設定する。
        /// </summary>
        protected override void SetUnitMenuCommandTable()
        {
            //デフォルトのメニュー通信コマンドと紐づいている通信コマンド情報を設定
            base.SetUnitMenuCommandTable();
        }

        /// <summary>
        /// 製品ポート名のデフォルト値（UIに表示するポート名。ビット位置はポート番号で、結果のアクセスにも使用。
        /// 特定のビットを参照する場合は、このメソッドを上書きしてください。）
        /// </summary>
        protected override Dictionary<PortType, BitData> GetPortName()
        {
            // Bits 0–11 run without gaps: RS1, OUT 1B and OUT 2B take bits 0–2, LAN1–LAN8 take
            // bits 3–10, and Loop Back takes bit 11.
            return new Dictionary<PortType, BitData>()
            {
                {PortType.RS1, new BitData("RS1", 0)},
                {PortType.OUT1B_RS, new BitData("OUT 1B", 1)},
                {PortType.OUT2B_RS, new BitData("OUT 2B", 2)},
                {PortType.LAN1, new BitData("LAN1", 3)},
                {PortType.LAN2, new BitData("LAN2", 4)},
                {PortType.LAN3, new BitData("LAN3", 5)},
                {PortType.LAN4, new BitData("LAN4", 6)},
                {PortType.LAN5, new BitData("LAN5", 7)},
                {PortType.LAN6, new BitData("LAN6", 8)},
                {PortType.LAN7, new BitData("LAN7", 9)},
                {PortType.LAN8, new BitData("LAN8", 10)},
                {PortType.LoopBack, new BitData("Loop Back", 11)}
            };
        }

        /// <summary>
        /// この製品のProductName。
        /// 製品に応じてoverrideしてください。
        /// </summary>
        public override string ProductName
        {
            // The auto-property starts as "MSD-S52"; the protected setter lets a subclass assign
            // another name.
            get;
            protected set;
        } = "MSD-S52";
    }
}
