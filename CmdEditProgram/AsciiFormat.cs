/*
 * Converts between character codes, single characters and the short names of non-printing ASCII
 * codes. A dictionary, filled by Initialize from each constructor, maps AsciiNonDisplayString
 * members to names such as "CR" or "DEL". GetAsciiString turns a code into a printable character
 * or a table name, and GetHexString turns a character or a name back into a hex string.
 * AddEnclosureCharacter wraps a table name in EnclosureCharacter, and DeleteEnclosureCharacter
 * collapses an enclosed name back into one list item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CmdEditProgram
{
    public class AsciiFormat
    {
        /// <summary>
        /// Lookups scan Enum.GetValues and compare each member's integer value or table name, so
        /// the first matching member wins.
        /// </summary>
        private Dictionary<AsciiNonDisplayString, string> AsciiNonDisplayStringTable { get; set; } = new Dictionary<AsciiNonDisplayString, string>();

        /// <summary>
        /// Defaults to a single quote; DeleteEnclosureCharacter compares it with one character at a
        /// time, so only a one-character value is ever found there.
        /// </summary>
        public string EnclosureCharacter { get; private set; } = "'";

        public AsciiFormat(string enclosureCharacter)
        {
            this.EnclosureCharacter = enclosureCharacter;
            Initialize();
        }

        public AsciiFormat()
        {
            Initialize();
        }

        public string GetAsciiString(int decimalNumber)
        {
            string target = string.Empty;

            // Printable ASCII from '!' to '~' maps to its own character, e.g. 65 gives "A"; 32
            // lies outside this range and goes to the table lookup.
            if (33 <= decimalNumber & decimalNumber <= 126)
            {
                target = ((char)decimalNumber).ToString();
            }
            else if ((0 <= decimalNumber | decimalNumber <= 32) | (decimalNumber == 127))
            {
                //ここは全部テーブル対象
                IEnumerable<AsciiNonDisplayString> values = Enum.GetValues(typeof(AsciiNonDisplayString)).Cast<AsciiNonDisplayString>();

                // The else-if above holds for every int outside 33..126, since any number is at
                // least 0 or at most 32; a value with no matching member, such as 200, ends with
                // an empty string.
                foreach (AsciiNonDisplayString value in values)
                {
                    if (AsciiNonDisplayStringTable.ContainsKey(value) && (int)value == decimalNumber)
                    {
                        target = AsciiNonDisplayStringTable[value];

                        return target;
                    }

                }

            }

            return target;
        }

        public string GetHexString(string asciiString)
        {
            int ascii;

            if (asciiString.Length == 1)
            {
                // The class [!-~] is printable ASCII without the space, so a space, a control
                // character or a non-ASCII character takes the table branch.
                var allow = new Regex("^[!-~]+$");

                if (allow.IsMatch(asciiString) == false)
                {
                    //ここは全部テーブル対象
                    IEnumerable<AsciiNonDisplayString> values = Enum.GetValues(typeof(AsciiNonDisplayString)).Cast<AsciiNonDisplayString>();
                    // Every table name is two or three letters long, so a one-character string
                    // never matches here and falls through to its character code.
                    foreach (AsciiNonDisplayString value in values)
                    {
                        if (AsciiNonDisplayStringTable.ContainsKey(value) && asciiString == AsciiNonDisplayStringTable[value])
                        {
                            ascii = (int)value;

                            return ascii.ToString("X2");
                        }

                    }
                }

                // The UTF-16 code is formatted as at least two uppercase hex digits: "A" gives
                // "41", a space gives "20", and a code above 255 gives more digits.
                ascii = Convert.ToInt32(asciiString.ToCharArray()[0]);

                return ascii.ToString("X2");
            }
            else
            {
                // Any other length, including empty, is treated as a table name: "CR" gives the
                // value of ASCII_CR in hex, and an unknown name returns an empty string.
                IEnumerable<AsciiNonDisplayString> values = Enum.GetValues(typeof(AsciiNonDisplayString)).Cast<AsciiNonDisplayString>();
                foreach (AsciiNonDisplayString value in values)
                {
                    if (AsciiNonDisplayStringTable.ContainsKey(value) && asciiString == AsciiNonDisplayStringTable[value])
                    {
                        ascii = (int)value;
                        return ascii.ToString("X2");
                    }
                }
            }

            return string.Empty;
        }


        private void Initialize()
        {
            // Replaces the dictionary from the field initializer, so the table is rebuilt from
            // scratch on each call.
            this.AsciiNonDisplayStringTable = new Dictionary<AsciiNonDisplayString, string>();
            SetTable();
        }

        private void SetTable()
        {
            //制御文字
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_NUL] = "NUL";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_SOH] = "SOH";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_STX] = "STX";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_ETX] = "ETX";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_EOT] = "EOT";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_ENQ] = "ENQ";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_ACK] = "ACK";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_BEL] = "BEL";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_BS] = "BS";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_HT] = "HT";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_LF] = "LF";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_VT] = "VT";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_FF] = "FF";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_CR] = "CR";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_SO] = "SO";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_SI] = "SI";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_DLE] = "DLE";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_DC1] = "DC1";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_DC2] = "DC2";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_DC3] = "DC3";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_DC4] = "DC4";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_NAK] = "NAK";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_SYN] = "SYN";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_ETB] = "ETB";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_CAN] = "CAN";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_EM] = "EM";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_SUB] = "SUB";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_ESC] = "ESC";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_FS] = "FS";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_GS] = "GS";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_RS] = "RS";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_US] = "US";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_SP] = "SP";
            AsciiNonDisplayStringTable[AsciiNonDisplayString.ASCII_DEL] = "DEL";
        }

        /// <summary>
        /// With the default enclosure "CR" becomes 'CR'; text that is not a table name is returned
        /// unchanged.
        /// </summary>
        private string AddEnclosureCharacter(string target)
        {
            IEnumerable<AsciiNonDisplayString> values = Enum.GetValues(typeof(AsciiNonDisplayString)).Cast<AsciiNonDisplayString>();

            foreach (AsciiNonDisplayString value in values)
            {
                if (AsciiNonDisplayStringTable.ContainsKey(value) && target == AsciiNonDisplayStringTable[value])
                {
                    return EnclosureCharacter + AsciiNonDisplayStringTable[value] + EnclosureCharacter;
                }

            }

            return target;
        }

        /// <summary>
        /// Splits target into one-character items but collapses an enclosed table name into one
        /// item: "a'CR'b" gives a, CR, b. startPosition and enclosurePosition are character indexes
        /// of target and are used directly as list indexes.
        /// </summary>
        private List<string> DeleteEnclosureCharacter(string target)
        {
            var startPosition = 0;
            var enclosurePosition = 0;
            var flag = false;

            var list = new List<string>();

            for (var i = 0; i <= target.Length - 1; i++)
            {
                string word = target.Substring(i, 1);

                if (word == EnclosureCharacter)
                {
                    if (flag)
                    {
                        enclosurePosition = i;

                        // Joins the items strictly between the two enclosures; in "a'CR'b"
                        // startPosition is 1 and enclosurePosition 4, so items 2 and 3 give "CR".
                        var str = String.Join("", list.Where((s, index) => (startPosition < index && index < enclosurePosition)));


                        // Removes the opening enclosure and the enclosed items, leaving just a;
                        // the closing enclosure has not been added yet.
                        list.RemoveRange(startPosition, enclosurePosition - startPosition);

                        IEnumerable<AsciiNonDisplayString> values = Enum.GetValues(typeof(AsciiNonDisplayString)).Cast<AsciiNonDisplayString>();

                        foreach (AsciiNonDisplayString value in values)
                        {
                            if (AsciiNonDisplayStringTable.ContainsKey(value) && str == AsciiNonDisplayStringTable[value])
                            {
                                // word now holds the whole name, so the Add below appends it as
                                // one item in place of the closing enclosure.
                                word = AsciiNonDisplayStringTable[value];

                            }

                        }

                        startPosition = 0;
                        enclosurePosition = 0;
                        flag = false;
                    }
                    else
                    {
                        startPosition = i;
                        flag = true;
                    }


                }

                list.Add(word);

            }

            return list;

        }



    }
}
