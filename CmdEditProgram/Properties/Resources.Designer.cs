namespace CmdEditProgram.Properties {
    /// <summary>
    ///   Classe de recurso fortemente tipado para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen
    // novamente com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CmdEditProgram.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AcceptChangeConnectionSettings {
            get {
                return ResourceManager.GetString("AcceptChangeConnectionSettings", resourceCulture);
            }
        }
        
        internal static string CanNotConnect {
            get {
                return ResourceManager.GetString("CanNotConnect", resourceCulture);
            }
        }
        
        internal static string ConfirmChangeApplicationConnectionSetting {
            get {
                return ResourceManager.GetString("ConfirmChangeApplicationConnectionSetting", resourceCulture);
            }
        }
        
        internal static string ConfirmChangeLANSetting {
            get {
                return ResourceManager.GetString("ConfirmChangeLANSetting", resourceCulture);
            }
        }
        
        internal static string ConfirmChangeRSSetting {
            get {
                return ResourceManager.GetString("ConfirmChangeRSSetting", resourceCulture);
            }
        }
        
        internal static string ConfirmChangingProductToSendData {
            get {
                return ResourceManager.GetString("ConfirmChangingProductToSendData", resourceCulture);
            }
        }
        
        internal static string ConfirmTryNetworkAdapterSetting {
            get {
                return ResourceManager.GetString("ConfirmTryNetworkAdapterSetting", resourceCulture);
            }
        }
        
        internal static string MakerCommand {
            get {
                return ResourceManager.GetString("MakerCommand", resourceCulture);
            }
        }
        
        internal static string MSD_501 {
            get {
                return ResourceManager.GetString("MSD_501", resourceCulture);
            }
        }
        
        internal static string PJLinkCommand {
            get {
                return ResourceManager.GetString("PJLinkCommand", resourceCulture);
            }
        }
        
        internal static string PJLinkReceiveCommand {
            get {
                return ResourceManager.GetString("PJLinkReceiveCommand", resourceCulture);
            }
        }
        
        internal static string STR_ANALOG {
            get {
                return ResourceManager.GetString("STR_ANALOG", resourceCulture);
            }
        }
        
        internal static string STR_AUDIO {
            get {
                return ResourceManager.GetString("STR_AUDIO", resourceCulture);
            }
        }
        
        internal static string STR_AUDIO_NOMI {
            get {
                return ResourceManager.GetString("STR_AUDIO_NOMI", resourceCulture);
            }
        }
        
        internal static string STR_AudioStatus {
            get {
                return ResourceManager.GetString("STR_AudioStatus", resourceCulture);
            }
        }
        
        internal static string STR_BACKUP {
            get {
                return ResourceManager.GetString("STR_BACKUP", resourceCulture);
            }
        }
        
        internal static string STR_BB1 {
            get {
                return ResourceManager.GetString("STR_BB1", resourceCulture);
            }
        }
        
        internal static string STR_BB2 {
            get {
                return ResourceManager.GetString("STR_BB2", resourceCulture);
            }
        }
        
        internal static string STR_BMP {
            get {
                return ResourceManager.GetString("STR_BMP", resourceCulture);
            }
        }
        
        internal static string STR_BMP_L {
            get {
                return ResourceManager.GetString("STR_BMP_L", resourceCulture);
            }
        }
        
        internal static string STR_BYTE {
            get {
                return ResourceManager.GetString("STR_BYTE", resourceCulture);
            }
        }
        
        internal static string STR_CC {
            get {
                return ResourceManager.GetString("STR_CC", resourceCulture);
            }
        }
        
        internal static string STR_CLR_SET {
            get {
                return ResourceManager.GetString("STR_CLR_SET", resourceCulture);
            }
        }
        
        internal static string STR_CMD {
            get {
                return ResourceManager.GetString("STR_CMD", resourceCulture);
            }
        }
        
        internal static string STR_CMD_COM {
            get {
                return ResourceManager.GetString("STR_CMD_COM", resourceCulture);
            }
        }
        
        internal static string STR_CMD_LNK {
            get {
                return ResourceManager.GetString("STR_CMD_LNK", resourceCulture);
            }
        }
        
        internal static string STR_CMD_LONG {
            get {
                return ResourceManager.GetString("STR_CMD_LONG", resourceCulture);
            }
        }
        
        internal static string STR_CMD_SHORT {
            get {
                return ResourceManager.GetString("STR_CMD_SHORT", resourceCulture);
            }
        }
        
        internal static string STR_CMD_UN_LOCK {
            get {
                return ResourceManager.GetString("STR_CMD_UN_LOCK", resourceCulture);
            }
        }
        
        internal static string STR_CRS_PNT {
            get {
                return ResourceManager.GetString("STR_CRS_PNT", resourceCulture);
            }
        }
        
        internal static string STR_DIGITAL {
            get {
                return ResourceManager.GetString("STR_DIGITAL", resourceCulture);
            }
        }
        
        internal static string STR_DISPLAY {
            get {
                return ResourceManager.GetString("STR_DISPLAY", resourceCulture);
            }
        }
        
        internal static string STR_DISPLAYPOWER {
            get {
                return ResourceManager.GetString("STR_DISPLAYPOWER", resourceCulture);
            }
        }
        
        internal static string STR_DOT {
            get {
                return ResourceManager.GetString("STR_DOT", resourceCulture);
            }
        }
        
        internal static string STR_DOWN_MIN {
            get {
                return ResourceManager.GetString("STR_DOWN_MIN", resourceCulture);
            }
        }
        
        internal static string STR_EditFunctionAssign {
            get {
                return ResourceManager.GetString("STR_EditFunctionAssign", resourceCulture);
            }
        }
        
        internal static string STR_EXEC {
            get {
                return ResourceManager.GetString("STR_EXEC", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_CONTROL_COMMAND1 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_CONTROL_COMMAND1", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_CONTROL_COMMAND2 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_CONTROL_COMMAND2", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_CONTROL_COMMAND3 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_CONTROL_COMMAND3", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_DISPLAY_STATUS1 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_DISPLAY_STATUS1", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_DISPLAY_STATUS2 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_DISPLAY_STATUS2", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_DISPLAY_STATUS3 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_DISPLAY_STATUS3", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_PIN_CONTROL1 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_PIN_CONTROL1", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_PIN_CONTROL2 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_PIN_CONTROL2", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_PIN_CONTROL3 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_PIN_CONTROL3", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_PIN_CONTROL4 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_PIN_CONTROL4", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_RETRY_OVER1 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_RETRY_OVER1", resourceCulture);
            }
        }
        
        internal static string STR_EXTERNAL_COMMAND_RETRY_OVER2 {
            get {
                return ResourceManager.GetString("STR_EXTERNAL_COMMAND_RETRY_OVER2", resourceCulture);
            }
        }
        
        internal static string STR_ExternalControlCommand {
            get {
                return ResourceManager.GetString("STR_ExternalControlCommand", resourceCulture);
            }
        }
        
        internal static string STR_FRONT {
            get {
                return ResourceManager.GetString("STR_FRONT", resourceCulture);
            }
        }
        
        internal static string STR_FRONT_PANEL {
            get {
                return ResourceManager.GetString("STR_FRONT_PANEL", resourceCulture);
            }
        }
        
        internal static string STR_HDCPStatus {
            get {
                return ResourceManager.GetString("STR_HDCPStatus", resourceCulture);
            }
        }
        
        internal static string STR_IN {
            get {
                return ResourceManager.GetString("STR_IN", resourceCulture);
            }
        }
        
        internal static string STR_INPUT_TIMMING {
            get {
                return ResourceManager.GetString("STR_INPUT_TIMMING", resourceCulture);
            }
        }
        
        internal static string STR_InputSignal {
            get {
                return ResourceManager.GetString("STR_InputSignal", resourceCulture);
            }
        }
        
        internal static string STR_LEVEL {
            get {
                return ResourceManager.GetString("STR_LEVEL", resourceCulture);
            }
        }
        
        internal static string STR_LINE {
            get {
                return ResourceManager.GetString("STR_LINE", resourceCulture);
            }
        }
        
        internal static string STR_LOAD {
            get {
                return ResourceManager.GetString("STR_LOAD", resourceCulture);
            }
        }
        
        internal static string STR_LOCK {
            get {
                return ResourceManager.GetString("STR_LOCK", resourceCulture);
            }
        }
        
        internal static string STR_LP {
            get {
                return ResourceManager.GetString("STR_LP", resourceCulture);
            }
        }
        
        internal static string STR_MAIN {
            get {
                return ResourceManager.GetString("STR_MAIN", resourceCulture);
            }
        }
        
        internal static string STR_MAIN_PANEL {
            get {
                return ResourceManager.GetString("STR_MAIN_PANEL", resourceCulture);
            }
        }
        
        internal static string STR_MASTER_CNTL {
            get {
                return ResourceManager.GetString("STR_MASTER_CNTL", resourceCulture);
            }
        }
        
        internal static string STR_MEM {
            get {
                return ResourceManager.GetString("STR_MEM", resourceCulture);
            }
        }
        
        internal static string STR_MENU {
            get {
                return ResourceManager.GetString("STR_MENU", resourceCulture);
            }
        }
        
        internal static string STR_MIC {
            get {
                return ResourceManager.GetString("STR_MIC", resourceCulture);
            }
        }
        
        internal static string STR_MODEL {
            get {
                return ResourceManager.GetString("STR_MODEL", resourceCulture);
            }
        }
        
        internal static string STR_MS {
            get {
                return ResourceManager.GetString("STR_MS", resourceCulture);
            }
        }
        
        internal static string STR_MUTE {
            get {
                return ResourceManager.GetString("STR_MUTE", resourceCulture);
            }
        }
        
        internal static string STR_NONE {
            get {
                return ResourceManager.GetString("STR_NONE", resourceCulture);
            }
        }
        
        internal static string STR_NOT_USE {
            get {
                return ResourceManager.GetString("STR_NOT_USE", resourceCulture);
            }
        }
        
        internal static string STR_NotConnected {
            get {
                return ResourceManager.GetString("STR_NotConnected", resourceCulture);
            }
        }
        
        internal static string STR_OFF {
            get {
                return ResourceManager.GetString("STR_OFF", resourceCulture);
            }
        }
        
        internal static string STR_OFF_LM {
            get {
                return ResourceManager.GetString("STR_OFF_LM", resourceCulture);
            }
        }
        
        internal static string STR_ON {
            get {
                return ResourceManager.GetString("STR_ON", resourceCulture);
            }
        }
        
        internal static string STR_ON_LM {
            get {
                return ResourceManager.GetString("STR_ON_LM", resourceCulture);
            }
        }
        
        internal static string STR_OUT {
            get {
                return ResourceManager.GetString("STR_OUT", resourceCulture);
            }
        }
        
        internal static string STR_PARALLEL {
            get {
                return ResourceManager.GetString("STR_PARALLEL", resourceCulture);
            }
        }
        
        internal static string STR_PINNO {
            get {
                return ResourceManager.GetString("STR_PINNO", resourceCulture);
            }
        }
        
        internal static string STR_PLANE_A {
            get {
                return ResourceManager.GetString("STR_PLANE_A", resourceCulture);
            }
        }
        
        internal static string STR_PLANE_B {
            get {
                return ResourceManager.GetString("STR_PLANE_B", resourceCulture);
            }
        }
        
        internal static string STR_POWER {
            get {
                return ResourceManager.GetString("STR_POWER", resourceCulture);
            }
        }
        
        internal static string STR_PRESET_CMD {
            get {
                return ResourceManager.GetString("STR_PRESET_CMD", resourceCulture);
            }
        }
        
        internal static string STR_PRESET_MEMORY {
            get {
                return ResourceManager.GetString("STR_PRESET_MEMORY", resourceCulture);
            }
        }
        
        internal static string STR_PRODUCTNAME {
            get {
                return ResourceManager.GetString("STR_PRODUCTNAME", resourceCulture);
            }
        }
        
        internal static string STR_PTN {
            get {
                return ResourceManager.GetString("STR_PTN", resourceCulture);
            }
        }
        
        internal static string STR_PTN_LONG {
            get {
                return ResourceManager.GetString("STR_PTN_LONG", resourceCulture);
            }
        }
        
        internal static string STR_READ {
            get {
                return ResourceManager.GetString("STR_READ", resourceCulture);
            }
        }
        
        internal static string STR_READING {
            get {
                return ResourceManager.GetString("STR_READING", resourceCulture);
            }
        }
        
        internal static string STR_RECV_CMD {
            get {
                return ResourceManager.GetString("STR_RECV_CMD", resourceCulture);
            }
        }
        
        internal static string STR_REPLY_COMMAND_JUDGE_1 {
            get {
                return ResourceManager.GetString("STR_REPLY_COMMAND_JUDGE_1", resourceCulture);
            }
        }
        
        internal static string STR_REPLY_COMMAND_JUDGE_2 {
            get {
                return ResourceManager.GetString("STR_REPLY_COMMAND_JUDGE_2", resourceCulture);
            }
        }
        
        internal static string STR_REPLY_COMMAND_JUDGE_3 {
            get {
                return ResourceManager.GetString("STR_REPLY_COMMAND_JUDGE_3", resourceCulture);
            }
        }
        
        internal static string STR_RESTORE {
            get {
                return ResourceManager.GetString("STR_RESTORE", resourceCulture);
            }
        }
        
        internal static string STR_RETRY {
            get {
                return ResourceManager.GetString("STR_RETRY", resourceCulture);
            }
        }
        
        internal static string STR_SAVE {
            get {
                return ResourceManager.GetString("STR_SAVE", resourceCulture);
            }
        }
        
        internal static string STR_SELECT {
            get {
                return ResourceManager.GetString("STR_SELECT", resourceCulture);
            }
        }
        
        internal static string STR_SelectedChannel {
            get {
                return ResourceManager.GetString("STR_SelectedChannel", resourceCulture);
            }
        }
        
        internal static string STR_Slave {
            get {
                return ResourceManager.GetString("STR_Slave", resourceCulture);
            }
        }
        
        internal static string STR_SOCKET {
            get {
                return ResourceManager.GetString("STR_SOCKET", resourceCulture);
            }
        }
        
        internal static string STR_STANDBY {
            get {
                return ResourceManager.GetString("STR_STANDBY", resourceCulture);
            }
        }
        
        internal static string STR_STOP {
            get {
                return ResourceManager.GetString("STR_STOP", resourceCulture);
            }
        }
        
        internal static string STR_SWITCH {
            get {
                return ResourceManager.GetString("STR_SWITCH", resourceCulture);
            }
        }
        
        internal static string STR_SWITCHER {
            get {
                return ResourceManager.GetString("STR_SWITCHER", resourceCulture);
            }
        }
        
        internal static string STR_SWITCHING_MODE {
            get {
                return ResourceManager.GetString("STR_SWITCHING_MODE", resourceCulture);
            }
        }
        
        internal static string STR_SYSTEM_NAME {
            get {
                return ResourceManager.GetString("STR_SYSTEM_NAME", resourceCulture);
            }
        }
        
        internal static string STR_TALLY {
            get {
                return ResourceManager.GetString("STR_TALLY", resourceCulture);
            }
        }
        
        internal static string STR_UP_MAX {
            get {
                return ResourceManager.GetString("STR_UP_MAX", resourceCulture);
            }
        }
        
        internal static string STR_URL {
            get {
                return ResourceManager.GetString("STR_URL", resourceCulture);
            }
        }
        
        internal static string STR_VIDEO {
            get {
                return ResourceManager.GetString("STR_VIDEO", resourceCulture);
            }
        }
        
        internal static string STR_VIDEO_AUDIO {
            get {
                return ResourceManager.GetString("STR_VIDEO_AUDIO", resourceCulture);
            }
        }
        
        internal static string STR_VIDEO_NOMI {
            get {
                return ResourceManager.GetString("STR_VIDEO_NOMI", resourceCulture);
            }
        }
        
        internal static string STR_VideoFormat {
            get {
                return ResourceManager.GetString("STR_VideoFormat", resourceCulture);
            }
        }
        
        internal static string STR_WINDOW {
            get {
                return ResourceManager.GetString("STR_WINDOW", resourceCulture);
            }
        }
        
        internal static string STR_WND {
            get {
                return ResourceManager.GetString("STR_WND", resourceCulture);
            }
        }
        
        internal static string STR_WND_PTN_LONG {
            get {
                return ResourceManager.GetString("STR_WND_PTN_LONG", resourceCulture);
            }
        }
        
        internal static string STR_WRITE {
            get {
                return ResourceManager.GetString("STR_WRITE", resourceCulture);
            }
        }
        
        internal static string STR_WRITEING {
            get {
                return ResourceManager.GetString("STR_WRITEING", resourceCulture);
            }
        }
        
        internal static string STR000 {
            get {
                return ResourceManager.GetString("STR000", resourceCulture);
            }
        }
        
        internal static string STR001 {
            get {
                return ResourceManager.GetString("STR001", resourceCulture);
            }
        }
        
        internal static string STR002 {
            get {
                return ResourceManager.GetString("STR002", resourceCulture);
            }
        }
        
        internal static string STR003 {
            get {
                return ResourceManager.GetString("STR003", resourceCulture);
            }
        }
        
        internal static string STR004 {
            get {
                return ResourceManager.GetString("STR004", resourceCulture);
            }
        }
        
        internal static string STR005 {
            get {
                return ResourceManager.GetString("STR005", resourceCulture);
            }
        }
        
        internal static string STR006 {
            get {
                return ResourceManager.GetString("STR006", resourceCulture);
            }
        }
        
        internal static string STR007 {
            get {
                return ResourceManager.GetString("STR007", resourceCulture);
            }
        }
        
        internal static string STR008 {
            get {
                return ResourceManager.GetString("STR008", resourceCulture);
            }
        }
        
        internal static string STR009 {
            get {
                return ResourceManager.GetString("STR009", resourceCulture);
            }
        }
        
        internal static string STR010 {
            get {
                return ResourceManager.GetString("STR010", resourceCulture);
            }
        }
        
        internal static string STR011 {
            get {
                return ResourceManager.GetString("STR011", resourceCulture);
            }
        }
        
        internal static string STR012 {
            get {
                return ResourceManager.GetString("STR012", resourceCulture);
            }
        }
        
        internal static string STR013 {
            get {
                return ResourceManager.GetString("STR013", resourceCulture);
            }
        }
        
        internal static string STR014 {
            get {
                return ResourceManager.GetString("STR014", resourceCulture);
            }
        }
        
        internal static string STR015 {
            get {
                return ResourceManager.GetString("STR015", resourceCulture);
            }
        }
        
        internal static string STR016 {
            get {
                return ResourceManager.GetString("STR016", resourceCulture);
            }
        }
        
        internal static string STR017 {
            get {
                return ResourceManager.GetString("STR017", resourceCulture);
            }
        }
        
        internal static string STR018 {
            get {
                return ResourceManager.GetString("STR018", resourceCulture);
            }
        }
        
        internal static string STR019 {
            get {
                return ResourceManager.GetString("STR019", resourceCulture);
            }
        }
        
        internal static string STR020 {
            get {
                return ResourceManager.GetString("STR020", resourceCulture);
            }
        }
        
        internal static string STR021 {
            get {
                return ResourceManager.GetString("STR021", resourceCulture);
            }
        }
        
        internal static string STR022 {
            get {
                return ResourceManager.GetString("STR022", resourceCulture);
            }
        }
        
        internal static string STR023 {
            get {
                return ResourceManager.GetString("STR023", resourceCulture);
            }
        }
        
        internal static string STR024 {
            get {
                return ResourceManager.GetString("STR024", resourceCulture);
            }
        }
        
        internal static string STR025 {
            get {
                return ResourceManager.GetString("STR025", resourceCulture);
            }
        }
        
        internal static string STR026 {
            get {
                return ResourceManager.GetString("STR026", resourceCulture);
            }
        }
        
        internal static string STR027 {
            get {
                return ResourceManager.GetString("STR027", resourceCulture);
            }
        }
        
        internal static string STR028 {
            get {
                return ResourceManager.GetString("STR028", resourceCulture);
            }
        }
        
        internal static string STR029 {
            get {
                return ResourceManager.GetString("STR029", resourceCulture);
            }
        }
        
        internal static string STR030 {
            get {
                return ResourceManager.GetString("STR030", resourceCulture);
            }
        }
        
        internal static string STR031 {
            get {
                return ResourceManager.GetString("STR031", resourceCulture);
            }
        }
        
        internal static string STR032 {
            get {
                return ResourceManager.GetString("STR032", resourceCulture);
            }
        }
        
        internal static string STR033 {
            get {
                return ResourceManager.GetString("STR033", resourceCulture);
            }
        }
        
        internal static string STR034 {
            get {
                return ResourceManager.GetString("STR034", resourceCulture);
            }
        }
        
        internal static string STR035 {
            get {
                return ResourceManager.GetString("STR035", resourceCulture);
            }
        }
        
        internal static string STR036 {
            get {
                return ResourceManager.GetString("STR036", resourceCulture);
            }
        }
        
        internal static string STR037 {
            get {
                return ResourceManager.GetString("STR037", resourceCulture);
            }
        }
        
        internal static string STR038 {
            get {
                return ResourceManager.GetString("STR038", resourceCulture);
            }
        }
        
        internal static string STR039 {
            get {
                return ResourceManager.GetString("STR039", resourceCulture);
            }
        }
        
        internal static string STR040 {
            get {
                return ResourceManager.GetString("STR040", resourceCulture);
            }
        }
        
        internal static string STR041 {
            get {
                return ResourceManager.GetString("STR041", resourceCulture);
            }
        }
        
        internal static string STR042 {
            get {
                return ResourceManager.GetString("STR042", resourceCulture);
            }
        }
        
        internal static string STR043 {
            get {
                return ResourceManager.GetString("STR043", resourceCulture);
            }
        }
        
        internal static string STR044 {
            get {
                return ResourceManager.GetString("STR044", resourceCulture);
            }
        }
        
        internal static string STR045 {
            get {
                return ResourceManager.GetString("STR045", resourceCulture);
            }
        }
        
        internal static string STR046 {
            get {
                return ResourceManager.GetString("STR046", resourceCulture);
            }
        }
        
        internal static string STR047 {
            get {
                return ResourceManager.GetString("STR047", resourceCulture);
            }
        }
        
        internal static string STR048 {
            get {
                return ResourceManager.GetString("STR048", resourceCulture);
            }
        }
        
        internal static string STR049 {
            get {
                return ResourceManager.GetString("STR049", resourceCulture);
            }
        }
        
        internal static string STR050 {
            get {
                return ResourceManager.GetString("STR050", resourceCulture);
            }
        }
        
        internal static string STR051 {
            get {
                return ResourceManager.GetString("STR051", resourceCulture);
            }
        }
        
        internal static string STR052 {
            get {
                return ResourceManager.GetString("STR052", resourceCulture);
            }
        }
        
        internal static string STR053 {
            get {
                return ResourceManager.GetString("STR053", resourceCulture);
            }
        }
        
        internal static string STR054 {
            get {
                return ResourceManager.GetString("STR054", resourceCulture);
            }
        }
        
        internal static string STR055 {
            get {
                return ResourceManager.GetString("STR055", resourceCulture);
            }
        }
        
        internal static string STR056 {
            get {
                return ResourceManager.GetString("STR056", resourceCulture);
            }
        }
        
        internal static string STR057 {
            get {
                return ResourceManager.GetString("STR057", resourceCulture);
            }
        }
        
        internal static string STR058 {
            get {
                return ResourceManager.GetString("STR058", resourceCulture);
            }
        }
        
        internal static string STR059 {
            get {
                return ResourceManager.GetString("STR059", resourceCulture);
            }
        }
        
        internal static string STR060 {
            get {
                return ResourceManager.GetString("STR060", resourceCulture);
            }
        }
        
        internal static string STR061 {
            get {
                return ResourceManager.GetString("STR061", resourceCulture);
            }
        }
        
        internal static string STR062 {
            get {
                return ResourceManager.GetString("STR062", resourceCulture);
            }
        }
        
        internal static string STR063 {
            get {
                return ResourceManager.GetString("STR063", resourceCulture);
            }
        }
        
        internal static string STR064 {
            get {
                return ResourceManager.GetString("STR064", resourceCulture);
            }
        }
        
        internal static string STR065 {
            get {
                return ResourceManager.GetString("STR065", resourceCulture);
            }
        }
        
        internal static string STR066 {
            get {
                return ResourceManager.GetString("STR066", resourceCulture);
            }
        }
        
        internal static string STR067 {
            get {
                return ResourceManager.GetString("STR067", resourceCulture);
            }
        }
        
        internal static string STR068 {
            get {
                return ResourceManager.GetString("STR068", resourceCulture);
            }
        }
        
        internal static string STR069 {
            get {
                return ResourceManager.GetString("STR069", resourceCulture);
            }
        }
        
        internal static string STR070 {
            get {
                return ResourceManager.GetString("STR070", resourceCulture);
            }
        }
        
        internal static string STR071 {
            get {
                return ResourceManager.GetString("STR071", resourceCulture);
            }
        }
        
        internal static string STR072 {
            get {
                return ResourceManager.GetString("STR072", resourceCulture);
            }
        }
        
        internal static string STR073 {
            get {
                return ResourceManager.GetString("STR073", resourceCulture);
            }
        }
        
        internal static string STR074 {
            get {
                return ResourceManager.GetString("STR074", resourceCulture);
            }
        }
        
        internal static string STR075 {
            get {
                return ResourceManager.GetString("STR075", resourceCulture);
            }
        }
        
        internal static string STR076 {
            get {
                return ResourceManager.GetString("STR076", resourceCulture);
            }
        }
        
        internal static string STR077 {
            get {
                return ResourceManager.GetString("STR077", resourceCulture);
            }
        }
        
        internal static string STR078 {
            get {
                return ResourceManager.GetString("STR078", resourceCulture);
            }
        }
        
        internal static string STR079 {
            get {
                return ResourceManager.GetString("STR079", resourceCulture);
            }
        }
        
        internal static string STR080 {
            get {
                return ResourceManager.GetString("STR080", resourceCulture);
            }
        }
        
        internal static string STR081 {
            get {
                return ResourceManager.GetString("STR081", resourceCulture);
            }
        }
        
        internal static string STR082 {
            get {
                return ResourceManager.GetString("STR082", resourceCulture);
            }
        }
        
        internal static string STR083 {
            get {
                return ResourceManager.GetString("STR083", resourceCulture);
            }
        }
        
        internal static string STR084 {
            get {
                return ResourceManager.GetString("STR084", resourceCulture);
            }
        }
        
        internal static string STR085 {
            get {
                return ResourceManager.GetString("STR085", resourceCulture);
            }
        }
        
        internal static string STR086 {
            get {
                return ResourceManager.GetString("STR086", resourceCulture);
            }
        }
        
        internal static string STR087 {
            get {
                return ResourceManager.GetString("STR087", resourceCulture);
            }
        }
        
        internal static string STR088 {
            get {
                return ResourceManager.GetString("STR088", resourceCulture);
            }
        }
        
        internal static string STR089 {
            get {
                return ResourceManager.GetString("STR089", resourceCulture);
            }
        }
        
        internal static string STR090 {
            get {
                return ResourceManager.GetString("STR090", resourceCulture);
            }
        }
        
        internal static string STR091 {
            get {
                return ResourceManager.GetString("STR091", resourceCulture);
            }
        }
        
        internal static string STR092 {
            get {
                return ResourceManager.GetString("STR092", resourceCulture);
            }
        }
        
        internal static string STR093 {
            get {
                return ResourceManager.GetString("STR093", resourceCulture);
            }
        }
        
        internal static string STR094 {
            get {
                return ResourceManager.GetString("STR094", resourceCulture);
            }
        }
        
        internal static string STR095 {
            get {
                return ResourceManager.GetString("STR095", resourceCulture);
            }
        }
        
        internal static string STR096 {
            get {
                return ResourceManager.GetString("STR096", resourceCulture);
            }
        }
        
        internal static string STR097 {
            get {
                return ResourceManager.GetString("STR097", resourceCulture);
            }
        }
        
        internal static string STR098 {
            get {
                return ResourceManager.GetString("STR098", resourceCulture);
            }
        }
        
        internal static string STR099 {
            get {
                return ResourceManager.GetString("STR099", resourceCulture);
            }
        }
        
        internal static string STR100 {
            get {
                return ResourceManager.GetString("STR100", resourceCulture);
            }
        }
        
        internal static string STR101 {
            get {
                return ResourceManager.GetString("STR101", resourceCulture);
            }
        }
        
        internal static string STR102 {
            get {
                return ResourceManager.GetString("STR102", resourceCulture);
            }
        }
        
        internal static string STR103 {
            get {
                return ResourceManager.GetString("STR103", resourceCulture);
            }
        }
        
        internal static string STR104 {
            get {
                return ResourceManager.GetString("STR104", resourceCulture);
            }
        }
        
        internal static string STR105 {
            get {
                return ResourceManager.GetString("STR105", resourceCulture);
            }
        }
        
        internal static string STR106 {
            get {
                return ResourceManager.GetString("STR106", resourceCulture);
            }
        }
        
        internal static string STR107 {
            get {
                return ResourceManager.GetString("STR107", resourceCulture);
            }
        }
        
        internal static string STR108 {
            get {
                return ResourceManager.GetString("STR108", resourceCulture);
            }
        }
        
        internal static string STR109 {
            get {
                return ResourceManager.GetString("STR109", resourceCulture);
            }
        }
        
        internal static string STR110 {
            get {
                return ResourceManager.GetString("STR110", resourceCulture);
            }
        }
        
        internal static string STR111 {
            get {
                return ResourceManager.GetString("STR111", resourceCulture);
            }
        }
        
        internal static string STR112 {
            get {
                return ResourceManager.GetString("STR112", resourceCulture);
            }
        }
        
        internal static string STR113 {
            get {
                return ResourceManager.GetString("STR113", resourceCulture);
            }
        }
        
        internal static string STR114 {
            get {
                return ResourceManager.GetString("STR114", resourceCulture);
            }
        }
        
        internal static string STR115 {
            get {
                return ResourceManager.GetString("STR115", resourceCulture);
            }
        }
        
        internal static string STR116 {
            get {
                return ResourceManager.GetString("STR116", resourceCulture);
            }
        }
        
        internal static string STR117 {
            get {
                return ResourceManager.GetString("STR117", resourceCulture);
            }
        }
        
        internal static string STR118 {
            get {
                return ResourceManager.GetString("STR118", resourceCulture);
            }
        }
        
        internal static string STR119 {
            get {
                return ResourceManager.GetString("STR119", resourceCulture);
            }
        }
        
        internal static string STR120 {
            get {
                return ResourceManager.GetString("STR120", resourceCulture);
            }
        }
        
        internal static string STR121 {
            get {
                return ResourceManager.GetString("STR121", resourceCulture);
            }
        }
        
        internal static string STR122 {
            get {
                return ResourceManager.GetString("STR122", resourceCulture);
            }
        }
        
        internal static string STR123 {
            get {
                return ResourceManager.GetString("STR123", resourceCulture);
            }
        }
        
        internal static string STR124 {
            get {
                return ResourceManager.GetString("STR124", resourceCulture);
            }
        }
        
        internal static string STR125 {
            get {
                return ResourceManager.GetString("STR125", resourceCulture);
            }
        }
        
        internal static string STR126 {
            get {
                return ResourceManager.GetString("STR126", resourceCulture);
            }
        }
        
        internal static string STR127 {
            get {
                return ResourceManager.GetString("STR127", resourceCulture);
            }
        }
        
        internal static string STR128 {
            get {
                return ResourceManager.GetString("STR128", resourceCulture);
            }
        }
        
        internal static string STR129 {
            get {
                return ResourceManager.GetString("STR129", resourceCulture);
            }
        }
        
        internal static string STR130 {
            get {
                return ResourceManager.GetString("STR130", resourceCulture);
            }
        }
        
        internal static string STR131 {
            get {
                return ResourceManager.GetString("STR131", resourceCulture);
            }
        }
        
        internal static string STR132 {
            get {
                return ResourceManager.GetString("STR132", resourceCulture);
            }
        }
        
        internal static string STR133 {
            get {
                return ResourceManager.GetString("STR133", resourceCulture);
            }
        }
        
        internal static string STR134 {
            get {
                return ResourceManager.GetString("STR134", resourceCulture);
            }
        }
        
        internal static string STR135 {
            get {
                return ResourceManager.GetString("STR135", resourceCulture);
            }
        }
        
        internal static string STR136 {
            get {
                return ResourceManager.GetString("STR136", resourceCulture);
            }
        }
        
        internal static string STR137 {
            get {
                return ResourceManager.GetString("STR137", resourceCulture);
            }
        }
        
        internal static string STR138 {
            get {
                return ResourceManager.GetString("STR138", resourceCulture);
            }
        }
        
        internal static string STR139 {
            get {
                return ResourceManager.GetString("STR139", resourceCulture);
            }
        }
        
        internal static string STR140 {
            get {
                return ResourceManager.GetString("STR140", resourceCulture);
            }
        }
        
        internal static string STR141 {
            get {
                return ResourceManager.GetString("STR141", resourceCulture);
            }
        }
        
        internal static string STR142 {
            get {
                return ResourceManager.GetString("STR142", resourceCulture);
            }
        }
        
        internal static string STR143 {
            get {
                return ResourceManager.GetString("STR143", resourceCulture);
            }
        }
        
        internal static string STR144 {
            get {
                return ResourceManager.GetString("STR144", resourceCulture);
            }
        }
        
        internal static string STR145 {
            get {
                return ResourceManager.GetString("STR145", resourceCulture);
            }
        }
        
        internal static string STR146 {
            get {
                return ResourceManager.GetString("STR146", resourceCulture);
            }
        }
        
        internal static string STR147 {
            get {
                return ResourceManager.GetString("STR147", resourceCulture);
            }
        }
        
        internal static string STR148 {
            get {
                return ResourceManager.GetString("STR148", resourceCulture);
            }
        }
        
        internal static string STR149 {
            get {
                return ResourceManager.GetString("STR149", resourceCulture);
            }
        }
        
        internal static string STR150 {
            get {
                return ResourceManager.GetString("STR150", resourceCulture);
            }
        }
        
        internal static string STR151 {
            get {
                return ResourceManager.GetString("STR151", resourceCulture);
            }
        }
        
        internal static string STR152 {
            get {
                return ResourceManager.GetString("STR152", resourceCulture);
            }
        }
        
        internal static string STR153 {
            get {
                return ResourceManager.GetString("STR153", resourceCulture);
            }
        }
        
        internal static string STR154 {
            get {
                return ResourceManager.GetString("STR154", resourceCulture);
            }
        }
        
        internal static string STR155 {
            get {
                return ResourceManager.GetString("STR155", resourceCulture);
            }
        }
        
        internal static string STR156 {
            get {
                return ResourceManager.GetString("STR156", resourceCulture);
            }
        }
        
        internal static string STR157 {
            get {
                return ResourceManager.GetString("STR157", resourceCulture);
            }
        }
        
        internal static string STR158 {
            get {
                return ResourceManager.GetString("STR158", resourceCulture);
            }
        }
        
        internal static string STR159 {
            get {
                return ResourceManager.GetString("STR159", resourceCulture);
            }
        }
        
        internal static string STR160 {
            get {
                return ResourceManager.GetString("STR160", resourceCulture);
            }
        }
        
        internal static string STR161 {
            get {
                return ResourceManager.GetString("STR161", resourceCulture);
            }
        }
        
        internal static string STR162 {
            get {
                return ResourceManager.GetString("STR162", resourceCulture);
            }
        }
        
        internal static string STR163 {
            get {
                return ResourceManager.GetString("STR163", resourceCulture);
            }
        }
        
        internal static string STR164 {
            get {
                return ResourceManager.GetString("STR164", resourceCulture);
            }
        }
        
        internal static string STR165 {
            get {
                return ResourceManager.GetString("STR165", resourceCulture);
            }
        }
        
        internal static string STR166 {
            get {
                return ResourceManager.GetString("STR166", resourceCulture);
            }
        }
        
        internal static string STR167 {
            get {
                return ResourceManager.GetString("STR167", resourceCulture);
            }
        }
        
        internal static string STR168 {
            get {
                return ResourceManager.GetString("STR168", resourceCulture);
            }
        }
        
        internal static string STR169 {
            get {
                return ResourceManager.GetString("STR169", resourceCulture);
            }
        }
        
        internal static string STR170 {
            get {
                return ResourceManager.GetString("STR170", resourceCulture);
            }
        }
        
        internal static string STR171 {
            get {
                return ResourceManager.GetString("STR171", resourceCulture);
            }
        }
        
        internal static string STR172 {
            get {
                return ResourceManager.GetString("STR172", resourceCulture);
            }
        }
        
        internal static string STR173 {
            get {
                return ResourceManager.GetString("STR173", resourceCulture);
            }
        }
        
        internal static string STR174 {
            get {
                return ResourceManager.GetString("STR174", resourceCulture);
            }
        }
        
        internal static string STR175 {
            get {
                return ResourceManager.GetString("STR175", resourceCulture);
            }
        }
        
        internal static string STR176 {
            get {
                return ResourceManager.GetString("STR176", resourceCulture);
            }
        }
        
        internal static string STR177 {
            get {
                return ResourceManager.GetString("STR177", resourceCulture);
            }
        }
        
        internal static string STR178 {
            get {
                return ResourceManager.GetString("STR178", resourceCulture);
            }
        }
        
        internal static string STR179 {
            get {
                return ResourceManager.GetString("STR179", resourceCulture);
            }
        }
        
        internal static string STR180 {
            get {
                return ResourceManager.GetString("STR180", resourceCulture);
            }
        }
        
        internal static string STR181 {
            get {
                return ResourceManager.GetString("STR181", resourceCulture);
            }
        }
        
        internal static string STR182 {
            get {
                return ResourceManager.GetString("STR182", resourceCulture);
            }
        }
        
        internal static string STR183 {
            get {
                return ResourceManager.GetString("STR183", resourceCulture);
            }
        }
        
        internal static string STR184 {
            get {
                return ResourceManager.GetString("STR184", resourceCulture);
            }
        }
        
        internal static string STR185 {
            get {
                return ResourceManager.GetString("STR185", resourceCulture);
            }
        }
        
        internal static string STR186 {
            get {
                return ResourceManager.GetString("STR186", resourceCulture);
            }
        }
        
        internal static string STR187 {
            get {
                return ResourceManager.GetString("STR187", resourceCulture);
            }
        }
        
        internal static string STR188 {
            get {
                return ResourceManager.GetString("STR188", resourceCulture);
            }
        }
        
        internal static string STR189 {
            get {
                return ResourceManager.GetString("STR189", resourceCulture);
            }
        }
        
        internal static string STR190 {
            get {
                return ResourceManager.GetString("STR190", resourceCulture);
            }
        }
        
        internal static string STR191 {
            get {
                return ResourceManager.GetString("STR191", resourceCulture);
            }
        }
        
        internal static string STR192 {
            get {
                return ResourceManager.GetString("STR192", resourceCulture);
            }
        }
        
        internal static string STR193 {
            get {
                return ResourceManager.GetString("STR193", resourceCulture);
            }
        }
        
        internal static string STR194 {
            get {
                return ResourceManager.GetString("STR194", resourceCulture);
            }
        }
        
        internal static string STR195 {
            get {
                return ResourceManager.GetString("STR195", resourceCulture);
            }
        }
        
        internal static string STR196 {
            get {
                return ResourceManager.GetString("STR196", resourceCulture);
            }
        }
        
        internal static string STR197 {
            get {
                return ResourceManager.GetString("STR197", resourceCulture);
            }
        }
        
        internal static string STR198 {
            get {
                return ResourceManager.GetString("STR198", resourceCulture);
            }
        }
        
        internal static string STR199 {
            get {
                return ResourceManager.GetString("STR199", resourceCulture);
            }
        }
        
        internal static string STR200 {
            get {
                return ResourceManager.GetString("STR200", resourceCulture);
            }
        }
        
        internal static string STR201 {
            get {
                return ResourceManager.GetString("STR201", resourceCulture);
            }
        }
        
        internal static string STR202 {
            get {
                return ResourceManager.GetString("STR202", resourceCulture);
            }
        }
        
        internal static string STR203 {
            get {
                return ResourceManager.GetString("STR203", resourceCulture);
            }
        }
        
        internal static string STR204 {
            get {
                return ResourceManager.GetString("STR204", resourceCulture);
            }
        }
        
        internal static string STR205 {
            get {
                return ResourceManager.GetString("STR205", resourceCulture);
            }
        }
        
        internal static string STR206 {
            get {
                return ResourceManager.GetString("STR206", resourceCulture);
            }
        }
        
        internal static string STR207 {
            get {
                return ResourceManager.GetString("STR207", resourceCulture);
            }
        }
        
        internal static string STR208 {
            get {
                return ResourceManager.GetString("STR208", resourceCulture);
            }
        }
        
        internal static string STR209 {
            get {
                return ResourceManager.GetString("STR209", resourceCulture);
            }
        }
        
        internal static string STR210 {
            get {
                return ResourceManager.GetString("STR210", resourceCulture);
            }
        }
        
        internal static string STR211 {
            get {
                return ResourceManager.GetString("STR211", resourceCulture);
            }
        }
        
        internal static string STR212 {
            get {
                return ResourceManager.GetString("STR212", resourceCulture);
            }
        }
        
        internal static string STR213 {
            get {
                return ResourceManager.GetString("STR213", resourceCulture);
            }
        }
        
        internal static string STR214 {
            get {
                return ResourceManager.GetString("STR214", resourceCulture);
            }
        }
        
        internal static string STR215 {
            get {
                return ResourceManager.GetString("STR215", resourceCulture);
            }
        }
        
        internal static string STR216 {
            get {
                return ResourceManager.GetString("STR216", resourceCulture);
            }
        }
        
        internal static string STR217 {
            get {
                return ResourceManager.GetString("STR217", resourceCulture);
            }
        }
        
        internal static string STR218 {
            get {
                return ResourceManager.GetString("STR218", resourceCulture);
            }
        }
        
        internal static string STR219 {
            get {
                return ResourceManager.GetString("STR219", resourceCulture);
            }
        }
        
        internal static string STR220 {
            get {
                return ResourceManager.GetString("STR220", resourceCulture);
            }
        }
        
        internal static string STR_MENU_FILE {
            get {
                return ResourceManager.GetString("STR_MENU_FILE", resourceCulture);
            }
        }
        
        internal static string STR_MENU_NEW {
            get {
                return ResourceManager.GetString("STR_MENU_NEW", resourceCulture);
            }
        }
        
        internal static string STR_MENU_LIST {
            get {
                return ResourceManager.GetString("STR_MENU_LIST", resourceCulture);
            }
        }
        
        internal static string STR_MENU_EXIT {
            get {
                return ResourceManager.GetString("STR_MENU_EXIT", resourceCulture);
            }
        }
        
        internal static string STR_MENU_UNIT {
            get {
                return ResourceManager.GetString("STR_MENU_UNIT", resourceCulture);
            }
        }
        
        internal static string STR_MENU_SETTINGS {
            get {
                return ResourceManager.GetString("STR_MENU_SETTINGS", resourceCulture);
            }
        }
        
        internal static string STR_MENU_CONNECTION {
            get {
                return ResourceManager.GetString("STR_MENU_CONNECTION", resourceCulture);
            }
        }
        
        internal static string STR_MENU_LANCOM {
            get {
                return ResourceManager.GetString("STR_MENU_LANCOM", resourceCulture);
            }
        }
        
        internal static string InvalidCommandFile {
            get {
                return ResourceManager.GetString("InvalidCommandFile", resourceCulture);
            }
        }
    }
}
