/*
 * Converts a command file into a UnitData model. Read has the FileReader fill an array of up to
 * 250 column strings. ReadFile then splits columns 0 to 6 with mGetParamString, one section per
 * column (header, LAN, RS, LAN operation, external command, reply, command link). It writes the
 * values into the first entry of each section array of a fresh UnitData. The helpers all work on
 * the shared UnitData field, so ReadFile must create it before calling them. Numeric fields go
 * through Convert.ToInt32, which throws FormatException on non-numeric text and aborts the whole
 * read.
 */
using System;
using System.Linq;

namespace CmdEditProgram {
    //ファイルから情報の読み込み
    internal class CommandFileReader {

        public const string SOFT_NAME = "";

        public const string OLD_EDITION = "COMMAND EDIT PROGRAM";

        //ファイルリーダー
        FileReader ThisFileReader;

        //モデルのデータ
        UnitData UnitData;

        //以前のフォーマットを保持するのに使用
        OldCommandFileFormat OldFormat;

        //ファイルのカラムを取得
        public const int COLUMN_OF_FILE = 250;

        /// <summary>
        /// The reader is stored and used for all file access in Read.
        /// </summary>
        public CommandFileReader(FileReader reader) {
            this.ThisFileReader = reader;
        }

        //ファイルの文字列を読んで、モデルのデータに変換する。
        public UnitData Read(string filename) {

            // The array is passed by ref, so the reader may fill it or replace it.
            var ReadColumn = new string[COLUMN_OF_FILE];
            //リードファイルがTrueだったら
            if (ThisFileReader.ReadFile(ref ReadColumn, filename)) {
                //そのままNULLを返す
                return null;
            }

            // If this check fails, the UnitData field is returned unchanged: null on a fresh
            // instance, or whatever an earlier Read on this instance produced.
            if (SOFT_NAME.IndexOf(ReadColumn[0]) > 0) {
                this.UnitData = ReadFile(ReadColumn);
            }

            return this.UnitData;
        }

        private UnitData ReadFile(string[] ReadColumn) {

            string[] Param = new string[9];
            // Column 0 is the header line, split into at most 9 parameters.
            GeneralPurpose.StringFormat.mGetParamString(ReadColumn[0], ref Param, true);
            var Product = Param[0];
            var Rev = Param[1];
            // The model is always built for Product_MSD_5404, whatever the header says, and it
            // replaces any earlier result. It must exist before the section helpers below run,
            // because they index into its arrays.
            UnitData = new UnitData(new Product_MSD_5404());
            // Every section passes index 0, so only the first LAN, RS, operation, external
            // command, reply and link entries are filled from the file.
            getLANCommunicationFromString(ReadColumn[1], 0);
            getRSCommunicationFromString(ReadColumn[2], 0);
            getLANOperationFromString(ReadColumn[3], 0);
            getExternalCommandFromString(ReadColumn[4], 0);
            getReplyCommandFromString(ReadColumn[5], 0);
            getCommandLinkFromString(ReadColumn[6], 0);

            return this.UnitData;
        }

        private void getLANCommunicationFromString(string column, int i) {

            string[] Param = new string[9];
            GeneralPurpose.StringFormat.mGetParamString(column, ref Param, true);
            var WkIp = new int[4];
            var WkSub = new int[4];
            var WkGW = new int[4];
            // Parameter layout: 0 to 3 are the IP octets, 4 to 7 the subnet mask, and 8 to 11 the
            // gateway address, each converted to int.
            WkIp[0] = System.Convert.ToInt32(Param[0]);
            WkIp[1] = System.Convert.ToInt32(Param[1]);
            WkIp[2] = System.Convert.ToInt32(Param[2]);
            WkIp[3] = System.Convert.ToInt32(Param[3]);
            WkSub[0] = System.Convert.ToInt32(Param[4]);
            WkSub[1] = System.Convert.ToInt32(Param[5]);
            WkSub[2] = System.Convert.ToInt32(Param[6]);
            WkSub[3] = System.Convert.ToInt32(Param[7]);
            WkGW[0] = System.Convert.ToInt32(Param[8]);
            WkGW[1] = System.Convert.ToInt32(Param[9]);
            WkGW[2] = System.Convert.ToInt32(Param[10]);
            WkGW[3] = System.Convert.ToInt32(Param[11]);
            var wk = UnitData.UnitLANCommunication[i];
            wk.IpAddress.TrySetValue(WkIp);
            wk.SubnetMask.TrySetValue(WkSub);
            wk.GatewayAddress.TrySetValue(WkGW);
        }

