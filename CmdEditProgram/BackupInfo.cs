/*
 * Tracks sixteen on/off flags, one per bit position, and packs them into two bytes: LowBit from
 * positions 0–7 and HighBit from 8–15. All flags start set. PositionTable maps each BackupDataType
 * to a BitData holding its position and IsUsed flag. Every SetUsed call rewrites the table-mapped
 * positions from IsUsed and then recomputes both values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// バックアップ対象情報クラス。
    /// </summary>
    class BackupInfo
    {
        Dictionary<BackupDataType, BitData> PositionTable;

        /// <summary>
        /// Stays 0 until the first SetUsed call, because only SetHighBit assigns it.
        /// </summary>
        public int HighBit { get; private set; }
        public int LowBit { get; private set; }

        private string[] BitParameter = new string[16];

        public BackupInfo(Dictionary<BackupDataType, BitData> positionTable)
        {
            this.PositionTable = positionTable;
            this.Initialize();
        }

        public void SetUsed(BackupDataType type, bool used)
        {
            if (!this.PositionTable.ContainsKey(type))
            {
                return;
            }
            this.PositionTable[type].IsUsed = used;
            this.SetHighBit();
        }

        /// <summary>
        /// Positions outside 0–15 throw. A position that a table entry maps to is overwritten by
        /// that entry's IsUsed in the SetHighBit call below, so this overload only has a lasting
        /// effect on unmapped positions.
        /// </summary>
        public void SetUsed(int position, bool used)
        {
            if (this.BitParameter == null)
            {
                return;
            }
            if (!(0 <= position & position <= 15))
            {
                throw new ArgumentOutOfRangeException();
            }
            this.BitParameter[position] = used ? "1" : "0";
            this.SetHighBit();
        }

        /// <summary>
        /// Reports only whether the type has a table entry. Its IsUsed flag is not consulted.
        /// </summary>
        public bool CanBackup(BackupDataType type)
        {
            if (!this.PositionTable.ContainsKey(type))
            {
                return false;
            }

            return true;
        }

        private void Initialize()
        {
            this.BitParameter = Enumerable.Repeat("1", 16).ToArray();
        }

        private void SetHighBit()
        {
            foreach (BackupDataType type in Enum.GetValues(typeof(BackupDataType)))
            {
                if (!this.PositionTable.ContainsKey(type))
                {
                    continue;
                }
                int position = PositionTable[type].BitPosition;
                this.BitParameter[position] = PositionTable[type].IsUsed ? "1" : "0";
            }

            // HighBitの設定: 8 <= index & index <= 15に一致する要素を抽出、文字列結合、反転、2進数変換
            this.HighBit = Convert.ToInt32(string.Join("", this.BitParameter.Where((string s, int index) => 8 <= index & index <= 15).Reverse()), 2);
            // Reversing makes the highest index the leftmost binary digit. With all flags "1",
            // both values are 255. Clearing position 0 alone gives LowBit "11111110" = 254, and
            // clearing position 8 alone gives HighBit 254.
            this.LowBit = Convert.ToInt32(string.Join("", this.BitParameter.Where((string s, int index) => 0 <= index & index <= 7).Reverse()), 2);
        }

    }
}
