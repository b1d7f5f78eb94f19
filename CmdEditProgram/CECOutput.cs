/*
 * Holds the CEC control setting of one output. The channel number and kind are fixed when the
 * object is built, while the control command is a SettingItems: Clear resets it and TakeOver
 * overwrites it from another output. Clone builds a new output with a cloned command and the same
 * Tag.
 */
namespace CmdEditProgram
{
    /// <summary>
    /// CEC制御情報（1出力分）
    /// </summary>
    internal class CECOutput : ITakeOverable<CECOutput>
    {
        /// <summary>チャンネル番号（出力番号）</summary>
        public int Channel { get; private set; }

        /// <summary>チャンネル種別（HDMI/HDBaseT）</summary>
        public ChannelType ChannelType { get; private set; }

        /// <summary>制御コマンド（0:-- / 1:POWER OFF / 2:POWER ON）</summary>
        public SettingItems ControlCommand { get; private set; }

        /// <summary>表示名（空なら画面で生成した名称を使う）</summary>
        public string Tag { get; set; }

        public CECOutput(int channel, ChannelType channelType, SettingItems controlCommand)
        {
            this.Channel = channel;
            this.ChannelType = channelType;
            this.ControlCommand = controlCommand;
        }

        /// <summary>
        /// 初期値状態に戻す
        /// </summary>
        public void Clear()
        {
            // Only the command is reset; Channel, ChannelType and Tag keep their values.
            this.ControlCommand.Clear();
        }

        /// <summary>
        /// 複製を行う
        /// </summary>
        public CECOutput Clone()
        {
            // Tag is carried over so that the copy keeps its display name.
            return new CECOutput(this.Channel, this.ChannelType, this.ControlCommand.Clone()) { Tag = this.Tag };
        }

        /// <summary>
        /// ソースの制御コマンドを取り込む（対応付けは ControlCEC がチャンネル種別ごとに行う）
        /// </summary>
        public bool TakeOver(CECOutput source)
        {
            // Only the command value moves across; this output keeps its own channel and kind, and
            // the caller gets TrySetValue's result.
            return this.ControlCommand.TrySetValue(source.ControlCommand.Value);
        }
    }
}
