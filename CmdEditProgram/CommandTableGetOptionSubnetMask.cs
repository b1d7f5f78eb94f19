/*
 * Queries the subnet mask with a bare "@GBS" and stores the reply's four integer fields into the
 * subnet mask of the unit's second LAN entry. Sending and receiving are wired through the two
 * pattern tables, with SEND_DEFAULT and PROCESS_DEFAULT as their only keys.
 */
namespace CmdEditProgram {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal class CommandTableGetOptionSubnetMask : ClientCommandTable<PatternGetOptionSubnetMask>
    {
        #region protected
        protected override void SetTableGetCommandFromUnitData()
        {
            // ReceiveData -> UnitData
            this.TableGetCommandFromUnitData = new Dictionary<PatternGetOptionSubnetMask, Func<object, UnitData, string>>();

            Func<object, UnitData, string> funcSendCommandFromUnitData = GetSendCommandFromUnitData;
            this.TableGetCommandFromUnitData.Add(PatternGetOptionSubnetMask.SEND_DEFAULT, funcSendCommandFromUnitData);
        }

        protected override void SetTableProcessForCommand()
        {
            // Send -> Receive
            this.TableGetUnitDataFromCommand = new Dictionary<PatternGetOptionSubnetMask, Func<string, object, ErrorCode>>();

            Func<string, object, ErrorCode> funcCommandFromUnitData = GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand.Add(PatternGetOptionSubnetMask.PROCESS_DEFAULT, funcCommandFromUnitData);
        }
        #endregion

        #region privateメソッド

        #endregion
        public CommandTableGetOptionSubnetMask() : base() { }
        public override string CheckCommandFormat { get; protected set; } = $"@GBS";
        /// <summary>
        /// The parameter and unit data are not read; the query carries no arguments.
        /// </summary>
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            return $"@GBS";
        }
        /// <summary>
        /// Checks run in this order: a null or non-UnitData target gives UNDIFINED_ERROR, and fewer
        /// than two LAN entries throws. Then the reply must split into exactly four integer fields
        /// that SubnetMask.CanSetValue accepts; otherwise PARAMETER_ERROR is returned before
        /// anything is written.
        /// </summary>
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
            // A 128-slot buffer is passed to mGetParamString, whose return value is taken as the
            // field count.
            string[] parameters = new string[128];
            int count = GeneralPurpose.StringFormat.mGetParamString(message, ref parameters, true);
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
            // Index 1 is the second LAN entry, which is why the length check above requires at
            // least two.
            LANCommunication lanCommunication = unitData.UnitLANCommunication[1];
            bool flag = lanCommunication.SubnetMask.CanSetValue(convert);
            if (!flag)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // CanSetValue has already accepted these four values, and NORMAL is returned once the
            // set has run.
            flag = lanCommunication.SubnetMask.TrySetValue(convert);
            return ErrorCode.NORMAL;
        }
    }
}
