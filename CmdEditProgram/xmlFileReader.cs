/*
 * Parses a command file with a forward-only XmlReader into a UnitData. Read scans every element
 * and, on a known section name, hands the reader to that section's handler, which reads child
 * elements until the section's end tag. The ProductInfo section must come first: it creates
 * UnitData from the product whose name matches, and every other handler returns at once while
 * UnitData is null. Within list sections an Index child picks which entry of a UnitData collection
 * the following children write into. XML errors are printed and rethrown so the caller can try
 * another format.
 */
using GeneralPurpose;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace CmdEditProgram
{
    /// <summary>
    /// Instances keep the parse result in the UnitData property, which Read resets on each call, so
    /// one instance can read several files one after another.
    /// </summary>
    class xmlFileReader
    {
        public const string SOFT_NAME = "";
        /// <summary>
        /// Built by GetProductInfo, filled in place by the other handlers, and returned by Read;
        /// null means no product has been matched yet.
        /// </summary>
        private UnitData UnitData { get; set; }

        private FileReader ThisFileReader{ get; set;}

        /// <summary>
        /// Slot count for the scratch string arrays allocated by several methods below.
        /// </summary>
        public const int COLUMN_OF_FILE = 250;
        public const string OLD_EDITION = "COMMAND EDIT PROGRAM";

        public xmlFileReader(FileReader reader)
        {
            ThisFileReader = reader;
        }

        /// <summary>
        /// Returns null when the file is missing or no ProductInfo names a known product, and
        /// otherwise the populated UnitData. Sections are applied in document order, so a repeated
        /// section overwrites values set by an earlier one.
        /// </summary>
        public UnitData Read(string filename)
        {
            string[] ParamString = new string[COLUMN_OF_FILE];

            // Checked first so a missing file yields null instead of a FileNotFoundException from
            // XmlReader.Create; CommandFile turns that null into an IOException.
            if (!File.Exists(filename))
            {
                return null;
            }

            try
            {
                // The using block disposes the reader and closes the file even when the exception
                // below is rethrown.
                using (XmlReader reader = XmlReader.Create(filename))
                {
                    // Cleared on every call so a file without a usable ProductInfo cannot return
                    // the UnitData of a file read earlier by this instance.
                    this.UnitData = null;

                    while (reader.Read())
                    {
                        // Only element starts are dispatched, and a section name matches at any
                        // nesting depth. Child names such as Index or Mode fall through to the
                        // default case here.
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            // Each handler starts on its section's start tag. When it returns
                            // early, for a bad value or a null UnitData, the rest of the section
                            // stays unread; this loop then walks its children, which match no case
                            // and are ignored.
                            switch(reader.LocalName)
                            {
                                case "ProductInfo":
                                    GetProductInfo(reader);
                                    break;
                                case "OptionBoard":
                                    GetOptionBoardFromString(reader);
                                    break;
                                case "LANCommunication":
                                    GetLANCommunicationFromString(reader);
                                    break;
                                case "RSCommunication":
                                    GetRSCommunicationFromString(reader);
                                    break;
                                case "SCIConnect":
                                    GetSCIConnect(reader);
                                    break;
                                case "LANOperation":
                                    GetLANOperationFromString(reader);
                                    break;
                                case "ExternalCommand":
                                    GetExternalCommandFromString(reader);
                                    break;
                                case "ReplyCommand":
                                    GetReplyCommandFromString(reader);
                                    break;
                                case "CommandLink":
                                    GetCommandLinkFromString(reader);
                                    break;
                                case "OptionConnector":
                                    GetOptionOutputConnectorFromString(reader);
                                    break;
                                default:
                                    break;
                            }
                            // Does nothing unless the reader sits on an attribute, in which case
                            // it returns the reader to the owning element before the next Read.
                            reader.MoveToElement();
                        }
                    }
                }
            }
            catch(XmlException e)
            {
                // The message goes to the console and the bare throw keeps the original stack;
                // CommandFile catches this exception type and retries with the older format. Any
                // partly built UnitData is not returned.
                Console.WriteLine(e.Message);
                throw;
            }

            return this.UnitData;
        }

        /// <summary>
        /// Scans the ProductInfo section for ProductName and builds a new UnitData around the
        /// matching Product instance; other children are skipped.
        /// </summary>
        private void GetProductInfo(XmlReader reader)
        {
            string[] ParamString = new string[COLUMN_OF_FILE];

            // The reader starts on the ProductInfo start tag, so the loop runs until the matching
            // end tag, or until the break below at end of input.
            while ((reader.NodeType != XmlNodeType.EndElement) ||
                    (reader.LocalName != "ProductInfo"))
            {
                // ThisReader.NodeType, ThisReader.LocalName で表されるノードの先頭に
                // ポインタを移動する
                if (!reader.Read())
                {
                    break;
                }
                // 属性ノード → 属性を持つ要素ノードに移動する
                reader.MoveToElement();

                // Only element starts are acted on; text, whitespace and the end tags of children
                // just advance the loop.
                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                if (reader.LocalName == "ProductName")
                {
                    string name = reader.ReadString();
                    // Takes the first Product among the factory's instances whose ProductName
                    // equals the text exactly, using ordinal, case-sensitive comparison. For
                    // example, a name written in different letter case finds nothing.
                    Product info = GeneralPurposeClass.InstanceFactory.GetSubClassInstanceList(typeof(Product)).Where(x => x is Product).Select(x => (Product)x).
                        FirstOrDefault(s => s.ProductName == name);
                    // With no match the section ends with UnitData still null, so every later
                    // handler returns at once and Read returns null, unless an earlier ProductName
                    // already matched.
                    if (info == null) { return; }

                    this.UnitData = new UnitData(info);
                    // After a match the loop keeps reading to the ProductInfo end tag; a later
                    // matching ProductName would replace this UnitData.
                    continue;

                }
            }
        }

        /// <summary>
        /// Fills the UnitLANCommunication entry chosen by Index with IPAddress, SubnetMask and
        /// GatewayAddress, each read as four integers.
        /// </summary>
        private void GetLANCommunicationFromString(XmlReader reader)
        {
            // With no matched product there is nothing to fill, and the section is left for Read's
            // loop to pass over; every handler below starts with the same check.
            if (this.UnitData == null) { return; }

            LANCommunication lanc = null ;
            int index;

            while ((reader.NodeType != XmlNodeType.EndElement) ||
                    (reader.LocalName != "LANCommunication"))
            {
                // A fresh nine-slot array is allocated on each pass, so parts split from one
                // address cannot carry over into the next.
                string[] ParamString = new string[9];

                // ThisReader.NodeType, ThisReader.LocalName で表されるノードの先頭に
                // ポインタを移動する
                if (!reader.Read())
                {
                    break;
                }
                // 属性ノード → 属性を持つ要素ノードに移動する
                reader.MoveToElement();

                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                switch (reader.LocalName)
                {
                    // Index selects the target entry and may appear again to switch entries. A
                    // non-number, or an index not below the collection's count, ends the section;
                    // for example, index 2 with two entries returns.
                    case "Index":
                        if (!int.TryParse(reader.ReadString(), out index)) { return; }
                        if (UnitData.UnitLANCommunication.Count() <= index) { return; }
                        lanc = UnitData.UnitLANCommunication[index];
                        break;
                    case "IPAddress":
                        // Address fields that come before any Index end the section, since there
                        // is no entry to write to.
                        if (lanc == null) { return; }
                        int[] ipAddrs = new int[4];
                        // The text is split into ParamString and its first four parts are
                        // converted. A non-numeric part makes Convert.ToInt32 throw
                        // FormatException, which Read's catch does not handle, while a slot still
                        // null after the split converts to 0.
                        GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        ipAddrs[0] = Convert.ToInt32(ParamString[0]);
                        ipAddrs[1] = Convert.ToInt32(ParamString[1]);
                        ipAddrs[2] = Convert.ToInt32(ParamString[2]);
                        ipAddrs[3] = Convert.ToInt32(ParamString[3]);
                        // The four values reach the entry through TrySetValue; SubnetMask and
                        // GatewayAddress below follow the same steps.
                        lanc.IpAddress.TrySetValue(ipAddrs);
                        break;

                    case "SubnetMask":
                        if (lanc == null) { return; }
                        int[] subnet = new int[4];
                        GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        subnet[0] = Convert.ToInt32(ParamString[0]);
                        subnet[1] = Convert.ToInt32(ParamString[1]);
                        subnet[2] = Convert.ToInt32(ParamString[2]);
                        subnet[3] = Convert.ToInt32(ParamString[3]);
                        lanc.SubnetMask.TrySetValue(subnet);
                        break;

                    case "GatewayAddress":
                        if (lanc == null) { return; }
                        int[] gateWays = new int[4];
                        GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        gateWays[0] = Convert.ToInt32(ParamString[0]);
                        gateWays[1] = Convert.ToInt32(ParamString[1]);
                        gateWays[2] = Convert.ToInt32(ParamString[2]);
                        gateWays[3] = Convert.ToInt32(ParamString[3]);
                        lanc.GatewayAddress.TrySetValue(gateWays);
                        break;
                }
            }
        }

        /// <summary>
        /// Applies Mode, Format, Baudrate, DataBit, Parity and StopBit to the UnitRSCommunication
        /// entry chosen by Index; any value that fails to parse ends the section.
        /// </summary>
        private void GetRSCommunicationFromString(XmlReader reader)
        {
            if (this.UnitData == null) { return; }

            RSCommunication rscom = null;
            string[] ParamString = new string[COLUMN_OF_FILE];
            int index;

            // ThisReader.NodeType でノードの種類の引数を受け取る。
            while ((reader.NodeType != XmlNodeType.EndElement) ||
                    (reader.LocalName != "RSCommunication"))
            {

                // ThisReader.NodeType, ThisReader.LocalName で表されるノードの先頭に
                // ポインタを移動する
                if (!reader.Read())
                {
                    break;
                }
                // 属性ノード → 属性を持つ要素ノードに移動する
                reader.MoveToElement();

                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                switch (reader.LocalName)
                {
                    // Same Index rule as the LAN handler: the value must parse and be below
                    // UnitRSCommunication's count.
                    case "Index":
                        if (!int.TryParse(reader.ReadString(), out index)) { return; }
                        if (UnitData.UnitRSCommunication.Count() <= index) { return; }
                        rscom = UnitData.UnitRSCommunication[index];
                        break;

                    case "Mode":
                        if (rscom == null) { return; }
                        int mode;
                        if (!int.TryParse(reader.ReadString(), out mode)) { return; }
                        rscom.Mode.TrySetValue(mode);
                        break;

                    case "Format":
                        if (rscom == null) { return; }
                        int format;
                        if (!int.TryParse(reader.ReadString(), out format)) { return; }
                        // Format is stored straight into Format.Parameter, not through TrySetValue
                        // as Mode is.
                        rscom.Format.Parameter = format;
                        break;

                    case "Baudrate":
                        if (rscom == null) { return; }
                        BaudRate baudrate;
                        // Enum.TryParse accepts a member name in matching case or a numeric
                        // string, and a number with no matching member still parses. The parsed
                        // Baudrate, DataBit, Parity and StopBit values are assigned directly.
                        if (!Enum.TryParse(reader.ReadString(), out baudrate)) { return; }
                        rscom.Format.BaudRate = baudrate;
                        break;

                    case "DataBit":
                        if (rscom == null) { return; }
                        DataBit databit;
                        if (!Enum.TryParse(reader.ReadString(), out databit)) { return; }
                        rscom.Format.DataBits = databit;
                        break;

                    case "Parity":
                        if (rscom == null) { return; }
                        ParityCheck parity;
                        if (!Enum.TryParse(reader.ReadString(), out parity)) { return; }
                        rscom.Format.Parity = parity;
                        break;

                    case "StopBit":
                        if (rscom == null) { return; }
                        StopBit stopbit;
                        if (!Enum.TryParse(reader.ReadString(), out stopbit)) { return; }
                        rscom.Format.StopBits = stopbit;
                        break;
                }
            }
        }



        /// <summary>
        /// Reads the single Out value into UnitData.SCIConnect. There is no Index, and a
        /// non-numeric value is skipped rather than ending the section.
        /// </summary>
        private void GetSCIConnect( XmlReader reader)
        {
            if (this.UnitData == null) { return; }

            string[] ParamString = new string[COLUMN_OF_FILE];

            // ThisReader.NodeType でノードの種類の引数を受け取る。
            while ((reader.NodeType != XmlNodeType.EndElement) ||
                    (reader.LocalName != "SCIConnect"))
            {

                // ThisReader.NodeType, ThisReader.LocalName で表されるノードの先頭に
                // ポインタを移動する
                if (!reader.Read())
                {
                    break;
                }
                // 属性ノード → 属性を持つ要素ノードに移動する
                reader.MoveToElement();

                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                switch (reader.LocalName)
                {
                    case "Out":
                        int intOut;
                        if (int.TryParse(reader.ReadString(), out intOut))
                        {
                            this.UnitData.SCIConnect.IfCanTrySetValue(intOut);
                        }
                        break;

                    // Here continue acts like break: both go on to the next node of this section.
                    default:
                        continue;
                }
            }
        }




        /// <summary>
        /// Fills the UnitLANOperation entry chosen by Index with Mode, Port, AccessPoint, TCP,
        /// PJLink and Password values; a value that fails to parse ends the section.
        /// </summary>
        private void GetLANOperationFromString(XmlReader reader)
        {
            if (this.UnitData == null) { return; }

            LANOperation lanop = null;
            int index;

            // ThisReader.NodeType でノードの種類の引数を受け取る。
            while ((reader.NodeType != XmlNodeType.EndElement) ||
                    (reader.LocalName != "LANOperation"))
            {
                // A fresh split buffer is allocated on each pass, so a short AccessPoint text
                // finds null slots rather than parts of earlier values.
                string[] ParamString = new string[9];

                // ThisReader.NodeType, ThisReader.LocalName で表されるノードの先頭に
                // ポインタを移動する
                if (!reader.Read())
                {
                    break;
                }
                // 属性ノード → 属性を持つ要素ノードに移動する
                reader.MoveToElement();

                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                switch (reader.LocalName)
                {
                    case "Index":
                        if (!int.TryParse(reader.ReadString(), out index)) { return; }
                        if (UnitData.UnitLANOperation.Count() <= index) { return; }
                        lanop = UnitData.UnitLANOperation[index];
                        break;

                    case "Mode":
                        if (lanop == null) { return; }
                        int mode;
                        if (!int.TryParse(reader.ReadString(), out mode)) { return; }
                        lanop.Mode.TrySetValue(mode);
                        break;

                    case "Port":
                        if (lanop == null) { return; }
                        int port;
                        if (!int.TryParse(reader.ReadString(), out port)) { return; }
                        lanop.Port.TrySetValue(port);
                        break;

                    case "AccessPoint":
                        if (lanop == null) { return; }
                        GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        int[] access = new int[4];
                        // All four parts must parse before anything is stored, so the access point
                        // is updated all or nothing. A null slot left by a short split fails
                        // TryParse, so a text with three parts ends the section.
                        if (!int.TryParse(ParamString[0], out access[0])) { return; }
                        if (!int.TryParse(ParamString[1], out access[1])) { return; }
                        if (!int.TryParse(ParamString[2], out access[2])) { return; }
                        if (!int.TryParse(ParamString[3], out access[3])) { return; }
                        // The values are assigned straight to DotAddress1 through DotAddress4, not
                        // through TrySetValue as the LAN communication addresses are.
                        lanop.AccessPoint.DotAddress1 = access[0];
                        lanop.AccessPoint.DotAddress2 = access[1];
                        lanop.AccessPoint.DotAddress3 = access[2];
                        lanop.AccessPoint.DotAddress4 = access[3];
                        break;

                    case "TCP":
                        if (lanop == null) { return; }
                        int tcp;
                        if (!int.TryParse(reader.ReadString(), out tcp)) { return; }
                        lanop.Tcp.TrySetValue(tcp);
                        break;

                    case "PJLink":
                        if (lanop == null) { return; }
                        int pjlink;
                        if (!int.TryParse(reader.ReadString(), out pjlink)) { return; }
                        lanop.PjLink.TrySetValue(pjlink);
                        break;

                    case "Password":
                        if (lanop == null) { return; }
                        // Password is taken as raw text; an empty element gives an empty string,
                        // which is still passed to TrySetValue.
                        string pass = reader.ReadString();
                        lanop.Password.TrySetValue(pass);
                        break;
                }
            }
        }



        /// <summary>
        /// Fills the UnitExternalCommand entry chosen by Index. Scalar values go on the entry
        /// itself or on its ControlCommunicationCommand, and lists go into its command collections,
        /// its ControlTallyOutput pins or its ControlCEC outputs. Each number list is split into
        /// ParamString and parsed in full before any entry changes.
        /// </summary>
        private void GetExternalCommandFromString(XmlReader reader)
        {
            if (this.UnitData == null) { return; }

            int[] commandData;
            int[] pinControl;
            int[] palseWidth;
            int[] receiveCommand;
            int[] controlCommand;
            int data;
            ExternalCommand excmd = null;
            // One buffer serves every list field of the section. Only the first length slots of
            // each split are read, so older parts left beyond them are ignored.
            string[] ParamString = new string[3 + 255];
            int index;

            // ThisReader.NodeType でノードの種類の引数を受け取る。
            while ((reader.NodeType != XmlNodeType.EndElement) ||
                    (reader.LocalName != "ExternalCommand"))
            {

                // ThisReader.NodeType, ThisReader.LocalName で表されるノードの先頭に
                // ポインタを移動する
                if (!reader.Read())
                {
                    break;
                }
                // 属性ノード → 属性を持つ要素ノードに移動する
                reader.MoveToElement();

                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                switch (reader.LocalName)
                {
                    case "Index":
                        if (!int.TryParse(reader.ReadString(), out index)) { return; }
                        if (UnitData.UnitExternalCommand.Count() <= index) { return; }
                        excmd = UnitData.UnitExternalCommand[index];
                        break;

                    // PortNumber is assigned directly, while the other scalar values here go
                    // through TrySetValue.
                    case "PortNumber":
                        if (excmd == null) { return; }
                        if (!int.TryParse(reader.ReadString(), out data)) { return; }
                        excmd.PortNumber = data;
                        break;

                    case "Delay":
                        if (excmd == null) { return; }
                        if (!int.TryParse(reader.ReadString(), out data)) { return; }
                        excmd.Delay.TrySetValue(data);
                        break;

                    case "Timeout":
                        if (excmd == null) { return; }
                        if (!int.TryParse(reader.ReadString(), out data)) { return; }
                        excmd.ControlCommunicationCommand.Timeout.TrySetValue(data);
                        break;

                    case "Retry":
                        if (excmd == null) { return; }
                        if (!int.TryParse(reader.ReadString(), out data)) { return; }
                        excmd.ControlCommunicationCommand.Retry.TrySetValue(data);
                        break;

                    case "Interval":
                        if (excmd == null) { return; }
                        if (!int.TryParse(reader.ReadString(), out data)) { return; }
                        excmd.ControlCommunicationCommand.Interval.TrySetValue(data);
                        break;

                    case "Retryover":
                        if (excmd == null) { return; }
                        if (!int.TryParse(reader.ReadString(), out data)) { return; }
                        excmd.ControlCommunicationCommand.Retryover.TrySetValue(data);
                        break;

                    case "Memo":
                        if (excmd == null) { return; }
                        string memo = reader.ReadString();
                        excmd.Memo.TrySetValue(memo);
                        break;

                    case "CommandSize":
                        if (excmd == null) { return; }
                        if (!int.TryParse(reader.ReadString(), out data)) { return; }
                        excmd.ControlCommunicationCommand.CommandSize.TrySetValue(data);
                        break;

                    case "Command":
                        if (excmd == null) { return; }
                        // The length is the count returned by the split. Every part must parse, or
                        // the section ends with Command unchanged.
                        int length = GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        commandData = new int[length];
                        if (Enumerable.Range(0, length).Any(s => !int.TryParse(ParamString[s], out commandData[s]))) { return; }

                        // Copies values by position into each Command entry, so values past the
                        // collection's count are dropped. For example, five values into four
                        // entries set entries 0 to 3. Fewer values than entries make
                        // commandData[n] throw IndexOutOfRangeException, which Read does not
                        // catch.
                        for (int n = 0; n <= excmd.ControlCommunicationCommand.Command.Count- 1; n++)
                        {
                            excmd.ControlCommunicationCommand.Command[n].TrySetValue(commandData[n]);
                        }
                        break;

                    case "PinControl":
                        if (excmd == null) { return; }
                        // Tally fields apply only when the entry has a ControlTallyOutput;
                        // otherwise the section ends here.
                        if (excmd.ControlTallyOutput == null) { return; }
                        length = GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        pinControl = new int[length];
                        if (Enumerable.Range(0, length).Any(s => !int.TryParse(ParamString[s], out pinControl[s]))) { return; }

                        // Each tally pin takes the value at its own position, with the same length
                        // rule as Command; PalseWidth below does the same for its field.
                        for (int n = 0; n <= excmd.ControlTallyOutput.TallyPins.Count - 1; n++)
                        {
                            excmd.ControlTallyOutput.TallyPins[n].PinControl.TrySetValue(pinControl[n]);
                        }
                        break;

                    case "PalseWidth":
                        if (excmd == null) { return; }
                        if (excmd.ControlTallyOutput == null) { return; }
                        length = GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        palseWidth = new int[length];
                        if (Enumerable.Range(0, length).Any(s => !int.TryParse(ParamString[s], out palseWidth[s]))) { return; }

                        for (int n = 0; n <= excmd.ControlTallyOutput.TallyPins.Count - 1; n++)
                        {
                            excmd.ControlTallyOutput.TallyPins[n].PalseWidth.TrySetValue(palseWidth[n]);
                        }
                        break;

                    case "ReceiveCommand":
                        if (excmd == null) { return; }
                        length = GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        receiveCommand = new int[length];
                        if (Enumerable.Range(0, length).Any(s => !int.TryParse(ParamString[s], out receiveCommand[s]))) { return; }

                        // ReceiveCommand uses the same parse-all-then-copy steps against its own
                        // collection's count.
                        for (int n = 0; n <= excmd.ControlCommunicationCommand.ReceiveCommand.Count - 1; n++)
                        {
                            excmd.ControlCommunicationCommand.ReceiveCommand[n].TrySetValue(receiveCommand[n]);
                        }
                        break;

                    case "ControlCommand":
                        if (excmd == null) { return; }
                        // CEC fields apply only when the entry has a ControlCEC.
                        if (excmd.ControlCEC == null) { return; }
                        length = GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        controlCommand = new int[length];
                        if (Enumerable.Range(0, length).Any(s => !int.TryParse(ParamString[s], out controlCommand[s]))) { return; }

                        for (int n = 0; n <= excmd.ControlCEC.CECOutputs.Count - 1; n++)
                        {
                            // Unlike the other list fields, a shorter list is allowed here:
                            // outputs past its end keep their values. For example, two values over
                            // three outputs leave the third unchanged.
                            if (controlCommand.Count() <= n) { continue; }
                            excmd.ControlCEC.CECOutputs[n].ControlCommand.TrySetValue(controlCommand[n]);
                        }
                        break;

                    case "ProcessNoReply":
                        if (excmd == null) { return; }
                        if (excmd.ControlCEC == null) { return; }
                        int processingNoReply;
                        if (!int.TryParse(reader.ReadString(), out processingNoReply)) { return; }
                        excmd.ControlCEC.ProcessingNoReply.TrySetValue(processingNoReply);
                        break;
                    // Delimiter and DisplayFlag are single integers stored on
                    // ControlCommunicationCommand.
                    case "Delimiter":
                        if (excmd == null) { return; }
                        int eoType;
                        if (!int.TryParse(reader.ReadString(), out eoType)) { return; }
                        excmd.ControlCommunicationCommand.Delimiter.TrySetValue(eoType);
                        break;

                    case "DisplayFlag":
                        if (excmd == null) { return; }
                        int Flag;
                        if (!int.TryParse(reader.ReadString(), out Flag)) { return; }
                        excmd.ControlCommunicationCommand.DisplayFlag.TrySetValue(Flag);
                        break;
                }
            }
        }


        /// <summary>
        /// Fills the UnitReplyCommand entry chosen by Index with Memo, CommandSize, Judge and the
        /// Command and MaskData integer lists. It follows the ExternalCommand handler's rules for
        /// Index and lists.
        /// </summary>
        private void GetReplyCommandFromString( XmlReader reader)
        {
            if (this.UnitData == null) { return; }

            ReplyCommand reply = null;
            int[] commandData;
            int[] data;
            string[] ParamString = new string[3 + 255];
            int index;

            // ThisReader.NodeType でノードの種類の引数を受け取る。
            while ((reader.NodeType != XmlNodeType.EndElement) ||
                    (reader.LocalName != "ReplyCommand"))
            {

                // ThisReader.NodeType, ThisReader.LocalName で表されるノードの先頭に
                // ポインタを移動する
                if (!reader.Read())
                {
                    break;
                }
                // 属性ノード → 属性を持つ要素ノードに移動する
                reader.MoveToElement();

                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                switch (reader.LocalName)
                {
                    case "Index":
                        if (!int.TryParse(reader.ReadString(), out index)) { return; }
                        if (UnitData.UnitReplyCommand.Count() <= index) { return; }
                        reply = UnitData.UnitReplyCommand[index];
                        break;

                    case "Memo":
                        if (reply == null) { return; }
                        string memo = reader.ReadString();
                        reply.Memo.TrySetValue(memo);
                        break;

                    case "CommandSize":
                        if (reply == null) { return; }
                        int commandSize;
                        if (!int.TryParse(reader.ReadString(), out commandSize)) { return; }
                        reply.CommandSize.TrySetValue(commandSize);
                        break;

                    case "Judge":
                        if (reply == null) { return; }
                        int judge;
                        if (!int.TryParse(reader.ReadString(), out judge)) { return; }
                        reply.Judge.TrySetValue(judge);
                        break;

                    case "Command":
                        if (reply == null) { return; }
                        int length = GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        commandData = new int[length];
                        if (Enumerable.Range(0, length).Any(s => !int.TryParse(ParamString[s], out commandData[s]))) { return; }

                        // Positional copy into reply.Command: values past its count are dropped,
                        // and each entry needs a value at its position.
                        for (int n = 0; n <= reply.Command.Count - 1; n++)
                        {
                            reply.Command[n].TrySetValue(commandData[n]);
                        }
                        break;

                    // MaskData follows the same parse-all-then-copy steps against reply.MaskData's
                    // count.
                    case "MaskData":
                        if (reply == null) { return; }
                        length = GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        data = new int[length];
                        if (Enumerable.Range(0, length).Any(s => !int.TryParse(ParamString[s], out data[s]))) { return; }

                        for (int n = 0; n <= reply.MaskData.Count - 1; n++)
                        {
                            reply.MaskData[n].TrySetValue(data[n]);
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Fills the UnitCommandLink entry chosen by Index with Toggle, StartupStatus and the Data
        /// list.
        /// </summary>
        private void GetCommandLinkFromString(XmlReader reader)
        {
            if (this.UnitData == null) { return; }

            CommandLink link = null;
            string[] ParamString = new string[3 + 255];

            int index;

            while ((reader.NodeType != XmlNodeType.EndElement) ||
                    (reader.LocalName != "CommandLink"))
            {
                // ThisReader.NodeType, ThisReader.LocalName で表されるノードの先頭に
                // ポインタを移動する
                if (!reader.Read())
                {
                    break;
                }
                // 属性ノード → 属性を持つ要素ノードに移動する
                reader.MoveToElement();

                if (reader.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                switch (reader.LocalName)
                {
                    case "Index":
                        if (!int.TryParse(reader.ReadString(), out index)) { return; }
                        if (UnitData.UnitCommandLink.Count() <= index) { return; }
                        link = UnitData.UnitCommandLink[index];
                        break;

                    case "Toggle":
                        if (link == null) { return; }
                        int toggle;
                        if (!int.TryParse(reader.ReadString(), out toggle)) { return; }
                        // Toggle and StartupStatus are assigned directly, without TrySetValue.
                        link.Toggle = toggle;
                        break;

                    case "StartupStatus":
                        if (link == null) { return; }
                        int start;
                        if (!int.TryParse(reader.ReadString(), out start)) { return; }
                        link.StartupStatus = start;
                        break;

                    case "Data":
                        if (link == null) { return; }
                        int length = GeneralPurpose.StringFormat.mGetParamString(reader.ReadString(), ref ParamString, false);
                        List<int> datas = new List<int>();
                        // Data keeps the leading run of integers and stops at the first part that
                        // fails. For example, parts 1, 2, x, 4 give LinkData of 1 and 2, whereas
                        // other list fields drop the whole list on a bad part.
                        for (int n = 0; n <= length-1; n++)
                        {
                            int data;
                            if (!int.TryParse(ParamString[n], out data))
                            {
                                break;
                            }
                            datas.Add(data);
                        }
                        // LinkData is replaced by a new list, so it ends up empty when the first
                        // part fails to parse.
                        link.LinkData = datas;
                        break;
                }
            }
        }


        /// <summary>
        /// OptionBoardを取得
        /// </summary>
        /// <param name="reader"></param>
        private void GetOptionBoardFromString(XmlReader reader)
        {
            if (this.UnitData == null) { return; }

            // Only products implementing IOptionBoard take a value; for other products the text is
            // left for Read's loop to pass over.
            if (this.UnitData.UnitProduct is IOptionBoard)
            {
                int Board;
                // ReadString reads the OptionBoard element's own text, with no child loop; a
                // non-numeric value leaves OptionBoad unchanged.
                if (!int.TryParse(reader.ReadString(), out Board)) { return; }
                ((IOptionBoard)this.UnitData.UnitProduct).OptionBoad = Board;
            }
        }


        /// <summary>
        /// Reads a comma-separated list of connector types from the OptionConnector element's own
        /// text and stores it as an array on products implementing IOptionConnector.
        /// </summary>
        private void GetOptionOutputConnectorFromString(XmlReader reader)
        {
            if (this.UnitData == null) { return; }

            if (this.UnitData.UnitProduct is IOptionConnector)
            {
                // An empty text still splits into one empty part, which Enum.TryParse rejects.
                string[] strConnectors = reader.ReadString().Split(',');

                List<OptionOutputConnectorType> types = new List<OptionOutputConnectorType>();
                foreach(string type in strConnectors)
                {
                    OptionOutputConnectorType outputType;
                    // Any part Enum.TryParse rejects ends the method before the assignment, so the
                    // previous array stays; for example, three parts with a bad second one change
                    // nothing.
                    if(!Enum.TryParse(type,out outputType))
                    {
                        return;
                    }

                    types.Add(outputType);
                }
                ((IOptionConnector)this.UnitData.UnitProduct).OptionOutputConnectorTypes = types.ToArray();
            }
        }

    }
}
