/*
 * Writes a UnitData snapshot to an indented XML settings file. Write deep-copies the data into the
 * UnitData field, which every private helper reads. It then emits a SettingFile root holding
 * product information, optional option-board data, and one element per LAN address, RS port, LAN
 * operation, external command, reply command and command button, followed by optional connector
 * types. The helpers depend on that field and on an open XmlWriter, so they only work when called
 * from inside Write; each writes one complete element for the index it is given.
 */
using System;
using System.Linq;
using System.Xml;

namespace CmdEditProgram
{
    /// <summary>
    /// XML形式ファイル書込み先情報
    /// </summary>
    class xmlFileWriter
    {
        /// <summary>
        /// ソフトウェア名
        /// </summary>
        public static readonly string SOFT_NAME = "COMMAND EDIT PROGRAM";

        /// <summary>
        /// 機種識別用仮ソフトウェア名
        /// </summary>
        public static readonly string SOFTB_NAME = "MSD-4402-A/4403-A V1.00"; //識別不明機種用に仮文字列用意

        /// <summary>
        /// ソフトウェアバージョン
        /// </summary>
        public static readonly string SOFT_VERSION = "1.01";


        /// <summary>
        /// 書込インスタンス
        /// </summary>
        private FileWriter ThisFileWriter;


        /// <summary>
        /// ユニットパラメータ
        /// </summary>
        private UnitData UnitData;


        /// <summary>
        /// 初期化
        /// </summary>
        public xmlFileWriter(FileWriter writer)
        {
            this.ThisFileWriter = writer;
        }


        /// <summary>
        /// XML形式ファイル書込み
        /// </summary>
        public void Write(UnitData data, string fileName)
        {
            try
            {
                // The helpers read this copy rather than the caller's object, and it stays in the
                // field after Write returns.
                this.UnitData = data.Clone();     //ディープコピー

                //書込開始
                XmlWriterSettings settings = new XmlWriterSettings();
                // Indent changes only layout, not element content.
                settings.Indent = true;

                // XmlWriter.Create replaces an existing file of that name, and disposing the
                // writer at the end of the block closes it.
                using (XmlWriter tmpWriter = XmlWriter.Create(fileName, settings))
                {
                    tmpWriter.WriteStartDocument();
                    // SettingFile is the single root; every element written below is its child.
                    tmpWriter.WriteStartElement("SettingFile");

                    string productName = this.UnitData.Name;
                    ProductSpecifications specification = this.UnitData.UnitProduct.UnitSpecifications;
                    string showResult = SOFT_NAME + "," + SOFT_VERSION + "," + productName;

                    // ProductInfo holds the software name, version and the UnitData's name, in
                    // that order.
                    tmpWriter.WriteStartElement("ProductInfo");

                    tmpWriter.WriteElementString("SoftName", SOFT_NAME);
                    tmpWriter.WriteElementString("SoftVersion", SOFT_VERSION);
                    tmpWriter.WriteElementString("ProductName", productName);

                    tmpWriter.WriteEndElement();

                    // OptionBoard is written only for products implementing IOptionBoard, as a
                    // sibling of ProductInfo.
                    if (this.UnitData.UnitProduct is IOptionBoard)
                    {
                        IOptionBoard optionBoard = (IOptionBoard)this.UnitData.UnitProduct;
                        tmpWriter.WriteElementString("OptionBoard", optionBoard.OptionBoad.ToString());
                    }

                    //LANCommunication
                    for (int i = 0; i <= this.UnitData.UnitLANCommunication.Length - 1; i++)
                    {
                        getLANCommunicationText(i,tmpWriter);
                    }

                    //RSCommunication
                    for (int i = 0; i <= this.UnitData.UnitRSCommunication.Length - 1; i++)
                    {
                        // SCIConnect follows the RS ports and is written, with index 0, only when
                        // the data has one.
                        getRSCommunicationText(i, tmpWriter);
                    }

                    //SCIConnect
                    GetSCIConnect(0, tmpWriter);

                    //LANOperation
                    for (int i = 0; i <= this.UnitData.UnitLANOperation.Length - 1; i++)
                    {
                        getLANOperationText(i, tmpWriter);
                    }

                    //ExternalCommand
                    for (int i = 0; i <= (specification.CommandEditSpec.NumberOfExternalCommand - 1); i++)
                    {
                        // External and reply commands are written up to the counts in the
                        // product's CommandEditSpec, not up to their array lengths.
                        GetExternalCommandText(i, tmpWriter);
                    }

                    //ReplyCommand
                    for (int i = 0; i <= (specification.CommandEditSpec.NumberOfReplyCommand - 1); i++)
                    {
                        getReplyCommandText(i,tmpWriter);
                    }

                    //CommandLink
                    for (int i = 0; i <= (this.UnitData.UnitCommandLink.Length - 1); i++)
                    {
                        // A CommandLink element is written for every UnitCommandLink entry, with
                        // Visible recorded as a field rather than used as a filter.
                        getCommandLinkText(i, tmpWriter);
                    }

                    //コネクタ情報
                    if(this.UnitData.UnitProduct is IOptionConnector)
                    {
                        IOptionConnector connector = (IOptionConnector)this.UnitData.UnitProduct;
                        // Connector types go into one comma-joined element, so two types A and B
                        // become "A,B".
                        tmpWriter.WriteElementString("OptionConnector",string.Join(",", connector.OptionOutputConnectorTypes.Select(s => s.ToString() )));
                    }

                    // Closes SettingFile; WriteEndDocument then closes any element still open.
                    tmpWriter.WriteEndElement();

                    

                    tmpWriter.WriteEndDocument();
                }
            }
            catch (Exception ex)
            {
                // Any exception, from cloning through writing, is reported only on the console;
                // Write returns normally and the caller is not told of the failure.
                Console.WriteLine("mSaveFileMe Error !!! " + ex.Message);
            }
        }




