/*
 * Holds one external command and its three output forms: a communication command, plus optional
 * tally and CEC outputs. PortMode says which form is active and can only name a form whose
 * component is present. The PortNumber setter picks the mode from the number given, checking the
 * tally port, then the CEC port, then the communication port's allowed numbers. Clone and TakeOver
 * copy the components and then apply PortMode through its setter, so the rule about missing
 * components still holds.
 */
using System;

namespace CmdEditProgram
{
    /// <summary>外部コマンドを表すクラスです。</summary>
    internal class ExternalCommand : ITakeOverable<ExternalCommand>
    {
        /// <summary>ポートの種類を取得または設定します。</summary>
        /// <value>ポートの種類を保持してるプロパティです。</value>
        /// <remarks>
        /// 設定する値により、以下を持っている場合は該当モード、持っていない場合は通常モードが設定されます。<br/>
        /// - Talyポート番号を所持している場合: PortMode.Tally<br/>
        /// - CECポート番号を所持している場合: PortMode.CEC<br/>
        /// その他: PortMode.Normal
        /// </remarks>
        public PortMode PortMode
        {
            get
            {
                return this._PortMode;
            }
            set
            {
                // Asking for Tally or CEC without the matching component falls back to Normal; for
                // example, Tally on a command whose ControlTallyOutput is null gives Normal.
                if (value == PortMode.Tally && this.ControlTallyOutput != null)
                {
                    this._PortMode = value;
                }
                else if (value == PortMode.CEC && this.ControlCEC != null)
                {
                    this._PortMode = value;
                }
                else
                {
                    this._PortMode = PortMode.Normal;
                }
            }
        }
        private PortMode _PortMode;

        /// <summary>メモです。</summary>
        public SettingItemsString Memo { get; private set; }

        /// <summary>ディレイ(IR は 2 ～ 30、Serial は 1 ～ 30、Tally は 1 ～ 2、CEC は 2 ～ 5)です。</summary>
        public SettingItems Delay { get; private set; }

        /// <summary>コマンドしたときの、通信設定を所持しているインスタンスです。</summary>
        public ControlCommunicationCommand ControlCommunicationCommand { get; private set; }

        /// <summary>Talyにした場合の、通信設定を所持しているインスタンスです。</summary>
        public ControlTallyOutput ControlTallyOutput { get; private set; }

        /// <summary>CECにした場合の、通信設定を所持しているインスタンスです。</summary>
        public ControlCEC ControlCEC { get; private set; }

        /// <summary>ポートの種類を見て、該当するポート番号のコンポーネントを参照して取得するプロパティです。</summary>
        public int PortNumber
        {
            get
            {
                // Tally and CEC return their fixed specified port number; only Normal reads the
                // editable port of the communication command.
                switch (this.PortMode)
                {
                    case PortMode.Normal:
                        return this.ControlCommunicationCommand.BitPort.PortNumber;
                    case PortMode.Tally:
                        return this.ControlTallyOutput.SpecifiedPortNumber;
                    case PortMode.CEC:
                        return this.ControlCEC.SpecifiedPortNumber;
                    default:
                        return -1;
                }
            }
            set
            {
                // A value equal to the tally port switches to Tally without changing BitPort's
                // number. Tally is checked before CEC, so if both have the same specified number,
                // Tally wins.
                if (this.ControlTallyOutput != null)
                {
                    if (value == this.ControlTallyOutput.SpecifiedPortNumber)
                    {
                        this.PortMode = PortMode.Tally;
                        return;
                    }
                }

                if (this.ControlCEC != null)
                {
                    if (value == this.ControlCEC.SpecifiedPortNumber)
                    {
                        this.PortMode = PortMode.CEC;
                        return;
                    }
                }

                // A number that matches neither special port and that BitPort rejects is ignored,
                // leaving both the mode and the port number unchanged.
                if (!this.ControlCommunicationCommand.BitPort.CanSetPortNumber(value))
                {
                    return;
                }
                else
                {
                    this.PortMode = PortMode.Normal;
                    this.ControlCommunicationCommand.BitPort.PortNumber = value;

                }
            }
        }

        /// <summary>外部コマンドが使われているかどうかを表します。通常モード以外か、コマンドサイズを所持している場合は使われています(書き込み時は設定、それ以外は削除)。</summary>
        public bool IsInUse
        {
            get
            {
                // A mode other than Normal counts as in use even when the command size is 0.
                if(this.PortMode != PortMode.Normal)
                {
                    return true;
                }
                if(this.ControlCommunicationCommand.CommandSize.Value != 0)
                {
                    return true;
                }
                return false;

            }
        }

