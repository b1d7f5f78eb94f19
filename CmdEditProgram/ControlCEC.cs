/*
 * Groups one port's CEC settings: a dedicated port number, a SettingItems value for what to do
 * when no reply comes, and a list of CECOutput entries tagged HDMI or HDBaseT. Clear, Clone and
 * TakeOver hand the work down to SettingItems and CECOutput. TakeOver pairs outputs by channel
 * type and order, so a source with a different layout can still be imported. The remaining helpers
 * report whether both channel types are present and split the list by type.
 */
namespace CmdEditProgram
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// ControlCECクラスcs
    /// 
    /// <para>機能　：　HDBaseTビデオ送信装置のCEC制御機能クラス</para>
    ///     - 管理メンバ ： ControlCEC型のリスト
    ///         - [専用ポート番号 : int / 送信不可時の処理 : PriorityList / CEC制御情報リスト : CECOutput]
    /// </summary>
    #region クラス

    //----------------------------------------------------
    // CEC制御機能
    //----------------------------------------------------
    /// <summary>
    ///  ControlCEC管理クラス
    /// </summary>
    internal class ControlCEC : ITakeOverable<ControlCEC>
    {
        /// <summary>
        /// The list is stored as given, not copied, so later changes to the caller's list show up
        /// here.
        /// </summary>
        public ControlCEC(int portNumber, SettingItems processingNoReply, List<CECOutput> CECoutputs)
        {
            this.SpecifiedPortNumber = portNumber;
            this.ProcessingNoReply = processingNoReply;
            this.CECOutputs = CECoutputs;
        }
        /// <summary>
        /// 専用ポート番号
        /// </summary>
        public int SpecifiedPortNumber { private set; get; }

        /// <summary>
        /// 送信不可時の処理
        /// </summary>
        public SettingItems ProcessingNoReply { private set; get; }

        /// <summary>
        /// CEC制御情報（チャンネルタイプごとの制御情報）
        /// </summary>
        public List<CECOutput> CECOutputs { private set; get; }

        #region 共通具象メソッド
        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            // Resets the no-reply setting and each output in place; the port number and the number
            // of outputs stay the same.
            this.ProcessingNoReply.Clear();
            foreach (var cecOutput in this.CECOutputs)
            {
                cecOutput.Clear();
            }
        }

        /// <summary>
        /// To クローン作成
        /// </summary>
        /// <returns></returns>
        public ControlCEC Clone()
        {
            // Clones the setting and every output into a new list and passes them, with the same
            // port number, to the constructor, so the copy does not share the list object.
            var processingNoReply = this.ProcessingNoReply.Clone();
            var cecOutputs = new List<CECOutput>();
            foreach (var  cecOutput in this.CECOutputs)
            {
                cecOutputs.Add(cecOutput.Clone());
            }

            var control = new ControlCEC(this.SpecifiedPortNumber, processingNoReply, cecOutputs);
            return control;
        }


        /// <summary>
        /// チャンネルタイプで、ソースからこの値に取り込む
        /// ホスト側とリモート側のチャンネルタイプ違いを吸収する実装になっています
        /// </summary>
        /// <param name="source"></param>
        public bool TakeOver(ControlCEC source)
        {
            // The no-reply setting goes through IfCanTakeOver first; the method returns true
            // whatever the individual takeover calls report.
            var flag = this.ProcessingNoReply.IfCanTakeOver(source.ProcessingNoReply);

            // ソースHDMI
            var sourceHDMI = source.CECOutputs.Where(s => s.ChannelType == ChannelType.HDMI).ToList();
            // ソースHDBaseT
            var sourceHDBaseT = source.CECOutputs.Where(s => s.ChannelType == ChannelType.HDBaseT).ToList();

            // カレントHDMI
            var currentHDMI = this.CECOutputs.Where(s => s.ChannelType == ChannelType.HDMI).ToList();
            // カレントHDBaseT
            var currentHDBaseT = this.CECOutputs.Where(s => s.ChannelType == ChannelType.HDBaseT).ToList();

            // Outputs are matched by their order within each channel type, and each loop stops at
            // the shorter list. Example: this has HDMI, HDBaseT, HDMI and the source has one HDMI.
            // The first HDMI here takes over from it, while the second HDMI and the HDBaseT are
            // left as they are.
            for (int i = 0; i <= currentHDMI.Count - 1; i++)
            {
                if (sourceHDMI.Count - 1 < i)
                {
                    break;
                }
                currentHDMI[i].IfCanTakeOver(sourceHDMI[i]);
            }
            for (int i = 0; i <= currentHDBaseT.Count - 1; i++)
            {
                if (sourceHDBaseT.Count - 1 < i)
                {
                    break;
                }
                currentHDBaseT[i].IfCanTakeOver(sourceHDBaseT[i]);
            }

            return true;
        }
        #endregion

        /// <summary>
        /// ダブルチャンネル
        /// </summary>
        public bool HasDoubleChannelType()
        {
            // Returns true as soon as one HDMI and one non-HDMI output have both been seen, in
            // either order; any type other than HDMI counts as HDBaseT here. An empty list, or a
            // list of one type, gives false.
            bool flagHDMI = false;
            bool flagBaseT = false;
            foreach (CECOutput cec in this.CECOutputs)
            {
                if (cec.ChannelType == ChannelType.HDMI)
                {
                    if (flagBaseT)
                    {
                        return true; // Double Channel OK
                    }
                    flagHDMI = true;
                }
                else
                {
                    // ChannelType.HDBaseT
                    if (flagHDMI)
                    {
                        return true; // Double Channel OK
                    }
                    flagBaseT = true;
                }
            }
            return false;

        }

        /// <summary>
        /// HDMIの制御情報を取得する
        /// </summary>
        /// <returns></returns>
        public List<CECOutput> GetHDMIOutput()
        {
            // The new list holds the same CECOutput objects, so changing an element changes this
            // instance, while adding to or removing from the returned list does not.
            var cecOutputs = new List<CECOutput>();
            foreach (CECOutput output in this.CECOutputs)
            {
                if (output.ChannelType == ChannelType.HDMI)
                {
                    cecOutputs.Add(output);
                }
            }
            return cecOutputs;
        }
        /// <summary>
        /// HDBaseTの制御情報を取得する
        /// </summary>
        /// <returns></returns>
        public List<CECOutput> GetHDBaseTOutput()
        {
            // Same as GetHDMIOutput: a new list sharing the HDBaseT elements.
            var cecOutputs = new List<CECOutput>();
            foreach (CECOutput output in this.CECOutputs)
            {
                if (output.ChannelType == ChannelType.HDBaseT)
                {
                    cecOutputs.Add(output);
                }
            }
            return cecOutputs;
        }
    }
    #endregion
}
