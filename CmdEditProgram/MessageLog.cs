/*
 * Holds one logged command with its direction, error code and timestamp, built through four
 * factories for sent and received messages.
 */
namespace CmdEditProgram {
    using System;

    internal class MessageLog {

        public string Message { get; set; }
        public MessageType Type { get; set; }
        public ErrorCode ErrorCode { get; set; }
        /// <summary>
        /// The factories set this from DateTime.Now, so it is the machine's local time when the log
        /// entry is created.
        /// </summary>
        public DateTime ConnectionTime { get; set; }

        /// <summary>
        /// Without an error code argument, ErrorCode keeps default(ErrorCode), the enum's zero
        /// value.
        /// </summary>
        public static MessageLog CreateSendMessageLog(string command) {
            return new MessageLog {
                Message = command,
                Type = MessageType.SEND_MESSAGE,
                ConnectionTime = DateTime.Now
            };
        }

        public static MessageLog CreateSendMessageLog(string command, ErrorCode errorCode) {
            return new MessageLog {
                Message = command,
                Type = MessageType.SEND_MESSAGE,
                ConnectionTime = DateTime.Now,
                ErrorCode = errorCode,
            };
        }

        /// <summary>
        /// The receive factories mirror the send ones and differ only in Type.
        /// </summary>
        public static MessageLog CreateReceiveMessageLog(string command) {
            return new MessageLog {
                Message = command,
                Type = MessageType.RECEIVE_MESSAGE,
                ConnectionTime = DateTime.Now
            };
        }
        public static MessageLog CreateReceiveMessageLog(string command, ErrorCode errorCode) {
            return new MessageLog {
                Message = command,
                Type = MessageType.RECEIVE_MESSAGE,
                ConnectionTime = DateTime.Now,
                ErrorCode = errorCode,
            };
        }

    }
}
