/*
 * Command table for the @MRW exchange. It registers one send builder under SEND_DEFAULT and one
 * reply handler under PROCESS_DEFAULT. The builder turns a BackupInfo into "@MRW,start,end", and
 * the handler accepts any reply once the target is a UnitData.
 */
namespace CmdEditProgram {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    //-----------------------------------------------------------------
    // 資料：MSD-701AMP_RS232通信プロトコル・コマンド_703-009-101_rev_1_5.pdf
    // 1.3.4    コンフィグ内容のバックアップ/リストア
    //-----------------------------------------------------------------
    internal class CommandTableGetBackup : ClientCommandTable<PatternGetBackup> {
        #region protected
        /// <summary>
        /// The dictionary is recreated on each call, so calling this again replaces the table
        /// instead of adding a duplicate key.
        /// </summary>
        protected override void SetTableGetCommandFromUnitData() {
            // ReceiveData -> UnitData
            this.TableGetCommandFromUnitData = new Dictionary<PatternGetBackup, Func<object, UnitData, string>>();

            // 送信するコマンドを作る
            Func<object, UnitData, string> funcSendCommandFromUnitData = GetSendCommandFromUnitData;
            this.TableGetCommandFromUnitData.Add(PatternGetBackup.SEND_DEFAULT, funcSendCommandFromUnitData);
        }

        protected override void SetTableProcessForCommand() {
            // Send -> Receive
            // 受信した返信を処理する
            this.TableGetUnitDataFromCommand = new Dictionary<PatternGetBackup, Func<string, object, ErrorCode>>();

            Func<string, object, ErrorCode> funcCommandFromUnitData = GetUnitDataFromCommand;
            this.TableGetUnitDataFromCommand.Add(PatternGetBackup.PROCESS_DEFAULT, funcCommandFromUnitData);
        }
        #endregion

        #region privateメソッド
        #endregion

        #region constructor
        public CommandTableGetBackup() : base() { }
        public override string CheckCommandFormat { get; protected set; } = $"@MRW";
        #endregion

        public string GetSendCommandFromUnitData(object parameter, UnitData unitData) {
            if (!(parameter is BackupInfo)) {
                throw new ArgumentNullException();
            }
            BackupInfo backupInfo = (BackupInfo)parameter;
            int startAddress = backupInfo.LowBit;
            int endAddress = backupInfo.HighBit;
            return $"@MRW,{startAddress.ToString()},{endAddress.ToString()}";
        }
        /// <summary>
        /// Reads nothing from the reply message and changes no unit data. It only checks the target
        /// type, returning UNDIFINED_ERROR for null or non-UnitData and NORMAL otherwise.
        /// </summary>
        public ErrorCode GetUnitDataFromCommand(string message, object data) {
            if (data == null) {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if (!(data is UnitData)) {
                return ErrorCode.UNDIFINED_ERROR;
            }
            UnitData unitData = (UnitData)data;
            return ErrorCode.NORMAL;
        }
    }
}
