/*
 * Converts dotted IPv4 strings to 64-bit integers and back, lists every address in a range, and
 * checks address form, mask shape and segment membership. HostNameToValue reverses the
 * network-order bytes into a little-endian Int64, so consecutive addresses become consecutive
 * numbers. GetHostNames counts through those numbers and formats each one with ValueToHostName.
 * IsSubnetMask and IsSameSegment both call IsIPv4 first, so their later parsing only sees four
 * numeric parts in 0..255.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace BRIVIRIO.IO {
    public static class NetworkAdapterSettingsHelper {

        //----------------------------------------------------------------------
        // ホスト名から値に変換します。
        public static Int64 HostNameToValue(string hostName) {
            // ネットワーク順序（ビッグエンディアン）から、リトルエンディアンへの変換が必要です。

            // 要素１つのビッグエンディアン順
            byte[] arrayOfByteBig = IPAddress.Parse(hostName).GetAddressBytes();
            // 要素１つのリトルエンディアン順
            byte[] arrayOfByteLittle = arrayOfByteBig.Reverse().ToArray();
            // 要素８つのリトルエンディアン順
            byte[] arrayOfByteLittleEightSize = new byte[8];
            // 不足している分「0」を足して、要素８つにします。
            Array.Copy(arrayOfByteLittle, arrayOfByteLittleEightSize, arrayOfByteLittle.Length);

            // Int64(long)変換
            return BitConverter.ToInt64(arrayOfByteLittleEightSize, 0);

        }


        //----------------------------------------------------------------------
        // 値からホスト名に変換します。
        public static string ValueToHostName(Int64 value) {

            // IPv4の場合
            int _255 = Convert.ToInt32(Math.Floor(value / Math.Pow(256, 3)));

            // Each step divides by a falling power of 256 and floors the result to take the next
            // octet from the top. It then subtracts that octet's share, leaving the rest for the
            // lower octets.
            double rest1 = value - _255 * Math.Pow(256, 3);
            int _254 = Convert.ToInt32(Math.Floor(rest1 / Math.Pow(256, 2)));

            double rest2 = rest1 - _254 * Math.Pow(256, 2);
            int _253 = Convert.ToInt32(Math.Floor(rest2 / Math.Pow(256, 1)));

            int _252 = Convert.ToInt32(Math.Floor(rest2 - Math.Pow(256, 1) * _253));

            return _255 + "." + _254 + "." + _253 + "." + _252;
        }


        //----------------------------------------------------------------------
        // 開始ホスト名と最終ホスト名からホスト名リストを取得します。
        public static List<string> GetHostNames(string startHostName, string lastHostName) {

            // Both ends go through IPAddress.Parse, so unparsable input throws there instead of
            // returning a list.
            Int64 start = HostNameToValue(startHostName);
            Int64 last = HostNameToValue(lastHostName);

            List<string> hostNames = new List<string>();

            for (Int64 index = start; index <= last; index++) {
                string hostName = ValueToHostName(index);
                hostNames.Add(hostName);
            }

            return hostNames;
        }

        //----------------------------------------------------------------------
        // 対象がIPv4ホスト名か調べます。
        public static bool IsIPv4(string hostName) {

            // Only the part count and each part's range are checked. int.TryParse also accepts
            // leading zeros, a sign or surrounding spaces, so a part like "+1" passes.
            string[] arrayOfHostNames = hostName.Split('.');

            if (arrayOfHostNames.Length != 4) {
                return false;
            }

            int[] intResult = new int[4];

            for (int i = 0; i <= arrayOfHostNames.Length - 1; i++) {

                // 変換不能の場合
                if (!int.TryParse(arrayOfHostNames[i], out intResult[i])) {
                    return false;
                }

                if (intResult[i] < 0 || 255 < intResult[i]) {
                    return false;
                }

            }

            return true;

        }

        //----------------------------------------------------------------------
        // 対象がサブネットマスクか調べます。
        public static bool IsSubnetMask(string hostName) {

            if (!IsIPv4(hostName)) {
                return false;
            }

            // int配列へ変換
            int[] array = hostName.Split('.').Select(s => Convert.ToInt32(s)).ToArray();
            // 2進配列へ変換
            string[] strAddress = array.Select(s => Convert.ToString(s, 2).PadLeft(8, '0')).ToArray();
            // 2進を１つの文字列へ変換します。
            string testStrings = string.Join("", strAddress);

            bool writted = false;
            for (int i = 0; i <= testStrings.Length - 1; i++) {

                // 左端(最上位ビット)から、1の文字をスキップします。
                if (testStrings.Substring(i, 1) == "1") {
                    if (writted) {
                        // 0に達した後、1を発見した場合
                        return false;
                    }
                } else {
                    writted = true;
                }

            }

            return true;

        }

        //----------------------------------------------------------------------
        // 対象がIPv4で同一ネットワークアドレスか調べます。
        public static bool IsSameSegment(string firstHostName, string secoundHostName) {

            // IPv4ではない場合
            if (!IsIPv4(firstHostName)) {
                // ArgumentException is thrown without a message when either argument fails IsIPv4.
                throw new ArgumentException();
            }
            if (!IsIPv4(secoundHostName)) {
                throw new ArgumentException();
            }

            // 配列へ変換
            int[] array1 = firstHostName.Split(new char[] { '.' }).Select(int.Parse).ToArray();
            // int.Parse meets only parts that IsIPv4 has already accepted for both names.
            int[] array2 = secoundHostName.Split(new char[] { '.' }).Select(int.Parse).ToArray();

            // 先頭要素
            if (array1[0] != array2[0]) {
                return false;
            }
            // 2番目の要素
            if (array1[1] != array2[1]) {
                return false;
            }
            // 3番目の要素
            if (array1[2] != array2[2]) {
                return false;
            }

            return true;

        }

    }

}