        /// <summary>
        /// Writes one LANCommunication element holding its index and the ToString forms of address,
        /// mask and gateway; it returns true in every case.
        /// </summary>
        private bool getLANCommunicationText(int i, XmlWriter writer)
        {
            LANCommunication lANC = this.UnitData.UnitLANCommunication[i];

            writer.WriteStartElement("LANCommunication");
            writer.WriteElementString("Index", i.ToString());
            writer.WriteElementString("IPAddress", lANC.IpAddress.ToString());
            writer.WriteElementString("SubnetMask", lANC.SubnetMask.ToString());
            writer.WriteElementString("GatewayAddress", lANC.GatewayAddress.ToString());
            writer.WriteEndElement();

            return true;
        }


        /// <summary>
        /// Writes the RS port's mode value and its format twice: once as the raw Parameter number,
        /// and once split into baud rate, data bits, parity and stop bits.
        /// </summary>
        private bool getRSCommunicationText(int i, System.Xml.XmlWriter writer)
        {
            RSCommunication rSC = this.UnitData.UnitRSCommunication[i];

            writer.WriteStartElement("RSCommunication");
            writer.WriteElementString("Index", i.ToString());
            writer.WriteElementString("Mode", rSC.Mode.Value.ToString());
            writer.WriteElementString("Format", rSC.Format.Parameter.ToString());
            writer.WriteElementString("Baudrate", rSC.Format.BaudRate.ToString());
            writer.WriteElementString("DataBit", rSC.Format.DataBits.ToString());
            writer.WriteElementString("Parity", rSC.Format.Parity.ToString());
            writer.WriteElementString("StopBit", rSC.Format.StopBits.ToString());
            writer.WriteEndElement();

            return true;
        }


        /// <summary>
        /// When the data has no SCIConnect, nothing is written and false is returned, so the
        /// element is absent for such products; i is only the index written out.
        /// </summary>
        private bool GetSCIConnect(int i, System.Xml.XmlWriter writer)
        {
            if (this.UnitData.SCIConnect == null) { return false; }

            writer.WriteStartElement("SCIConnect");
            writer.WriteElementString("Index", i.ToString());
            int outVal = this.UnitData.SCIConnect.Value;
            writer.WriteElementString("Out", outVal.ToString());
            writer.WriteEndElement();

            return true;
        }


        /// <summary>
        /// Writes one LANOperation element; port, access point, TCP, PJLink and password all appear
        /// in their ToString form.
        /// </summary>
        private bool getLANOperationText(int i, System.Xml.XmlWriter writer)
        {
            LANOperation lANO = this.UnitData.UnitLANOperation[i];

            writer.WriteStartElement("LANOperation");
            writer.WriteElementString("Index", i.ToString());

            int modeVal = lANO.Mode.Value;

            writer.WriteElementString("Mode", modeVal.ToString());
            writer.WriteElementString("Port", lANO.Port.ToString());

            string AccessPointVal = string.Join(",", new string[] { lANO.AccessPoint.ToString() });

            writer.WriteElementString("AccessPoint", AccessPointVal);
            writer.WriteElementString("TCP", lANO.Tcp.ToString());
            writer.WriteElementString("PJLink", lANO.PjLink.ToString());
            // The password is written as plain element text.
            writer.WriteElementString("Password", lANO.Password.ToString());

            writer.WriteEndElement();

            return true;
        }


