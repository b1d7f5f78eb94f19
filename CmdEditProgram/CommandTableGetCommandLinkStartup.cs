/*
 * Handles the @GUP exchange for the startup status of command links. The send side lists every
 * execute-condition number. The receive side reads (number, status) pairs and writes each status
 * to the even-indexed UnitCommandLink entry for that number, so links are addressed in pairs.
 */
namespace CmdEditProgram
{
    using System;
    using System.Collections.Generic;

    internal class CommandTableGetCommandLinkStartup : ClientCommandTable<PatternGetCommandLinkStartup>
    {
        public override string CheckCommandFormat { get; protected set; } = "@GUP";
        
        protected override void SetTableGetCommandFromUnitData()
        {
            this.TableGetCommandFromUnitData = new Dictionary<PatternGetCommandLinkStartup, Func<object, UnitData, string>>();

            this.TableGetCommandFromUnitData.Add(PatternGetCommandLinkStartup.SEND_DEFAULT, GetSendCommandFromUnitData);
        }

        protected override void SetTableProcessForCommand()
        {
            this.TableGetUnitDataFromCommand = new Dictionary<PatternGetCommandLinkStartup, Func<string, object, ErrorCode>>();

            this.TableGetUnitDataFromCommand.Add(PatternGetCommandLinkStartup.PROCESS_DEFAULT, GetUnitDataFromCommand);
        }

        public string GetSendCommandFromUnitData(object parameter, UnitData unitData)
        {
            if(unitData == null)
            {
                throw new ArgumentNullException();
            }
            string returnCommand = "@GUP";
            int numberOfCommandLink = unitData.UnitProduct.UnitSpecifications.CommandEditSpec.NumberOfCommandExecuteCondition;

            // Emits one 1-based number per execute condition, so a NumberOfCommandExecuteCondition
            // of 3 gives "@GUP,1,2,3". Each pass also indexes UnitCommandLink[i*2], so the array
            // must hold at least 2*count-1 entries or the loop throws.
            for (int i = 0; i <= numberOfCommandLink - 1; i++)
            {
                CommandLink commandLink = unitData.UnitCommandLink[i * 2];
                returnCommand = returnCommand + "," + (i + 1).ToString();
            }
            return returnCommand;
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
            int parameterNumber;
            int[] index = new int[128];
            int[] status = new int[128];
            int k = 0;

            parameterNumber = GeneralPurpose.StringFormat.mGetParamString(message, ref messageParameter, true);
            // Even positions are link numbers and odd positions are statuses. k advances only
            // after a status, so a trailing number with no status is parsed but never applied.
            for(int i = 0; i <= parameterNumber - 1; i++)
            {
                if(i % 2 == 0)
                {
                    if(int.TryParse(messageParameter[i], out index[k]) == false)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                }
                else
                {
                    if(int.TryParse(messageParameter[i], out status[k]) == false)
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    k++;
                }
            }
            for(int i = 0; i <= k - 1 ; i++)
            {
                // Numbers of 0 or below are skipped. The upper limit (Length-1)/2+1 counts the
                // even slots: with 8 links the limit is 4, and number 4 writes UnitCommandLink[6].
                if(0 < index[i])
                {
                    // Statuses from earlier pairs are already written when an out-of-range number
                    // returns the error.
                    if((unitData.UnitCommandLink.Length - 1) / 2 + 1 < index[i])
                    {
                        return ErrorCode.PARAMETER_ERROR;
                    }
                    unitData.UnitCommandLink[(index[i] - 1) * 2].StartupStatus = status[i];
                }
            }

            return ErrorCode.NORMAL;
        }
    }
}