        private void getRSCommunicationFromString(string column, int index) {
            string[] Param = new string[258];
            GeneralPurpose.StringFormat.mGetParamString(column, ref Param, true);
            // RS layout: parameter 0 is the input port mode, 1 the format parameter and 2 the
            // SCIConnect value.
            var inputPortMode = System.Convert.ToInt32(Param[0]);
            var formatParameter = System.Convert.ToInt32(Param[1]);

            //SCIConnectの値を取得
            var sciConnectSource = System.Convert.ToInt32(Param[2]);

            //v4.8.0.0よりRS422/RS232Cは1ポートに統合 Index0固定
            var wk = UnitData.UnitRSCommunication[index];
            wk.Mode.TrySetValue(inputPortMode);
            // The format parameter is assigned directly rather than through TrySetValue like the
            // mode.
            wk.Format.Parameter = formatParameter;
            // SCIConnect is only set when the product's model provides one; otherwise parameter 2
            // is parsed and dropped.
            if (UnitData.SCIConnect != default) {
                UnitData.SCIConnect.TrySetValue(sciConnectSource);
            }
        }

        private void getLANOperationFromString(string column, int i) {
            string[] Param = new string[258];
            GeneralPurpose.StringFormat.mGetParamString(column, ref Param, true);
            var wk = UnitData.UnitLANOperation[i];

        }

