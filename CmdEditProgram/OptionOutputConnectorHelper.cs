/*
 * Static checks on whether a CEC connector or output is usable, based on the connector roles a
 * product reports through IOptionConnector. Products without that interface count as always
 * usable.
 */
using System;

namespace CmdEditProgram
{
    static class OptionOutputConnectorHelper
    {
        /// <summary>
        /// UnitのCECコネクタが使用可能な状態であるかを判定する。
        /// </summary>
        /// <param name="unitData">基準となるユニットの情報。</param>
        /// <param name="cecIndex">ポート番号。</param>
        /// <returns>結果。</returns>
        public static bool ValidateCECConnector(UnitData unitData, int cecIndex)
        {
            if(!(unitData.UnitProduct is IOptionConnector))
            {
                return true;
            }

            var role = ((IOptionConnector)unitData.UnitProduct).OptionOutputConnectorTypes;

            // cecIndex / 2 is integer division, so Ceiling receives a whole number and two CEC
            // indices share one role slot. For example, 4 and 5 both map to role[2].
            int number = (int)Math.Ceiling((decimal)(cecIndex / 2));

            if(role[number] == OptionOutputConnectorType.CEC)
            {
                return true;
            }

            // When the shared slot is not CEC, even indices are still allowed and odd ones
            // refused. With role[2] not CEC, index 4 returns true and index 5 returns false.
            if(cecIndex % 2 == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// UnitのCECコネクタが使用可能な状態であるかを判定する。
        /// </summary>
        /// <param name="unitData">基準となるユニットの情報。</param>
        /// <param name="outputIndex">出力番号。</param>
        /// <returns>結果。</returns>
        public static bool ValidateCECConnectorFromOutputIndex(UnitData unitData, int outputIndex)
        {
            if (!(unitData.UnitProduct is IOptionConnector))
            {
                return true;
            }

            var role = ((IOptionConnector)unitData.UnitProduct).OptionOutputConnectorTypes;

            // The output index selects the role directly with no halving, so only a slot set to
            // CEC returns true.
            if (role[outputIndex] == OptionOutputConnectorType.CEC)
            {
                return true;
            }

            return false;
        }
    }
}