        /// <summary>ExternalCommandクラスのインスタンスを初期化します。</summary>
        /// <param name="memo">メモです。</param>
        /// <param name="delay">ディレイ(IR は 2 ～ 30、Serial は 1 ～ 30、Tally は 1 ～ 2、CEC は 2 ～ 5)です。</param>
        public ExternalCommand(
            SettingItemsString memo,
            SettingItems delay,
            ControlCommunicationCommand controlCommunicationCommand,
            ControlTallyOutput controlTallyOutput,
            ControlCEC controlCEC
        )
        {
            // Only Memo and Delay are rejected when null. Tally and CEC may be null, and this
            // class checks them for null before use.
            if (memo == null)
            {
                throw new ArgumentNullException();
            }

            if (delay == null)
            {
                throw new ArgumentNullException();
            }

            this.Memo = memo;
            this.Delay = delay;
            this.ControlCommunicationCommand = controlCommunicationCommand;
            this.ControlTallyOutput = controlTallyOutput;
            this.ControlCEC = controlCEC;
            this.Initialize();

        }

        /// <summary>
        /// 外部コマンドの設定を初期化します。
        /// </summary>
        public void Clear()
        {
            this.Memo.Clear();
            this.Delay.Clear();
            // Clear returns the mode to Normal; tally and CEC are cleared only when present.
            this.PortMode = PortMode.Normal;
            this.ControlCommunicationCommand.Clear();
            this.ControlTallyOutput?.Clear();
            this.ControlCEC?.Clear();
        }

        /// <summary>ExternalCommandクラスのインスタンスを複製します。</summary>
        /// <returns>複製されたExternalCommandクラスのインスタンスを返します。</returns>
        public ExternalCommand Clone()
        {
            SettingItemsString memo = this.Memo.IfCanClone();
            SettingItems delay = this.Delay.IfCanClone();
            ControlCommunicationCommand controlCommunicationCommand = this.ControlCommunicationCommand.IfCanClone();
            ControlTallyOutput controlTallyOutput = this.ControlTallyOutput.IfCanClone();
            ControlCEC controlCEC = this.ControlCEC.IfCanClone();
            // PortMode is set after construction through the setter, so the copy keeps the same
            // mode only if its cloned component for that mode is non-null.
            return new ExternalCommand(memo, delay, controlCommunicationCommand, controlTallyOutput, controlCEC){PortMode = this.PortMode};
        }

        public bool TakeOver(ExternalCommand source)
        {
            // The mode is taken first, through the setter, so it becomes Normal if this command
            // lacks the component the source's mode needs. The components are then taken over one
            // by one.
            this.PortMode = source.PortMode;
            this.Memo.IfCanTakeOver(source.Memo);
            this.Delay.IfCanTakeOver(source.Delay);
            this.ControlCommunicationCommand.IfCanTakeOver(source.ControlCommunicationCommand);
            this.ControlTallyOutput.IfCanTakeOver(source.ControlTallyOutput);
            this.ControlCEC.IfCanTakeOver(source.ControlCEC);
            return true;
        }

        /// <summary>
        /// Answers the same question as the PortNumber setter without changing anything: it returns
        /// whether a number is accepted and the mode it would select. mode is Normal whenever the
        /// number matches neither special port, even when the result is false.
        /// </summary>
        public bool CanSetPortNumber(int portNumber ,out PortMode mode)
        {
            if (this.ControlTallyOutput != null)
            {
                if (portNumber == this.ControlTallyOutput.SpecifiedPortNumber)
                {
                    mode = PortMode.Tally;
                    return true;
                }
            }

            if (this.ControlCEC != null)
            {
                if (portNumber == this.ControlCEC.SpecifiedPortNumber)
                {
                    mode = PortMode.CEC;
                    return true;
                }
            }

            mode = PortMode.Normal;
            return this.ControlCommunicationCommand.BitPort.CanSetPortNumber(portNumber);
        }

        /// <summary>インスタンスの初期化を行います。</summary>
        /// <remarks>複数のコンストラクタがあるような場合、ここに共通の初期化処理を記述します。</remarks>
        private void Initialize()
        {
        }
    }
}