        /// <summary>
        /// Writes every setting of one external command as child elements. List-valued settings are
        /// comma-joined, so send bytes 13 and 10 become "13,10". Tally pin and CEC elements appear
        /// only when the command has those parts.
        /// </summary>
        private bool GetExternalCommandText(int i, System.Xml.XmlWriter writer)
        {
            ExternalCommand extC = this.UnitData.UnitExternalCommand[i];

            writer.WriteStartElement("ExternalCommand");
            writer.WriteElementString("Index", i.ToString());
            writer.WriteElementString("PortNumber", extC.PortNumber.ToString());
            writer.WriteElementString("Delay", extC.Delay.Value.ToString());
            writer.WriteElementString("Timeout", extC.ControlCommunicationCommand.Timeout.Value.ToString());
            writer.WriteElementString("Retry", extC.ControlCommunicationCommand.Retry.Value.ToString());
            writer.WriteElementString("Interval", extC.ControlCommunicationCommand.Interval.Value.ToString());
            writer.WriteElementString("Retryover", extC.ControlCommunicationCommand.Retryover.Value.ToString());
            writer.WriteElementString("Memo", extC.Memo.Value.ToString());
            writer.WriteElementString("CommandSize", extC.ControlCommunicationCommand.CommandSize.Value.ToString());
            string setCommand = string.Join(",", extC.ControlCommunicationCommand.Command.Select(s => (s.Value)));
            writer.WriteElementString("Command", setCommand);
            writer.WriteElementString("Delimiter", extC.ControlCommunicationCommand.Delimiter.Value.ToString());
            writer.WriteElementString("DisplayFlag", extC.ControlCommunicationCommand.DisplayFlag.Value.ToString());
            string receiveCommand = string.Join(",", extC.ControlCommunicationCommand.ReceiveCommand.Select(s => s.Value.ToString()));
            writer.WriteElementString("ReceiveCommand", receiveCommand);
            if (extC.ControlTallyOutput != null)
            {
                // Pin directions and pulse widths go into two parallel lists, where position i of
                // each belongs to pin i.
                string pinControl = string.Join(",", extC.ControlTallyOutput.TallyPins.Select(s => (s.PinControl.Value)));
                writer.WriteElementString("PinControl", pinControl);
                string palseWidth = string.Join(",", extC.ControlTallyOutput.TallyPins.Select(s => (s.PalseWidth.Value.ToString())));
                writer.WriteElementString("PalseWidth", palseWidth);
            }
            if (extC.ControlCEC != null)
            {
                string controlCommand = string.Join(",", extC.ControlCEC.CECOutputs.Select(s => (s.ControlCommand.Value.ToString())));
                writer.WriteElementString("ControlCommand", controlCommand);
                writer.WriteElementString("ProcessNoReply", extC.ControlCEC.ProcessingNoReply.Value.ToString());
            }
            writer.WriteEndElement();

            return true;
        }


        /// <summary>
        /// Writes one reply command: memo, size and judge, then its reply bytes and mask bytes as
        /// two comma-joined lists of equal position.
        /// </summary>
        private bool getReplyCommandText(int i, System.Xml.XmlWriter writer)
        {
            ReplyCommand repC = this.UnitData.UnitReplyCommand[i];

            writer.WriteStartElement("ReplyCommand");
            writer.WriteElementString("Index", i.ToString());
            writer.WriteElementString("Memo", repC.Memo.Value.ToString());
            writer.WriteElementString("CommandSize", repC.CommandSize.Value.ToString());
            writer.WriteElementString("Judge", repC.Judge.Value.ToString());
            string command = string.Join(",", repC.Command.Select(s => (s.Value)));
            writer.WriteElementString("Command", command);
            string maskData = string.Join(",", repC.MaskData.Select(s => (s.Value)));
            writer.WriteElementString("MaskData", maskData);
            writer.WriteEndElement();

            return true;
        }


        /// <summary>
        /// Writes one command button, with its link numbers joined by commas in list order; an
        /// empty LinkData gives an empty Data element.
        /// </summary>
        private bool getCommandLinkText(int i, System.Xml.XmlWriter writer)
        {
            CommandLink comLink = this.UnitData.UnitCommandLink[i];

            writer.WriteStartElement("CommandLink");
            writer.WriteElementString("Index", i.ToString());
            writer.WriteElementString("Visible", comLink.Visible.ToString());
            writer.WriteElementString("Toggle", comLink.Toggle.ToString());
            writer.WriteElementString("StartupStatus", comLink.StartupStatus.ToString());
            writer.WriteElementString("ID", comLink.ID.ToString());
            string linkData = string.Join(",", comLink.LinkData.Select(s => s.ToString()));
            writer.WriteElementString("Data", linkData);
            writer.WriteEndElement();

            return true;
        }
    }
}
