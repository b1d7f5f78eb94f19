/*
 * Builds ControlCEC objects for external commands. Each output gets its own SettingItems with
 * three control-command choices (0 to 2), starting at 0. The outputs share one retry-over setting
 * with two choices, which also starts at 0. One variant makes HDMI outputs only. The other adds
 * the same number of HDBaseT outputs after them, and these take their commands from the second
 * half of the list.
 */
using CmdEditProgram.Properties;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// 外部コマンドのCEC制御情報を生成する
    /// </summary>
    internal static class ControlCECFactory
    {
        /// <summary>
        /// HDMI出力（OUT A）のみの CEC 制御情報を生成する
        /// </summary>
        /// <param name="portNumber">CEC専用ポート番号</param>
        /// <param name="numberOfOutput">出力数</param>
        public static ControlCEC CreateInstanceInOnlyOutA(int portNumber, int numberOfOutput)
        {
            // HDMI channels are numbered from 1, so numberOfOutput 4 gives channels 1 to 4.
            List<int> HDMIChannelList = Enumerable.Range(1, numberOfOutput).ToList();
            List<SettingItems> controlCommand = GetControlCommand(numberOfOutput);
            List<CECOutput> cecOutputs = new List<CECOutput>();
            cecOutputs.AddRange(Enumerable.Range(0, HDMIChannelList.Count).Select(s => new CECOutput(HDMIChannelList[s], ChannelType.HDMI, controlCommand[s])));

            return new ControlCEC(portNumber, GetRetryOver(), cecOutputs);
        }

        /// <summary>
        /// HDMI出力（OUT A）と HDBaseT出力（OUT B）を持つ CEC 制御情報を生成する
        /// </summary>
        /// <param name="portNumber">CEC専用ポート番号</param>
        /// <param name="numberOfOutput">出力数（種別ごと）</param>
        public static ControlCEC CreateInstanceInHasOutB(int portNumber, int numberOfOutput)
        {
            // Commands are needed for both kinds of output, so 4 outputs per kind need 8
            // SettingItems.
            int number = numberOfOutput * 2;
            List<int> HDMIChannelList = Enumerable.Range(1, numberOfOutput).ToList();
            List<SettingItems> controlCommand = GetControlCommand(number);
            List<CECOutput> cecOutputs = new List<CECOutput>();
            cecOutputs.AddRange(Enumerable.Range(0, HDMIChannelList.Count).Select(s => new CECOutput(HDMIChannelList[s], ChannelType.HDMI, controlCommand[s])));
            List<int> HDBaseTChannelList = Enumerable.Range(numberOfOutput, number - numberOfOutput).ToList();
            // HDBaseT entry s takes controlCommand[numberOfOutput + s], so with 4 outputs per kind
            // these entries use commands 4 to 7 and never share one with an HDMI entry.
            cecOutputs.AddRange(Enumerable.Range(0, HDBaseTChannelList.Count).Select(s => new CECOutput(HDBaseTChannelList[s], ChannelType.HDBaseT, controlCommand[numberOfOutput + s])));

            return new ControlCEC(portNumber, GetRetryOver(), cecOutputs);
        }

        /// <summary>
        /// 送信不可時の処理
        /// </summary>
        private static SettingItems GetRetryOver()
        {
            // Retry-over has two choices, 0 and 1, and starts at 0.
            return new SettingItems(new ValueMap(new Parameter[]
            {
                new Parameter(0, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER1),
                new Parameter(1, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER2)
            }, 0));
        }

        /// <summary>
        /// 出力ごとの制御コマンド
        /// </summary>
        private static List<SettingItems> GetControlCommand(int count)
        {
            List<Parameter> parameters = new List<Parameter>();
            parameters.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND1));
            parameters.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND2));
            parameters.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND3));
            // Each output gets a new SettingItems and ValueMap built on its own copy of the
            // parameter array, starting at value 0.
            return Enumerable.Range(0, count).Select(s => new SettingItems(new ValueMap(parameters.ToArray(), 0))).ToList();
        }
    }
}
