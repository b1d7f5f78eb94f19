/*
 * Pairs the get-side and set-side ClientAppSideCommandInfo; both are fixed once the constructor
 * has run.
 */
namespace CmdEditProgram {
    //LoadDeviceFuncWrapperでメッセージのバイト配列を作成する際に渡す引数
    internal class SettingCommand {
        public ClientAppSideCommandInfo GetClientAppSideCommandInfo { get; private set; }
        public ClientAppSideCommandInfo SetCommandInformation { get; private set; }

        public SettingCommand(ClientAppSideCommandInfo GetCommandInfo, ClientAppSideCommandInfo SetCommandInfo) {
            GetClientAppSideCommandInfo = GetCommandInfo;
            SetCommandInformation = SetCommandInfo;
        }
    }
}
