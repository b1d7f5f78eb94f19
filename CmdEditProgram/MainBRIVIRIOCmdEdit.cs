/*
 * The class ties together the editor's working data, its saved settings and its device
 * communication. It holds the UnitData being edited and the loaded ApplicationConfiguration, and
 * it builds its communication objects from that configuration. Menu actions go from here to file
 * dialogs, editing forms and device read and write calls. On construction it loads the saved
 * configuration, or creates and saves a default one, then switches the unit data to the product
 * remembered from the last session. ExcutionContidionList maps tree rows to one or two CommandLink
 * indexes and is rebuilt from UnitData before command-link lookups.
 */
using CmdEditProgram.GeneralPurposeClass;
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    /// <summary>
    /// IRT以外のコマンド設定クラス
    /// </summary>
    class MainBRIVIRIOCmdEdit
    {
        /// <summary>
        /// 外部アプリケーションなどへのコマンド送信関連を行うクラスインスタンス
        /// </summary>
        private CommandClientBRIVIRIOCmdEdit AppCustomCommandClient { get; set; }

        /// <summary>
        /// 更新処理の呼び出しや更新処理で必要な情報入力を行うクラスインスタンス
        /// </summary>
        private DeviceUpdater DeviceUpdater { get; set; }

        /// <summary>
        /// アプリケーション設定データ
        /// </summary>
        public ApplicationConfiguration AppConfig { get; private set; }

        /// <summary>
        /// 処理中のメッセージを表示させるデリゲート
        /// </summary>
        public Action<Color, string, int> DisplayMessage { get; private set; }

        /// <summary>
        /// 送信データ等が格納されている
        /// </summary>
        public UnitData UnitData { get; private set; }

        /// <summary>
        /// Fileにアクセスするクラスインスタンス
        /// </summary>
        private CommandFile CommandFile { get; set; }

        /// <summary>
        /// Fileにアクセスするクラスインスタンス
        /// </summary>
        private ConfigFile ConfigFile { get; set; }

        /// <summary>
        /// 調整対象内の制御対象リスト
        /// </summary>
        List<string> ExcutionContidionList{ get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainBRIVIRIOCmdEdit()
        {
            // After Initialize, AppConfig and UnitData are set, but DisplayMessage is still null
            // until SetDisplayMessageEvent is called, so the first communication objects are built
            // with a null delegate.
            Initialize();
        }

        /// <summary>
        /// 機種に対応した編集データの作成を行います。
        /// </summary>
        /// <param name="product">機種</param>
        /// <returns>設定の作成に成功したかを示す</returns>
        public bool NewUnitData(Product product)
        {
            // The previous editing data is discarded entirely rather than carried over as in
            // ChangeProductUnitData.
            UnitData = new UnitData(product);
            // The row list is rebuilt so that tree rows match the new CommandLink array.
            SetExcutionContidionList();
            return true;
        }

        /// <summary>
        /// ControlCommand.txtファイルを出力します。
        /// </summary>
        /// <returns>ファイル出力に成功したかを示す</returns>
        public bool WriteCommandFile(Action completedAction = null)
        {
            //ファイルダイアログを取得
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            //フィルターの設定
            saveFileDialog.Filter = "Text Files (.txt)|*.txt|All Files (*.*)|*.*";
            // Cancelling writes nothing and leaves CommandFileName and the callback untouched. On
            // OK only the file name, without its directory, is stored in CommandFileName, and
            // ReadCommandFile later uses it as the open dialog's default name.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                //ファイル出力
                CommandFile.Write(UnitData, saveFileDialog.FileName);
                //ファイルパス
                string path = Path.GetFileName(saveFileDialog.FileName);
                //ファイルパスを保存
                AppConfig.CommandFileName = path;
                //ラベルに反映
                completedAction?.Invoke();
            }
            // The result is true whether the file was written or the dialog was cancelled.
            return true;
        }

        /// <summary>
        /// 筐体に編集データを書き込みます。
        /// </summary>
        /// <returns>書き込みを成功したかを示す</returns>
        public bool WriteMainUnit()
        {
            // DeviceUpdater shares the CommandClient built in InitializeAppCustomCommandClient, so
            // the write uses the connection settings in effect when that method last ran. The
            // result is always true.
            DeviceUpdater.DataWrite(UnitData);
            return true;
        }

        /// <summary>
        /// 筐体から編集データを取得します。
        /// </summary>
        /// <returns>取得に成功したかを示す</returns>
        public bool ReadMainUnit()
        {
            // The current UnitData instance is passed and UnitData is not reassigned here, so the
            // tree row list is not rebuilt by this call.
            AppCustomCommandClient.DataRead(UnitData);
            return true;
        }

        /// <summary>
        /// ControlCommand.txtファイルを取得します。
        /// </summary>
        /// <returns>取得に成功したかを示す</returns>
        public bool ReadCommandFile()
        {
            //ファイルダイアログを取得
            OpenFileDialog openFileDialog = new OpenFileDialog();
            //ファイルパスを設定
            openFileDialog.FileName = AppConfig.CommandFileName;

            // On OK, UnitData is replaced with whatever CommandFile.Read returns and the row list
            // is rebuilt. On cancel nothing changes, and true is returned either way.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //ファイルを取得し、編集データを格納
                UnitData = CommandFile.Read(openFileDialog.FileName);
                //制御対象名リストを作成
                SetExcutionContidionList();
            }
            return true;
        }

        /// <summary>
        /// ControlCommand.txtファイル内容を表示するダイアログを開きます。
        /// </summary>
        /// <returns>開くことができたかを示す</returns>
        public bool OpenListOutputDialog()
        {
            //ファイル出力の一覧表示ダイアログを開く
            frmListBRIVIRIOCmdEdit outputList = new frmListBRIVIRIOCmdEdit(UnitData, AppConfig, new FileInfoBRIVIRIOCmdEdit());
            // The dialog is modal and its result is ignored, so this always reports true.
            outputList.ShowDialog();

            return true;
        }

        /// <summary>
        /// LAN設定ダイアログを開きます。
        /// </summary>
        public void OpenConnectionSettiongDialog()
        {
            frmSetBRIVIRIOCmdEdit Communicate_Set_Form = new frmSetBRIVIRIOCmdEdit(AppConfig);
            // After the dialog closes, the communication objects are rebuilt whether or not
            // anything was changed, so later reads and writes use the current AppConfig connection
            // settings.
            Communicate_Set_Form.ShowDialog();
            //通信インスタンスの設定を変更し直す
            InitializeAppCustomCommandClient();
        }

        /// <summary>
        /// データバックアップダイアログを開きます。
        /// </summary>
        /// <returns>開くことができたかを始める</returns>
        public bool OpenBackupDialog()
        {
            //値呼び出し別インスタンス
            Product product = AppCustomCommandClient.GetProduct();

            //機種が抽出できなかった場合は、リストア後のデータが不正となるため処理を抜ける
            if (product == null)
            {
                // Without a product, no dialog opens and BackupFileName keeps its old value.
                return false;
            }

            // 設定情報から適切な通信を行うクラスインスタンスを取得
            CommandClient cmdCLient = GetCommandClient();

            // ダイアログを開いてファイル名を取得する
            string fileName = frmDataBackupBRIVIRIOCmdEdit.ShowDialogResult(cmdCLient, product, AppConfig.BackupFileName);

            //ファイル名を保存
            AppConfig.BackupFileName = fileName;

            // BackupFileName takes whatever the dialog returned, and OpenRestoreDialog then offers
            // it as the default file.
            return true;
        }

        /// <summary>
        /// データリストアダイアログを開きます。
        /// </summary>
        public void OpenRestoreDialog()
        {
            // 設定情報から適切な通信を行うクラスインスタンスを取得
            CommandClient cmdCLient = GetCommandClient();

            // A fresh CommandClient is built from the current AppConfig for this dialog, separate
            // from the one held by AppCustomCommandClient and DeviceUpdater.
            frmDataRestoreBRIVIRIOCmdEdit frmDataRestore = new frmDataRestoreBRIVIRIOCmdEdit(cmdCLient, AppConfig.BackupFileName);
            frmDataRestore.ShowDialog();
        }

        /// <summary>
        /// 送信コマンドを設定するダイアログを開く
        /// </summary>
        /// <returns>処理が問題なく終わったかを示す</returns>
        public bool OpenExternalCommandDialog(int index)
        {
            // The index is zero-based into the UnitExternalCommand array, and an index past its
            // end throws. The form receives index + 1 as the one-based number it shows.
            ExternalCommand extrnlCommand = UnitData.UnitExternalCommand[index];

            return frmCmdBRIVIRIOCmdEdit.ShowDialogResult(index + 1, extrnlCommand, UnitData.UnitReplyCommand,
                UnitData.UnitRSCommunication, UnitData.UnitLANOperation, UnitData.UnitProduct);
        }

        /// <summary>
        /// 受信コマンドを設定するダイアログを開く
        /// </summary>
        /// <returns>処理が問題なく終わったかを示す</returns>
        public bool OpenReplyCommandDialog(int index)
        {
            ReplyCommand replyCommand = UnitData.UnitReplyCommand[index];
            // As with send commands, the zero-based index selects the entry and index + 1 is
            // passed as the displayed number.
            return frmCmdRecvBRIVIRIOCmdEdit.ShowDialogResult(index + 1, replyCommand);
        }

        /// <summary>
        /// コマンドリンクを設定するダイアログを開く
        /// </summary>
        /// <returns>処理が問題なく終わったかを示す</returns>
        public bool OpenCommandLinkDialog(int index)
        {
            ExternalCommand[] unitExternalCommand = UnitData.UnitExternalCommand;
            bool result = false;

            // The list is rebuilt first because link names may have changed since the last build,
            // and a stale list would map the tree row to the wrong links.
            SetExcutionContidionList();
            List<int> linkIdList = ConvertNodeIndexToCommandLinkID(index);

            // Example: links named A, A, B, C give rows "0,1", "2", "3", so row 0 opens the paired
            // form with links 0 and 1, and row 1 opens the single form with link 2. An
            // out-of-range row yields an empty list, so no form opens and the result is false.
            if (linkIdList.Count == 2)
            {
                CommandLink unitCommandLink1 = UnitData.UnitCommandLink[linkIdList[0]];
                CommandLink unitCommandLink2 = UnitData.UnitCommandLink[linkIdList[1]];
                result = frmCmdLinkBRIVIRIOCmdEdit.ShowDialogResult(UnitData.UnitProduct, unitCommandLink1, unitCommandLink2, unitExternalCommand);
            }
            else if(linkIdList.Count == 1)
            {
                CommandLink unitCommandLink1 = UnitData.UnitCommandLink[linkIdList[0]];
                result = frmCmdLinkBRIVIRIOCmdEdit.ShowDialogResult(UnitData.UnitProduct, unitCommandLink1, unitExternalCommand);
            }

            return result;
        }

        /// <summary>
        /// LAN通信設定ダイアログを開く
        /// </summary>
        /// <returns>処理が問題なく終わったかを示す</returns>
        public bool OpenLanComDialog()
        {
            //IPアドレスを編集する画面を開くと、ここにかかれた処理をして終わる
            //LANCommandは、IRTにも設定がある
            //変更すべき個所が違うので、タブを分けなくてはならないため、実装方針の前提コードを見つけられたため
            //もとの設定から、LAN通信設定個所だけ変更するようになおす
            LANCommunication LanCom = this.UnitData.UnitLANCommunication[0];
            LANOperation[] LanOption = this.UnitData.UnitLANOperation;
            RSCommunication[] UnitRSSetup = this.UnitData.UnitRSCommunication;

            // The form receives the whole UnitData object, and the result is false whatever
            // happens in the form.
            frmIPIDKCmdEdit frmIP = new frmIPIDKCmdEdit(UnitData);
            frmIP.ShowDialog();
            return false;
        }

        /// <summary>
        /// 機種に合わせフォームを更新します。
        /// </summary>
        /// <param name="product">機種</param>
        public void ChangeProductUnitData(Product product)
        {
            //機種を設定
            UnitData UnitDat = new UnitData(product);
            // TakeOver must receive the old object before UnitData is reassigned, otherwise it
            // would be handed the new object itself.
            UnitDat.TakeOver(UnitData);
            UnitData = UnitDat;
            //制御対象名リストを作成
            SetExcutionContidionList();
        }

        /// <summary>
        /// 設定を保存する
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            //設定ファイルを保存する
            SaveAppConfigFile();
            // The configuration file is written first. The user settings then record its path and
            // the current product name, which the next startup reads in RegisteredAppConfigRead
            // and SetRegisteredProduct.
            SavePropertiesSetting();
            return true;
        }

        /// <summary>
        /// 処理中のメッセージを表示させるデリゲートを登録します。
        /// </summary>
        /// <param name="displayMessageEvent">登録するイベント</param>
        public void SetDisplayMessageEvent(Action<Color, string, int> displayMessageEvent)
        {
            // The delegate is stored before the communication objects are rebuilt so that the new
            // objects receive it. Objects built earlier keep the delegate they were given.
            this.DisplayMessage = displayMessageEvent;
            InitializeAppCustomCommandClient();
        }

        /// <summary>
        /// 通信設定から、適した通信クライアントを取得する
        /// </summary>
        /// <returns> 通信クライアントインスタンス</returns>
        public CommandClient GetCommandClient()
        {
            // A new client is created on every call, with the same settings and connection type as
            // the one built in InitializeAppCustomCommandClient.
            return new CommandClient(AppConfig.RSSetting, AppConfig.LANSetting) { ConnectionType = AppConfig.ConnectFlag };
        }

        /// <summary>
        /// Treeviewのインデックスに対応したコマンドリンク番号を取得する
        /// </summary>
        /// <param name="nodeIndex">Treeviewのインデックス</param>
        /// <returns> CommandLink配列番号リスト</returns>
        public List<int> ConvertNodeIndexToCommandLinkID(int nodeIndex)
        {
            List<int> linkIdList = new List<int>();

            //与えられたIndexが不正だった場合は調整対象が見つからないため空のリストを返す
            if (ExcutionContidionList.Count - 1 < nodeIndex)
            {
                // Any nodeIndex not below Count, for example 3 when there are three rows, returns
                // an empty list.
                return linkIdList;
            }

            //調整対象した機能ごとに分割
            string[] excCndID = ExcutionContidionList[nodeIndex].Split(',');
            // "0,1" becomes [0, 1] and "2" becomes [2]. Parts that fail to parse are skipped
            // rather than thrown on.
            foreach (string str in excCndID)
            {
                if (int.TryParse(str, out int num))
                {
                    linkIdList.Add(num);
                }
            }

            return linkIdList;
        }

        /// <summary>
        /// セットされているCommandLink数の半分（切り上げ）を取得する
        /// </summary>
        /// <returns>CommandLinkの数</returns>
        public int GetNumberOfCommandLinkNode()
        {
            //ファイル読み込み等で読み込んだ時でも、名前割当が変わってしまうので、名前を参照する直前に作る
            SetExcutionContidionList();

            // The value is the number of tree rows, not a fixed half of the link count. For
            // example, four links named A, A, B, C give 3 rows, while four links with different
            // names give 4.
            return ExcutionContidionList.Count;
        }

        #region PrivateMethod
        /// <summary>
        /// 画面情報の初期化
        /// </summary>
        private void Initialize()
        {
            //File関連クラス初期化
            ConfigFile = new ConfigFile(new FileWriter(), new FileReader());
            // Both file helpers must exist before InitializeData runs, because reading and
            // creating the configuration go through ConfigFile.
            CommandFile = new CommandFile(new FileWriter(), new FileReader());
            //編集データ初期化
            InitializeData();
            // This runs after InitializeData, so AppConfig is already set when the connection
            // settings are read.
            InitializeAppCustomCommandClient();
        }

        /// <summary>
        /// CustomCommandインスタンスを作り直す
        /// </summary>
        private void InitializeAppCustomCommandClient()
        {
            // A single CommandClient is shared by AppCustomCommandClient and DeviceUpdater, so
            // reads and writes use the same connection type and settings.
            CommandClient CmdClient = new CommandClient(AppConfig.RSSetting, AppConfig.LANSetting);
            CmdClient.ConnectionType = AppConfig.ConnectFlag;
            //通信で使用するクラス初期化 
            AppCustomCommandClient = new CommandClientBRIVIRIOCmdEdit(CmdClient, AppConfig, DisplayMessage);
            //DeviceUpdaterのインスタンス作成
            DeviceUpdater = new DeviceUpdater(CmdClient, AppConfig, DisplayMessage);
        }

        /// <summary>
        /// 編集情報の初期化
        /// </summary>
        private void InitializeData()
        {
            //データ初期化クラスをインスタンス化
            InitializeData initializeData = new InitializeData();
            //編集しているデータを取得
            UnitData = initializeData.UnitData;

            // When ConfigFile.Read returns null for the remembered path, a default configuration
            // is built and saved immediately.
            if (!RegisteredAppConfigRead())
            {
                InitializeAppConfig();
            }

            //前回終了時の製品種別をセットするなど
            SetRegisteredProduct();
        }

        /// <summary>
        /// 前回読み込んだファイルがある場合はそれを使用する
        /// </summary>
        /// <returns>ファイル読み込みに成功したか</returns>
        private bool RegisteredAppConfigRead()
        {
            // The path comes from user settings that SavePropertiesSetting stored at the last
            // Save.
            AppConfig = ConfigFile.Read(Settings.Default.ConfigurationFileName);
            if (AppConfig == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// デフォルトの値で設定ファイル初期化
        /// </summary>
        private void InitializeAppConfig()
        {
            //デフォルト値取得のためインスタンス生成
            InitializeData tmpInitData = new InitializeData();

            AppConfig = new ApplicationConfiguration();
            // The defaults are an RS232C connection, with serial and LAN values taken from a
            // separate InitializeData instance.
            AppConfig.ConnectFlag = ConnectionType.RS232C;
            AppConfig.ComPort = tmpInitData.UnitRSSetting.ComPort;
            AppConfig.BaudRate = tmpInitData.UnitRSSetting.BaudRate;
            AppConfig.DataBit = tmpInitData.UnitRSSetting.DataBit;
            AppConfig.ParityCheck = tmpInitData.UnitRSSetting.ParityCheck;
            AppConfig.StopBit = tmpInitData.UnitRSSetting.StopBit;
            AppConfig.IPAddress = tmpInitData.UnitLANSetting.IpAddress;
            AppConfig.PortNumber = tmpInitData.UnitLANSetting.PortNumber;
            // The configuration file lives in the user's temporary directory. Save later records
            // this path in the user settings so the next startup can find it.
            AppConfig.SettingFileName = System.IO.Path.GetTempPath() + "CmdEditConfig.txt";
            SaveAppConfigFile();
        }

        /// <summary>
        /// 前回終了時の製品種別をセットする
        /// </summary>
        private void SetRegisteredProduct()
        {
            //編集データ機種に値設定
            foreach(Product product in InstanceFactory.GetSubClassInstanceList(typeof(Product)).Where(x => x is Product).Select(x => (Product)x).ToList())
            {
                // The first product whose name equals the saved ProductType is applied through
                // ChangeProductUnitData, which carries the initial data over. If no name matches,
                // the UnitData from InitializeData stays as it is.
                if(product.ProductName == Settings.Default.ProductType)
                {
                    ChangeProductUnitData(product);
                    break;
                }
            }
        }

        /// <summary>
        /// 設定情報を保存する
        /// </summary>
        /// <returns>Fileの保存に成功したかを示す</returns>
        private bool SaveAppConfigFile()
        {
            //ファイル書き込みクラスがなかったら書き込みに行けない
            if (ConfigFile == null)
            {
                // Nothing is written without a ConfigFile. Save ignores this false result.
                return false;
            }
            //設定がなかったら保存できない
            if (AppConfig == null)
            {
                return false;
            }
            // The file is written to SettingFileName, the same path SavePropertiesSetting stores
            // in the user settings.
            ConfigFile.Write(AppConfig, AppConfig.SettingFileName);
            return true;
        }

        /// <summary>
        /// setting.settingsファイルとして保存する
        /// </summary>
        /// <returns></returns>
        private bool SavePropertiesSetting()
        {
            //設定ファイルを保存する
            Settings.Default.ProductType = UnitData.UnitProduct.ProductName;
            // Storing the path here lets RegisteredAppConfigRead find the same file on the next
            // start.
            Settings.Default.ConfigurationFileName = AppConfig.SettingFileName;
            Settings.Default.Save();
            return true;
        }

        /// <summary>
        /// 制御対象名マトリクスから制御対象名リストを作成する
        /// </summary>
        private void SetExcutionContidionList()
        {
            // A fresh list is built on each call, so stale rows never survive a change to
            // UnitData.
            ExcutionContidionList = new List<string>();
            // The count is the number of link pairs, rounded up. For example, 5 links give 3 and
            // an empty array gives 0, so no rows are added.
            double preCount = Math.Ceiling(UnitData.UnitCommandLink.Length / (float)2);
            // Links are visited in fixed pairs (0,1), (2,3) and so on. A link is only merged with
            // its partner in the same pair, never with the neighbour across a pair boundary.
            for (int commnadLinkId = 0; commnadLinkId <= preCount - 1; commnadLinkId++)
            {
                if ((UnitData.UnitCommandLink.Length - 1) < (commnadLinkId * 2))
                {
                    return;
                }
                CommandLink commandLink1 = UnitData.UnitCommandLink[commnadLinkId * 2];
                // With an odd count the last link stands alone. For example, 5 links end with a
                // row "4".
                if ((UnitData.UnitCommandLink.Length - 1) < (commnadLinkId * 2) + 1)
                {
                    //偶数行で終わっていた場合
                    ExcutionContidionList.Add((commnadLinkId * 2).ToString());
                    return;
                }
                CommandLink commandLink2 = UnitData.UnitCommandLink[commnadLinkId * 2 + 1];
                //名称が同じだった場合、配列ひとマスに2つの番号を詰め込む
                if (commandLink1.Name == commandLink2.Name)
                {
                    // Equal names put both indexes in one comma-joined row, which
                    // ConvertNodeIndexToCommandLinkID later splits back into two IDs.
                    ExcutionContidionList.Add((commnadLinkId * 2).ToString() + "," + (commnadLinkId * 2 + 1).ToString());
                }
                //名称が異なる場合は、1つ1つ別れて登録されているのでそのまま登録
                else
                {
                    // Different names give two separate rows, one per link.
                    ExcutionContidionList.Add((commnadLinkId * 2).ToString());
                    ExcutionContidionList.Add((commnadLinkId * 2 + 1).ToString());
                }
            }
        }
        #endregion
    }
}
