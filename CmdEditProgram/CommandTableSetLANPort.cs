/*
 * Converts LAN port numbers to and from the "@SLP" text command, a list of number/port pairs. Two
 * send variants are registered by pattern. SEND_DEFAULT lists every LAN entry, while
 * SEND_OPTION_BOARD leaves out the last OptionBoad entries when the product implements
 * IOptionBoard. The single receive method either sets the chosen entries or, when the first number
 * is 0, sets all of them to one port.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class CommandTableSetLANPort: ClientCommandTable<PatternSetLANPort>
    {
        public override string CheckCommandFormat { get; protected set; } = "@SLP";

        /// <summary>
        /// UnitDataから命令を作る辞書を設定
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {
            TableGetCommandFromUnitData = new Dictionary<PatternSetLANPort, Func<object, UnitData, string>>()
            {
                //デフォルト
                { PatternSetLANPort.SEND_DEFAULT, GetSendCommandFromUnitData },
                { PatternSetLANPort.SEND_OPTION_BOARD, GetSendCommandFromUnitData1}

            };
            return;
        }

        /// <summary>
        /// 文字列から機器データを作る辞書を設定
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternSetLANPort, Func<string, object, ErrorCode>>()
            {
                { PatternSetLANPort.PROCESS_DEFAULT, GetUnitDataFromCommand },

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

            string ret = "@SLP";

            // Each entry i is sent as "i+1,port", so two entries give "@SLP,1,p1,2,p2".
            for (int i = 0; i < unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN ; i++)
            {
                LANOperation lanOpe = unitData.UnitLANOperation[i];
                int index = i + 1;

                int port = lanOpe.Port.Value;
                ret += "," + index.ToString() + "," + port.ToString();
            }

            return ret;
        }

        public string GetSendCommandFromUnitData1(object parameter, UnitData unitData)
        {
            if (unitData == null)
            {
                throw new ArgumentNullException();
            }

            int tmp;
            tmp = 0;
            // A product without IOptionBoard subtracts nothing, so the output matches the default
            // variant. With 4 LAN entries and OptionBoad 1, only entries 1 to 3 are sent.
            if (unitData.UnitProduct is IOptionBoard)
            {
                IOptionBoard optionBoard = (IOptionBoard)(unitData.UnitProduct);
                tmp = optionBoard.OptionBoad;
            }
            string ret = "@SLP";

            for (int i = 0; i < unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN - tmp; i++)
            {
                LANOperation lanOpe = unitData.UnitLANOperation[i];
                int index = i + 1;

                int port = lanOpe.Port.Value;
                ret += "," + index.ToString() + "," + port.ToString();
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
            int count = StringFormat.mGetParamString(message, ref sr, true);

            int portNum = unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;

            // Fields must come in whole number/port pairs, with at most one pair per LAN entry.
            if (count % 2 != 0)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if ((count / 2) > portNum)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            //パラメータの確認
            int[] n = new int[portNum];
            int[] port = new int[portNum];
            for (int i = 0; i < (count / 2); i++)
            {
                LANOperation lanOpe = unitData.UnitLANOperation[i];
                if (!int.TryParse(sr[i*2], out n[i]))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (!int.TryParse(sr[i*2+1], out port[i]))
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                // Pair i is range-checked against UnitLANOperation[i], chosen by its position in
                // the message, not against the entry its number names.
                if (lanOpe.Port.CanSetValue(port[i]) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
            }
            // A first number of 0 applies the first pair's port to every entry. Later pairs are
            // parsed and checked but not stored.
            if (n[0] == (int)0)
            {
                for (int i = 0; i < portNum; i++)
                {
                    int j = i;
                    unitData.UnitLANOperation[j].Port.TrySetValue(port[0]);
                }
            }
            else
            {
                int i;
                for (i = 0; (i <= ((count / 2) - 1)); i++)
                {
                    // Every number is checked to lie within 1 to NumberOfPortLAN before any write,
                    // so one bad pair leaves all entries unchanged. A repeated number is written
                    // twice, and the later pair wins.
                    if (n[i] < 1 || n[i] > portNum)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                }
                for (i = 0; (i <= ((count / 2) - 1)); i++)
                {
                    int j = n[i] - 1;
                    unitData.UnitLANOperation[j].Port.TrySetValue(port[i]);
                }
            }

            return ErrorCode.NORMAL;
        }
    }
}
