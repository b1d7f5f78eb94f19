/*
 * Static string helpers: splitting a message into delimited parameters, converting between int
 * arrays and strings, and checking character classes, Shift_JIS width, trailing spaces and hex
 * digits.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace GeneralPurpose
{
    static class StringFormat
    {

        /// <summary>
        /// Splits pMsg at commas, CRs, LFs and spaces into pParamString and returns the number of
        /// entries written; with pMsgFlag the first five characters are skipped, and a message of
        /// four or fewer characters returns 0.
        /// </summary>
        public static int mGetParamString(string pMsg, ref string[] pParamString, bool pMsgFlag = true)
        {
            string wMsg = pMsg;
            int wCount;
            string wTmp = "";

            string wChr = "";
            wCount = 0;

            try
            {
                int wLen;
                if (pMsgFlag)
                    wLen = 5;
                else
                    wLen = 0;
                if (pMsgFlag && (wMsg.Length <= 4))
                {
                    return wCount;
                }
                // Each delimiter stores the token so far, even when empty, and a final token is
                // stored after the loop: with pMsgFlag, "ABCD 1,2\r\n" gives "1", "2", "", "" and
                // returns 4.
                for (int i = 0; i < (wMsg.Length - wLen); i++)
                {

                    wChr = pMsg.Substring(wLen + i, 1);
                    switch (wChr)
                    {

                        case "\x002c":
                            pParamString[wCount] = wTmp;
                            wCount += 1;
                            wTmp = "";
                            continue;
                        case "\x000d":
                            pParamString[wCount] = wTmp;
                            wCount += 1;
                            wTmp = "";

                            continue;
                        case "\x000a":
                            pParamString[wCount] = wTmp;
                            wCount += 1;
                            wTmp = "";

                            continue;
                        case "\x0020":
                            pParamString[wCount] = wTmp;
                            wCount += 1;
                            wTmp = "";

                            continue;

                    }

                    wTmp = wTmp + wChr;

                }

                pParamString[wCount] = wTmp;
                wCount += 1;

                return wCount;
            }
            catch (Exception e)
            {
                // An array too small for the tokens, or a null pMsg, ends here; the count written
                // so far is returned and the error goes only to the console.
                Console.WriteLine("mGetParamString Error !!! " + e.Message);
                return wCount;
            }

        }
        /// <summary>
        /// ASCIIの配列を文字列に変換する
        /// </summary>
        /// <param name="HexArg">文字配列（10進数）</param>
        /// <returns></returns>
        public static string StringConverseAscii(Int32[] HexArg)
        {
            // Each int is cast to char and appended, so {72, 105} gives "Hi" and an empty array
            // gives "".
            char[] byte_temp = new char[(HexArg.Length - 1) + 1];
            string byte_whole = "";

            for (Int32 i = 0; i <= (HexArg.Length - 1); i++)
            {
                byte_temp[i] = (char)HexArg[i];
                byte_whole = byte_whole + byte_temp[i].ToString();
            }

            return byte_whole;
        }

        /// <summary>
        /// 文字列を（10進数）の配列に変換する
        /// </summary>
        /// <param name="SentenceArg">文字列</param>
        /// <returns>文字配列（10進数）</returns>
        public static Int32[] StringConverseHex(string SentenceArg)
        {
            // Each two-character chunk is parsed as a base-10 number, so "6572" gives {65, 72}; an
            // odd last character is ignored, and a chunk such as "1A" throws FormatException.
            string[] byte_temp = new string[SentenceArg.Length / 2];
            Int32[] byte_whole = new Int32[SentenceArg.Length / 2];

            for (Int32 i = 0; i <= (SentenceArg.Length / 2 - 1); i++)
            {
                byte_temp[i] = SentenceArg.Substring(2 * i, 2);
                byte_whole[i] = Convert.ToInt32(byte_temp[i]);

            }

            return byte_whole;
        }

        /// <summary>
        /// 半角英数字のみかどうか検証する
        /// </summary>
        /// <param name="target">検証対象</param>
        /// <returns>PASS：True</returns>
        public static bool IsHalfWidthAlphanumeric(string target)
        {
            //１文字以上の文字の場合
            if (target.Length > 0)
            {

                // The class covers ASCII letters and digits, so full-width characters and
                // punctuation fail; an empty string returns false before the regex runs.
                Regex regex = new Regex(@"^[a-zA-Z0-9]+$");
                if (regex.IsMatch(target))
                {
                    //半角数値のみ
                    return true;
                }

            }

            return false;

        }

        /// <summary>
        /// 半角の文字数チェック
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static StringType CheckStringType(string target)
        {

            if (target == null) return StringType.NULL;

            Encoding sjisEnc = Encoding.GetEncoding("Shift_Jis");

            // Shift_JIS uses one byte for half-width characters and two for full-width ones, so
            // "ab" (2 bytes) is HalfSize, "あい" (4) is EM and "aあ" (3) is MIX; an empty string
            // counts as HalfSize.
            int result = sjisEnc.GetByteCount(target);

            if (target.Length == result) return StringType.HalfSize;
            if (target.Length * 2 == result) return StringType.EM;//エム

            return StringType.MIX;
        }

        /// <summary>
        /// Removes trailing spaces: "  ab  " gives "  ab", while leading spaces and tabs stay; an
        /// all-space string gives empty.
        /// </summary>
        public static string CuteSpace(string target)
        {
            string str = "";

            if (target.Length == 0)
                return str;

            // Ends as the index of the last non-space character, or -1 if there is none.
            var rightSpace = -1;

            for (var i = 0; i <= target.Length - 1; i++)
            {
                if (target.Substring(i, 1) != " ")
                {
                    rightSpace = i;
                }
            }

            if (rightSpace == -1)
                return String.Empty;

            var size = rightSpace + 1;
            str = target.Substring(0, size);

            return str;
        }

        /// <summary>
        /// 16進数文字列かどうかを判定する
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool IsHexString(string target)
        {
            if (target.Length == 0)
                return false;

            foreach (var c in target)
            {
                // Uri.IsHexDigit accepts 0-9, a-f and A-F, so "1aF" passes while "0x1A" fails on
                // the x.
                if (Uri.IsHexDigit(c) == false) return false;
            }

            return true;

        }




    }


}
