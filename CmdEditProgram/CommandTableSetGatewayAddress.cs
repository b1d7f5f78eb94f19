/*
 * Builds and parses the @SGW gateway-address command for the first LAN link of a unit. Two
 * dictionaries map pattern values to handlers. SEND_DEFAULT maps to GetSendCommandFromUnitData,
 * which joins the four dot parts after "@SGW" with commas. PROCESS_DEFAULT maps to
 * GetUnitDataFromCommand, which reads four integers from a received message and writes them into
 * the gateway address only after CanSetValue accepts them. Parse failures come back as ErrorCode
 * values, while a null unit on the send side throws.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    /// <summary>
    /// ゲートウェイ設定のコマンドテーブルを保持
    /// </summary>
    class CommandTableSetGatewayAddress : ClientCommandTable<PatternSetGatewayAddress>
    {
        public override string CheckCommandFormat { get; protected set; }= "@SGW";

        /// <summary>
        /// UnitDataから命令を作る辞書を設定
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            
            // Only the default pattern is registered, so no other PatternSetGatewayAddress value
            // has a send handler here.
            TableGetCommandFromUnitData = new Dictionary<PatternSetGatewayAddress, Func<object, UnitData, string>>()
            {
                //デフォルト
                { PatternSetGatewayAddress.SEND_DEFAULT, GetSendCommandFromUnitData },

            };
            return;
        }

        /// <summary>
        /// 文字列から機器データを作る辞書を設定
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            // Likewise, only PROCESS_DEFAULT has a parse handler.
            TableGetUnitDataFromCommand = new Dictionary<PatternSetGatewayAddress, Func<string, object, ErrorCode>>()
            {
                { PatternSetGatewayAddress.PROCESS_DEFAULT, GetUnitDataFromCommand },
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

            string ret = "@SGW";
            LANCommunication link = unitData.UnitLANCommunication[0];
            ret += "," + link.GatewayAddress.DotAddress1.ToString()
                + "," + link.GatewayAddress.DotAddress2.ToString()
                + "," + link.GatewayAddress.DotAddress3.ToString()
                + "," + link.GatewayAddress.DotAddress4.ToString();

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
                // A null or wrong-typed argument gives UNDIFINED_ERROR instead of throwing, unlike
                // the send side.
                return ErrorCode.UNDIFINED_ERROR;
            }
            if(data is UnitData == false)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;

            // The parsed parameters land in this array, and sr[0] to sr[3] must each parse as an
            // integer; an entry left null fails int.TryParse, so a message with fewer than four
            // values gives PARAMETER_ERROR.
            String[] sr = new String[128];
            StringFormat.mGetParamString(message, ref sr, true);
            int[] buf = new int[4];

            //パラメータの確認
            if(int.TryParse(sr[0],out buf[0]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (int.TryParse(sr[1], out buf[1]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (int.TryParse(sr[2], out buf[2]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (int.TryParse(sr[3], out buf[3]) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            {
                LANCommunication link = unitData.UnitLANCommunication[0];
                // All four parts are checked together before anything is written, so a rejected
                // address leaves the stored gateway unchanged; because the check is already done,
                // TrySetValue's result is not looked at.
                if (link.GatewayAddress.CanSetValue(buf) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                link.GatewayAddress.TrySetValue(buf);
             }
            return ErrorCode.NORMAL;
        }
    }
}
