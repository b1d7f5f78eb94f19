/*
 * Converts the LAN function setting of one LAN entry to and from the "@SLF" text command. Both
 * directions use the layout: entry number, mode, and, only for LanMode.DLINK, four address octets
 * and a PJLink flag. A TCP port follows when that flag is 0, and a password otherwise. Incoming
 * values are all validated before any is stored, so a rejected message leaves the entry as it was.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;

namespace CmdEditProgram
{
    class CommandTableSetLANFunction: ClientCommandTable<PatternSetLANFunction>
    {
        public override string CheckCommandFormat { get; protected set; }= "@SLF";

        /// <summary>
        /// UnitDataから命令を作る辞書を設定
        /// </summary>
        protected override void SetTableGetCommandFromUnitData()
        {

            TableGetCommandFromUnitData = new Dictionary<PatternSetLANFunction, Func<object, UnitData, string>>()
            {
                //デフォルト
                { PatternSetLANFunction.SEND_DEFAULT, GetSendCommandFromUnitData },

            };
            return;
        }

        /// <summary>
        /// 文字列から機器データを作る辞書を設定
        /// </summary>
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternSetLANFunction, Func<string, object, ErrorCode>>()
            {
                { PatternSetLANFunction.PROCESS_DEFAULT, GetUnitDataFromCommand },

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
            // The entry number must be a boxed int; any other type, or null, gives an empty
            // string. Number n selects UnitLANOperation[n-1].
            if (parameter is int == false)
            {
                return string.Empty;
            }

            int param = Convert.ToInt32(parameter);

            string ret = "@SLF,";

            int index = param - 1;
            LANOperation lanOpe = unitData.UnitLANOperation[index];

            int mode = lanOpe.Mode.Value;
            ret += param.ToString() + "," + mode.ToString();
            // Non-DLINK modes send only "@SLF,n,mode". DLINK adds the four octets and the flag,
            // then either the port or the password, as in "@SLF,n,mode,a1,a2,a3,a4,0,port" when
            // the flag is 0.
            if(mode == (int)LanMode.DLINK)
            {
                AddressSetting addr = lanOpe.AccessPoint;
                ret += "," + addr.DotAddress1.ToString();
                ret += "," + addr.DotAddress2.ToString();
                ret += "," + addr.DotAddress3.ToString();
                ret += "," + addr.DotAddress4.ToString();

                int pjLink = lanOpe.PjLink.Value;
                ret += "," + pjLink.ToString();
                if(pjLink == (int)0)
                {
                    int port = lanOpe.Tcp.Value;
                    ret += "," + port.ToString();
                }
                else
                {
                    string password = lanOpe.Password.Value;
                    ret += "," + password;
                }
            }

            return ret;
        }

        /// <summary>
        /// マスタからアプリに送られた文字列から機器データを作る
        /// </summary>
        /// <param name="message">文字列</param>
        /// <param name="data">機器データ</param>
        /// <returns></returns>
        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            if (data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if (data is UnitData == false)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;

            String[] sr = new String[128];
            int n = StringFormat.mGetParamString(message, ref sr, true);
            // At least the entry number and the mode must be present.
            if (n <  2)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int tmp01, mode;
            string pass;

            //アプリ独自
            int j;
            //パラメータの確認
            if (!int.TryParse(sr[0], out tmp01))
            {
                return ErrorCode.PARAMETER_ERROR;
            }


            // Numbers above 0 are 1-based, but 0 is kept as is, so both 0 and 1 select the first
            // entry. Negative numbers fail the check below.
            if (tmp01 > 0)
            {
                j = tmp01 - 1;
            }
            else
            {
                j = tmp01;
            }

            // The entry must exist among the NumberOfPortLAN entries; with 2 LAN entries, 0, 1 and
            // 2 are accepted.
            if (j < 0 || j >= unitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            LANOperation lanOpe = unitData.UnitLANOperation[j];

            if (!int.TryParse(sr[1], out mode))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // The mode is checked against the Mode setting's own range before the branch on DLINK.
            if(lanOpe.Mode.CanSetValue(mode) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            // DLINK reads the octets from sr[2] to sr[5], the PJLink flag from sr[6], and the port
            // or password from sr[7].
            if (mode == (int)LanMode.DLINK)
            {
                int[] ip = new int[4];
                {
                    if (!int.TryParse(sr[2], out ip[0]))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    if (!int.TryParse(sr[3], out ip[1]))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    if (!int.TryParse(sr[4], out ip[2]))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    if (!int.TryParse(sr[5], out ip[3]))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                }
                // The four octets are validated together through AccessPoint.CanSetValue but
                // stored one by one through DotAddress1 to DotAddress4.
                if (lanOpe.AccessPoint.CanSetValue(ip) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }

                int pjLink;
                {

                    if (!int.TryParse(sr[6], out pjLink))
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                }
                if (lanOpe.PjLink.CanSetValue(pjLink) == false)
                {
                    return ErrorCode.PARAMETER_ERROR;
                }
                if (pjLink == (int)0)
                {
                    int port;
                    {
                        if (!int.TryParse(sr[7], out port))
                        {
                            return ErrorCode.PARAMETER_ERROR;
                        }
                    }
                    if (lanOpe.Tcp.CanSetValue(port) == false)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }

                    // Writes happen only after every check in this branch has passed, so a
                    // rejected message never leaves the entry half updated.
                    lanOpe.Mode.TrySetValue(mode);
                    lanOpe.AccessPoint.DotAddress1 = ip[0];
                    lanOpe.AccessPoint.DotAddress2 = ip[1];
                    lanOpe.AccessPoint.DotAddress3 = ip[2];
                    lanOpe.AccessPoint.DotAddress4 = ip[3];
                    lanOpe.PjLink.TrySetValue(pjLink);
                    lanOpe.Tcp.TrySetValue(port);
                }
                else
                {
                    // The password is taken from sr[7] as text, without parsing.
                    pass = sr[7];
                    if (lanOpe.Password.CanSetValue(pass) == false)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }

                    lanOpe.Mode.TrySetValue(mode);
                    lanOpe.AccessPoint.DotAddress1 = ip[0];
                    lanOpe.AccessPoint.DotAddress2 = ip[1];
                    lanOpe.AccessPoint.DotAddress3 = ip[2];
                    lanOpe.AccessPoint.DotAddress4 = ip[3];
                    lanOpe.PjLink.TrySetValue(pjLink);
                    lanOpe.Password.TrySetValue(pass);
                }
            }
            else
            {
                // Other modes change only the mode; address, PJLink, port and password keep their
                // previous values.
                lanOpe.Mode.TrySetValue(mode);
            }

            return ErrorCode.NORMAL;
        }
    }
}