        private void getExternalCommandFromString(string column, int index) {
            string[] Param = new string[258];
            GeneralPurpose.StringFormat.mGetParamString(column, ref Param, true);
            var wk = UnitData.UnitExternalCommand[index];

            // A number that is not a defined PortMode leaves the entry's current PortMode in
            // place. Non-numeric text still throws in Convert.ToInt32.
            if (System.Enum.IsDefined(typeof(PortMode), Convert.ToInt32(Param[0]))) {
                wk.PortMode = (PortMode)System.Convert.ToInt32(Param[0]);
            }
            // ポート番号を格納(TD-3360/端子やポートなどの名称ではなくindex+1がポート番号になっている模様)
            wk.PortNumber = System.Convert.ToInt32(Param[1]);
            // Parameters 2 to 8 in order are delay, timeout, retry, interval, retry-over, memo
            // (kept as text) and command size.
            wk.Delay.TrySetValue(System.Convert.ToInt32(Param[2]));
            wk.ControlCommunicationCommand.Timeout.TrySetValue(System.Convert.ToInt32(Param[3]));
            wk.ControlCommunicationCommand.Retry.TrySetValue(System.Convert.ToInt32(Param[4]));
            wk.ControlCommunicationCommand.Interval.TrySetValue(System.Convert.ToInt32(Param[5]));
            wk.ControlCommunicationCommand.Retryover.TrySetValue(System.Convert.ToInt32(Param[6]));
            wk.Memo.TrySetValue(Param[7]);
            wk.ControlCommunicationCommand.CommandSize.TrySetValue(System.Convert.ToInt32(Param[8]));

            //Param9は予備

            var tallyPinIndex = 0;
            // arrayIndex carries the read position across all the following sections. Traced from
            // 10, it goes: pin controls 10 to 18, pulse widths 19 to 27, receive command 28, CEC
            // outputs 29 to 36, no-reply processing 37, delimiter 38, display flag 39.
            var arrayIndex = 10;

            //TallyPinControl
            foreach (var i in Enumerable.Range(0, 9)) {
                // Each pass sets one of tally pins 0 to 8 and advances both counters together.
                wk.ControlTallyOutput.TallyPins[tallyPinIndex].PinControl.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
                tallyPinIndex++;
                arrayIndex++;
            }

            //TallyPinPalseWidth
            tallyPinIndex = 0;
            foreach (var i in Enumerable.Range(0, 9)) {
                // tallyPinIndex restarts at 0 while arrayIndex keeps going from 19, so pulse
                // widths line up with the same nine pins.
                wk.ControlTallyOutput.TallyPins[tallyPinIndex].PalseWidth.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
                tallyPinIndex++;
                arrayIndex++;
            }


            // The receive command is one parameter read digit by digit. For example, "102" sets
            // ReceiveCommand[0..2] to 1, 0 and 2. Any non-digit character throws FormatException.
            for (int i = 0; i <= Param[arrayIndex].Length - 1; i++) {
                wk.ControlCommunicationCommand.ReceiveCommand[i].TrySetValue(System.Convert.ToInt32(Param[arrayIndex].Substring(i, 1)));
            }

            // This steps past the receive command parameter to the CEC block at 29.
            arrayIndex++;

            //CECCommand

            wk.ControlCEC.CECOutputs[0].ControlCommand.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
            arrayIndex++;
            wk.ControlCEC.CECOutputs[1].ControlCommand.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
            arrayIndex++;
            wk.ControlCEC.CECOutputs[2].ControlCommand.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
            arrayIndex++;
            wk.ControlCEC.CECOutputs[3].ControlCommand.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
            arrayIndex++;
            wk.ControlCEC.CECOutputs[4].ControlCommand.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
            arrayIndex++;
            wk.ControlCEC.CECOutputs[5].ControlCommand.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
            arrayIndex++;
            wk.ControlCEC.CECOutputs[6].ControlCommand.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
            arrayIndex++;
            wk.ControlCEC.CECOutputs[7].ControlCommand.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
            arrayIndex++;
            wk.ControlCEC.ProcessingNoReply.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
            arrayIndex++;
            wk.ControlCommunicationCommand.Delimiter.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
            arrayIndex++;
            wk.ControlCommunicationCommand.DisplayFlag.TrySetValue(System.Convert.ToInt32(Param[arrayIndex]));
        }

        private void getReplyCommandFromString(string column, int i) {
            string[] Param = new string[258];
            GeneralPurpose.StringFormat.mGetParamString(column, ref Param, true);
            var wk = UnitData.UnitReplyCommand[i];

            // The memo is stored before the judge is parsed, so it is kept even when parsing
            // fails.
            wk.Memo.TrySetValue(Param[0]);
            int ReplyJudge;
            // A judge that is not an integer ends the method and leaves Judge at its current
            // value.
            if (!System.Int32.TryParse(Param[1], out ReplyJudge)) {
                return;
            }
            wk.Judge.TrySetValue(ReplyJudge);
        }

        private void getCommandLinkFromString(string column, int i) {
            string[] Param = new string[258];
            GeneralPurpose.StringFormat.mGetParamString(column, ref Param, true);
            var Memo = Param[0];
            //Param1はv3.4のLinkNoTdNo（以前はlinkTarget1）。
            //Param4は以前はlinkTarget3だったっぽい。唯一の有効フィールドなのでcommandLinkでは4以降を参照している人が正しい。
            var LinkNoTdNo = System.Convert.ToInt32(Param[1]);   // 3.4対応追加
            var linkTarget1 = System.Convert.ToInt32(Param[4]);
            var wk = UnitData.UnitCommandLink[i];
            // Toggle and startup status are assigned directly without range checking.
            wk.Toggle = System.Convert.ToInt32(Param[2]);
            wk.StartupStatus = System.Convert.ToInt32(Param[3]);
            // Every parameter from index 5 to the end of the array goes into LinkData shifted down
            // by five. Param[5] becomes LinkData[0], and Param[257] becomes LinkData[252].
            for (int j = 5; j <= Param.Length - 1; j++) {
                wk.LinkData[j - 5] = System.Convert.ToInt32(Param[j]);
            }
        }
    }
}
