/*
 * Holds each product's fixed limits in three small read-only classes: command-edit sizes and
 * counts, input/output/contact counts, and RS/LAN port counts. Values are set through the
 * constructors, so the field initializers are replaced on construction except where noted.
 */
using System.Collections.Generic;

namespace CmdEditProgram
{
    class CommandEditSpecifications
    {
        /// <summary>
        /// 外部制御コマンド最大登録数
        /// </summary>
        public int NumberOfExternalCommand { get; private set; } = 32;

        /// <summary>
        /// コマンド入出力エリア1件あたりのデータ最大サイズ
        /// </summary>
        public int CommandDataSizeMax { get; private set; } = 30;

        /// <summary>
        /// 返信コマンドのマスクデータ長（コマンドデータと同じ長さ）
        /// </summary>
        public int LengthOfMaskData => this.CommandDataSizeMax;

        /// <summary>
        /// CEC最大割り当て個数
        /// </summary>
        public int NumberOfCECCommand { get; private set; } = 4;

        /// <summary>
        /// コマンド返送データ登録最大数
        /// </summary>
        public int NumberOfReplyCommand { get; private set; } = 32;

        public CommandEditSpecifications(int numberOfExternalCommand, int commandDataSizeMax, int numberOfReplyCommand, int numberOfCommandLink, int numberOfCommandExecuteCondition)
        {
            this.NumberOfExternalCommand = numberOfExternalCommand;
            this.CommandDataSizeMax = commandDataSizeMax;
            this.NumberOfReplyCommand = numberOfReplyCommand;
            this.NumberOfCommandLink = numberOfCommandLink;
            this.NumberOfCommandExecuteCondition = numberOfCommandExecuteCondition;
        }

        /// <summary>
        /// コマンドリンク数
        /// </summary>
        public int NumberOfCommandLink { get; private set; }

        /// <summary>
        /// コマンド実行条件割り当て数
        /// </summary>
        public int NumberOfCommandExecuteCondition { get; private set; }

        //コマンド実行条件、表示等で使用します。
        public List<string> CommandLinkName { get; private set; }
    }

    class HardwareSpecifications
    {
        /// <summary>
        /// 入力数
        /// </summary>
        public int InputMax { get; private set; } = 9;

        /// <summary>
        /// 出力数
        /// </summary>
        public int OutputMax { get; private set; } = 4;

        /// <summary>
        /// 接点出力数
        /// </summary>
        public int ContactMax { get; private set; } = 9;

        public HardwareSpecifications(int inputMax, int outputMax, int contactMax)
        {
            this.InputMax = inputMax;
            this.OutputMax = outputMax;
            this.ContactMax = contactMax;
        }
    }

    class PortSpecifications
    {
        /// <summary>
        /// 通信ポート数
        /// </summary>
        public int NumberOfPortRS { get; private set; }
        /// <summary>
        /// LANポート数
        /// </summary>
        public int NumberOfPortLAN { get; private set; }

        /// <summary>
        /// 総ポート数
        /// </summary>
        public int NumberOfPort { get; private set; } = 8;

        public PortSpecifications(int numberOfPort_RS, int numberOfPort_LAN)
        {
            this.NumberOfPortRS = numberOfPort_RS;
            this.NumberOfPortLAN = numberOfPort_LAN;

            this.NumberOfPort = this.NumberOfPortRS + this.NumberOfPortLAN;
        }
    }    
}
