/*
 * Sends and applies the SCI connection setting held in UnitData.SCIConnect. The command is
 * CheckCommandFormat followed by the item's current value. The reply must hold exactly one integer
 * field, which is written back only after CanSetValue accepts it. Both directions need SCIConnect
 * to be non-null and throw otherwise.
 */
using System;
using System.Collections.Generic;
using GeneralPurpose;

namespace CmdEditProgram
{
    class CommandTableSetSCIConnect : ClientCommandTable<PatternSetSCIConnect>
    {
        public override string CheckCommandFormat { get; protected set; } = "@SCD";

        protected override void SetTableGetCommandFromUnitData()
        {
            TableGetCommandFromUnitData = new Dictionary<PatternSetSCIConnect, Func<object, UnitData, string>>();
            Func<object, UnitData, string> assign = new Func<object, UnitData, string>(this.GetSendCommandFromUnitData);
            TableGetCommandFromUnitData.Add(PatternSetSCIConnect.SEND_DEFAULT, assign);
        }
        protected override void SetTableProcessForCommand()
        {
            TableGetUnitDataFromCommand = new Dictionary<PatternSetSCIConnect, Func<string, object, ErrorCode>>();
            Func<string, object, ErrorCode> assign = new Func<string, object, ErrorCode>(GetUnitDataFromCommand);
            TableGetUnitDataFromCommand.Add(PatternSetSCIConnect.PROCESS_DEFAULT, assign);
        }
        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if (unitData == null) throw new ArgumentNullException();
            // A missing setting item throws before its Value is read.
            if (unitData.SCIConnect == null) throw new ArgumentNullException();

            // Example: an SCIConnect value of 3 gives "@SCD,3".
            return CheckCommandFormat + "," + unitData.SCIConnect.Value.ToString();
        }

        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            if (data == null) return ErrorCode.UNDIFINED_ERROR;
            if (!(data is UnitData)) return ErrorCode.UNDIFINED_ERROR;
            UnitData unit_data = (UnitData)data;

            // A missing SCIConnect is an exception, while a malformed reply returns
            // PARAMETER_ERROR.
            if (unit_data.SCIConnect == null) throw new ArgumentException();

            string[] str_list = new string[128];
            int parameter_count = StringFormat.mGetParamString(message, ref str_list, true);

            // Exactly one field is accepted; "3" passes and "3,4" does not.
            if (parameter_count != 1) return ErrorCode.PARAMETER_ERROR;

            int scid;
            // A non-numeric field returns before the setting item is consulted.
            if (!int.TryParse(str_list[0], out scid))
            {
                return ErrorCode.PARAMETER_ERROR;
            }

            //存在チェック
            SettingItems settingItem = unit_data.SCIConnect;
            // A value the item rejects returns PARAMETER_ERROR and leaves the stored value
            // unchanged.
            if (!settingItem.CanSetValue(scid)) return ErrorCode.PARAMETER_ERROR;

            //コレ以降のパラメータ判定は行わない
            //値の代入
            settingItem.TrySetValue(scid);

            return ErrorCode.NORMAL;

        }
    }
}
