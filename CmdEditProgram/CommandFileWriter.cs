/*
 * Turns one unit's settings into the lines of the command file and saves them through FileWriter.
 * Write clones the UnitData into a field, and the private get…Text helpers then read that clone by
 * index, each producing one comma-separated record; the field must be set before any helper runs.
 * The product's port and command-edit specifications decide how many records of each kind are
 * written, and the header depends on whether the product implements IOptionBoard or
 * IOptionConnector. Any exception while building or saving is printed and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CmdEditProgram
{
    internal class CommandFileWriter
    {
        /// <summary>ファイルにデータを書き込むクラスのインスタンスの参照を持つプロパティです。</summary>
        private FileWriter ThisFileWriter;

        /// <summary>ユニットデータです。</summary>
        private UnitData UnitData;

        /// <summary>ソフトウェア名です。</summary>
        public static readonly string SOFT_NAME = "COMMAND EDIT PROGRAM";

        /// <summary>ソフトボード名です。</summary>
        public static readonly string SOFTB_NAME = "MSD-4402-A/4403-A V1.00";

        /// <summary>ソフトウェアバージョンです。</summary>
        public static readonly string SOFT_VERSION = "1.01";

        /// <summary>インスタンスを初期化する際に実行する処理を記述するコンストラクタです。</summary>
        public CommandFileWriter(FileWriter writer)
        {
            ThisFileWriter = writer;
        }

        /// <summary>
        /// ファイルに書き込みます。
        /// </summary>
        /// <param name="data">ユニットの各種設定情報です。</param>
        /// <param name="fileName">ファイル名です。</param>
        /// <returns>書き込めたかを示します。</returns>
        public bool Write(UnitData data, string fileName)
        {
            try
            {
                // プロパティの値の入ったUnitDataをクローンして渡す
                this.UnitData = data.Clone();

                // Every entry ends in "\r\n". FileWriter.SaveFile writes each entry with
                // WriteLine, so each record is followed by that CRLF plus the writer's own
                // newline.
                List<string> ReadColumn = new List<string>();

                string productName = this.UnitData.Name;
                ProductSpecifications modelSpec = this.UnitData.UnitProduct.UnitSpecifications;

                // This header uses this class's SOFT_VERSION. For a unit named N it reads "COMMAND
                // EDIT PROGRAM,1.01,N", before any option board is appended.
                string DataOne = $"{SOFT_NAME},{SOFT_VERSION},{productName}";

                //Optionボード搭載機種であるかどうか
                if (this.UnitData.UnitProduct is IOptionBoard option)
                {
                    //COMMAND.csvのHeaderにOptionボードを追加
                    DataOne += $",{option.OptionBoad}";
                }
                ReadColumn.Add(DataOne + "\r\n");

                // Only the unit's first LAN communication entry (index 0) is written, as a single
                // line, however many entries the unit holds.
                ReadColumn.Add(this.getLANCommunicationText(0) + "\r\n");

                // Each loop runs from 0 to count minus 1, so a count of 2 gives indexes 0 and 1,
                // and a count of 0 adds nothing. The order of these sections fixes the line order
                // of the file: header, LAN communication, RS ports, LAN operations, external
                // commands, reply commands, command links.
                for (int i = 0; i <= modelSpec.PortSpec.NumberOfPortRS - 1; i++)
                {
                    ReadColumn.Add(this.getRSCommunicationText(i) + "\r\n");
                }
                for (int i = 0; i <= modelSpec.PortSpec.NumberOfPortLAN - 1; i++)
                {
                    ReadColumn.Add(this.getLANOperationText(i) + "\r\n");
                }
                for (int i = 0; i <= modelSpec.CommandEditSpec.NumberOfExternalCommand - 1; i++)
                {
                    ReadColumn.Add(this.getExternalCommandText(i) + "\r\n");
                }
                for (int i = 0; i <= modelSpec.CommandEditSpec.NumberOfReplyCommand - 1; i++)
                {
                    ReadColumn.Add(this.getReplyCommandText(i) + "\r\n");
                }
                for (int i = 0; i <= modelSpec.CommandEditSpec.NumberOfCommandLink - 1; i++)
                {
                    ReadColumn.Add(this.getCommandLinkText(i) + "\r\n");
                }

                // This runs after all records are built, so the header at index 0 is replaced
                // rather than added. DataOne, which may already carry the option board, gets each
                // output connector type appended; for example, types A and B turn "…,N" into
                // "…,N,A,B".
                if (this.UnitData.UnitProduct is IOptionConnector input)
                {
                    DataOne += "," + string.Join(",", input.OptionOutputConnectorTypes.Select(s => s.ToString()));
                    ReadColumn[0] = DataOne + "\r\n";
                }

                // Write passes on SaveFile's own success result.
                return this.ThisFileWriter.SaveFile(ReadColumn, fileName);
            }
            catch (Exception Err)
            {
                Console.WriteLine("mSaveFileMe Error !!! " + Err.Message);
                return false;
            }
        }

        /// <summary>
        /// LANコミュニケーションをテキスト化して返すメソッドです。
        /// </summary>
        /// <param name="i">i番目のLANコミュニケーション情報</param>
        /// <returns>LANコミュニケーションのテキストメソッド</returns>
        private string getLANCommunicationText(int i)
        {
            // Indexes the cloned unit's list. An index past its end throws, and Write's catch
            // turns that into false.
            LANCommunication lanCommunication = this.UnitData.UnitLANCommunication[i];
            return lanCommunication.IpAddress?.ToString() + "," + lanCommunication.SubnetMask.ToString() + "," + lanCommunication.GatewayAddress.ToString();
        }

        /// <summary>
        /// RS-232Cコミュニケーションをテキスト化して返すメソッドです。
        /// </summary>
        /// <param name="i">i番目のRS-232Cコミュニケーション情報</param>
        /// <returns>RS-232Cコミュニケーションのテキストメソッド</returns>
        private string getRSCommunicationText(int i)
        {
            RSCommunication rsCommunication = this.UnitData.UnitRSCommunication[i];

            //comパラメータ
            //mode
            int mode = rsCommunication.Mode.Value;
            //boud:rs232シリアルパラメータの値
            int boud = rsCommunication.Format.Parameter;
            //SCI/連続受信SCIプロトコル選択
            int sci = this.UnitData.SCIConnect.Value;
            // Three fields: the port's mode value, its serial format parameter, and the unit-wide
            // SCI selection, which is the same on every RS line. For example, mode 1, parameter 5
            // and SCI 0 give "1,5,0".
            return mode.ToString() + "," + boud.ToString() + "," + sci.ToString();
        }

        /// <summary>
        /// LAN操作をテキスト化して返すメソッドです。
        /// </summary>
        /// <param name="i">i番目のLAN操作情報</param>
        /// <returns>LAN操作のテキストメソッド</returns>
        private string getLANOperationText(int i)
        {
            LANOperation lanCommunication = this.UnitData.UnitLANOperation[i];

            // Fields in order: port, the four access-point octets one per field, TCP mode, PJLink
            // mode, password. Mode is not written.
            return lanCommunication.Port?.ToString() + "," + lanCommunication.AccessPoint.DotAddress1.ToString() + "," + lanCommunication.AccessPoint.DotAddress2.ToString() + "," + lanCommunication.AccessPoint.DotAddress3.ToString() + "," + lanCommunication.AccessPoint.DotAddress4.ToString() + "," + lanCommunication.Tcp?.ToString() + "," + lanCommunication.PjLink?.ToString() + "," + lanCommunication.Password?.ToString();
        }

        /// <summary>
        /// 外部接続情報をテキスト化して返すメソッドです。
        /// </summary>
        /// <param name="i">i番目の外部接続情報</param>
        /// <returns>外部接続情報のテキストメソッド</returns>
        private string getExternalCommandText(int i)
        {
            // 引数の番号の情報を拾ってくる
            ExternalCommand externalCommand = this.UnitData.UnitExternalCommand[i];

            // The field order is fixed: port mode, port number, delay, timeout, retry, interval,
            // retry-over, memo, command size, the nine tally pin controls, then the nine pulse
            // widths. The string ends with a comma so that the receive bits follow directly. Tally
            // pins 0 to 8 are read by index, so ControlTallyOutput must be non-null with at least
            // nine pins; otherwise the exception makes Write return false.
            var DataOne = $"{externalCommand.PortMode.ToString()}," +
                $"{externalCommand.PortNumber.ToString()}," + 
                $"{externalCommand.Delay?.ToString()}," + 
                $"{externalCommand.ControlCommunicationCommand.Timeout.Value.ToString()}," + 
                $"{externalCommand.ControlCommunicationCommand.Retry.Value.ToString()}," + 
                $"{externalCommand.ControlCommunicationCommand.Interval.Value.ToString()}," + 
                $"{externalCommand.ControlCommunicationCommand.Retryover.Value.ToString()}," + 
                $"{externalCommand.Memo?.ToString()}," + 
                $"{externalCommand.ControlCommunicationCommand.CommandSize.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[0].PinControl.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[1].PinControl.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[2].PinControl.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[3].PinControl.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[4].PinControl.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[5].PinControl.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[6].PinControl.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[7].PinControl.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[8].PinControl.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[0].PalseWidth.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[1].PalseWidth.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[2].PalseWidth.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[3].PalseWidth.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[4].PalseWidth.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[5].PalseWidth.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[6].PalseWidth.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[7].PalseWidth.Value.ToString()}," + 
                $"{externalCommand.ControlTallyOutput.TallyPins[8].PalseWidth.Value.ToString()},";

            // The receive command bits are joined with no separator into a single field; for
            // example, values 1, 0, 1 become "101".
            foreach (var BitItem in externalCommand.ControlCommunicationCommand.ReceiveCommand)
            {
                DataOne += BitItem.Value.ToString();
            }

            // Next come the eight CEC output commands, the no-reply processing value, the
            // delimiter and the display flag, each after a comma. ControlCEC must be non-null and
            // hold at least eight outputs.
            DataOne += $"," + externalCommand.ControlCEC.CECOutputs[0].ControlCommand.Value.ToString() + 
                $"," + externalCommand.ControlCEC.CECOutputs[1].ControlCommand.Value.ToString() + 
                $"," + externalCommand.ControlCEC.CECOutputs[2].ControlCommand.Value.ToString() + 
                $"," + externalCommand.ControlCEC.CECOutputs[3].ControlCommand.Value.ToString() + 
                $"," + externalCommand.ControlCEC.CECOutputs[4].ControlCommand.Value.ToString() + 
                $"," + externalCommand.ControlCEC.CECOutputs[5].ControlCommand.Value.ToString() + 
                $"," + externalCommand.ControlCEC.CECOutputs[6].ControlCommand.Value.ToString() + 
                $"," + externalCommand.ControlCEC.CECOutputs[7].ControlCommand.Value.ToString() + 
                $"," + externalCommand.ControlCEC.ProcessingNoReply.Value.ToString() + 
                $"," + externalCommand.ControlCommunicationCommand.Delimiter.Value.ToString() + 
                $"," + externalCommand.ControlCommunicationCommand.DisplayFlag.Value.ToString();

            return DataOne;
        }

        /// <summary>
        /// 返信コマンドをテキスト化して返すメソッドです。
        /// </summary>
        /// <param name="i">i番目の返信コマンド情報</param>
        /// <returns>返信コマンドのテキストメソッド</returns>
        private string getReplyCommandText(int i)
        {
            ReplyCommand replyCommand = this.UnitData.UnitReplyCommand[i];

            // Five fields. Each member goes through ?., so a null member becomes an empty field.
            return replyCommand.Memo?.ToString() + "," + replyCommand.CommandSize?.ToString() + "," + replyCommand.Judge?.ToString() + "," + replyCommand.Command?.ToString() + "," + replyCommand.MaskData?.ToString();
        }

        /// <summary>
        /// コマンドリンクをテキスト化して返すメソッドです。
        /// </summary>
        /// <param name="i">i番目のコマンドリンク情報</param>
        /// <returns>コマンドリンクのテキストメソッド</returns>
        private string getCommandLinkText(int i)
        {
            CommandLink commandLink = this.UnitData.UnitCommandLink[i];

            // The five fixed fields are name, visibility, toggle, startup status and ID.
            string DataOne = $"{commandLink.Name},{commandLink.Visible.ToString()},{commandLink.Toggle.ToString()},{commandLink.StartupStatus.ToString()},{commandLink.ID.ToString()}";

            // Each LinkData value adds one more field, so the record length varies with the list.
            // LinkData 3, 0 ends the line with ",3,0", and an empty list leaves only the five
            // fixed fields.
            foreach (int BitItem in commandLink.LinkData)
            {
                DataOne += $",{BitItem.ToString()}";
            }

            return DataOne;
        }
    }
}
