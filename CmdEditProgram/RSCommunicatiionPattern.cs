/*
 * Sorts product names into the two serial-setting patterns with an exact, case-sensitive lookup in
 * a fixed list, and converts between setting numbers and command port numbers.
 */
using System.Linq;

namespace CmdEditProgram
{
    /// <summary>
    /// 機種ごとのRS-232C通信設定のパターン
    /// MSD-701AMP以降の機種は、ボーレート・データ長・パリティ・ストップビットを個別の値で、ポート番号を指定して設定する。
    /// それ以前の機種（MSD-54シリーズ系）は全ポート分を1つの通信フォーマット値にまとめて設定する。
    /// </summary>
    internal static class RSCommunicatiionPattern
    {
        /// <summary>MSD-701AMP以降のパターンの機種</summary>
        private static readonly string[] AfterMSD701AMPProducts =
        {
            "MSD-701AMP", "MSD-802UHD",
            "MSD-S51", "MSD-S52", "MSD-S71", "MSD-S72",
            "ICP-V41U", "MSD-V41U", "MSD-V41UC", "MSD-V41UT",
            "MSD-V42U", "MSD-V42UC", "MSD-V42UT",
            "MSD-V61U", "MSD-V62U",
        };

        /// <summary>
        /// MSD-701AMP以降のパターンの機種か
        /// </summary>
        public static bool IsAfterMSD701AMPPattern(string productName)
        {
            // String equality is ordinal, so "MSD-701", the ProductName of Product_MSD_701, is not
            // in the list and yields false.
            return AfterMSD701AMPProducts.Contains(productName);
        }

        /// <summary>
        /// 設定番号(1～)からコマンドで指定するポート番号に変換する
        /// </summary>
        public static int ConvertToPort(string productName, int index)
        {
            // The index comes back unchanged for every product, so productName has no effect here.
            return index;
        }

        /// <summary>
        /// コマンドで指定されたポート番号から設定番号(1～)に変換する
        /// MSD-801UHDの3番目のシリアルポートは、コマンドでは4番
        /// </summary>
        public static int ConvertFromPort(string productName, int port)
        {
            // Only MSD-801UHD with port 4 maps to 3; port 2 stays 2, and port 4 on any other
            // product stays 4.
            return productName == "MSD-801UHD" && port == 4 ? 3 : port;
        }
    }
}
