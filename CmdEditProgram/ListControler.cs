/*
 * Turns the settings held in a UnitData into a fixed-layout text listing and writes it to a file.
 * Save builds rows in a set order: the product header, then whichever of the preset command, reply
 * command, command link and LAN/COM sections the caller asks for, then an end marker, and writes
 * them in one pass. Each section builder reads UnitData and returns a list of rows, and many of
 * them branch on the product type or product name to choose port labels and which rows appear.
 * Fixed column widths come from PadRight, PadLeft and format alignment, so two settings are often
 * laid side by side in 35-character columns. Nothing is written until every row has been built,
 * and any exception during building or writing makes Save return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CmdEditProgram
{
    /// <summary>
    /// Builds every row from the UnitData passed in at construction and keeps no other state
    /// between calls, so each Save call rereads the current settings and takes a new timestamp.
    /// </summary>
    class ListControler
    {
        /// <summary>
        /// Source of every value written; all section builders read it, and the product checks read
        /// UnitProduct from it.
        /// </summary>
        private UnitData UnitData { get; set; }
        /// <summary>
        /// Converts a byte value to the text shown in ASCII rows and delimiter labels; in delimiter
        /// rows an empty result means only the hex value is shown.
        /// </summary>
        private AsciiFormat AsciiFormat { get; set; }
        /// <summary>
        /// Only SOFT_VERSION is read from it, for the product header row.
        /// </summary>
        private FileInfo FileInfo { get; set; }

        public ListControler(UnitData unitData, FileInfo info)
        {
            this.UnitData = unitData;
            this.FileInfo = info;
            // Built once here and shared by every data row and delimiter row.
            this.AsciiFormat = new AsciiFormat("'");
        }

        /// <summary>
        /// Writes the listing to fileName and reports success as a bool instead of throwing. The
        /// product header is always first and "[PRODUCT END]" always last; between them the
        /// sections appear in the fixed order below, whatever order outMenu lists them in, and
        /// repeating a value in outMenu adds nothing because only Contains is checked. With an
        /// empty outMenu the file holds just the header and the end marker.
        /// </summary>
        public bool Save(string fileName, params ProductMenu[] outMenu)
        {
            List<string> rowLineList = new List<string>();

            try
            {
                rowLineList.AddRange(this.GetProductRowLine());
                if (outMenu.Contains(ProductMenu.EXTERNAL_COMMAND))
                {
                    rowLineList.AddRange(this.GetExternalCommandRowLine());
                }
                if (outMenu.Contains(ProductMenu.REPLY_COMMAND))
                {
                    rowLineList.AddRange(this.GetReplyCommandRowLine());
                }
                if (outMenu.Contains(ProductMenu.COMMAND_LINK))
                {
                    rowLineList.AddRange(this.GetCommandLinkRowLine());
                }
                if (outMenu.Contains(ProductMenu.RS_COMMUNITION))
                {
                    rowLineList.AddRange(this.GetLanComRowList());
                }

                rowLineList.Add("[PRODUCT END]");
                // Passing false for append overwrites any existing file, and the text is encoded
                // with code page 932. Writing starts only after all rows are built, so an
                // exception while building leaves an existing file untouched.
                using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.GetEncoding(932)))
                {
                    foreach (string row in rowLineList)
                    {
                        // A row that is "\r\n" becomes two line breaks here, since WriteLine adds
                        // its own line end after the text.
                        writer.WriteLine(row);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, whether from building rows or from opening or writing the file,
                // ends up here; the caller gets only false, with no detail.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a single row: "[PRODUCT NAME] ", the product name, an optional option-board
        /// label, " PROGRAM VER." with SOFT_VERSION, and the current local time in the current
        /// culture's default format.
        /// </summary>
        private List<string> GetProductRowLine()
        {
            List<string> tmpRowList = new List<string>();
            Product product = this.UnitData.UnitProduct;

            int optionBoard = -1;
            if (product is IOptionBoard)
            {
                optionBoard = ((IOptionBoard)product).OptionBoad;
                string optionBoardString = string.Empty;

                // Only a positive board count gets a label; a count of 2 gives "OUT1-2B". With 0
                // the label is empty but the spaces around it stay, so two spaces come before
                // PROGRAM.
                if (0 < optionBoard)
                {
                    optionBoardString += "OUT1-" + optionBoard + "B";
                }

                tmpRowList.Add("[PRODUCT NAME] " + product.ProductName + " " + optionBoardString + " PROGRAM VER." + this.FileInfo.SOFT_VERSION + " " + DateTime.Now.ToString());
            }
            else
            {
                // Products without IOptionBoard get no label and only one space before PROGRAM.
                tmpRowList.Add("[PRODUCT NAME] " + product.ProductName + " PROGRAM VER." + this.FileInfo.SOFT_VERSION + " " + DateTime.Now.ToString());
            }

            return tmpRowList;
        }

        /// <summary>
        /// Produces the "[PRESET COMMAND]" section: one block for each preset that has a memo or a
        /// non-zero command size, each block followed by a blank-line row.
        /// </summary>
        private List<string> GetExternalCommandRowLine()
        {
            List<string> tmpRowList = new List<string>();

            tmpRowList.Add("[PRESET COMMAND]");

            // Reads every preset in array order; an empty array gives just the section title.
            for (int i = 0; i <= this.UnitData.UnitExternalCommand.Length - 1; i++)
            {
                ExternalCommand externalCommand = this.UnitData.UnitExternalCommand[i];

                // An entry is skipped only when its memo is empty and its communication command
                // size is 0; the size check applies even to Tally and CEC entries.
                if (externalCommand.Memo.Value == "" && externalCommand.ControlCommunicationCommand.CommandSize.Value == 0) continue;

                // Numbers come from the array position, not a running count, so skipped entries
                // leave gaps: if entries 0 and 2 are kept, they are written as CMD1 and CMD3.
                int commandNo = i + 1;
                // A PortMode outside these three cases adds no rows, but the trailing blank row
                // below is still added.
                switch (externalCommand.PortMode)
                {
                    case PortMode.Normal:
                        tmpRowList.AddRange(this.GetControlCommunicationCommand(externalCommand, commandNo));
                        break;
                    case PortMode.Tally:
                        tmpRowList.AddRange(this.GetTallyOutputRowLine(externalCommand, commandNo));
                        break;
                    case PortMode.CEC:
                        tmpRowList.AddRange(this.GetCECOutputRowLine(externalCommand, commandNo));
                        break;
                }
                tmpRowList.Add("\r\n");
            }

            return tmpRowList;
        }

        /// <summary>
        /// Produces the "[RECV COMMAND]" section: for each reply command with a memo or a non-zero
        /// size it writes the number and memo, the size and the PROCESS action, then the compare
        /// data and the mask as hex/ASCII row pairs.
        /// </summary>
        private List<string> GetReplyCommandRowLine()
        {
            List<string> tmpRowList = new List<string>();

            tmpRowList.Add("[RECV COMMAND]");

            // An empty array, or one where every entry is skipped, gives just the "[RECV COMMAND]"
            // title.
            for (int i = 0; i <= this.UnitData.UnitReplyCommand.Length - 1; i++)
            {
                ReplyCommand replay = this.UnitData.UnitReplyCommand[i];

                string memo = replay.Memo.Value;
                int commandSize = replay.CommandSize.Value;
                // The non-short-circuit & evaluates both sides, but the result is the same as &&:
                // only entries with an empty memo and size 0 are skipped.
                if (memo == "" & commandSize == 0) continue;

                int commandNo = i + 1;
                tmpRowList.Add("[CMD" + commandNo + "]" + " MEMO:" + memo);
                tmpRowList.Add("SIZE:" + commandSize);
                string judge = string.Empty;

                // 0, 1 and 2 map to STOP, EXEC and RETRY; any other value leaves "PROCESS:" with
                // nothing after it.
                switch (replay.Judge.Value)
                {
                    case 0:
                        judge = "STOP";
                        break;
                    case 1:
                        judge = "EXEC";
                        break;
                    case 2:
                        judge = "RETRY";
                        break;
                }
                tmpRowList.Add("PROCESS:" + judge);

                // The labels are laid out so every colon lines up. "DATA(01-15)" is 11 characters
                // plus 2 spaces, so "(HEX)" starts at column 13, and the ASCII row is built with
                // 13 spaces before "(ASCII)". Both labels are padded to 7, which puts the colon at
                // column 20 in all four rows.
                string firstHexRowLine = "DATA(01-15)" + "  " + "(HEX)".PadRight(7) + ":";
                string fitstAsciiRowLine = string.Join("", Enumerable.Repeat<int>(0, firstHexRowLine.IndexOf("(HEX)")).Select(s => " ")) + "(ASCII)".PadRight(7) + ":";
                // "(16-30)" is left-padded to the width of "DATA(01-15)", so the second pair also
                // starts "(HEX)" at column 13.
                string secondHexRowLine = "(16-30)".PadLeft("DATA(01-15)".Length) + "  " + "(HEX)".PadRight(7) + ":";
                string secondAsciiRowLine = string.Join("", Enumerable.Repeat<int>(0, secondHexRowLine.IndexOf("(HEX)")).Select(s => " ")) + "(ASCII)".PadRight(7) + ":";
                // Appends the 30 values across the four rows passed by ref: values 1–15 go to the
                // first pair and values 16–30 to the second.
                this.GetCommandDataRowLine(replay.Command, ref firstHexRowLine, ref fitstAsciiRowLine, ref secondHexRowLine, ref secondAsciiRowLine);

                // The mask uses the same layout, and "MASK(01-15)" has the same length as
                // "DATA(01-15)", so its columns match the data rows.
                string thirdHexRowLine = "MASK(01-15)" + "  " + "(HEX)".PadRight(7) + ":";
                // Measuring firstHexRowLine after the data was appended still gives 13, because
                // its "(HEX)" label comes before the appended values.
                string thirdAsciiRowLine = string.Join("", Enumerable.Repeat<int>(0, firstHexRowLine.IndexOf("(HEX)")).Select(s => " ")) + "(ASCII)".PadRight(7) + ":";
                string fourthHexRowLine = "(16-30)".PadLeft("MASK(01-15)".Length) + "  " + "(HEX)".PadRight(7) + ":";
                string fourthAsciiRowLine = string.Join("", Enumerable.Repeat<int>(0, secondHexRowLine.IndexOf("(HEX)")).Select(s => " ")) + "(ASCII)".PadRight(7) + ":";
                this.GetCommandDataRowLine(replay.MaskData, ref thirdHexRowLine, ref thirdAsciiRowLine, ref fourthHexRowLine, ref fourthAsciiRowLine);

                // Output order is data rows 1–15 and 16–30, then mask rows 1–15 and 16–30, with
                // each hex row followed by its ASCII row.
                tmpRowList.Add(firstHexRowLine);
                tmpRowList.Add(fitstAsciiRowLine);

                tmpRowList.Add(secondHexRowLine);
                tmpRowList.Add(secondAsciiRowLine);

                tmpRowList.Add(thirdHexRowLine);
                tmpRowList.Add(thirdAsciiRowLine);

                tmpRowList.Add(fourthHexRowLine);
                tmpRowList.Add(fourthAsciiRowLine);
                tmpRowList.Add("\r\n");
            }
            return tmpRowList;
        }

        /// <summary>
        /// Chooses the command link layout by product. Products for which IsNotSetStartup is true
        /// get the layout without STARTUP text and without the Toggle check; all others get the
        /// normal layout.
        /// </summary>
        private List<string> GetCommandLinkRowLine()
        {
            if (this.IsNotSetStartup() == true)
            {
                return this.GetCommandLinkRowLineNotSetStartupAndToggle();
            }
            else
            {
                return this.GetCommandLinkRowLineNormal();
            }
        }

        /// <summary>
        /// Writes "[COMMAND LINK]" and then, for each execution condition with link data, a header
        /// "[name] STARTUP:&lt;mode&gt;" followed by the rows of its planes and a blank row.
        /// </summary>
        private List<string> GetCommandLinkRowLineNormal()
        {
            List<string> tmpRowList = new List<string>();

            // ExecutionCondition.CreateList groups consecutive links into planes A and B; see
            // there for how pairs are formed.
            List<ExecutionCondition> planeList = ExecutionCondition.CreateList(this.UnitData.UnitCommandLink);
            tmpRowList.Add("[COMMAND LINK]");

            // Conditions keep the order produced by CreateList, which follows the link order in
            // UnitData.
            foreach (ExecutionCondition plane in planeList)
            {
                if (plane.HasLinkData() == false) continue;

                string startString = string.Empty;
                // 0, 1 and 2 give AUTO, PLANE A and PLANE B; other values leave the text after
                // "STARTUP:" empty.
                switch (plane.StartupStatus)
                {
                    case 0:
                        startString = "AUTO";
                        break;
                    case 1:
                        startString = "PLANE A";
                        break;
                    case 2:
                        startString = "PLANE B";
                        break;
                }

                List<string> planeRowLine = new List<string>();
                // With Toggle 0 or no plane B, only plane A is written, with no plane label and no
                // blank row after it, and plane B's links are not listed even if it has some. If
                // plane A is empty in this case, the header is written with no rows below it.
                if (plane.Toggle == 0 || plane.PlaneB == null)
                {
                    if (plane.PlaneA.LinkData.Count != 0)
                    {
                        string startToFifthRow = string.Empty;
                        string sixthToTenthRow = string.Empty;
                        this.GetLinkDataRowLine(plane.PlaneA, ref startToFifthRow, ref sixthToTenthRow);
                        planeRowLine.Add(startToFifthRow);
                        planeRowLine.Add(sixthToTenthRow);
                    }
                }
                else
                {
                    // Plane labels are only needed to tell two blocks apart, so they are added
                    // only when both planes have links; a single non-empty plane is written
                    // unlabelled.
                    bool hasBothData = plane.PlaneA.LinkData.Count != 0 & plane.PlaneB.LinkData.Count != 0;

                    if (plane.PlaneA.LinkData.Count != 0)
                    {
                        string startToFifthRow = string.Empty;
                        string sixthToTenthRow = string.Empty;
                        this.GetLinkDataRowLine(plane.PlaneA, ref startToFifthRow, ref sixthToTenthRow);

                        if (hasBothData == true)
                        {
                            planeRowLine.Add("[PLANE A]");
                        }

                        planeRowLine.Add(startToFifthRow);
                        planeRowLine.Add(sixthToTenthRow);
                        planeRowLine.Add("\r\n");
                    }   

                    if (plane.PlaneB.LinkData.Count != 0)
                    {
                        string startToFifthRow = string.Empty;
                        string sixthToTenthRow = string.Empty;
                        this.GetLinkDataRowLine(plane.PlaneB, ref startToFifthRow, ref sixthToTenthRow);

                        if (hasBothData == true)
                        {
                            planeRowLine.Add("[PLANE B]");
                        }

                        planeRowLine.Add(startToFifthRow);
                        planeRowLine.Add(sixthToTenthRow);
                        planeRowLine.Add("\r\n");
                    }
                }

                // This method is reached through GetCommandLinkRowLine only when IsNotSetStartup
                // is false, so the STARTUP text is included here.
                string startOption = this.IsNotSetStartup() == false ? "STARTUP:" + startString : string.Empty;
                tmpRowList.Add("[" + plane.Name + "] " + startOption);
                tmpRowList.AddRange(planeRowLine);
                tmpRowList.Add("\r\n");
            }

            return tmpRowList;
        }

        /// <summary>
        /// Gives the same output as GetCommandLinkRowLineNormal, except that the header is just
        /// "[name]" and Toggle is ignored: whenever plane B exists, both planes are considered and
        /// each is written if it has links.
        /// </summary>
        private List<string> GetCommandLinkRowLineNotSetStartupAndToggle()
        {
            List<string> tmpRowList = new List<string>();

            List<ExecutionCondition> planeList = ExecutionCondition.CreateList(this.UnitData.UnitCommandLink);
            tmpRowList.Add("[COMMAND LINK]");

            foreach (ExecutionCondition plane in planeList)
            {
                if (plane.HasLinkData() == false) continue;

                List<string> planeRowLine = new List<string>();
                // Without plane B only plane A is written, unlabelled; HasLinkData has already
                // ensured that plane A has links in this case.
                if (plane.PlaneB == null)
                {
                    if (plane.PlaneA.LinkData.Count != 0)
                    {
                        string startToFifthRow = string.Empty;
                        string sixthToTenthRow = string.Empty;
                        this.GetLinkDataRowLine(plane.PlaneA, ref startToFifthRow, ref sixthToTenthRow);
                        planeRowLine.Add(startToFifthRow);
                        planeRowLine.Add(sixthToTenthRow);
                    }
                }
                else
                {
                    bool hasBothData = plane.PlaneA.LinkData.Count != 0 & plane.PlaneB.LinkData.Count != 0;

                    if (plane.PlaneA.LinkData.Count != 0)
                    {
                        string startToFifthRow = string.Empty;
                        string sixthToTenthRow = string.Empty;
                        this.GetLinkDataRowLine(plane.PlaneA, ref startToFifthRow, ref sixthToTenthRow);

                        if (hasBothData == true)
                        {
                            planeRowLine.Add("[PLANE A]");
                        }

                        planeRowLine.Add(startToFifthRow);
                        planeRowLine.Add(sixthToTenthRow);
                        planeRowLine.Add("\r\n");
                    }

                    if (plane.PlaneB.LinkData.Count != 0)
                    {
                        string startToFifthRow = string.Empty;
                        string sixthToTenthRow = string.Empty;
                        this.GetLinkDataRowLine(plane.PlaneB, ref startToFifthRow, ref sixthToTenthRow);

                        if (hasBothData == true)
                        {
                            planeRowLine.Add("[PLANE B]");
                        }

                        planeRowLine.Add(startToFifthRow);
                        planeRowLine.Add(sixthToTenthRow);
                        planeRowLine.Add("\r\n");
                    }
                }


                tmpRowList.Add("[" + plane.Name + "]");
                tmpRowList.AddRange(planeRowLine);
                tmpRowList.Add("\r\n");
            }

            return tmpRowList;
        }

        /// <summary>
        /// Builds the LAN and COM port section: a two-column network-address block, then LAN
        /// operation settings two ports per row group, then serial port settings two per group, and
        /// finally an optional SCI connect row. Each column is 35 characters wide, and longer text
        /// is not cut, so it pushes the next column right.
        /// </summary>
        private List<string> GetLanComRowList()
        {
            List<string> returnList = new List<string>();

            string firstLineString = "[LAN]".PadRight(35);
            string ipAddressLineString = string.Empty;
            string subnetMaskLineString = string.Empty;
            string defaultGateWayLineString = string.Empty;


            // The second header column is "[OUTB]" only for IOptionBoard products; otherwise 35
            // spaces keep the row the same width.
            firstLineString += this.UnitData.UnitProduct is IOptionBoard ? "[OUTB]".PadRight(35) : string.Empty.PadRight(35);

            // Each LANCommunication adds one 35-character column to the three address rows, so
            // with two entries the first sits under "[LAN]" and the second under the second header
            // column.
            foreach (LANCommunication lAN in this.UnitData.UnitLANCommunication)
            {
                // Address parts are joined with commas, so the parts 192, 168, 1 and 10 are
                // written as "192,168,1,10".
                string ipAddress = string.Join(",", lAN.IpAddress);
                string subnetMask = string.Join(",", lAN.SubnetMask);
                string gatewayAddress = string.Join(",", lAN.GatewayAddress);
                // Each label is left-aligned in 15 characters before the colon, so "IP ADDRESS"
                // gets 5 trailing spaces and all three labels end at the same column.
                ipAddressLineString += (string.Format("{0,-15}", "IP ADDRESS") + ":" + ipAddress).PadRight(35);
                subnetMaskLineString += (string.Format("{0,-15}", "SUBNET MASK") + ":" + subnetMask).PadRight(35);
                defaultGateWayLineString += (string.Format("{0,-15}", "DEFAULT GATEWAY") + ":" + gatewayAddress).PadRight(35);
            }

            returnList.Add(firstLineString);
            returnList.Add(ipAddressLineString);
            returnList.Add(subnetMaskLineString);
            returnList.Add(defaultGateWayLineString);
            returnList.Add("\r\n");

            // LAN operations are taken in pairs, with element 2i on the left and 2i+1 on the
            // right; with 4 entries there are two row groups, for indexes 0–1 and 2–3.
            for (int i = 0; i <= this.UnitData.UnitLANOperation.Length / 2 - 1; i++)
            {
                string lanRowLine = string.Empty;
                string lanFunctionRowLine = string.Empty;
                string lanPortRowLine = string.Empty;
                string lanIpRowLine = string.Empty;
                string lanPjLinkRowLine = string.Empty;
                string lanSendPortRowLine = string.Empty;
                string lanPasswordRowLine = string.Empty;

                LANOperation lanOperationLeft = this.UnitData.UnitLANOperation[i * 2];
                LANOperation lanOperationRight = this.UnitData.UnitLANOperation[(i * 2) + 1];

                // Each table holds only the rows that apply to that operation's mode and PJ LINK
                // setting. A row kind absent from a table is filled below with 35 spaces, which
                // keeps the right column aligned.
                Dictionary<LANOperationRowLine, string> lanOperationLeftRowLineTable = this.GetLANOperationRowLineTable(lanOperationLeft);
                Dictionary<LANOperationRowLine, string> lanOperationRightRowLineTable = this.GetLANOperationRowLineTable(lanOperationRight);


                lanRowLine = lanOperationLeftRowLineTable.ContainsKey(LANOperationRowLine.PortName) ? lanOperationLeftRowLineTable[LANOperationRowLine.PortName] : string.Format("{0,-35 }", string.Empty);
                lanFunctionRowLine = lanOperationLeftRowLineTable.ContainsKey(LANOperationRowLine.Function) ? lanOperationLeftRowLineTable[LANOperationRowLine.Function] : string.Format("{0,-35 }", string.Empty);

                // For these four product types the port-number row is neither built nor written.
                bool productIsMSD704Series = this.UnitData.UnitProduct is ProductMSDV41U | this.UnitData.UnitProduct is ProductMSDV42U | this.UnitData.UnitProduct is ProductMSDV41UC | this.UnitData.UnitProduct is ProductMSDV42UC;
                if (!productIsMSD704Series)
                {
                    lanPortRowLine = lanOperationLeftRowLineTable.ContainsKey(LANOperationRowLine.PortNumber) ? lanOperationLeftRowLineTable[LANOperationRowLine.PortNumber] : string.Format("{0,-35 }", string.Empty);
                }
                lanIpRowLine = lanOperationLeftRowLineTable.ContainsKey(LANOperationRowLine.SendIP) ? lanOperationLeftRowLineTable[LANOperationRowLine.SendIP] : string.Format("{0,-35 }", string.Empty);
                lanPjLinkRowLine = lanOperationLeftRowLineTable.ContainsKey(LANOperationRowLine.PjLink) ? lanOperationLeftRowLineTable[LANOperationRowLine.PjLink] : string.Format("{0,-35 }", string.Empty);
                // With PJ LINK off, the TCP port goes in the send-port slot and the password row
                // is blank. With it on, the "PASSWORD:" title goes in that slot and the password
                // itself goes on the next row.
                if (lanOperationLeft.PjLink.Value == 0)
                {
                    lanSendPortRowLine = lanOperationLeftRowLineTable.ContainsKey(LANOperationRowLine.SendPort) ? lanOperationLeftRowLineTable[LANOperationRowLine.SendPort] : string.Format("{0,-35 }", string.Empty);
                    lanPasswordRowLine = string.Empty.PadRight(35);
                }
                else
                {
                    lanSendPortRowLine = lanOperationLeftRowLineTable.ContainsKey(LANOperationRowLine.PasswordTitle) ? lanOperationLeftRowLineTable[LANOperationRowLine.PasswordTitle] : string.Format("{0,-35 }", string.Empty);
                    lanPasswordRowLine = lanOperationLeftRowLineTable.ContainsKey(LANOperationRowLine.Password) ? lanOperationLeftRowLineTable[LANOperationRowLine.Password] : string.Format("{0,-35 }", string.Empty);

                }


                lanRowLine += lanOperationRightRowLineTable.ContainsKey(LANOperationRowLine.PortName) ? lanOperationRightRowLineTable[LANOperationRowLine.PortName] : string.Format("{0,-35 }", string.Empty);
                lanFunctionRowLine += lanOperationRightRowLineTable.ContainsKey(LANOperationRowLine.Function) ? lanOperationRightRowLineTable[LANOperationRowLine.Function] : string.Format("{0,-35 }", string.Empty);

                if (!productIsMSD704Series)
                {
                    lanPortRowLine += lanOperationRightRowLineTable.ContainsKey(LANOperationRowLine.PortNumber) ? lanOperationRightRowLineTable[LANOperationRowLine.PortNumber] : string.Format("{0,-35 }", string.Empty);
                }
                lanIpRowLine += lanOperationRightRowLineTable.ContainsKey(LANOperationRowLine.SendIP) ? lanOperationRightRowLineTable[LANOperationRowLine.SendIP] : string.Format("{0,-35 }", string.Empty);
                lanPjLinkRowLine += lanOperationRightRowLineTable.ContainsKey(LANOperationRowLine.PjLink) ? lanOperationRightRowLineTable[LANOperationRowLine.PjLink] : string.Format("{0,-35 }", string.Empty);
                if (lanOperationRight.PjLink.Value == 0)
                {
                    lanSendPortRowLine += lanOperationRightRowLineTable.ContainsKey(LANOperationRowLine.SendPort) ? lanOperationRightRowLineTable[LANOperationRowLine.SendPort] : string.Format("{0,-35 }", string.Empty);
                    lanPasswordRowLine += string.Empty.PadRight(35);
                }
                else
                {
                    lanSendPortRowLine += lanOperationRightRowLineTable.ContainsKey(LANOperationRowLine.PasswordTitle) ? lanOperationRightRowLineTable[LANOperationRowLine.PasswordTitle] : string.Format("{0,-35 }", string.Empty);
                    lanPasswordRowLine += lanOperationRightRowLineTable.ContainsKey(LANOperationRowLine.Password) ? lanOperationRightRowLineTable[LANOperationRowLine.Password] : string.Format("{0,-35 }", string.Empty);

                }

                returnList.Add(lanRowLine);
                returnList.Add(lanFunctionRowLine);
                if (!productIsMSD704Series)
                {
                    returnList.Add(lanPortRowLine);
                }
                returnList.Add(lanIpRowLine);
                returnList.Add(lanPjLinkRowLine);
                returnList.Add(lanSendPortRowLine);
                // The password row is written only if either side has non-space text; when both
                // sides are blank it is 70 spaces and is dropped.
                if (!string.IsNullOrWhiteSpace(lanPasswordRowLine))
                {
                    returnList.Add(lanPasswordRowLine);
                }

                returnList.Add("\r\n");
            }

            returnList.Add("[COMPORT]");

            string parameterString = string.Empty;

            // Serial ports are split by position, even indexes into the left column and odd into
            // the right, so ports 0 and 1 share a row group, then ports 2 and 3.
            List<RSCommunication> communicationLeftList = this.UnitData.UnitRSCommunication.Where((s, index) => index % 2 == 0).ToList();
            List<RSCommunication> communicationRightList = this.UnitData.UnitRSCommunication.Where((s, index) => index % 2 != 0).ToList();

            for (int i = 0; i <= communicationLeftList.Count - 1; i++)
            {
                string serialLeftName = string.Empty;
                string modeLeftRow = string.Empty;
                RSCommunication serialCommunicationLeft = communicationLeftList[i];

                Dictionary<RSCommunicationRowLine, string> serialLeftRowLineTable = this.GetRSCommunicationRowLineTable(serialCommunicationLeft);
                serialLeftName = serialLeftRowLineTable.ContainsKey(RSCommunicationRowLine.PortName) ? serialLeftRowLineTable[RSCommunicationRowLine.PortName] : string.Format("{0,-35 }", string.Empty);
                modeLeftRow = serialLeftRowLineTable.ContainsKey(RSCommunicationRowLine.Function) ? serialLeftRowLineTable[RSCommunicationRowLine.Function] : string.Format("{0,-35 }", string.Empty);
                parameterString = serialLeftRowLineTable.ContainsKey(RSCommunicationRowLine.Parameter) ? serialLeftRowLineTable[RSCommunicationRowLine.Parameter] : string.Format("{0,-35 }", string.Empty);


                // With an odd number of ports, the last left port has no partner and its rows end
                // after the left column.
                if (i <= communicationRightList.Count - 1)
                {
                    RSCommunication serialCommunicationRight = communicationRightList[i];

                    Dictionary<RSCommunicationRowLine, string> serialRightRowLineTable = this.GetRSCommunicationRowLineTable(serialCommunicationRight);

                    serialLeftName += serialRightRowLineTable.ContainsKey(RSCommunicationRowLine.PortName) ? serialRightRowLineTable[RSCommunicationRowLine.PortName] : string.Format("{0,-35 }", string.Empty);
                    modeLeftRow += serialRightRowLineTable.ContainsKey(RSCommunicationRowLine.Function) ? serialRightRowLineTable[RSCommunicationRowLine.Function] : string.Format("{0,-35 }", string.Empty);
                    parameterString += serialRightRowLineTable.ContainsKey(RSCommunicationRowLine.Parameter) ? serialRightRowLineTable[RSCommunicationRowLine.Parameter] : string.Format("{0,-35 }", string.Empty);
                }


                returnList.Add(serialLeftName);
                // The function row is dropped when neither port has function text, since absent
                // entries are only spaces.
                if (!string.IsNullOrWhiteSpace(modeLeftRow))
                {
                    returnList.Add(modeLeftRow);
                }
                returnList.Add(parameterString);
                returnList.Add("\r\n");
            }

            // SCIConnect is optional. When it is set, 0 is written as OFF and any other value n as
            // "OUT<n>B"; for example, 2 gives "OUT B SCI CONNECT:OUT2B".
            if (this.UnitData.SCIConnect != null)
            {
                int sciConnect = this.UnitData.SCIConnect.Value;
                string sciRowLine = "OUT B SCI CONNECT:";
                if (sciConnect == 0)
                {
                    sciRowLine += "OFF";
                }
                else
                {
                    sciRowLine += "OUT" + sciConnect + "B";
                }
                returnList.Add(sciRowLine);
            }

            return returnList;
        }

        /// <summary>
        /// Builds a preset block for the COM port mode: a header with number and memo, the size,
        /// the delay, the used-port rows, four data rows, the error action, the reply display rows
        /// and a timeout/retry row.
        /// </summary>
        private List<string> GetControlCommunicationCommand(ExternalCommand externalCommand, int number)
        {
            List<string> tmpRowList = new List<string>();

            string memo = externalCommand.Memo.Value;
            
            // Unlike the Tally and CEC blocks, no space separates "]" from "MEMO:" here, giving
            // for example "[CMD1]MEMO:ON".
            tmpRowList.Add("[CMD" + number + "]" + "MEMO:" + memo);

            int commandSize = externalCommand.ControlCommunicationCommand.CommandSize.Value;
            tmpRowList.Add("PORT:COM SIZE:" + commandSize);

            int waitTime = externalCommand.Delay.Value;
            // The delay in milliseconds is split into seconds and remainder: 1500 becomes
            // "DELAY:1s500ms" and 250 becomes "DELAY:0s250ms".
            tmpRowList.Add("DELAY:" + (waitTime / 1000) + "s" + (waitTime % 1000) + "ms");

            ControlCommunicationCommand controlCommunicationCommand = externalCommand.ControlCommunicationCommand;
            BitPort port = controlCommunicationCommand.BitPort;

            tmpRowList.AddRange(this.GetPortRows(port));

            // Same column layout as the reply command data rows, with the colon at column 20 in
            // all four rows.
            string firstHexRowLine = "DATA(01-15)" + "  " + "(HEX)".PadRight(7) + ":";
            string fitstAsciiRowLine = string.Join("", Enumerable.Repeat<int>(0, firstHexRowLine.IndexOf("(HEX)")).Select(s => " ")) + "(ASCII)".PadRight(7) + ":";
            string secondHexRowLine = "(16-30)".PadLeft("DATA(01-15)".Length) + "  " + "(HEX)".PadRight(7) + ":";
            string secondAsciiRowLine = string.Join("", Enumerable.Repeat<int>(0, secondHexRowLine.IndexOf("(HEX)")).Select(s => " ")) + "(ASCII)".PadRight(7) + ":";
            this.GetCommandDataRowLine(controlCommunicationCommand.Command, ref firstHexRowLine, ref fitstAsciiRowLine, ref secondHexRowLine, ref secondAsciiRowLine);

            tmpRowList.Add(firstHexRowLine);
            tmpRowList.Add(fitstAsciiRowLine);
            tmpRowList.Add(secondHexRowLine);
            tmpRowList.Add(secondAsciiRowLine);

            int processingNoReply = externalCommand.ControlCommunicationCommand.Retryover.Value;

            // 0 and 1 give ERROR:STOP and ERROR:EXEC; other values add no ERROR row.
            switch (processingNoReply)
            {
                case 0:
                    tmpRowList.Add("ERROR:STOP");
                    break;

                case 1:
                    tmpRowList.Add("ERROR:EXEC");
                    break;
            }

            tmpRowList.AddRange(this.GetRowsInDisplayFlag(externalCommand));


            int timeOut = externalCommand.ControlCommunicationCommand.Timeout.Value;
            int retry = externalCommand.ControlCommunicationCommand.Retry.Value;
            int interval = externalCommand.ControlCommunicationCommand.Interval.Value;
            
            // A timeout of 3000, a retry of 2 and an interval of 250 give "TIME OUT:3s0ms RETRY:2
            // INTERVAL:0s250ms".
            string timeOutString = (timeOut / 1000) + "s" + (timeOut % 1000) + "ms";
            string interbalString = (interval / 1000) + "s" + (interval % 1000) + "ms";

            string toRetyRowLine = "TIME OUT:" + timeOutString + " RETRY:" + retry + " INTERVAL:" + interbalString;
            tmpRowList.Add(toRetyRowLine);

            return tmpRowList;
        }

        /// <summary>
        /// Chooses a port-row layout by matching the exact product name string; any name not
        /// listed, including a different spelling or case, falls to the default layout.
        /// </summary>
        private List<string> GetPortRows(BitPort bitPort)
        {
            List<string> returnList = new List<string>();

            switch (this.UnitData.UnitProduct.ProductName)
            {
                case "MSD-6203":
                case "MSD-6204":
                case "MSD-6206":
                case "MSD-6208":
                    returnList.AddRange(this.GetPortRowsInMSD6208Series(bitPort));
                    break;
                case "MSD-701UHD":
                case "MSD-702UHD":
                case "MSD-801UHD":
                case "MSD-802UHD":
                    returnList.AddRange(this.GetPortRowsInMSD802UHDSeries(bitPort));
                    break;
                case "MSD-V41U":
                case "MSD-V42U":
                case "MSD-V41UC":
                case "MSD-V42UC":
                case "MSD-V41UT":
                case "MSD-V42UT":
                case "MSD-V61U":
                case "MSD-V62U":
                case "ICP-V41U":
                    returnList.AddRange(this.GetPortRowsInMSDV42Series(bitPort));
                    break;
                default:
                    returnList.AddRange(this.GetPortRowsInMSD54Series(bitPort));
                    break;
            }

            return returnList;
        }

        /// <summary>
        /// True for the listed V-series and ICP names, matched exactly. For these products
        /// GetCommandLinkRowLine uses the layout that omits STARTUP text and ignores Toggle.
        /// </summary>
        public bool IsNotSetStartup()
        {
            switch (this.UnitData.UnitProduct.ProductName)
            {
                case "MSD-V41U":
                case "MSD-V42U":
                case "MSD-V41UC":
                case "MSD-V42UC":
                case "MSD-V41UT":
                case "MSD-V42UT":
                case "MSD-V61U":
                case "MSD-V62U":
                case "ICP-V41U":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Lists the ports marked used in the BitPort, grouped into up to five rows: RS ports, OUT
        /// B RS ports, loopback, LAN ports, then OUT B LAN ports. Within a row, names follow
        /// Enum.GetValues order, which sorts by the underlying value, and each name is followed by
        /// a space.
        /// </summary>
        private List<string> GetPortRowsInMSD54Series(BitPort bitPort)
        {
            List<string> returnList = new List<string>();

            string firstLineString = string.Empty;
            string secondLineString = string.Empty;
            string thirdLineString = string.Empty;
            string fourthLineString = string.Empty;
            string fifthLineString = string.Empty;

            foreach (PortType type in Enum.GetValues(typeof(PortType)))
            {
                if (bitPort.GetUsed(type))
                {
                    switch (type)
                    {
                        case PortType.RS1:
                        case PortType.RS2:
                            firstLineString += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.LoopBack:
                            thirdLineString += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.LAN1:
                        case PortType.LAN2:
                        case PortType.LAN3:
                        case PortType.LAN4:
                        case PortType.LAN5:
                        case PortType.LAN6:
                        case PortType.LAN7:
                        case PortType.LAN8:
                            fourthLineString += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.OUT1B_RS:
                        case PortType.OUT2B_RS:
                        case PortType.OUT3B_RS:
                        case PortType.OUT4B_RS:
                            // Underscores become spaces, so OUT1B_RS is shown as "OUT1B RS".
                            secondLineString += Enum.GetName(typeof(PortType), type).Replace("_", " ") + " ";
                            break;
                        case PortType.OUT1B_LAN:
                        case PortType.OUT2B_LAN:
                        case PortType.OUT3B_LAN:
                        case PortType.OUT4B_LAN:
                            fifthLineString += Enum.GetName(typeof(PortType), type).Replace("_", " ") + " ";
                            break;
                        // Port types not listed here are never shown, even if marked used.
                        default:
                            break;
                    }
                }
            }

            // Rows with no used port are left out, so a command using only RS1 and LAN2 gives two
            // rows, "RS1 " and "LAN2 ".
            if (firstLineString != string.Empty)
            {
                returnList.Add(firstLineString);
            }
            if (secondLineString != string.Empty)
            {
                returnList.Add(secondLineString);
            }
            if (thirdLineString != string.Empty)
            {
                returnList.Add(thirdLineString);
            }
            if (fourthLineString != string.Empty)
            {
                returnList.Add(fourthLineString);
            }
            if (fifthLineString != string.Empty)
            {
                returnList.Add(fifthLineString);
            }

            return returnList;
        }

        /// <summary>
        /// Groups the used ports into the same five rows, with the same names, as
        /// GetPortRowsInMSD54Series.
        /// </summary>
        private List<string> GetPortRowsInMSD802UHDSeries(BitPort bitPort)
        {
            List<string> returnList = new List<string>();

            string firstLineString = string.Empty;
            string secondLineString = string.Empty;
            string thirdLineString = string.Empty;
            string fourthLineString = string.Empty;
            string fifthLineString = string.Empty;

            foreach (PortType type in Enum.GetValues(typeof(PortType)))
            {
                if (bitPort.GetUsed(type))
                {
                    switch (type)
                    {
                        case PortType.RS1:
                        case PortType.RS2:
                            firstLineString += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.LoopBack:
                            thirdLineString += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.LAN1:
                        case PortType.LAN2:
                        case PortType.LAN3:
                        case PortType.LAN4:
                        case PortType.LAN5:
                        case PortType.LAN6:
                        case PortType.LAN7:
                        case PortType.LAN8:
                            fourthLineString += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.OUT1B_RS:
                        case PortType.OUT2B_RS:
                        case PortType.OUT3B_RS:
                        case PortType.OUT4B_RS:
                            secondLineString += Enum.GetName(typeof(PortType), type).Replace("_", " ") + " ";
                            break;
                        case PortType.OUT1B_LAN:
                        case PortType.OUT2B_LAN:
                        case PortType.OUT3B_LAN:
                        case PortType.OUT4B_LAN:
                            fifthLineString += Enum.GetName(typeof(PortType), type).Replace("_", " ") + " ";
                            break;
                        default:
                            break;
                    }
                }
            }

            if (firstLineString != string.Empty)
            {
                returnList.Add(firstLineString);
            }
            if (secondLineString != string.Empty)
            {
                returnList.Add(secondLineString);
            }
            if (thirdLineString != string.Empty)
            {
                returnList.Add(thirdLineString);
            }
            if (fourthLineString != string.Empty)
            {
                returnList.Add(fourthLineString);
            }
            if (fifthLineString != string.Empty)
            {
                returnList.Add(fifthLineString);
            }

            return returnList;
        }

        /// <summary>
        /// Port rows for the 6203–6208 names. The first two OUT B RS ports are shown as IN5 and
        /// IN6, OUT3B_RS and OUT4B_RS are not shown, and the OUT B LAN ports and OUT5–OUT8 share
        /// the fifth row.
        /// </summary>
        private List<string> GetPortRowsInMSD6208Series(BitPort bitPort)
        {
            List<string> tmpRowList = new List<string>();
            string firstRowLine = string.Empty;
            string secondRowLine = string.Empty;
            string thirdRowLine = string.Empty;
            string fourthRowLine = string.Empty;
            string fifthRowLine = string.Empty;

            foreach (PortType type in Enum.GetValues(typeof(PortType)))
            {
                if (bitPort.GetUsed(type))
                {
                    switch (type)
                    {
                        case PortType.RS1:
                        case PortType.RS2:
                            firstRowLine += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.LoopBack:
                            thirdRowLine += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.LAN1:
                        case PortType.LAN2:
                        case PortType.LAN3:
                        case PortType.LAN4:
                        case PortType.LAN5:
                        case PortType.LAN6:
                        case PortType.LAN7:
                        case PortType.LAN8:
                            fourthRowLine += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.OUT1B_RS:
                            secondRowLine += "IN5 ";
                            break;
                        case PortType.OUT2B_RS:
                            secondRowLine += "IN6 ";
                            break;
                        case PortType.OUT1B_LAN:
                        case PortType.OUT2B_LAN:
                        case PortType.OUT3B_LAN:
                        case PortType.OUT4B_LAN:
                            // "B_LAN" is replaced with a space and another space follows, so
                            // OUT3B_LAN appears as "OUT3" plus two spaces.
                            fifthRowLine = fifthRowLine + Enum.GetName(typeof(PortType), type).Replace("B_LAN", " ") + " ";
                            break;
                        case PortType.OUT5:
                        case PortType.OUT6:
                        case PortType.OUT7:
                        case PortType.OUT8:
                            fifthRowLine += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        default:
                            break;
                    }
                }
            }

            if (firstRowLine != string.Empty)
            {
                tmpRowList.Add(firstRowLine);
            }
            if (secondRowLine != string.Empty)
            {
                tmpRowList.Add(secondRowLine);
            }
            if (thirdRowLine != string.Empty)
            {
                tmpRowList.Add(thirdRowLine);
            }
            if (fourthRowLine != string.Empty)
            {
                tmpRowList.Add(fourthRowLine);
            }
            if (fifthRowLine != string.Empty)
            {
                tmpRowList.Add(fifthRowLine);
            }

            return tmpRowList;
        }

        /// <summary>
        /// Port rows for the V-series and ICP names. OUT1B_RS and OUT2B_RS are listed under their
        /// enum names on the second row with the LAN ports, the fourth row stays empty, and the OUT
        /// B LAN ports go to the fifth row.
        /// </summary>
        private List<string> GetPortRowsInMSDV42Series(BitPort bitPort)
        {
            List<string> returnList = new List<string>();

            string firstLineString = string.Empty;
            string secondLineString = string.Empty;
            string thirdLineString = string.Empty;
            string fourthLineString = string.Empty;
            string fifthLineString = string.Empty;

            foreach (PortType type in Enum.GetValues(typeof(PortType)))
            {
                if (bitPort.GetUsed(type))
                {
                    switch (type)
                    {
                        case PortType.RS1:
                        case PortType.RS2:
                            firstLineString += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.LoopBack:
                            thirdLineString += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.OUT1B_RS:
                        case PortType.OUT2B_RS:
                        case PortType.LAN1:
                        case PortType.LAN2:
                        case PortType.LAN3:
                        case PortType.LAN4:
                        case PortType.LAN5:
                        case PortType.LAN6:
                        case PortType.LAN7:
                        case PortType.LAN8:
                            secondLineString += Enum.GetName(typeof(PortType), type) + " ";
                            break;
                        case PortType.OUT1B_LAN:
                        case PortType.OUT2B_LAN:
                        case PortType.OUT3B_LAN:
                        case PortType.OUT4B_LAN:
                            // The label is "LAN", the part after the underscore, followed by the
                            // enum's underlying value minus 6, so the text depends on how
                            // PortType's values are numbered.
                            int outNumber = (int)type - 6;
                            string typeName = Enum.GetName(typeof(PortType), type);
                            fifthLineString = fifthLineString + typeName.Substring(typeName.IndexOf("_") + 1) + outNumber.ToString() + " ";
                            break;
                        default:
                            break;
                    }
                }
            }

            if (firstLineString != string.Empty)
            {
                returnList.Add(firstLineString);
            }
            if (secondLineString != string.Empty)
            {
                returnList.Add(secondLineString);
            }
            if (thirdLineString != string.Empty)
            {
                returnList.Add(thirdLineString);
            }
            if (fourthLineString != string.Empty)
            {
                returnList.Add(fourthLineString);
            }
            if (fifthLineString != string.Empty)
            {
                returnList.Add(fifthLineString);
            }

            return returnList;
        }

        /// <summary>
        /// Picks the reply display rows from DisplayFlag: 0 lists the selected receive command
        /// numbers, and 1 and 2 show the delimiter under ASCII or HEX display. Other values add
        /// nothing.
        /// </summary>
        private List<string> GetRowsInDisplayFlag(ExternalCommand externalCommand)
        {
            List<string> tmpRowList = new List<string>();

            switch (externalCommand.ControlCommunicationCommand.DisplayFlag.Value)
            {
                case 0:
                    tmpRowList.AddRange(this.GetCheckReceiveCommandRows(externalCommand));
                    break;
                case 1:
                    tmpRowList.AddRange(this.GetAsciiDelimiterRows(externalCommand));
                    break;
                case 2:
                    tmpRowList.AddRange(this.GetHexDelimiterRows(externalCommand));
                    break;
            }

            return tmpRowList;
        }

        private List<string> GetCheckReceiveCommandRows(ExternalCommand externalCommand)
        {
            List<string> rowString = new List<string>();

            // At least 32 entries are required, since indexes 0–31 are read; any entries past 32
            // are ignored.
            List<int> receiveList = externalCommand.ControlCommunicationCommand.ReceiveCommand.Select(s => s.Value).ToList();

            string lineRow = "RECV NO:";

            for (int i = 0; i <= 31; i++)
            {
                int commandNo = i + 1;
                // Only a value of exactly 1 counts as selected. With entries 0 and 2 set the row
                // is "RECV NO: 1 3"; with none set it is just "RECV NO:".
                if (receiveList[i] == 1)
                {
                    lineRow += " " + commandNo;
                }
            }
            rowString.Add(lineRow);
            return rowString;
        }

        /// <summary>
        /// Writes the display mode row and a delimiter row; GetHexDelimiterRows differs only in its
        /// first row.
        /// </summary>
        private List<string> GetAsciiDelimiterRows(ExternalCommand externalCommand)
        {
            List<string> tmpRowList = new List<string>();

            tmpRowList.Add("RECV DISPLAY:ASCII");
            int delimiter = externalCommand.ControlCommunicationCommand.Delimiter.Value;
            string delimiterRowLine = "DELIMITER:";
            string delimiterAsciiString = this.AsciiFormat.GetAsciiString(delimiter);
            // 256 is handled as no delimiter and written as NONE. Other values are written as
            // two-digit uppercase hex, such as 13 as "0D", with the AsciiFormat text in
            // parentheses when that text is not empty.
            if (delimiter != 256)
            {
                if (delimiterAsciiString != string.Empty)
                {
                    delimiterRowLine += delimiter.ToString("X2") + "(" + delimiterAsciiString + ")";
                }
                else
                {
                    delimiterRowLine += delimiter.ToString("X2");
                }

            }
            else
            {
                delimiterRowLine += "NONE";
            }
            tmpRowList.Add(delimiterRowLine);

            return tmpRowList;
        }

        /// <summary>
        /// Same delimiter row as GetAsciiDelimiterRows, preceded by "RECV DISPLAY:HEX".
        /// </summary>
        private List<string> GetHexDelimiterRows(ExternalCommand externalCommand)
        {
            List<string> tmpRowList = new List<string>();

            tmpRowList.Add("RECV DISPLAY:HEX");
            int delimiter = externalCommand.ControlCommunicationCommand.Delimiter.Value;
            string delimiterRowLine = "DELIMITER:";
            string delimiterAsciiString = this.AsciiFormat.GetAsciiString(delimiter);
            if (delimiter != 256)
            {
                if (delimiterAsciiString != string.Empty)
                {
                    delimiterRowLine += delimiter.ToString("X2") + "(" + delimiterAsciiString + ")";
                }
                else
                {
                    delimiterRowLine += delimiter.ToString("X2");
                }
            }
            else
            {
                delimiterRowLine += "NONE";
            }

            tmpRowList.Add(delimiterRowLine);


            return tmpRowList;
        }

        /// <summary>
        /// Builds a preset block for the tally port mode: the header, PORT:TALLY and the delay,
        /// then the pin settings three to a row.
        /// </summary>
        private List<string> GetTallyOutputRowLine(ExternalCommand externalCommand, int number)
        {
            List<string> tmpRowList = new List<string>();

            string memo = externalCommand.Memo.Value;
            // Alignment -1 on an empty string yields one space, so the header reads "[CMD2]
            // MEMO:...".
            tmpRowList.Add("[CMD" + number + "]" + string.Format("{0,-1}", "") + "MEMO:" + memo);

            tmpRowList.Add("PORT:TALLY");

            int waitTime = externalCommand.Delay.Value;
            string delayRowLine = "DELAY:" + (waitTime / 1000) + "s" + (waitTime % 1000) + "ms";
            tmpRowList.Add(delayRowLine);

            List<string> tallyPinList = new List<string>();

            // Pins are written in the order of TallyPins.
            foreach (TallyPin tallyPin in externalCommand.ControlTallyOutput.TallyPins)
            {
                string tallyRowLine = string.Empty;
                // Contact closure pins are labelled with channel and pin, so channel 1 pin 3 is
                // "CC1-3:"; other pins are labelled "TALLY<pin>:".
                if (tallyPin is ContactClosurePin)
                {
                    tallyRowLine = "CC" + ((ContactClosurePin)tallyPin).Channel + "-" + tallyPin.PinNo + ":";
                }
                else
                {
                    tallyRowLine = "TALLY" + tallyPin.PinNo + ":";
                }
               
                int pinControl = tallyPin.PinControl.Value;
                int palseWidth = tallyPin.PalseWidth.Value;

                // OFF and ON include the pulse width, right-aligned in 6 with a trailing space:
                // pin 2 ON with 500 gives "TALLY2:ON   500ms ". TGL and "--" have no width, and
                // other values leave only the label.
                switch (pinControl)
                {
                    case 0:
                        tallyRowLine += "OFF".PadRight(4);
                        tallyRowLine += (palseWidth + "ms").PadLeft(6) + string.Format("{0,-1}", "");
                        break;
                    case 1:
                        tallyRowLine += "ON".PadRight(4);
                        tallyRowLine += (palseWidth + "ms").PadLeft(6) + string.Format("{0,-1}", "");
                        break;
                    case 2:
                        tallyRowLine += "TGL".PadRight(4);
                        break;
                    case 3:
                        tallyRowLine += "--".PadRight(4);
                        break;
                }

                tallyPinList.Add(tallyRowLine);
            }

            // Pins are grouped three per row by integer division, each padded to 23 characters; 9
            // pins give 3 rows.
            for (int i = 0; i <= (tallyPinList.Count / 3) - 1; i++)
            {
                string writeRowlLine = tallyPinList[i * 3].PadRight(23) + tallyPinList[i * 3 + 1].PadRight(23) + tallyPinList[i * 3 + 2].PadRight(23);
                tmpRowList.Add(writeRowlLine);
            }

            return tmpRowList;
        }

        /// <summary>
        /// Builds a preset block for the CEC port mode: the header, PORT:CEC, the delay, one row of
        /// HDMI output commands, an optional row of HDBaseT output commands, and the error action.
        /// </summary>
        private List<string> GetCECOutputRowLine(ExternalCommand externalCommand, int number)
        {
            List<string> returnList = new List<string>();

            string memo = externalCommand.Memo.Value;

            returnList.Add("[CMD" + number + "]" + string.Format("{0,-1}", "") + "MEMO:" + memo);
            returnList.Add("PORT:CEC");

            int delay = externalCommand.Delay.Value;
            returnList.Add("DELAY:" + (delay / 1000) + "s" + (delay % 1000) + "ms");

            string cecHDMIRowLine = "CEC:" + this.GetPinRowLine(externalCommand.ControlCEC, ChannelType.HDMI);
            // The HDBaseT row is indented by the width of "CEC:" so its entries line up under the
            // HDMI ones.
            string cecHDBaseTRowLine = string.Empty.PadLeft("CEC:".Length) + this.GetPinRowLine(externalCommand.ControlCEC, ChannelType.HDBaseT);

            returnList.Add(cecHDMIRowLine);
            // If no HDBaseT output is shown, this row holds only the 4 indent spaces and is
            // dropped.
            if (!string.IsNullOrWhiteSpace(cecHDBaseTRowLine))
            {
                returnList.Add(cecHDBaseTRowLine);
            }

            int processingNoReply = externalCommand.ControlCEC.ProcessingNoReply.Value;
            string processingNoReplyRow = "ERROR:";
            // 0 and 1 give STOP and EXEC; any other value still writes "ERROR:" with nothing after
            // it.
            switch (processingNoReply)
            {
                case 0:
                    processingNoReplyRow += "STOP";
                    break;
                case 1:
                    processingNoReplyRow += "EXEC";
                    break;
            }

            returnList.Add(processingNoReplyRow);

            return returnList;
        }

        /// <summary>
        /// Appends the first 30 values of commandData to the four rows. Value k (0-based, k &lt;
        /// 15) goes to the top rows and value 15+k to the bottom rows, each as uppercase hex padded
        /// to 4 plus its AsciiFormat text padded to 4. commandData must hold at least 30 items or
        /// indexing throws; items after the 30th are ignored.
        /// </summary>
        private void GetCommandDataRowLine(IEnumerable<SettingItems> commandData, ref string topHexRowLine, ref string topAsciiRowLine, ref string bottomHexRowLine, ref string bottomAsciiRowLine)
        {
            // Values 0–14 and values from 15 on are split into two lists so that one loop can fill
            // both row pairs in step.
            List<int> firstCommandList = commandData.Where((s, index) => index < 15).Select(s => s.Value).ToList();
            List<int> secondCommand = commandData.Where((s, index) => 15 <= index).Select(s => s.Value).ToList();

            for (int i = 0; i <= 14; i++)
            {
                int j = i;
                int firsthHex = firstCommandList[j];
                string firstAscii = this.AsciiFormat.GetAsciiString(firsthHex);

                // PadRight only pads, so ASCII text longer than 4 characters pushes later columns
                // right; a two-digit value such as 10 is written as "0A  ".
                topHexRowLine += firsthHex.ToString("X2").PadRight(4);
                topAsciiRowLine += firstAscii.PadRight(4);


                int secondHexHex = secondCommand[j];
                string secondAscii = this.AsciiFormat.GetAsciiString(secondHexHex);

                bottomHexRowLine += secondHexHex.ToString("X2").PadRight(4);
                bottomAsciiRowLine += secondAscii.PadRight(4);
            }
        }

        /// <summary>
        /// Builds one row of CEC commands for either the HDMI or the HDBaseT outputs. Output labels
        /// are OUT plus a 1-based index, with suffix A (HDMI) or B (HDBaseT) only when the control
        /// reports both channel types, as in "OUT1A".
        /// </summary>
        private string GetPinRowLine(ControlCEC controlCEC, ChannelType type)
        {
            string tmpString = string.Empty;
            List<CECOutput> list;
            string alphabet;

            if (type == ChannelType.HDMI)
            {
                list = controlCEC.GetHDMIOutput();
                alphabet = controlCEC.HasDoubleChannelType() ? "A" : "";
            }
            else
            {
                list = controlCEC.GetHDBaseTOutput();
                alphabet = controlCEC.HasDoubleChannelType() ? "B" : "";
            }

            // Iterates by index because the index also supplies the output number.
            for (int i = 0; i <= list.Count - 1; i++)
            {
                // HDBaseT outputs that the helper rejects for this UnitData are skipped, but
                // numbering still follows the list index, so skipping index 0 starts the row at
                // OUT2B.
                if (type == ChannelType.HDBaseT && OptionOutputConnectorHelper.ValidateCECConnectorFromOutputIndex(UnitData, i) == false)
                {
                    continue;
                }

                int outNumberI = i + 1;
                string channelString = "OUT" + outNumberI + alphabet;
                CECOutput output = list[i];


                // Each entry is the label padded to 5 and the command padded to 12: 0, 1 and 2
                // give ":--", ":POWER OFF" and ":POWER ON", and other values leave only the label.
                tmpString += channelString.PadRight(5);
                switch (output.ControlCommand.Value)
                {
                    case 0:
                        tmpString += ":--".PadRight(12);
                        break;
                    case 1:
                        tmpString += ":POWER OFF".PadRight(12);
                        break;
                    case 2:
                        tmpString += ":POWER ON".PadRight(12);
                        break;
                }
            }

            return tmpString;
        }

        /// <summary>
        /// Fills two ref strings with a plane's 10 link slots, 1st–5th in the first and 6th–10th in
        /// the second; both strings are cleared first, and the return value is always empty. Each
        /// slot is an ordinal label and a colon, followed either by the command number left-aligned
        /// in 3 and that preset's memo left-aligned in 15, or by 18 spaces when the slot is unused.
        /// </summary>
        private string GetLinkDataRowLine(CommandLink commandLink, ref string firstToFigthLinkDataString, ref string sixthToTenthLinkDataString)
        {
            // Half of count, 5, decides which of the two strings a slot goes to.
            int count = 10;
            firstToFigthLinkDataString = string.Empty;
            sixthToTenthLinkDataString = string.Empty;
            for (int i = 0; i <= (count - 1); i++)
            {
                int number = i + 1;
                if (number <= (count / 2))
                {
                    firstToFigthLinkDataString = firstToFigthLinkDataString + this.GetOrdinaryString(number) + ":";

                    // For example, with LinkData [3] and preset 3's memo "PWR", the first string
                    // starts "1st:3  PWR", padded to 18 characters after the colon, followed by
                    // "2nd:" and 18 spaces.
                    if(i < commandLink.LinkData.Count)
                    {
                        int linkNumber = commandLink.LinkData[i];
                        int externalCommandInexNumber = linkNumber - 1;
                        // A link number outside 1 to the number of presets leaves just the ordinal
                        // label without the 18-character fill, so the later slots in that row
                        // shift left.
                        if (this.UnitData.UnitExternalCommand.Length - 1 >= externalCommandInexNumber && externalCommandInexNumber >= 0)
                        {
                            string memo = this.UnitData.UnitExternalCommand[externalCommandInexNumber].Memo.Value;

                            firstToFigthLinkDataString = firstToFigthLinkDataString + string.Format("{0,-3}", linkNumber) + string.Format("{0,-15}", memo);
                        }
                    }
                    else
                    {
                        firstToFigthLinkDataString = firstToFigthLinkDataString + string.Format("{0,-18}", string.Empty);
                    }
                }
                else
                {
                    sixthToTenthLinkDataString = sixthToTenthLinkDataString + this.GetOrdinaryString(number) + ":";
                    if (i < commandLink.LinkData.Count)
                    {
                        int linkNumber = commandLink.LinkData[i];
                        int externalCommandIndexNumber = linkNumber - 1;
                        if (this.UnitData.UnitExternalCommand.Length - 1 >= externalCommandIndexNumber && externalCommandIndexNumber >= 0)
                        {
                            string memo = this.UnitData.UnitExternalCommand[externalCommandIndexNumber].Memo.Value;

                            sixthToTenthLinkDataString = sixthToTenthLinkDataString + string.Format("{0,-3}", linkNumber) + string.Format("{0,-15}", memo);
                        }
                    }
                    else
                    {
                        sixthToTenthLinkDataString = sixthToTenthLinkDataString + string.Empty.PadRight(18);
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds the possible rows of one LAN operation, keyed by row kind and each padded to 35.
        /// Port name, port number and IP are always present; the function row is present only for
        /// mode 0 or 1, and the PJ LINK rows only for modes other than 0.
        /// </summary>
        private Dictionary<LANOperationRowLine, string> GetLANOperationRowLineTable(LANOperation lanOperation)
        {
            Dictionary<LANOperationRowLine, string> returnRowsTable = new Dictionary<LANOperationRowLine, string>();
            returnRowsTable[LANOperationRowLine.PortName] = this.MakeLANCommunicatinTypeRow(lanOperation);

            int mode = lanOperation.Mode.Value;
            switch (mode)
            {
                case 0:
                    returnRowsTable[LANOperationRowLine.Function] = string.Format("{0,-35}", "FUNCTION:RECIEVER");
                    break;
                case 1:
                    returnRowsTable[LANOperationRowLine.Function] = string.Format("{0,-35}", "FUNCTION:TRANSMITTER");
                    break;
            }

            int port = lanOperation.Port.Value;
            // The port number row is built even for products that do not show it; GetLanComRowList
            // decides whether to write it.
            returnRowsTable[LANOperationRowLine.PortNumber] = string.Format("{0,-35}", "PORT NUMBER:" + port);

            string ipAddress = lanOperation.AccessPoint.ToString();
            returnRowsTable[LANOperationRowLine.SendIP] = string.Format("{0,-35}", "IP:" + ipAddress);

            // A receiver (mode 0) stops here, so its PJ LINK, send port and password keys are
            // absent and the caller fills those slots with spaces.
            if (mode == 0)
            {
                return returnRowsTable;
            }
            int pjLink = lanOperation.PjLink.Value;
            // PJ LINK 0 adds the TCP port row, such as "PORT:5000"; 1 adds the title and password
            // rows; other values add neither.
            switch (pjLink)
            {
                case 0:
                    returnRowsTable[LANOperationRowLine.PjLink] = string.Format("{0,-35}", "PJ LINK:OFF");
                    string tcp = lanOperation.Tcp.Value.ToString();
                    returnRowsTable[LANOperationRowLine.SendPort] = string.Format("{0,-35}", "PORT:" + tcp);
                    break;
                case 1:
                    returnRowsTable[LANOperationRowLine.PjLink] = string.Format("{0,-35}", "PJ LINK:ON");
                    string passWord = lanOperation.Password.Value;
                    returnRowsTable[LANOperationRowLine.PasswordTitle] = string.Format("{0,-35}", "PASSWORD:");
                    returnRowsTable[LANOperationRowLine.Password] = string.Format("{0,-35}", passWord);
                    break;
            }

            return returnRowsTable;
        }

        /// <summary>
        /// Picks the LAN port header format: the V-series and ICP product types use the V42 format,
        /// and every other product uses the MSD54 format.
        /// </summary>
        private string MakeLANCommunicatinTypeRow(LANOperation lANOperation)
        {
            string lanOperationCode = string.Empty;

            Product product = this.UnitData.UnitProduct;

            if (product is ProductMSDV41U || product is ProductMSDV42U)
            {
                lanOperationCode = this.MakeLANOperationModeRowInMSDV42Series(lANOperation);
            }
            else if (product is ProductMSDV41UC || product is ProductMSDV42UC)
            {
                lanOperationCode = this.MakeLANOperationModeRowInMSDV42Series(lANOperation);
            }
            else if (product is ProductMSDV41UT || product is ProductMSDV42UT)
            {
                lanOperationCode = this.MakeLANOperationModeRowInMSDV42Series(lANOperation);
            }
            else if (product is ProductMSDV61U || product is ProductMSDV62U)
            {
                lanOperationCode = this.MakeLANOperationModeRowInMSDV42Series(lANOperation);
            }
            else if (product is ProductICP41U)
            {
                lanOperationCode = this.MakeLANOperationModeRowInMSDV42Series(lANOperation);
            }
            else
            {
                lanOperationCode = this.MakeLANOperationModeRowInMSD54Series(lANOperation);
            }

            return lanOperationCode;
        }

        /// <summary>
        /// LAN1–LAN8 become "[CONNECTION&lt;n&gt;]", so LAN3 gives "[CONNECTION3]". OUT B LAN ports
        /// keep their name without "_LAN", such as "[OUT2B]", and any other port type gives null.
        /// </summary>
        private string MakeLANOperationModeRowInMSD54Series(LANOperation lANOperation)
        {
            string rowString = null;
            switch (lANOperation.PortType)
            {
                case PortType.LAN1:
                case PortType.LAN2:
                case PortType.LAN3:
                case PortType.LAN4:
                case PortType.LAN5:
                case PortType.LAN6:
                case PortType.LAN7:
                case PortType.LAN8:
                    rowString = string.Format("{0,-35}", "[CONNECTION" + Enum.GetName(typeof(PortType), lANOperation.PortType).Replace("LAN", "") + "]");
                    break;
                case PortType.OUT1B_LAN:
                case PortType.OUT2B_LAN:
                case PortType.OUT3B_LAN:
                case PortType.OUT4B_LAN:
                    rowString = string.Format("{0,-35}", "[" + Enum.GetName(typeof(PortType), lANOperation.PortType).Replace("_LAN", "") + "]");
                    break;
            }
            return rowString;
        }

        /// <summary>
        /// Same as the MSD54 format for LAN1–LAN8, but OUT B LAN ports are also shown as
        /// CONNECTION, numbered by the enum's underlying value minus 6. Other port types give null.
        /// </summary>
        private string MakeLANOperationModeRowInMSDV42Series(LANOperation lANOperation)
        {
            string rowString = null;
            switch (lANOperation.PortType)
            {
                case PortType.LAN1:
                case PortType.LAN2:
                case PortType.LAN3:
                case PortType.LAN4:
                case PortType.LAN5:
                case PortType.LAN6:
                case PortType.LAN7:
                case PortType.LAN8:
                    rowString = string.Format("{0,-35}", "[CONNECTION" + Enum.GetName(typeof(PortType), lANOperation.PortType).Replace("LAN", "") + "]");
                    break;
                case PortType.OUT1B_LAN:
                case PortType.OUT2B_LAN:
                case PortType.OUT3B_LAN:
                case PortType.OUT4B_LAN:
                    int number = (int)lANOperation.PortType - 6;
                    rowString = string.Format("{0,-35}", "[CONNECTION" + number + "]");
                    break;
            }
            return rowString;
        }

        /// <summary>
        /// Builds the rows of one serial port, keyed by row kind and padded to 35: the port header,
        /// the function row only when it has text, and a parameters row such as "PARAMETERS:9600 8
        /// NONE 1".
        /// </summary>
        private Dictionary<RSCommunicationRowLine, string> GetRSCommunicationRowLineTable(RSCommunication rsCommunication)
        {
            Dictionary<RSCommunicationRowLine, string> returnRowsTable = new Dictionary<RSCommunicationRowLine, string>();
            returnRowsTable[RSCommunicationRowLine.PortName] = this.MakeRSCommunicatinModeRow(rsCommunication);

            string function = this.MakeRSCommunicatinFunctionRow(rsCommunication);
            if (!string.IsNullOrEmpty(function))
            {
                returnRowsTable[RSCommunicationRowLine.Function] = function;
            }

            SerialCommunicationParameters parameter = rsCommunication.Format;
            string baudRateString = string.Empty;
            string dataLengthString = string.Empty;
            string parityString = string.Empty;
            string stopBitString = string.Empty;

            // Values not matched by these switches stay empty, and string.Join still places a
            // space for each one, so an unknown parity gives "9600 8  1".
            switch (parameter.BaudRate)
            {
                case BaudRate.Bps_4800:
                    baudRateString = "4800";
                    break;
                case BaudRate.Bps_9600:
                    baudRateString = "9600";
                    break;
                case BaudRate.Bps_14400:
                    baudRateString = "14400";
                    break;
                case BaudRate.Bps_19200:
                    baudRateString = "19200";
                    break;
                case BaudRate.Bps_38400:
                    baudRateString = "38400";
                    break;
                case BaudRate.Bps_57600:
                    baudRateString = "57600";
                    break;
                case BaudRate.Bps_115200:
                    baudRateString = "115200";
                    break;
            }

            switch (parameter.DataBits)
            {
                case DataBit.Bit_8:
                    dataLengthString = "8";
                    break;
                case DataBit.Bit_7:
                    dataLengthString = "7";
                    break;
            }

            switch (parameter.Parity)
            {
                case ParityCheck.None:
                    parityString = "NONE";
                    break;
                case ParityCheck.Odd:
                    parityString = "ODD";
                    break;
                case ParityCheck.Even:
                    parityString = "EVEN";
                    break;
            }

            switch (parameter.StopBits)
            {
                case StopBit.Bit_1:
                    stopBitString = "1";
                    break;
                case StopBit.Bit_2:
                    stopBitString = "2";
                    break;
            }

            returnRowsTable[RSCommunicationRowLine.Parameter] = string.Format("{0,-35}", "PARAMETERS:" + string.Join(" ", baudRateString, dataLengthString, parityString, stopBitString));

            return returnRowsTable;
        }

        /// <summary>
        /// Chooses the serial port header format by product type; any type not named here uses the
        /// MSD54 format.
        /// </summary>
        private string MakeRSCommunicatinModeRow(RSCommunication rsCommunication)
        {
            string communication = string.Empty;

            Product product = this.UnitData.UnitProduct;

            if (product is ProductMSD6203 || product is ProductMSD6204 || product is productMSD6206 || product is ProductMSD6208)
            {
                communication = this.MakeRSCommunicationModeRowInMSD6208Series(rsCommunication);
            }
            else if (product is ProductMSD701AMP)
            {
                communication = this.MakeRSCommunicationModeRowInMSD701AMP(rsCommunication);
            }
            else if (product is ProductMSDV41U || product is ProductMSDV42U)
            {
                communication = this.MakeRSCommunicationModeRowInMSDV42Series(rsCommunication);
            }
            else if (product is ProductMSDV41UC || product is ProductMSDV42UC)
            {
                communication = this.MakeRSCommunicationModeRowInMSDV42Series(rsCommunication);
            }
            else if (product is ProductMSDV41UT || product is ProductMSDV42UT)
            {
                communication = this.MakeRSCommunicationModeRowInMSDV42Series(rsCommunication);
            }
            else if (product is ProductMSDV61U || product is ProductMSDV62U)
            {
                communication = this.MakeRSCommunicationModeRowInMSDV42Series(rsCommunication);
            }
            else
            {
                communication = this.MakeRSCommunicationModeRowInMSD54Series(rsCommunication);
            }

            return communication;
        }

        private string MakeRSCommunicationModeRowInMSD54Series(RSCommunication rsCommunication)
        {
            // The header is the port's enum name without "_RS", so RS1 gives "[RS1]" and OUT2B_RS
            // gives "[OUT2B]".
            return string.Format("{0,-35}", "[" + Enum.GetName(typeof(PortType), rsCommunication.PortType).Replace("_RS", "") + "]");
        }

        /// <summary>
        /// OUT1B_RS and OUT2B_RS are shown as IN5 and IN6, and OUT B LAN ports as OUT&lt;n&gt;, so
        /// OUT3B_LAN gives "[OUT3]". Other ports use the MSD54 format.
        /// </summary>
        private string MakeRSCommunicationModeRowInMSD6208Series(RSCommunication rsCommunication)
        {
            string rowString = string.Empty;
            switch (rsCommunication.PortType)
            {
                case PortType.OUT1B_RS:
                    rowString = string.Format("{0,-35}", "[IN5]");
                    break;
                case PortType.OUT2B_RS:
                    rowString = string.Format("{0,-35}", "[IN6]");
                    break;
                case PortType.OUT1B_LAN:
                case PortType.OUT2B_LAN:
                case PortType.OUT3B_LAN:
                case PortType.OUT4B_LAN:
                    rowString = string.Format("{0,-35}", "[" + Enum.GetName(typeof(PortType), rsCommunication.PortType).Replace("B_LAN", "") + "]");
                    break;
                default:
                    rowString = this.MakeRSCommunicationModeRowInMSD54Series(rsCommunication);
                    break;
            }
            return rowString;
        }

        /// <summary>
        /// OUT1B_RS gives "[OUT1B RS]" and IN6_RS gives "[IN6B]". OUT B LAN ports give the name
        /// without "B_LAN" followed by the enum's underlying value minus 6, and all others use the
        /// MSD54 format.
        /// </summary>
        private string MakeRSCommunicationModeRowInMSDV42Series(RSCommunication rsCommunication)
        {
            string rowString = string.Empty;
            switch (rsCommunication.PortType)
            {
                case PortType.OUT1B_RS:
                case PortType.OUT2B_RS:
                    rowString = string.Format("{0,-35}", "[" + Enum.GetName(typeof(PortType), rsCommunication.PortType).Replace("_", " ") + "]");
                    break;
                case PortType.OUT1B_LAN:
                case PortType.OUT2B_LAN:
                case PortType.OUT3B_LAN:
                case PortType.OUT4B_LAN:
                    int number = (int)rsCommunication.PortType - 6;
                    rowString = string.Format("{0,-35}", "[" + Enum.GetName(typeof(PortType), rsCommunication.PortType).Replace("B_LAN", "") + number.ToString() + "]");
                    break;
                case PortType.IN6_RS:
                    rowString = string.Format("{0,-35}", "[" + Enum.GetName(typeof(PortType), rsCommunication.PortType).Replace("_RS", "B") + "]");
                    break;
                default:
                    rowString = this.MakeRSCommunicationModeRowInMSD54Series(rsCommunication);
                    break;
            }
            return rowString;
        }

        /// <summary>
        /// OUT1B_RS is shown as "[HDBT]" and OUT2B_RS as "[HDBT OUT C]"; other ports use the MSD54
        /// format.
        /// </summary>
        private string MakeRSCommunicationModeRowInMSD701AMP(RSCommunication rsCommunication)
        {
            string rowString = string.Empty;
            switch (rsCommunication.PortType)
            {
                case PortType.OUT1B_RS:
                    rowString = string.Format("{0,-35}", "[HDBT]");
                    break;
                case PortType.OUT2B_RS:
                    rowString = string.Format("{0,-35}", "[HDBT OUT C]"); 
                    break;
                default:
                    rowString = this.MakeRSCommunicationModeRowInMSD54Series(rsCommunication);
                    break;
            }
            return rowString;
        }

        /// <summary>
        /// Decides by product type which port types get a function row: one list for the UHD and
        /// several V-series types, one for the 6203–6208 types, and the MSD54 rule for the rest. An
        /// empty result means no function row for that port.
        /// </summary>
        private string MakeRSCommunicatinFunctionRow(RSCommunication rsCommunication)
        {
            string function = string.Empty;

            Product product = this.UnitData.UnitProduct;

            if (product is ProductMSD701UHD || product is ProductMSD702UHD || product is ProductMSD801UHD || product is ProductMSD802UHD ||
                product is ProductMSDV41UC || product is ProductMSDV42UC || product is ProductMSDV41UT || product is ProductMSDV42UT || 
                product is ProductMSDV61U || product is ProductMSDV62U)
            {
                function = this.MakeRSCommunicationFunctionRowInMSD70UHDSeries(rsCommunication);
            }
            else if (product is ProductMSD6203 || product is ProductMSD6204 || product is productMSD6206 || product is ProductMSD6208)
            {
                function = this.MakeRSCommunicationFunctionRowInMSD6208Series(rsCommunication);
            }
            else 
            {
                function = this.MakeRSCommunicationFunctionRowInMSD54Series(rsCommunication);
            }
            return function;
        }

        /// <summary>
        /// Only RS1 and RS2 get a function row; OUT B RS ports and every other port type get an
        /// empty string.
        /// </summary>
        private string MakeRSCommunicationFunctionRowInMSD54Series(RSCommunication rsCommunication)
        {
            string rowString = string.Empty;
            switch (rsCommunication.PortType)
            {
                case PortType.RS1:
                case PortType.RS2:
                    rowString = this.MakeRSCommunicationRowFunctionReceiverOrTransmitter(rsCommunication);
                    break;
                case PortType.OUT1B_RS:
                case PortType.OUT2B_RS:
                case PortType.OUT3B_RS:
                case PortType.OUT4B_RS:
                    rowString = string.Empty;
                    break;
            }
            return rowString;
        }

        /// <summary>
        /// RS1, RS2, OUT1B–OUT4B RS, IN8_RS and IN6_RS get a function row; other port types get
        /// none.
        /// </summary>
        private string MakeRSCommunicationFunctionRowInMSD70UHDSeries(RSCommunication rsCommunication)
        {
            string rowString = string.Empty;
            switch (rsCommunication.PortType)
            {
                case PortType.RS1:
                case PortType.RS2:
                case PortType.OUT1B_RS:
                case PortType.OUT2B_RS:
                case PortType.OUT3B_RS:
                case PortType.OUT4B_RS:
                case PortType.IN8_RS:
                case PortType.IN6_RS:
                    rowString = this.MakeRSCommunicationRowFunctionReceiverOrTransmitter(rsCommunication);
                    break;
            }
            return rowString;
        }

        /// <summary>
        /// RS1, OUT1B and OUT2B RS, the OUT B LAN ports and OUT5–OUT8 get a function row; RS2 and
        /// other port types get none.
        /// </summary>
        private string MakeRSCommunicationFunctionRowInMSD6208Series(RSCommunication rsCommunication)
        {
            string rowString = string.Empty;

            switch (rsCommunication.PortType)
            {
                case PortType.RS1:
                case PortType.OUT1B_RS:
                case PortType.OUT2B_RS:
                case PortType.OUT1B_LAN:
                case PortType.OUT2B_LAN:
                case PortType.OUT3B_LAN:
                case PortType.OUT4B_LAN:
                case PortType.OUT5:
                case PortType.OUT6:
                case PortType.OUT7:
                case PortType.OUT8:
                    rowString = this.MakeRSCommunicationRowFunctionReceiverOrTransmitter(rsCommunication);
                    break;
            }
            return rowString;
        }

        /// <summary>
        /// Mode 0 gives "FUNCTION:RECIEVER" and mode 1 "FUNCTION:TRANSMITTER", padded to 35. For
        /// any other mode the "[CH...]" text built first is returned, such as "[CH1]" for RS1.
        /// </summary>
        private string MakeRSCommunicationRowFunctionReceiverOrTransmitter(RSCommunication rsCommunication)
        {
            string rowString = string.Empty;
            int mode = rsCommunication.Mode.Value;
            rowString = string.Format("{0,-35}", "[CH" +Enum.GetName(typeof(PortType), rsCommunication.PortType).Replace("RS", "") + "]");
            switch (mode)
            {
                case 0:
                    rowString = "FUNCTION:RECIEVER".PadRight(35);
                    break;
                case 1:
                    rowString = "FUNCTION:TRANSMITTER".PadRight(35);
                    break;
            }

            return rowString;
        }

        /// <summary>
        /// Turns 1–10 into the labels 1st, 2nd, 3rd, 4th … 10th used by the link slots, and numbers
        /// below 1 into an empty string. Every number from 4 up takes "th", which holds for the 10
        /// slots used here.
        /// </summary>
        private string GetOrdinaryString(int number)
        {
            if(number < 1)
            {
                return string.Empty;
            }
            string returnString = string.Empty;
            
            switch (number)
            {
                case 1:
                    returnString = number + "st";
                    break;
                case 2:
                    returnString = number + "nd";
                    break;
                case 3:
                    returnString = number + "rd";
                    break;
                default:
                    returnString = number + "th";
                    break;
            }

            return returnString;
        }

        /// <summary>
        /// Keys of the per-port row tables built for LAN operations; GetLanComRowList looks each
        /// one up and uses 35 spaces when the key is absent.
        /// </summary>
        private enum LANOperationRowLine
        {
            PortName,
            Function,
            PortNumber,
            SendIP,
            PjLink,
            SendPort,
            PasswordTitle,
            Password,
        }

        /// <summary>
        /// Keys of the serial port row tables; Function is absent when the port has no function
        /// row.
        /// </summary>
        private enum RSCommunicationRowLine
        {
            PortName,
            Function,
            Parameter,
        }

        private enum ControlCommunicationCommandRowLine
        {
            PortName,
            Function,
            PortNumber,
            SendIP,
            PjLink,
            SendPort,
            Password,
        }

        /// <summary>
        /// Holds one command link entry, or two entries with the same name as plane A and plane B.
        /// Name, Toggle and StartupStatus are read from plane A, and their setters do nothing when
        /// there is no plane B.
        /// </summary>
        private class ExecutionCondition
        {
            public CommandLink PlaneA { get; private set; }
            public CommandLink PlaneB { get; private set; }
            public string Name { get { return this.PlaneA.Name; } }

            public int Toggle
            {
                get
                {
                    return this.PlaneA.Toggle;
                }
                set
                {
                    if (this.PlaneB == null)
                    {
                        return;
                    }

                    this.PlaneA.Toggle = value;
                }
            }

            public int StartupStatus
            {
                get
                {
                    return this.PlaneA.StartupStatus;
                }
                set
                {
                    if (this.PlaneB == null)
                    {
                        return;
                    }
                    this.PlaneA.StartupStatus = value;
                }
            }

            public ExecutionCondition(CommandLink planeA)
            {
                this.PlaneA = planeA;
            }

            public ExecutionCondition(CommandLink planeA, CommandLink planeB)
            {
                this.PlaneA = planeA;
                this.PlaneB = planeB;
            }

            /// <summary>
            /// True if plane A has links, or if plane A is empty but a plane B exists and has
            /// links.
            /// </summary>
            public bool HasLinkData()
            {
                if (this.PlaneA.LinkData.Count == 0)
                {
                    if(this.PlaneB == null)
                    {
                        return false;
                    }

                    if (this.PlaneB.LinkData.Count == 0)
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Walks the links two at a time by position: 0–1, 2–3 and so on. A pair with equal
            /// names becomes one two-plane condition; otherwise each link becomes its own
            /// single-plane condition, and the next pair still starts two positions on. Names X, X,
            /// Y, Z give conditions X(A,B), Y and Z, and an odd count leaves the last link alone.
            /// </summary>
            public static List<ExecutionCondition> CreateList(IEnumerable<CommandLink> source)
            {
                List<CommandLink> commandLinkList = source.ToList();
                List<ExecutionCondition> returnList = new List<ExecutionCondition>();
                // Number of pairs rounded up; 5 links give 3 passes, the last holding only index
                // 4.
                double maxCount = Math.Ceiling(source.Count() / 2.0f);
                for (int nn = 0; nn <= maxCount - 1d; nn++)
                {
                    int PlaneACount = nn * 2;
                    if(commandLinkList.Count - 1 < PlaneACount)
                    {
                        return returnList;
                    }

                    CommandLink planeACommandLink = commandLinkList[nn * 2];
                    if (commandLinkList.Count -1 <(PlaneACount + 1))
                    {
                        //コマンドリンク登録がない
                        returnList.Add(new ExecutionCondition(planeACommandLink));
                        return returnList;
                    }
                    
                    CommandLink planeBCommandLink = commandLinkList[nn * 2 + 1];
                    // Names are compared with ==, an ordinal, case-sensitive string comparison.
                    if (planeACommandLink.Name == planeBCommandLink.Name)
                    {
                        returnList.Add(new ExecutionCondition(planeACommandLink, planeBCommandLink));
                    }
                    else
                    {
                        returnList.Add(new ExecutionCondition(planeACommandLink));
                        returnList.Add(new ExecutionCondition(planeBCommandLink));
                    }
                }

                return returnList;
            }
        }
    }
}
