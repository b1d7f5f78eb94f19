/*
 * Handles the @GRC exchange for one reply command. The receive side edits a Clone of the addressed
 * ReplyCommand and assigns the clone back into UnitReplyCommand only after all fields are applied.
 * Because of this, an early PARAMETER_ERROR leaves the stored entry untouched.
 */
namespace CmdEditProgram
{
    using System;
    using System.Linq;

    internal class CommandTableGetReplyCommand : ClientCommandTable<PatternGetReplyCommand>
    {
        public override string CheckCommandFormat { get; protected set; } = "@GRC";
        
        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new System.Collections.Generic.Dictionary<PatternGetReplyCommand, Func<object, UnitData, string>>();

            this.TableGetCommandFromUnitData.Add(PatternGetReplyCommand.SEND_DEFAULT, GetSendCommandFromUnitData);
        }

        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand = new System.Collections.Generic.Dictionary<PatternGetReplyCommand, Func<string, object, ErrorCode>>();
            this.TableGetUnitDataFromCommand.Add(PatternGetReplyCommand.PROCESS_DEFAULT, GetUnitDataFromCommand);
        }

        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if(unitData == null)
            {
                throw new ArgumentNullException();
            }
            if(parameter is int == false)
            {
                return String.Empty;
            }
            // Only a boxed int produces a request, so 3 gives "@GRC,3".
            int index = Convert.ToInt32(parameter);
            return "@GRC," + index.ToString();
        }

        public ErrorCode GetUnitDataFromCommand(string message, object data)
        {
            if(data == null)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }
            if(data is UnitData == false)
            {
                return ErrorCode.UNDIFINED_ERROR;
            }

            UnitData unitData = (UnitData)data;
            string[] messageParameter = new string[128];

            // The reply must have exactly six fields: index, judge, command size, command bytes in
            // hex, mask bytes in hex, and memo.
            if(GeneralPurpose.StringFormat.mGetParamString(message, ref messageParameter, true) != 6)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if(int.TryParse(messageParameter[0], out int index) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int numberOfCommandLink = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfReplyCommand;
            // The 1-based index is bounded by NumberOfReplyCommand. With 8 reply commands, index 8
            // selects UnitReplyCommand[7] and index 9 is rejected.
            if(index < 1 || numberOfCommandLink < index)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            int arrayIunder = index - 1;
            ReplyCommand target = unitData.UnitReplyCommand[arrayIunder].Clone();
            if(int.TryParse(messageParameter[1], out int judge) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            if(int.TryParse(messageParameter[2], out int commandSize) == false)
            {
                return ErrorCode.PARAMETER_ERROR;
            }
            // Judge and command size go straight to TrySetValue with no CanSetValue check
            // beforehand.
            target.Judge.TrySetValue(judge);
            target.CommandSize.TrySetValue(commandSize);

            // 送信コマンドのコンバート
            var sendCommand = messageParameter[3].SplitString(2).Select(s => Convert.ToInt32(s, 16)).ToList();
            // Only the first CommandSize hex bytes are copied. "A0FF" split by twos gives 0xA0 and
            // 0xFF, so a size of 2 copies both.
            if(0 < target.CommandSize.Value)
            {
                for(int i = 0; i <= target.CommandSize.Value - 1; i++)
                {
                    target.Command[i].TrySetValue(sendCommand[i]);
                }
            }
            var maskData = messageParameter[4].SplitString(2).Select(s => Convert.ToInt32(s, 16)).ToList();
            // Every mask byte present in field 4 is written, one per MaskData slot in order.
            for(int i = 0; i <= maskData.Count - 1; i++)
            {
                target.MaskData[i].TrySetValue(maskData[i]);
            }
            string memo = GeneralPurpose.StringFormat.CuteSpace(messageParameter[5]);
            target.Memo.TrySetValue(memo);
            
            // Replacing the array element commits all the changes at once.
            unitData.UnitReplyCommand[arrayIunder] = target;
            
            return ErrorCode.NORMAL;
        }
    }

}
