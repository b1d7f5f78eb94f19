/*
 * Builds ExecutionConditionInfo keys for each condition type, writing numbers into the parameter
 * string as comma-separated decimals. Each enum overload casts to int and calls the int version,
 * so an enum value and its number produce the same key. The LinkType keeps the video and audio
 * keys apart even when their numbers match.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// コマンドリンクの実行条件情報を種別ごとに生成する
    /// </summary>
    internal static class ExecutionConditionInfoFactory
    {
        /// <summary>コマンド（A～I など）</summary>
        public static ExecutionConditionInfo GetTypeCommand(string parameter)
        {
            return new ExecutionConditionInfo(LinkType.Command, parameter);
        }

        /// <summary>ディスプレイの電源 ON(1)/OFF(0)</summary>
        public static ExecutionConditionInfo GetTypeDisplay(int onOff, int displayNo)
        {
            // The display number comes first, the reverse of the parameter order; onOff 1 with
            // displayNo 3 gives "3,1".
            return new ExecutionConditionInfo(LinkType.Display, displayNo.ToString() + "," + onOff.ToString());
        }

        /// <summary>ディスプレイの電源 ON/OFF（ディスプレイ番号と ON/OFF の指定）</summary>
        public static ExecutionConditionInfo GetTypeDisplay(int displayNo, EditEnable onOff)
        {
            // This overload takes the display number first and passes it second, to match the int
            // overload's (onOff, displayNo) order.
            return GetTypeDisplay((int)onOff, displayNo);
        }

        /// <summary>映像の出力-入力（入力0 は OFF）</summary>
        public static ExecutionConditionInfo GetTypeVideoChannel(int output, int input)
        {
            // The output comes first; output 2 with input 0 (OFF) gives "2,0".
            return new ExecutionConditionInfo(LinkType.Video, output.ToString() + "," + input.ToString());
        }

        public static ExecutionConditionInfo GetTypeVideoChannel(int output, VideoChannel input)
        {
            return GetTypeVideoChannel(output, (int)input);
        }

        /// <summary>音声の出力-入力（入力0 は OFF）</summary>
        public static ExecutionConditionInfo GetTypeAudioChannel(int output, int input)
        {
            // Audio uses the same "output,input" format as video.
            return new ExecutionConditionInfo(LinkType.Audio, output.ToString() + "," + input.ToString());
        }

        public static ExecutionConditionInfo GetTypeAudioChannel(int output, AudioChannel input)
        {
            return GetTypeAudioChannel(output, (int)input);
        }

        /// <summary>ウィンドウパターン</summary>
        public static ExecutionConditionInfo GetTypeWindowPattern(int pattern)
        {
            // The key is the pattern number alone, for example "5".
            return new ExecutionConditionInfo(LinkType.WindowPattern, pattern.ToString());
        }
    }
}
