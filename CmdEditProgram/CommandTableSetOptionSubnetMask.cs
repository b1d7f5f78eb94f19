/*
 * Writes the subnet mask as "@SBS," followed by the text form of the second LAN entry's
 * SubnetMask. The device's four-field reply is then stored back into that same SubnetMask, so the
 * unit data ends up holding what the device reports.
 */
namespace CmdEditProgram
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class CommandTableSetOptionSubnetMask : ClientCommandTable<PatternSetOptionSubnetMask>
    {
        public override string CheckCommandFormat { get; protected set; } = $"@SBS";
        #region protected
        protected override void SetTableGetCommandFromUnitData()
        {
            // ReceiveData -> UnitData
            this.TableGetCommandFromUnitData = new Dictionary<PatternSetOptionSubnetMask, Func<object, UnitData, string>>();

            // 送信するコマンドを作る
            Func<object, UnitData, string> funcSendCommandFromUnitData = GetSendCommandFromUnitData;
            this.TableGetCommandFromUnitData.Add(PatternSetOptionSubnetMask.SEND_DEFAULT, funcSendCommandFromUnitData);
        }

        protected override void SetTableProcessForCommand()
        {
            // Send -> Receive
            // 受信した返信を処理する
            this.TableGetUnitDataFromCommand = new Dictionary<PatternSetOptionSubnetMask, Func<string, object, ErrorCode>>();

            Func<string, object, ErrorCode> funcCommandFromUnitData = GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand.Add(PatternSetOptionSubnetMask.PROCESS_DEFAULT, funcCommandFromUnitData);
        }
        #endregion

        #region privateメソッド

        #endregion
        public CommandTableSetOptionSubnetMask() : base() { }
        /// <summary>
        /// A null unit throws ArgumentNullException, and fewer than two LAN entries throws
        /// ArgumentException, since index 1 is read. The parameter is not used; the mask text comes
        /// from SubnetMask.ToString.
        /// </summary>
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if (unitData == null)
            {
                throw new ArgumentNullException();
            }
            if (unitData.UnitLANCommunication.Length < 2)
            {
                throw new ArgumentException();
            }
            string command = $"@SBS";
            string parameters =
                $"{unitData.UnitLANCommunication[1].SubnetMask.ToString()}";
            return $"{command},{parameters}";
        }
        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            if (data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if (!(data is UnitData))
            {
                return ErrorCode.UNDIFINED_ERROR;
            }
            UnitData unitData = (UnitData)data;
            if (unitData.UnitLANCommunication.Length < 2)
            {
                throw new ArgumentException();
            }
            string[] parameters = new string[128];
            int count = GeneralPurpose.StringFormat.mGetParamString(message, ref parameters, true);
            // Exactly four fields are required; a reply with three or five is refused before any
            // field is parsed.
            if (count != 4)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int[] convert = new int[4];
            if (!int.TryParse(parameters[0], out convert[0]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (!int.TryParse(parameters[1], out convert[1]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (!int.TryParse(parameters[2], out convert[2]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if (!int.TryParse(parameters[3], out convert[3]))
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // The reply is applied to the same second LAN entry the command was built from.
            LANCommunication lanCommunication = unitData.UnitLANCommunication[1];
            bool flag = lanCommunication.SubnetMask.CanSetValue(convert);
            if (!flag)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            flag = lanCommunication.SubnetMask.TrySetValue(convert);
            return ErrorCode.NORMAL;

        }
    }
}
