/*
 * Builds the default settings of one device model and the tables of commands the editor sends to
 * it and emulates for it. The constructor runs Initialize, which fills UnitSpecifications first,
 * then the menu, emulation and exchange tables, because those tables read counts from
 * UnitSpecifications and the exchange table reads the menu table. The GetProductInitialize methods
 * turn the same counts into fresh default lists of external commands, reply commands and RS and
 * LAN ports. The GetControl methods supply the communication, tally and CEC parts of each external
 * command. Nearly every step is virtual, so a model class overrides only the numbers or lists that
 * differ, and products sort and compare by ProductName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GeneralPurpose;
using CmdEditProgram.Properties;

namespace CmdEditProgram
{
    /// <summary>
    /// 製品クラス
    /// 製品毎の特徴を表現するクラス
    /// </summary>
    class Product : IComparable
    {
        /// <summary>
        /// 製品名
        /// </summary>
        public virtual string ProductName { get; protected set; }
        /// <summary>
        /// 製品のバージョン情報
        /// </summary>
        public string ProductVersion { get; set; } = "1.00";
        /// <summary>
        /// 機種別情報
        /// </summary>
        public ProductSpecifications UnitSpecifications { get; protected set; }
        /// <summary>
        /// 機種別メニュー情報テーブル
        /// </summary>
        public Dictionary<ProductCommand, ClientAppSideCommandInfo> UnitMenuCommandTable { get; protected set; }
        /// <summary>
        /// コマンド内容に変化を及ぼすメニュー項目一覧
        /// メニュー表示バイナリでこの情報リストが変更されたら、該当メニューの内容を更新しなければならない
        /// 因みに前が取得コマンドで後ろが設定コマンド
        /// </summary>
        public Dictionary<ProductMenu, List<SettingCommand>> UnitExchangeTable { get; protected set; }
        /// <summary>
        /// SPCMV-34で追加
        /// 機種別のエミュレート用情報テーブル
        /// HostAppSideCommandInfoに情報を記述しない理由は、コマンドの処理(設定や取得)が
        /// EmulateCommunicationCodeに一本化されているため、処理パターンに依る処理の分岐が行われない為。
        /// </summary>
        public Dictionary<ProductCommand, ServerSideCommandInfo> UnitEmulateTable { get; protected set; }
        /// <summary>
        /// オプションボード数(オプションボードが無い場合は-1)
        /// </summary>
        public virtual int NumberOfOptionBoard { get; protected set; } = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected Product()
        {
            // Initialize is virtual and is called from this base constructor. An override
            // therefore runs before the derived class's constructor body: it can use the derived
            // class's field initializers but nothing that body sets.
            Initialize();
        }

        /// <summary>
        /// 所有情報の初期化
        /// </summary>
        protected virtual void Initialize()
        {
            // SPCMV-34で製品情報が先に初期化される様は修正
            SetProductSpecifications();
            // メニュー情報の初期化
            SetUnitMenuCommandTable();
            // エミュレート情報の初期化
            SetUnitEmulateTable();
            // 交換情報の初期化
            SetUnitExchangeTable();
        }

        /// <summary>
        /// RE-AMP機種別仕様情報初期化
        /// </summary>
        protected void SetProductSpecifications()
        {
            // Reads the three virtual getters. Overriding any one of them changes the counts that
            // every later table and list is built from.
            UnitSpecifications = new ProductSpecifications(GetHardwareSpecifications(), GetCommandEditSpecifications(), GetPortSpecifications());
        }

        /// <summary>
        /// 製品情報比較処理
        /// - 使用はソート時
        /// </summary>
        /// <param name="other">比較対象のオブジェクト</param>
        /// <returns>比較結果(昇順に並ばせるための規定値)</returns>
        public int CompareTo(object other)
        {
            // Null also fails this test and ends in the ArgumentException below.
            if (other is Product)
            {
                Product product = (Product)other;
                // string.Compare is the culture-sensitive comparison, and the result is folded to
                // 1, -1 or 0. For example, names "A" and "B" give -1, so a sort puts "A" first.
                if (0 < string.Compare(ProductName, product.ProductName))
                {
                    return 1;
                }
                else if (string.Compare(ProductName, product.ProductName) < 0)
                {
                    return -1;
                }
                return 0;
            }
            throw new System.ArgumentException();
        }

        /// <summary>
        /// ハードウエア仕様情報取得
        /// </summary>
        /// <returns>ハードウエア仕様情報</returns>
        protected virtual HardwareSpecifications GetHardwareSpecifications()
        {
            int outputMax, inputBoardMax, outputBoardMax;
            // In decimal this is 9 outputs, 4 option input modules and 9 option output modules.
            // GetControlCEC builds one CEC output per body output.
            outputMax = 0x09;                           // 本体最大出力
            inputBoardMax = 0x4;                        // オプション入力モジュール数
            outputBoardMax = 0x9;                       // オプション出力モジュール数
            return new HardwareSpecifications(outputMax, inputBoardMax, outputBoardMax);
        }

        /// <summary>
        /// コマンド編集仕様情報取得
        /// </summary>
        /// <returns></returns>
        protected virtual CommandEditSpecifications GetCommandEditSpecifications()
        {
            // １文字HEXなので、文字列は２倍になる
            int externalCommandMax, replyCommandMax, replyCommandSettingMax, commandLinkMax, replyparamMax;
            // In decimal: 32 external commands, 30 reply commands, 32 characters per reply
            // command, 106 command links and 9 reply-condition parameters. The 30 reply commands
            // also set how many 0/1 items each external command gets in
            // GetControlCommunicationCommand.
            externalCommandMax = 0x20;                  // 外部コマンド個数
            replyCommandMax = 0x1E;                     // 返信コマンド個数(内PPが１つ多い)
            replyCommandSettingMax = 0x20;              // 返信コマンド１つの最大文字数
            commandLinkMax = 0x6A;                      // コマンドリンク
            replyparamMax = 0x9;                        // 返信判定条件パラメーター数
            return new CommandEditSpecifications(externalCommandMax, replyCommandMax, replyCommandSettingMax, commandLinkMax, replyparamMax);
        }

        /// <summary>
        /// ポート仕様情報取得
        /// </summary>
        /// <returns>ポート仕様情報</returns>
        protected virtual PortSpecifications GetPortSpecifications()
        {
            int numberOfRS, numberOfLAN;
            // With 2 RS and 8 LAN ports, the RS and LAN init lists take the first 2 and 8 port
            // types, and option-board ports continue after them.
            numberOfRS = 0x2;                           // 製品のRSポート個数
            numberOfLAN = 0x8;                          // 製品のLANポート数
            return new PortSpecifications(numberOfRS, numberOfLAN);
        }

        /// <summary>
        /// 製品初期化用の外部コマンド一覧を取得する
        /// </summary>
        /// <returns>製品初期化用の外部コマンド一覧</returns>
        public virtual List<ExternalCommand> GetProductInitializeExternalCommandList()
        {
            int externalCommandMax;                     // 外部コマンド数
            // UnitSpecifications is already set here because Initialize ran in the constructor.
            externalCommandMax = UnitSpecifications.CommandEditSpec.NumberOfExternalCommand;
            List<ExternalCommand> externalCommandList = new List<ExternalCommand>();

            // 外部コマンド単体の設定項目群
            Func<string, bool> idCheckFunc = (idVal => (idVal == string.Empty) || Regex.IsMatch(idVal, @"^[ -+--}]+$"));
            SettingItemsString id = new SettingItemsString(new StringMap(0, 14), idCheckFunc);
            SettingItems commandWait = new SettingItems(new ValueMap(0, 999999, 0));
            ControlCommunicationCommand communicationCommand = GetControlCommunicationCommand();
            ControlTallyOutput tallyOutput = GetControlTallyOutput();
            ControlCEC cec = GetControlCEC();

            // 外部コマンドのデフォルト値リストの設定
            ExternalCommand settingExternalCommand = new ExternalCommand(id, commandWait, communicationCommand, tallyOutput, cec);
            // One template is built once and cloned for each slot: 32 clones with the base count,
            // and an empty list for a count of 0.
            for (int index = 0; index <= externalCommandMax - 1; index++)
            {
                externalCommandList.Add(settingExternalCommand.Clone());
            }

            return externalCommandList;
        }

        /// <summary>
        /// 製品初期化用の返信コマンド一覧を取得する
        /// </summary>
        /// <returns>製品初期化用の返信コマンド一覧</returns>
        public virtual List<ReplyCommand> GetProductInitializeReplyCommandList()
        {
            // 返信判定条件の設定項目群
            Func<string, bool> idCheckFunc = (idVal =>
            {
                // The same rule as the external command ID: empty passes, otherwise the regex
                // decides.
                if (idVal == string.Empty)
                {
                    return true;
                }
                Regex targetChar = new Regex(@"^[ -+--}]+$");
                return targetChar.IsMatch(idVal);
            });
            SettingItemsString id = new SettingItemsString(new StringMap(0, 14), idCheckFunc);
            // Three judge conditions, 0 to 2, with 0 as the default.
            SettingItems judgeCondition = new SettingItems(new ValueMap(new Parameter[]
            {
                new Parameter(0, Resources.STR_REPLY_COMMAND_JUDGE_1),
                new Parameter(1, Resources.STR_REPLY_COMMAND_JUDGE_2),
                new Parameter(2, Resources.STR_REPLY_COMMAND_JUDGE_3)
            }, 0));

            // 値パラメータ一覧の設定項目群
            SettingItems packetNumber = new SettingItems(new ValueMap(0, 30));
            // Enumerable.Repeat holds one SettingItems object 30 times. The loop below clones each
            // element, so every reply command gets 30 separate parameter items (0–255, default 32)
            // and 30 separate mask items (default 255).
            List<SettingItems> paramList = Enumerable.Repeat(new SettingItems(new ValueMap(0, 255, 32)), 30).ToList();
            List<SettingItems> mask = Enumerable.Repeat(new SettingItems(new ValueMap(0, 255, 255)), 30).ToList();

            // 返信コマンドのデフォルト値リストの設定
            int replyCommandMax = UnitSpecifications.CommandEditSpec.NumberOfReplyCommand;
            List<ReplyCommand> replyCommandList = new List<ReplyCommand>();
            // 30 reply commands with the base count; each one takes its own clones of all five
            // parts.
            for (int index = 0; index <= replyCommandMax - 1; index++)
            {
                replyCommandList.Add(new ReplyCommand(id.Clone(), judgeCondition.Clone(), packetNumber.Clone(), paramList.Select(s => s.Clone()).ToList(), mask.Select(s => s.Clone()).ToList()));
            }

            return replyCommandList;
        }

        /// <summary>
        /// 製品初期化用のコマンドリンク一覧を取得する
        /// </summary>
        /// <returns>製品初期化用のコマンドリンク一覧</returns>
        public virtual List<CommandLink> GetProductInitializeCommandLinkList()
        {
            // Null in this class; a model that has default command links supplies them in an
            // override.
            return null;
        }

        /// <summary>
        /// 製品初期化用のRS経由通信情報一覧を取得する
        /// </summary>
        /// <returns>製品初期化用のRS経由通信情報一覧</returns>
        public virtual List<RSCommunication> GetProductInitializeRSCommunication()
        {
            List<RSCommunication> resultList = new List<RSCommunication>();
            // The body RS port count, 2 by default, sets how many entries the first loop adds.
            int numberOfPortRS = UnitSpecifications.PortSpec.NumberOfPortRS;
            // The same serial parameter object is the source for every port, and each port
            // receives a Clone of it.
            SerialCommunicationParameters serialParameter = new SerialCommunicationParameters() { Parameter = 12 };
            // Six port types. The first NumberOfPortRS go to body ports, and the rest go to option
            // boards in order, because portIdx carries on from the body loop into the option loop.
            // For example, 2 RS ports and 2 option boards take RS1, RS2, OUT1B_RS and OUT2B_RS.
            List<PortType> portTypeList = new List<PortType>() { PortType.RS1, PortType.RS2, PortType.OUT1B_RS, PortType.OUT2B_RS, PortType.OUT3B_RS, PortType.OUT4B_RS };
            int portIdx = 0;

            // 本体RSポート
            for (int idx = 0; idx <= numberOfPortRS - 1; idx++)
            {
                // Body ports offer Receive (0) or Transmitter (1) and start as Receive.
                SettingItems setMode = new SettingItems(new ValueMap(new List<Parameter>() { new Parameter(0, "Receive"), new Parameter(1, "Transmitter") }, 0));
                PortType port = portTypeList[portIdx];
                resultList.Add(new RSCommunication(port, setMode.Clone(), serialParameter.Clone()));
                portIdx += 1;
            }

            // オプションボードがあるなら生成する
            if (0 < NumberOfOptionBoard)
            {
                // オプションボードは送信モード固定で設定する
                SettingItems setMode = new SettingItems(new ValueMap(new List<Parameter>() { new Parameter(1, "Transmitter") }, 1));
                // Skipped for the base value -1 and for 0 option boards. Each option port offers
                // only Transmitter, the map set just above.
                for (int idx = 0; idx <= NumberOfOptionBoard - 1; idx++)
                {
                    PortType port = portTypeList[portIdx];
                    resultList.Add(new RSCommunication(port, setMode.Clone(), serialParameter.Clone()));
                    portIdx += 1;
                }
            }

            // Two entries with the base counts; each option board adds one more.
            return resultList;
        }

        /// <summary>
        /// 製品初期化用のSCIコネクト情報を取得する
        /// - nullならその機種にはないと言う事
        /// </summary>
        /// <returns>製品初期化用のSCIコネクト情報</returns>
        public virtual SettingItems GetProductInitializeSCIConnect()
        {
            return null;
        }

        /// <summary>
        /// 製品初期化用のLAN通信情報一覧を取得する
        /// </summary>
        /// <returns>製品初期化用のLAN通信情報一覧</returns>
        public virtual List<LANCommunication> GetProductInitializeLANCommunication()
        {
            List<LANCommunication> resultList = new List<LANCommunication>();
            AddressSetting ipAddress;
            SubnetMaskSetting subnetMask;
            // All three are assigned in both branches, so the body entry added after the if is
            // always complete.
            AddressSetting gateway;
            // オプションポートがあるかどうか
            if (0 < NumberOfOptionBoard)
            {
                // RE-AMP独自のIPアドレス(FIXフラグがある為、専用の設定項目を作成して取得している)
                ipAddress = new AddressSetting(new List<int>() { 192, 168, 1, 199 });
                // RE-AMP独自のサブネットマスク(FIXフラグがある為、専用の設定項目を作成して取得している)
                subnetMask = new SubnetMaskSetting(new int[] { 255, 255, 255, 0 });
                // RE-AMP独自のゲートウェイ(FIXフラグがある為、専用の設定項目を作成して取得している)
                gateway = new AddressSetting(new List<int>() { 192, 168, 1, 201 });
                // オプションボード用の通信情報を追加
                AddressSetting optionIPAddress = new AddressSetting(new List<int>() { 192, 168, 1, 200 });
                SubnetMaskSetting optionSubnetMask = new SubnetMaskSetting(new int[] { 255, 255, 255, 0 });
                AddressSetting optionGateway = new AddressSetting(new List<int>() { 192, 168, 1, 201 });
                // Added inside the branch, so with option boards the option board's entry comes
                // first and the body's entry is last. The body's gateway also differs between the
                // two branches.
                resultList.Add(new LANCommunication(optionIPAddress, optionSubnetMask, optionGateway));
            }
            else
            {
                // RE-AMP独自のIPアドレス(FIXフラグがある為、専用の設定項目を作成して取得している)
                ipAddress = new AddressSetting(new List<int>() { 192, 168, 1, 199 });
                // RE-AMP独自のサブネットマスク(FIXフラグがある為、専用の設定項目を作成して取得している)
                subnetMask = new SubnetMaskSetting(new int[] { 255, 255, 255, 0 });
                // RE-AMP独自のゲートウェイ(FIXフラグがある為、専用の設定項目を作成して取得している)
                gateway = new AddressSetting(new List<int>() { 192, 168, 1, 200 });
            }
            // Without option boards this is the only entry.
            resultList.Add(new LANCommunication(ipAddress, subnetMask, gateway));
            return resultList;
        }

        /// <summary>
        /// 製品初期化用のLAN操作情報一覧を取得する
        /// </summary>
        /// <returns>製品初期化用のLAN操作情報一覧</returns>
        public virtual List<LANOperation> GetProductInitializeLANOperation()
        {
            List<LANOperation> resultList = new List<LANOperation>();
            int numberOfPortLAN = UnitSpecifications.PortSpec.NumberOfPortLAN;
            // Twelve port types: LAN1 to LAN8 for the body ports, then OUT1B_LAN to OUT4B_LAN for
            // option boards. portIdx takes them in order, as in the RS list.
            List<PortType> portTypeList = new List<PortType>() { PortType.LAN1, PortType.LAN2, PortType.LAN3, PortType.LAN4, PortType.LAN5, PortType.LAN6, PortType.LAN7, PortType.LAN8, PortType.OUT1B_LAN, PortType.OUT2B_LAN, PortType.OUT3B_LAN, PortType.OUT4B_LAN };
            // Remote ports accepted: 23, 80, 1100, or any from 5000 to 6999. For example, 5500
            // passes, while 4000 and 7000 fail.
            Func<int, bool> portNumCheckFunc = (portNumVal =>
            {
                switch (portNumVal)
                {
                    // 個別に許可するポート
                    case 23:
                    case 80:
                    case 1100:
                        return true;
                }
                if ((5000 <= portNumVal) && (portNumVal <= 6999))
                {
                    return true;
                }
                return false;
            });
            // An empty MAC filter passes; anything else must pass
            // StringFormat.IsHalfWidthAlphanumeric.
            Func<string, bool> macCheckFunc = (s =>
            {
                if (s.Length == 0)
                {
                    return true;
                }
                return StringFormat.IsHalfWidthAlphanumeric(s);
            });

            // LAN操作の共通設定項目群
            SettingItems localPort = new SettingItems(new ValueMap(1, 65535, 1100));
            // Accept flag 0/1, default 0. Local port 1–65535, default 1100. These common items are
            // cloned per port below, so ports do not share them.
            SettingItems setAccept = new SettingItems(new ValueMap(0, 1, 0));
            AddressSetting allowingIPAddress = new AddressSetting(new List<int>() { 192, 168, 1, 198 });
            SettingItemsString acceptMacAddress = new SettingItemsString(new StringMap(0, 32), macCheckFunc);

            // LAN操作毎情報の設定
            int portIdx = 0;
            // Body ports only; option-board ports follow in the second loop, continuing with
            // portIdx.
            for (int idx = 0; idx <= numberOfPortLAN - 1; idx++)
            {
                // A new mode map per port: Receive (0) or Transmitter (1), default Receive.
                SettingItems ipMode = new SettingItems(new ValueMap(new List<Parameter>() { new Parameter(0, "Receive"), new Parameter(1, "Transmitter") }, 0));
                PortType port = portTypeList[portIdx];
                SettingItems remotePort = new SettingItems(new ValueMap(23, 6999, 1100), portNumCheckFunc);
                // posVal counts ports from 1. With 8 ports the default remote port is 1100 for
                // ports 1–3, 23 for ports 4–6, and 80 for ports 7 and 8.
                int posVal = idx + 1;
                // デフォルト値が異なる部分
                if ((1 <= posVal) && (posVal <= 3))
                {
                    // MonitoringCommand
                    remotePort = new SettingItems(new ValueMap(23, 6999, 1100), portNumCheckFunc);
                }
                else if ((4 <= posVal) && (posVal <= 6))
                {
                    // RemoteControl
                    remotePort = new SettingItems(new ValueMap(23, 6999, 23), portNumCheckFunc);
                }
                else if (7 <= posVal)
                {
                    // RemoteControl
                    remotePort = new SettingItems(new ValueMap(23, 6999, 80), portNumCheckFunc);
                }
                // remotePort is created in this iteration, so it goes in without a Clone, while
                // the shared common items are cloned.
                resultList.Add(new LANOperation(port, ipMode.Clone(), remotePort, setAccept.Clone(), allowingIPAddress.Clone(), localPort.Clone(), acceptMacAddress.Clone()));
                portIdx += 1;
            }

            // オプションボードがあるなら生成する
            if (0 < NumberOfOptionBoard)
            {
                // オプションボードはリモートポートを1100の固定値で設定する
                SettingItems remotePort = new SettingItems(new ValueMap(1100, 1100, 1100), portNumCheckFunc);
                for (int idx = 0; idx <= NumberOfOptionBoard - 1; idx++)
                {
                    // Each option port offers only Transmitter (1) as its mode.
                    SettingItems ipMode = new SettingItems(new ValueMap(new List<Parameter>() { new Parameter(1, "Transmitter") }, 1));
                    PortType port = portTypeList[portIdx];
                    resultList.Add(new LANOperation(port, ipMode.Clone(), remotePort, setAccept.Clone(), allowingIPAddress.Clone(), localPort.Clone(), acceptMacAddress.Clone()));
                    portIdx += 1;
                }
            }

            // 8 entries with the base counts; N option boards make it 8 + N.
            return resultList;
        }

        /// <summary>
        /// 製品初期化用のバックアップ情報を取得する
        /// </summary>
        /// <returns>製品初期化用のバックアップ情報など</returns>
        public virtual BackupInfo GetBackupInfo()
        {
            // Bit positions 0 and 2 to 10. Each BitData is named after its enum member, for
            // example "IP" for BackupDataType.IP.
            BackupInfo backupInfo = new BackupInfo(
                new Dictionary<BackupDataType, BitData>()
                {
                    { BackupDataType.IP,                new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.IP),                0) },
                    { BackupDataType.PresetMemory,      new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.PresetMemory),      2) },
                    { BackupDataType.UnitData,          new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.UnitData),          3) },
                    { BackupDataType.InputVideo,        new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.InputVideo),        4) },
                    { BackupDataType.CrossPoint,        new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.CrossPoint),        5) },
                    { BackupDataType.EDID,              new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.EDID),              6) },
                    { BackupDataType.PresetCommand,     new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.PresetCommand),     7) },
                    { BackupDataType.ReplyCommand,      new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.ReplyCommand),      8) },
                    { BackupDataType.CommandLink,       new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.CommandLink),       9) },
                    { BackupDataType.WebBrowserName,    new BitData(Enum.GetName(typeof(BackupDataType), BackupDataType.WebBrowserName),    10) }
                }
            );

            // 1ビット目は未使用
            backupInfo.SetUsed(1, false);

            return backupInfo;
        }

        /// <summary>
        /// ポート名取得
        /// </summary>
        /// <returns></returns>
        protected virtual Dictionary<PortType, BitData> GetPortName()
        {
            // Null here. GetControlCommunicationCommand builds its BitPort from whatever this
            // returns, so a model names its ports by overriding it.
            return null;
        }

        /// <summary>
        /// 外部コマンドの通信関連の設定項目やイベント通知に関する情報のデフォルト値情報を取得する
        /// </summary>
        /// <returns>外部コマンドの通信関連の設定項目やイベント通知に関する情報のデフォルト値情報</returns>
        protected virtual ControlCommunicationCommand GetControlCommunicationCommand()
        {
            // D3/D4/D1MINIはこちら
            BitPort bitPort = new BitPort(GetPortName());
            List<Parameter> retryOver = new List<Parameter>();
            retryOver.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER1));
            retryOver.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER2));
            List<Parameter> displayStatus = new List<Parameter>();
            displayStatus.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_DISPLAY_STATUS1));
            displayStatus.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_DISPLAY_STATUS2));
            displayStatus.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_DISPLAY_STATUS3));

            // 後はプレビューデータ
            SettingItems delay = new SettingItems(new ValueMap(0, 99999, 0));
            SettingItems retryCount = new SettingItems(new ValueMap(0, 99, 0));
            SettingItems waitTime = new SettingItems(new ValueMap(0, 99999, 0));
            SettingItems retryTimeOverPattern = new SettingItems(new ValueMap(retryOver.ToArray(), 0));  // デフォルトは再送エラー
            SettingItems responeDataNumber = new SettingItems(new ValueMap(0, 30, 0));
            // Thirty response bytes of 0–255, each with default 32.
            List<SettingItems> responeParameter = Enumerable.Repeat(new SettingItems(new ValueMap(0, 255, 32)), 30).ToList();
            // One 0/1 item per reply command, 30 with the base count. PanelCheckReplyCommand shows
            // them as one check box each, ticked for 1, and they all start at 0, so no reply
            // command is selected at first.
            List<SettingItems> command = Enumerable.Repeat(new SettingItems(new ValueMap(0, 1, 0)), UnitSpecifications.CommandEditSpec.NumberOfReplyCommand).ToList();
            SettingItems displayInformation = new SettingItems(new ValueMap(displayStatus.ToArray(), 0)); // 無視が初期値
            SettingItems eventCode = new SettingItems(new ValueMap(0, 256, 0));
            // The constructor takes these ten parts by position, and most of them are
            // SettingItems, so swapping two of them would still compile.
            return new ControlCommunicationCommand(bitPort, delay, retryCount, waitTime, retryTimeOverPattern, responeDataNumber, responeParameter, command, displayInformation, eventCode);
        }

        /// <summary>
        /// 外部コマンドのタリー出力に関する情報のデフォルト値情報を取得する
        /// </summary>
        /// <returns>外部コマンドのタリー出力に関する情報のデフォルト値情報</returns>
        protected virtual ControlTallyOutput GetControlTallyOutput()
        {
            // D3/D4/D3MINI共通
            List<int> pinNoList = new List<int>() { 22, 23, 24, 47, 48, 49 };
            List<Parameter> parameter = new List<Parameter>();
            // Pin control values 0 to 3, default 3. PanelTallyOutput treats 0 and 1 as the pulse
            // modes that use a width.
            parameter.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL1));
            parameter.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL2));
            parameter.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL3));
            parameter.Add(new Parameter(3, Resources.STR_EXTERNAL_COMMAND_PIN_CONTROL4));
            List<SettingItems> pinControl = new List<SettingItems>();
            pinControl.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(parameter.ToArray(), 3)), pinNoList.Count));
            // Width in ms: either 0, or 100 to 9990 in steps of 10. For example, 150 passes, while
            // 155 and 50 fail.
            Func<int, bool> palseWidthCheckFunc = (widthVal =>
            {
                if (widthVal == 0)
                {
                    return true;
                }
                if (100 <= widthVal && widthVal <= 9990)
                {
                    if ((widthVal % 10) == 0)
                    {
                        return true;
                    }
                }
                return false;
            });
            List<SettingItems> palseWidth = new List<SettingItems>();
            palseWidth.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(0, 9990, 0), palseWidthCheckFunc), pinNoList.Count));
            List<TallyPin> tallyPin = new List<TallyPin>();
            // Entry s gets pinNoList[s] with the pin control and width at the same index; for
            // example, index 3 is pin 47.
            tallyPin.AddRange(Enumerable.Range(0, pinNoList.Count).Select(s => new TallyPin(pinNoList[s], pinControl[s], palseWidth[s])));

            // The port number comes from a virtual getter, so a model changes it without rewriting
            // this method.
            return new ControlTallyOutput(GetPortNumberInTallyOutput(), tallyPin);
        }

        /// <summary>
        /// 外部コマンドのCEC制御に関する情報のデフォルト値情報を取得する
        /// </summary>
        /// <returns>外部コマンドのCEC制御に関する情報のデフォルト値情報</returns>
        protected virtual ControlCEC GetControlCEC()
        {
            // D3/D4/D3MINI共通
            SettingItems retryOverPattern = new SettingItems(new ValueMap(new Parameter[]
            {
                new Parameter(0, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER1),
                new Parameter(1, Resources.STR_EXTERNAL_COMMAND_RETRY_OVER2)
            }, 0));
            // One CEC output per body output, 9 with the base specification.
            int outputMax = UnitSpecifications.HardwareSpec.OutputMax;
            // Channels 1 to OutputMax; an OutputMax of 0 gives no CEC outputs.
            List<int> channelList = Enumerable.Range(1, outputMax).ToList();
            List<Parameter> controlCommand = new List<Parameter>();
            controlCommand.Add(new Parameter(0, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND1));
            controlCommand.Add(new Parameter(1, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND2));
            controlCommand.Add(new Parameter(2, Resources.STR_EXTERNAL_COMMAND_CONTROL_COMMAND3));
            List<SettingItems> controlCommandInfo = new List<SettingItems>();
            // Three control commands, 0 to 2, default 0. PanelCECOutputs lists their names in this
            // order.
            controlCommandInfo.AddRange(Enumerable.Repeat(new SettingItems(new ValueMap(controlCommand.ToArray(), 0)), channelList.Count));
            List<CECOutput> outputInfo = new List<CECOutput>();
            // Channel s + 1 is paired with controlCommandInfo[s], and every output is of type
            // HDMI.
            outputInfo.AddRange(Enumerable.Range(0, channelList.Count).Select(s => new CECOutput(channelList[s], ChannelType.HDMI, controlCommandInfo[s])));

            // The retry pattern offers the same two choices as the communication command's retry
            // pattern.
            return new ControlCEC(GetPortNumberInCEC(), retryOverPattern, outputInfo);
        }

        /// <summary>
        /// タリー出力情報のポート番号を取得する
        /// </summary>
        /// <returns></returns>
        protected virtual int GetPortNumberInTallyOutput()
        {
            // This and GetPortNumberInCEC return fixed numbers in the base class and are read once
            // per GetControlTallyOutput or GetControlCEC call.
            return 2048;
        }

        /// <summary>
        /// CEC情報のポート番号を取得する
        /// </summary>
        /// <returns></returns>
        protected virtual int GetPortNumberInCEC()
        {
            return 4096;
        }

        /// <summary>
        /// 機種別のメニュー情報テーブル初期化
        /// </summary>
        protected virtual void SetUnitMenuCommandTable()
        {
            // A new table on each call, so a call replaces all earlier entries.
            UnitMenuCommandTable = new Dictionary<ProductCommand, ClientAppSideCommandInfo>();

            // SPCMV-34にて製品バージョンをClient to ServerからEmulateでのServer to Clientにするため、引数追加
            // 取得系
            UnitMenuCommandTable[ProductCommand.GET_BACKUP] = CommandTableCollection.TableBackup.GetClientAppSideCommandInfo(PatternGetBackup.SEND_DEFAULT, PatternGetBackup.PROCESS_DEFAULT, null);
            UnitMenuCommandTable[ProductCommand.GET_PRODUCT_VERSION] = CommandTableCollection.TableGetVersion.GetClientAppSideCommandInfo(PatternGetVersion.SEND_DEFAULT, PatternGetVersion.PROCESS_DEFAULT, new ValueMap(0, 0));
            // With the base counts, the ranges are 1–32 for external commands, 1–30 for reply
            // commands, 1–106 for command links, 1–2 for RS and 1–8 for LAN.
            UnitMenuCommandTable[ProductCommand.GET_EXTERNAL_COMMAND] = CommandTableCollection.TableGetExternalCommand.GetClientAppSideCommandInfo(PatternGetExternalCommand.SEND_DEFAULT, PatternGetExternalCommand.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.CommandEditSpec.NumberOfExternalCommand));
            UnitMenuCommandTable[ProductCommand.GET_REPLY_COMMAND] = CommandTableCollection.TableGetReplyCommand.GetClientAppSideCommandInfo(PatternGetReplyCommand.SEND_DEFAULT, PatternGetReplyCommand.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.CommandEditSpec.NumberOfReplyCommand));
            UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_DATA] = CommandTableCollection.TableGetCommandLinkData.GetClientAppSideCommandInfo(PatternGetCommandLinkData.SEND_DEFAULT, PatternGetCommandLinkData.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.CommandEditSpec.NumberOfCommandLink));
            UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_TOGGLE] = CommandTableCollection.TableGetCommandLinkToggle.GetClientAppSideCommandInfo(PatternGetCommandLinkToggle.SEND_DEFAULT, PatternGetCommandLinkToggle.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.CommandEditSpec.NumberOfCommandLink));
            UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_START_UP] = CommandTableCollection.TableGetCommandLinkStartup.GetClientAppSideCommandInfo(PatternGetCommandLinkStartup.SEND_DEFAULT, PatternGetCommandLinkStartup.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.CommandEditSpec.NumberOfCommandLink));
            UnitMenuCommandTable[ProductCommand.GET_RS_COMMUNITION_SETTING] = CommandTableCollection.TableGetRSCommunicationSetting.GetClientAppSideCommandInfo(PatternGetRSCommunicationSetting.SEND_DEFAULT, PatternGetRSCommunicationSetting.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.PortSpec.NumberOfPortRS));
            UnitMenuCommandTable[ProductCommand.GET_RS_COMMUNITION_MODE] = CommandTableCollection.TableGetRSCommunicationMode.GetClientAppSideCommandInfo(PatternGetRSCommunicationMode.SEND_DEFAULT, PatternGetRSCommunicationMode.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.PortSpec.NumberOfPortRS));
            UnitMenuCommandTable[ProductCommand.GET_LAN_COMMUNICATION_IP_ADDRESS] = CommandTableCollection.TableGetIPAddress.GetClientAppSideCommandInfo(PatternGetIPAddress.SEND_DEFAULT, PatternGetIPAddress.PROCESS_DEFAULT, new ValueMap(0, 0));
            UnitMenuCommandTable[ProductCommand.GET_LAN_COMMUNICATION_SUBNET_MASK] = CommandTableCollection.TableGetSubnetMask.GetClientAppSideCommandInfo(PatternGetSubnetMask.SEND_DEFAULT, PatternGetSubnetMask.PROCESS_DEFAULT, new ValueMap(0, 0));
            UnitMenuCommandTable[ProductCommand.GET_LAN_COMMUNICATION_GATEWAY_ADDRESS] = CommandTableCollection.TableGetGatewayAddress.GetClientAppSideCommandInfo(PatternGetGatewayAddress.SEND_DEFAULT, PatternGetGatewayAddress.PROCESS_DEFAULT, new ValueMap(0, 0));
            UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_MODE] = CommandTableCollection.TableGetLANFunction.GetClientAppSideCommandInfo(PatternGetLANFunction.SEND_DEFAULT, PatternGetLANFunction.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.PortSpec.NumberOfPortLAN));
            UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_PORT] = CommandTableCollection.TableGetLANPort.GetClientAppSideCommandInfo(PatternGetLANPort.SEND_DEFAULT, PatternGetLANPort.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.PortSpec.NumberOfPortLAN));

            // 設定系
            UnitMenuCommandTable[ProductCommand.SET_EXTERNAL_COMMAND] = CommandTableCollection.TableSetExternalCommand.GetClientAppSideCommandInfo(PatternSetExternalCommand.SEND_DEFAULT, PatternSetExternalCommand.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.CommandEditSpec.NumberOfExternalCommand));
            // Each set command takes the same range as its get command, so both halves of a pair
            // in the exchange table cover the same items.
            UnitMenuCommandTable[ProductCommand.SET_REPLY_COMMAND] = CommandTableCollection.TableSetReplyCommand.GetClientAppSideCommandInfo(PatternSetReplyCommand.SEND_DEFAULT, PatternSetReplyCommand.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.CommandEditSpec.NumberOfReplyCommand));
            UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_DATA] = CommandTableCollection.TableSetCommandLinkData.GetClientAppSideCommandInfo(PatternSetCommandLinkData.SEND_DEFAULT, PatternSetCommandLinkData.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.CommandEditSpec.NumberOfCommandLink));
            UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_TOGGLE] = CommandTableCollection.TableSetCommandLinkToggle.GetClientAppSideCommandInfo(PatternSetCommandLinkToggle.SEND_DEFAULT, PatternSetCommandLinkToggle.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.CommandEditSpec.NumberOfCommandLink));
            UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_START_UP] = CommandTableCollection.TableSetCommandLinkStartup.GetClientAppSideCommandInfo(PatternSetCommandLinkStartup.SEND_DEFAULT, PatternSetCommandLinkStartup.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.CommandEditSpec.NumberOfCommandLink));
            // DELETE_COMMAND uses the table's default pattern instead of a chosen send and process
            // pattern.
            UnitMenuCommandTable[ProductCommand.DELETE_COMMAND] = CommandTableCollection.TableDeleteCommand.GetClientAppSideCommandInfoDefault(null);
            UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_SETTING] = CommandTableCollection.TableSetRSCommunicationSetting.GetClientAppSideCommandInfo(PatternSetRSCommunicationSetting.SEND_DEFAULT, PatternSetRSCommunicationSetting.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.PortSpec.NumberOfPortRS));
            UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_MODE] = CommandTableCollection.TableSetRSCommunicationMode.GetClientAppSideCommandInfo(PatternSetRSCommunicationMode.SEND_DEFAULT, PatternSetRSCommunicationMode.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.PortSpec.NumberOfPortRS));
            UnitMenuCommandTable[ProductCommand.SET_LAN_COMMUNICATION_IP_ADDRESS] = CommandTableCollection.TableSetIPAddress.GetClientAppSideCommandInfo(PatternSetIPAddress.SEND_DEFAULT, PatternSetIPAddress.PROCESS_DEFAULT, new ValueMap(0, 0));
            UnitMenuCommandTable[ProductCommand.SET_LAN_COMMUNICATION_SUBNET_MASK] = CommandTableCollection.TableSetSubnetMask.GetClientAppSideCommandInfo(PatternSetSubnetMask.SEND_DEFAULT, PatternSetSubnetMask.PROCESS_DEFAULT, new ValueMap(0, 0));
            UnitMenuCommandTable[ProductCommand.SET_LAN_COMMUNICATION_GATEWAY_ADDRESS] = CommandTableCollection.TableSetGatewayAddress.GetClientAppSideCommandInfo(PatternSetGatewayAddress.SEND_DEFAULT, PatternSetGatewayAddress.PROCESS_DEFAULT, new ValueMap(0, 0));
            UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_MODE] = CommandTableCollection.TableSetLANFunction.GetClientAppSideCommandInfo(PatternSetLANFunction.SEND_DEFAULT, PatternSetLANFunction.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.PortSpec.NumberOfPortLAN));
            UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_PORT] = CommandTableCollection.TableSetLANPort.GetClientAppSideCommandInfo(PatternSetLANPort.SEND_DEFAULT, PatternSetLANPort.PROCESS_DEFAULT, new ValueMap(1, UnitSpecifications.PortSpec.NumberOfPortLAN));
        }

        /// <summary>
        /// 機種別のエミュレートデータのテーブル対情報テーブル初期化
        /// SPCMV-34で機種毎のエミュレート情報引用による機種別エミュレート動作を追加
        /// </summary>
        protected virtual void SetUnitEmulateTable()
        {
            // Holds the menu table's commands except GET_BACKUP and DELETE_COMMAND, so looking up
            // either of them here with the indexer throws KeyNotFoundException.
            UnitEmulateTable = new Dictionary<ProductCommand, ServerSideCommandInfo>();

            // 製品バージョンについてはputのコマンドにも関わる為現状エミュレートにて機種固有のエラー文言を除いて
            // エミュレートのプログラムモジュールでの動的対応は不要 DeleteCommandもPutの上書きリクエストをReceiveするので必要なし
            UnitEmulateTable[ProductCommand.GET_PRODUCT_VERSION] = ServerCommandTableCollection.TableGetVersion.GetServerSideCommandInfo(PatternGetVersion.RETURN_DEFAULT, PatternGetVersion.PROCESS_DEFAULT);
            // Entries here take a return pattern and a process pattern, with no ValueMap, unlike
            // the menu table.
            UnitEmulateTable[ProductCommand.GET_EXTERNAL_COMMAND] = ServerCommandTableCollection.TableGetExternalCommand.GetServerSideCommandInfo(PatternGetExternalCommand.RETURN_DEFAULT, PatternGetExternalCommand.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.GET_REPLY_COMMAND] = ServerCommandTableCollection.TableGetReplyCommand.GetServerSideCommandInfo(PatternGetReplyCommand.RETURN_DEFAULT, PatternGetReplyCommand.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.GET_COMMAND_LINK_DATA] = ServerCommandTableCollection.TableGetCommandLinkData.GetServerSideCommandInfo(PatternGetCommandLinkData.RETURN_DEFAULT, PatternGetCommandLinkData.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.GET_COMMAND_LINK_TOGGLE] = ServerCommandTableCollection.TableGetCommandLinkToggle.GetServerSideCommandInfo(PatternGetCommandLinkToggle.RETURN_DEFAULT, PatternGetCommandLinkToggle.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.GET_COMMAND_LINK_START_UP] = ServerCommandTableCollection.TableGetCommandLinkStartup.GetServerSideCommandInfo(PatternGetCommandLinkStartup.RETURN_DEFAULT, PatternGetCommandLinkStartup.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.GET_RS_COMMUNITION_SETTING] = ServerCommandTableCollection.TableGetRSCommunicationSetting.GetServerSideCommandInfo(PatternGetRSCommunicationSetting.RETURN_DEFAULT, PatternGetRSCommunicationSetting.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.GET_RS_COMMUNITION_MODE] = ServerCommandTableCollection.TableGetRSCommunicationMode.GetServerSideCommandInfo(PatternGetRSCommunicationMode.RETURN_DEFAULT, PatternGetRSCommunicationMode.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.GET_LAN_COMMUNICATION_IP_ADDRESS] = ServerCommandTableCollection.TableGetIPAddress.GetServerSideCommandInfo(PatternGetIPAddress.RETURN_DEFAULT, PatternGetIPAddress.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.GET_LAN_COMMUNICATION_SUBNET_MASK] = ServerCommandTableCollection.TableGetSubnetMask.GetServerSideCommandInfo(PatternGetSubnetMask.RETURN_DEFAULT, PatternGetSubnetMask.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.GET_LAN_COMMUNICATION_GATEWAY_ADDRESS] = ServerCommandTableCollection.TableGetGatewayAddress.GetServerSideCommandInfo(PatternGetGatewayAddress.RETURN_DEFAULT, PatternGetGatewayAddress.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.GET_LAN_OPERATION_MODE] = ServerCommandTableCollection.TableGetLANFunction.GetServerSideCommandInfo(PatternGetLANFunction.RETURN_DEFAULT, PatternGetLANFunction.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.GET_LAN_OPERATION_PORT] = ServerCommandTableCollection.TableGetLANPort.GetServerSideCommandInfo(PatternGetLANPort.RETURN_DEFAULT, PatternGetLANPort.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_EXTERNAL_COMMAND] = ServerCommandTableCollection.TableSetExternalCommand.GetServerSideCommandInfo(PatternSetExternalCommand.RETURN_DEFAULT, PatternSetExternalCommand.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_REPLY_COMMAND] = ServerCommandTableCollection.TableSetReplyCommand.GetServerSideCommandInfo(PatternSetReplyCommand.RETURN_DEFAULT, PatternSetReplyCommand.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_COMMAND_LINK_DATA] = ServerCommandTableCollection.TableSetCommandLinkData.GetServerSideCommandInfo(PatternSetCommandLinkData.RETURN_DEFAULT, PatternSetCommandLinkData.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_COMMAND_LINK_TOGGLE] = ServerCommandTableCollection.TableSetCommandLinkToggle.GetServerSideCommandInfo(PatternSetCommandLinkToggle.RETURN_DEFAULT, PatternSetCommandLinkToggle.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_COMMAND_LINK_START_UP] = ServerCommandTableCollection.TableSetCommandLinkStartup.GetServerSideCommandInfo(PatternSetCommandLinkStartup.RETURN_DEFAULT, PatternSetCommandLinkStartup.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_RS_COMMUNITION_SETTING] = ServerCommandTableCollection.TableSetRSCommunicationSetting.GetServerSideCommandInfo(PatternSetRSCommunicationSetting.RETURN_DEFAULT, PatternSetRSCommunicationSetting.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_RS_COMMUNITION_MODE] = ServerCommandTableCollection.TableSetRSCommunicationMode.GetServerSideCommandInfo(PatternSetRSCommunicationMode.RETURN_DEFAULT, PatternSetRSCommunicationMode.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_LAN_COMMUNICATION_IP_ADDRESS] = ServerCommandTableCollection.TableSetIPAddress.GetServerSideCommandInfo(PatternSetIPAddress.RETURN_DEFAULT, PatternSetIPAddress.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_LAN_COMMUNICATION_SUBNET_MASK] = ServerCommandTableCollection.TableSetSubnetMask.GetServerSideCommandInfo(PatternSetSubnetMask.RETURN_DEFAULT, PatternSetSubnetMask.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_LAN_COMMUNICATION_GATEWAY_ADDRESS] = ServerCommandTableCollection.TableSetGatewayAddress.GetServerSideCommandInfo(PatternSetGatewayAddress.RETURN_DEFAULT, PatternSetGatewayAddress.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_LAN_OPERATION_MODE] = ServerCommandTableCollection.TableSetLANFunction.GetServerSideCommandInfo(PatternSetLANFunction.RETURN_DEFAULT, PatternSetLANFunction.PROCESS_DEFAULT);
            UnitEmulateTable[ProductCommand.SET_LAN_OPERATION_PORT] = ServerCommandTableCollection.TableSetLANPort.GetServerSideCommandInfo(PatternSetLANPort.RETURN_DEFAULT, PatternSetLANPort.PROCESS_DEFAULT);
        }

        /// <summary>
        /// 機種別のデータ交換テーブル初期化
        /// </summary>
        protected virtual void SetUnitExchangeTable()
        {
            // The base Initialize already fills the menu table first. This guard covers an
            // override that calls the exchange setup on its own.
            if (UnitMenuCommandTable == null)
            {
                // メニューコマンドの初期化を呼び出しておく
                SetUnitMenuCommandTable();
            }
            // Each menu maps to its get/set command pairs. Every key read below must exist in the
            // menu table or the indexer throws, so an override that drops a menu command must
            // override this method too.
            UnitExchangeTable = new Dictionary<ProductMenu, List<SettingCommand>>();

            // 「メニュー内容」→「コマンドのリスト」、取得用のコマンド、設定用のコマンドを入れる
            SetUnitExchange(ProductMenu.PRODUCT_VERSION, new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_PRODUCT_VERSION], UnitMenuCommandTable[ProductCommand.GET_PRODUCT_VERSION]));
            SetUnitExchange(ProductMenu.EXTERNAL_COMMAND, new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_EXTERNAL_COMMAND], UnitMenuCommandTable[ProductCommand.SET_EXTERNAL_COMMAND]));
            SetUnitExchange(ProductMenu.REPLY_COMMAND, new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_REPLY_COMMAND], UnitMenuCommandTable[ProductCommand.SET_REPLY_COMMAND]));
            // The order of pairs within a menu is kept: data, toggle, startup for command links;
            // mode before setting for RS; address, mask, gateway for LAN communication; mode
            // before port for LAN operation.
            SetUnitExchange(ProductMenu.COMMAND_LINK, new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_DATA], UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_DATA]), new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_TOGGLE], UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_TOGGLE]), new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_COMMAND_LINK_START_UP], UnitMenuCommandTable[ProductCommand.SET_COMMAND_LINK_START_UP]));
            SetUnitExchange(ProductMenu.RS_COMMUNITION, new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_RS_COMMUNITION_MODE], UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_MODE]), new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_RS_COMMUNITION_SETTING], UnitMenuCommandTable[ProductCommand.SET_RS_COMMUNITION_SETTING]));
            SetUnitExchange(ProductMenu.LAN_COMMUNICATION, new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_LAN_COMMUNICATION_IP_ADDRESS], UnitMenuCommandTable[ProductCommand.SET_LAN_COMMUNICATION_IP_ADDRESS]), new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_LAN_COMMUNICATION_SUBNET_MASK], UnitMenuCommandTable[ProductCommand.SET_LAN_COMMUNICATION_SUBNET_MASK]), new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_LAN_COMMUNICATION_GATEWAY_ADDRESS], UnitMenuCommandTable[ProductCommand.SET_LAN_COMMUNICATION_GATEWAY_ADDRESS]));
            SetUnitExchange(ProductMenu.LAN_OPERATION, new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_MODE], UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_MODE]), new SettingCommand(UnitMenuCommandTable[ProductCommand.GET_LAN_OPERATION_PORT], UnitMenuCommandTable[ProductCommand.SET_LAN_OPERATION_PORT]));
        }

        /// <summary>
        /// データ交換情報を間接的に設定
        /// </summary>
        /// <param name="productMenu">メニュー</param>
        /// <param name="productMenuCommand">メニューを間接させるコマンドリスト</param>
        private void SetUnitExchange(ProductMenu productMenu, params SettingCommand[] productMenuCommand)
        {
            // new List copies the params array, so the stored list and the caller's array are
            // separate.
            List<SettingCommand> productMenuList = new List<SettingCommand>(productMenuCommand);
            // The indexer overwrites any earlier list for the same menu, so calling
            // SetUnitExchange twice leaves only the last set.
            UnitExchangeTable[productMenu] = productMenuList;
        }

        /// <summary>
        /// コマンドリンクが複数個生成される際の処理を行う
        /// </summary>
        /// <param name="name"></param>
        /// <param name="condition"></param>
        /// <param name="publisher"></param>
        /// <param name="toggle"></param>
        /// <returns></returns>
        protected virtual List<CommandLink> MakeCommandLinkToggleOrSingle(string name, ExecutionConditionInfo condition, IDPublisher publisher, bool toggle = false)
        {
            // A toggle gives two links with the same name: one built from
            // condition.ParameterString + "PlaneA" with 1, and one from + "PlaneB" with 0.
            // Otherwise there is one link with the given condition and 1. Each link draws its own
            // id, A before B, so a toggle uses two ids from the publisher; ParameterString "X"
            // yields "XPlaneA" and "XPlaneB".
            List<CommandLink> resultList = new List<CommandLink>();
            if (toggle)
            {
                ExecutionConditionInfo execPlaneA = ExecutionConditionInfoFactory.GetTypeCommand(condition.ParameterString + "PlaneA");
                int idA = publisher.Publish();
                resultList.Add(new CommandLink(name, execPlaneA, 1, idA));
                ExecutionConditionInfo execPlaneB = ExecutionConditionInfoFactory.GetTypeCommand(condition.ParameterString + "PlaneB");
                int idB = publisher.Publish();
                resultList.Add(new CommandLink(name, execPlaneB, 0, idB));
            }
            else
            {
                int id = publisher.Publish();
                resultList.Add(new CommandLink(name, condition, 1, id));
            }
            return resultList;
        }

        public override bool Equals(object obj)
        {
            // Equal by ProductName alone, the same key CompareTo sorts by; null and non-Product
            // objects give false.
            Product objPtoduct = obj as Product;
            return objPtoduct != null && this.ProductName == objPtoduct.ProductName;
        }
    }
}
