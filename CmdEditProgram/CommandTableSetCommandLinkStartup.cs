/*
 * Translates a unit's link-startup settings to and from the "@SUP" text command. Outgoing, each
 * command execute condition i adds the pair "i+1,StartupStatus", read from every second entry of
 * UnitCommandLink. Incoming, number/status pairs are parsed and written back to those same
 * even-indexed entries. The two table setters register these methods under the SEND_DEFAULT and
 * PROCESS_DEFAULT keys, which is how they are reached.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    /// Ｓｅｔｌｏｃａｌ機器のリンク開始有無を設定およびリンク開始有無命令取得のに関わる操作を行うクラス
    /// </summary>
    class CommandTableSetCommandLinkStartup: ClientCommandTable<PatternSetCommandLinkStartup>
    {
        public override string CheckCommandFormat { get; protected set; } = "@SUP";

        /// <summary>
        /// UnitDataインスタンスから命令を作る辞書を設定
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            TableGetCommandFromUnitData = new Dictionary<PatternSetCommandLinkStartup, Func<object, UnitData, string>>()
            {
                //デフォルト
                { PatternSetCommandLinkStartup.SEND_DEFAULT, GetSendCommandFromUnitData },
            
            };
            return;
        }

        /// <summary>
        /// 文字列から機器データを作る辞書を設定
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternSetCommandLinkStartup, Func<string, object, ErrorCode>>()
            {
                { PatternSetCommandLinkStartup.PROCESS_DEFAULT, GetUnitDataFromCommand },

            };
            return;
        }

        /// <summary>
        /// UnitDataから命令を作る
        /// </summary>
        /// <param name="parameter">任意の値</param>
        /// <param name="unitData">機器データ</param>
        /// <returns></returns>
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if (unitData == null)
            {
                throw new ArgumentNullException();
            }

            string ret = "@SUP";

            // Only even slots of UnitCommandLink are used: condition i reads slot i*2. With two
            // conditions the result is "@SUP,1,s0,2,s2", where s0 and s2 are the StartupStatus
            // values of slots 0 and 2.
            for (int i = 0; i < unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfCommandExecuteCondition; i++)
            {
                CommandLink link = unitData.UnitCommandLink[i * 2];
                ret += "," + (i + 1) + "," + link.StartupStatus;
            }

            return ret;
        }

        /// <summary>
        /// マスタからアプリに送られた文字列から機器データを作る
        /// </summary>
        /// <param name="message">文字列</param>
        /// <param name="data">機器データ</param>
        /// <returns></returns>
        public ErrorCode GetUnitDataFromCommand(string message,object data)
        {
            if(data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if(data is UnitData == false)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;

            String[] sr = new String[128];
            // Fields alternate between link number and startup value, and indexMax advances only
            // after a value. A trailing number with no value is parsed but never counted or
            // applied.
            int count = StringFormat.mGetParamString(message, ref sr, true);
            int[] linkNoBuf = new int[128];
            int[] startupBuf = new int[128];
            int indexMax = 0;

            for(int i = 0; i < count; i++)
            {
                if ((i % 2) == 0)
                {
                    //linkNoの読み込み
                    if (!int.TryParse(sr[i], out linkNoBuf[indexMax]))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                }
                else
                {
                    //startupの読み込み
                    if (!int.TryParse(sr[i], out startupBuf[indexMax]))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                }

                if ((i % 2) == 1)
                {
                    indexMax++;
                }
            }

            // All link numbers are range-checked before anything is written, so a rejected message
            // leaves unitData unchanged.
            int linkMax = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfCommandExecuteCondition;
            for (int i = 0; i < indexMax; i++)
            {
                if (linkNoBuf[i] > linkMax)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
            }

            for (int i = 0; i < indexMax; i++)
            {
                // Numbers of zero or below pass the upper check and are skipped here. Link n
                // writes slot (n-1)*2, so link 3 writes slot 4, matching the slot the send side
                // reads.
                if (linkNoBuf[i] > 0)
                {
                    unitData.UnitCommandLink[(linkNoBuf[i] - 1) * 2].StartupStatus = startupBuf[i];
                }
            }

            return ErrorCode.NORMAL;
        }

    }
}
