/*
 * Writes the LAN settings held in UnitData to a device through UnitDataClient in a fixed order: IP
 * address, subnet mask, gateway, option boards, then LAN operation ports and modes. The
 * isConnecting flag given to the constructor picks the path. While the application talks to the
 * device over LAN, each step runs under a retry loop that asks the user to confirm, and the mode
 * of the function in use is sent last. AppConfig is shared state: its IP address and port are
 * rewritten as the link moves, so later steps and reconnects use the new values. Device reads of
 * ports and modes feed GetConnectableConnectionNumber and raise IOException on a nonzero error
 * code.
 */
using BRIVIRIO.IO;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace CmdEditProgram
{
    /// <summary>
    /// LAN設定のクライアント
    /// </summary>
    internal class LANSettingsClient
    {
        /// <summary>
        /// 商品情報
        /// </summary>
        private UnitData UnitData { get; set; }

        /// <summary>
        /// 装置へのコマンド送信機能
        /// </summary>
        private UnitDataClient Client { get; set; }

        /// <summary>
        /// アプリケーション構成
        /// </summary>
        private ApplicationConfiguration AppConfig { get; set; }

        /// <summary>
        /// 装置とCmdEditで通信するプロトコル
        /// </summary>
        private CommandClient CommandClient { get; set; }

        /// <summary>
        /// 接続しているかどうか
        /// </summary>
        private bool IsConnecting { get; set; }

        /// <summary>
        /// 商品のメニューとコマンドの対応表
        /// </summary>
        private Dictionary<ProductCommand, ClientAppSideCommandInfo> UnitMenuCommandTable { get; set; }


        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="unitData"></param>
        /// <param name="client"></param>
        /// <param name="appConfig"></param>
        /// <param name="isConnecting"></param>
        public LANSettingsClient(UnitData unitData, CommandClient client, ApplicationConfiguration appConfig, bool isConnecting)
        {
            this.UnitData = unitData;
            // Client and CommandClient wrap the same connection; Client sends set commands, and
            // CommandClient is used directly for get requests with retry.
            this.Client = new UnitDataClient(this.UnitData, client);
            this.AppConfig = appConfig;
            this.IsConnecting = isConnecting;
            this.CommandClient = client;
        }

        /// <summary>
        /// 書き込み
        /// </summary>
        /// <returns></returns>
        public bool Write()
        {
            // If the link cannot be changed, the user may still continue with OK; Cancel ends the
            // write and returns true.
            if (!ValidateCanControlLAN(IsConnecting))
            {
                var result = MessageBox.Show(Properties.Resources.CanNotConnect, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OKCancel);
                if (result != DialogResult.OK)
                {
                    return true;
                }
            }

            // Each step stops the write at its first failure, so no later setting is sent after an
            // earlier one fails.
            if (!RunChangeLANSettingFunction(SendSetIPAddress, IsConnecting))
            {
                return false;
            }
            if (!RunChangeLANSettingFunction(SendSetSubneMaskCommandToUnit,IsConnecting))
            {
                return false;
            }
            if (!RunChangeLANSettingFunction(SendSetGatewayAdressCommandToUnit,IsConnecting))
            {
                return false;
            }
            if (!RunChangeLANSettingFunction(SendSetOptionBoardCommandToUnit,IsConnecting))
            {
                return false;
            }
            if (!RunChangeLANSettingFunction(SendSetLANOperation,IsConnecting))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// IPアドレスの変更関数
        /// </summary>
        /// <returns></returns>
        private bool SendSetIPAddress()
        {
            // When connected, a new IP address may also move the client to that address; when not
            // connected, the command is only sent.
            if (IsConnecting)
            {
                return TryChangeIpAddress();
            }
            else
            {
                return SendSetIPAddressCommandToUnit();
            }
        }

        /// <summary>
        /// IPアドレスの設定
        /// </summary>
        /// <returns>正常に完了したかどうか</returns>
        private bool SendSetIPAddressCommandToUnit()
        {
            return Client.SendSetCommand(IPAddressCommand.CreateSetCommand(UnitData));
        }

        /// <summary>
        /// サブネットマスクの設定
        /// </summary>
        /// <returns></returns>
        private bool SendSetSubneMaskCommandToUnit()
        {
            return Client.SendSetCommand(SubnetMaskCommand.CreateSetCommand(UnitData));
        }

        /// <summary>
        /// ゲートウェイアドレスの設定
        /// </summary>
        /// <returns>正常に設定されたかどうか</returns>
        private bool SendSetGatewayAdressCommandToUnit()
        {
            return Client.SendSetCommand(GatewayAddressCommand.CreateSetCommand(UnitData));
        }

        /// <summary>
        /// オプションボードの設定
        /// </summary>
        /// <returns>コマンド送信が成功したかどうか</returns>
        private bool SendSetOptionBoardCommandToUnit()
        {
            // With two or fewer option boards, including 0 for a product without them, no
            // option-board command is sent and the step counts as success.
            if (GetOptionBoardCount() <= 2)
            {
                return true;
            }
            // The three option-board commands go in order: IP, subnet mask, gateway. The first
            // failure stops the rest.
            if (!Client.SendSetCommand(OptionBoardIPAddressCommand.CreateSetCommand(this.UnitData)))
            {
                return false;
            }
            if (!Client.SendSetCommand(OptionBoardSubnetMaskCommand.CreateSetCommand(this.UnitData)))
            {
                return false;
            }
            if (!Client.SendSetCommand(OptionBoardGatewayAddressCommand.CreateSetCommand(this.UnitData)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// LAN操作を設定
        /// </summary>
        /// <returns></returns>
        private bool SendSetLANOperation()
        {
            if (IsConnecting)
            {
                return SendSetLANOperationIsConnecting();
            }
            else
            {
                return SendSetLANOperationIsNotConnecting();
            }
        }

        /// <summary>
        /// LAN操作を設定(接続しているとき)
        /// 1. 接続している機能以外のポートの設定
        /// 2. 接続している機能以外のLAN動作の設定
        /// 3. 接続している機能のポートの設定
        /// 4. 再起動
        /// 5. 再接続
        /// 6. 接続している機能のLAN動作の設定
        /// 7. 再起動
        /// </summary>
        /// <returns></returns>
        private bool SendSetLANOperationIsConnecting()
        {
            // -1 means the device read failed or no entry matches the port in use, and the write
            // stops; the listed models get 0 without any device read.
            int connectionNumber = GetConnectableConnectionNumber(AppConfig.PortNumber);
            if (connectionNumber == -1)
            {
                return false;
            }
            // Port numbers for all entries go first, then modes for every function except the one
            // in use; the listed models below stop there.
            if (!SendSetLANOperationPortCommandInConnecting())
            {
                return false;
            }
            if (!SendSetLANOperationModeCommandInConnecting())
            {
                return false;
            }

            // モデル依存の動作を確認する。
            // （MSD-V41U の場合、どのポート番号で通信しても同じ挙動となるため）
            if (this.UnitData.UnitProduct.ProductName == "MSD-V41U" ||
                this.UnitData.UnitProduct.ProductName == "MSD-V42U")
            {
                return true;
            }

            // （MSD-V41UC の場合、どのポート番号で通信しても同じ挙動となるため）
            if (this.UnitData.UnitProduct.ProductName == "MSD-V41UC" ||
                this.UnitData.UnitProduct.ProductName == "MSD-V42UC")
            {
                return true;
            }

            // 本体のポートの設定
            // （MSD-V41UT の場合、ポート番号 が 1100 固定となるため）
            if (this.UnitData.UnitProduct.ProductName == "MSD-V41UT" ||
                this.UnitData.UnitProduct.ProductName == "MSD-V42UT")
            {
                return true;
            }
            // 本体のポートの設定
            // （MSD-V61U/MSD-V62U の場合、ポート番号が 1100 固定となる）
            if (this.UnitData.UnitProduct.ProductName == "MSD-V61U" ||
                this.UnitData.UnitProduct.ProductName == "MSD-V62U")
            {
                return true;
            }

            // 制御受入対象パラメータの取得
            // （ICP-V41U の場合、 11299 に接続することがなくなったため
            //   X４ホストインターフェースとして再設定することがなくなったため）
            if (this.UnitData.UnitProduct.ProductName == "ICP-V41U")
            {
                return true;
            }

            // Reads ports and modes again after the port commands, because the port of the
            // function in use may have changed; connectionNumber 2, for example, reads
            // lanOperations[1].
            LANOperationGroup lanOperations = GetLANOperationsFromRealMachine();
            int index = connectionNumber - 1;
            int realPortNumber = lanOperations[index].PortNumber;
            if (AppConfig.PortNumber != realPortNumber)
            {
                // The client and AppConfig move to the device's port before the last command, so
                // that command and later ones reach the device on its new port.
                Client.ChangeLANSetting(AppConfig.IPAddress, realPortNumber);
                AppConfig.PortNumber = realPortNumber;
            }
            // The mode of the function in use is sent last, since changing it affects the link
            // this client uses.
            if (!SendSetCommandAfterReconnect(LANOperationModeCommand.CreateSetCommand(this.UnitData, connectionNumber)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// LAN動作を設定(接続していないとき)
        /// </summary>
        /// <returns>正常に送信できたかどうか</returns>
        private bool SendSetLANOperationIsNotConnecting()
        {
            // The TCP count is the LAN port count minus option boards; for example, 4 ports and 1
            // board give numbers 1 to 3.
            int portCount = GetTCPPortCount();
            try
            {
                for (int i = 1; i <= portCount; ++i)
                {
                    string command = LANOperationPortNumberCommand.CreateSetCommand(this.UnitData, i);
                    if (!SendSetCommandAfterReconnect(command))
                    {
                        return false;
                    }
                }
            }
            catch (KeyNotFoundException) { }

            // Reached after all ports are sent or when the product has no port set command; modes
            // go to every function from 1 up to the full LAN port count, not the TCP count.
            int functionCount = GetFunctionCount();
            for (int i = 1; i <= functionCount; ++i)
            {
                if (!SendSetCommandAfterReconnect(LANOperationModeCommand.CreateSetCommand(this.UnitData, i)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ポート番号を設定(接続しているとき)
        /// </summary>
        /// <returns>正常に送信できたかどうか</returns>
        private bool SendSetLANOperationPortCommandInConnecting()
        {
            // Unlike the not-connected path, a missing port set command returns true at once from
            // the catch.
            int portCount = GetTCPPortCount();
            try
            {
                for (int i = 1; i <= portCount; ++i)
                {
                    string command = LANOperationPortNumberCommand.CreateSetCommand(this.UnitData, i);
                    if (!SendSetCommandAfterReconnect(command))
                    {
                        return false;
                    }
                }
            }
            catch (KeyNotFoundException) { return true; }

            return true;
        }

        /// <summary>
        /// 送信中以外のLAN動作を接続(送信以外のLAN動作は、再起動ごとに設定して方が良い)
        /// </summary>
        /// <returns>正常に送信できたかどうか</returns>
        private bool SendSetLANOperationModeCommandInConnecting()
        {
            // The number is read from the device again here; for the listed models it is 0 and on
            // failure -1, so no function matches and every mode is sent.
            int connectionNumber = GetConnectableConnectionNumber(AppConfig.PortNumber);
            int functionCount = GetFunctionCount();
            try
            {
                for (int i = 1; i <= functionCount; ++i)
                {
                    if (i == connectionNumber) continue;
                    if (!SendSetCommandAfterReconnect(LANOperationModeCommand.CreateSetCommand(this.UnitData, i)))
                    {
                        return false;
                    }
                }
            }
            catch (KeyNotFoundException)
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// 再起動まで待って、指定したコマンドを送信
        /// </summary>
        /// <param name="command">装置へ送信するコマンド</param>
        /// <returns>設定完了したかどうか</returns>
        private bool SendSetCommandAfterReconnect(string command)
        {
            return Client.SendSetCommandAfterReconnect(command);
        }

        /// <summary>
        /// LANを制御できるかどうか
        /// 1. 送信中のLANがあるかどうか
        /// 2. 送信中ポートが受信トランスミッタが無い場合設定することが出来ない
        /// </summary>
        /// <param name="isconnecting"></param>
        /// <returns>満たすならtrue</returns>
        private bool ValidateCanControlLAN(bool isconnecting)
        {
            // Without a LAN link, nothing the write changes can cut this client off, so control is
            // always allowed.
            if (!isconnecting)
            {
                return true;
            }

            if (this.UnitData.UnitProduct.ProductName == "MSD-V41U" ||
                this.UnitData.UnitProduct.ProductName == "MSD-V42U")
            {
                return true;
            }

            // 制御受入対象機器の商品であれば、送信チェックは行わない
            // （MSD-V41UC では ，受信元 となることが無くなり X 商品となるため
            //    送信チェックは行わない）
            if (this.UnitData.UnitProduct.ProductName == "MSD-V41UC" ||
                this.UnitData.UnitProduct.ProductName == "MSD-V42UC")
            {
                return true;
            }
            // 制御受入対象機器の商品であれば、送信チェックは行わない
            // （MSD-V41UT では ，受信元 となることが無くなり X 商品となるため
            //    送信チェックは行わない）
            if (this.UnitData.UnitProduct.ProductName == "MSD-V41UT" ||
                this.UnitData.UnitProduct.ProductName == "MSD-V42UT")
            {
                return true;
            }
            // 制御受入対象機器の商品であれば、送信チェックは行わない
            // （MSD-V61U/MSD-V62U では ，受信元 となることが無くなり X 商品となるため
            //    送信チェックは行わない）
            if (this.UnitData.UnitProduct.ProductName == "MSD-V61U" ||
                this.UnitData.UnitProduct.ProductName == "MSD-V62U")
            {
                return true;
            }

            // ValidateAllLANTransmitter is true when no LAN operation is in receive mode, and then
            // control is refused.
            if (this.ValidateAllLANTransmitter())
            {
                return false;
            }

            // At least one operation must receive on the exact port the application is using
            // (AppConfig.PortNumber).
            if (!this.ValidateContainsReceivePortNumber())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 送信中以外のポートかどうか
        /// 送信中のポートが他者に送られないようにするため
        /// </summary>
        /// <returns></returns>
        private bool ValidateAllLANTransmitter()
        {
            // Returns false at the first operation in receive mode, and true for an empty list.
            foreach (LANOperation lan in this.UnitData.UnitLANOperation)
            {
                if (lan.Mode.Value == LANOperationModeDictionaryItem.RECEIVE)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 通信IPアドレスが同じかどうか
        /// 同じ場合は再接続が不要なため
        /// 異なった場合は再接続が必要なため
        /// </summary>
        /// <returns>同じか</returns>
        private bool TryChangeIpAddress()
        {

            // With a different address, the command is sent, the code waits 10,000 ms, and then
            // the client and AppConfig move to the new address; with the same address, the command
            // is only sent.
            if (!EqualsIpAddress())
            {
                // IPアドレスが異なった場合は先に実機側のIPアドレスを一時的に変更する
                AddressSetting ip = this.UnitData.UnitLANCommunication[0].IpAddress;
                // The target address is copied from the first LAN communication entry so the
                // client can be moved to it after the device changes.
                int[] afterIpAddress = { ip.DotAddress1, ip.DotAddress2, ip.DotAddress3, ip.DotAddress4 };
                Client.SendSetCommand(IPAddressCommand.CreateSetCommand(this.UnitData));
                Thread.Sleep(10000);
                // 再接続するためにIPアドレスを書き換える必要がある。
                Client.ChangeLANSetting(afterIpAddress, AppConfig.PortNumber);
                AppConfig.IPAddress = afterIpAddress;
            }
            else
            {
                Client.SendSetCommand(IPAddressCommand.CreateSetCommand(this.UnitData));
            }

            return true;
        }

        /// <summary>
        /// IPアドレスが同じかどうか
        /// </summary>
        /// <returns>ipアドレスが同じかどうか</returns>
        private bool EqualsIpAddress()
        {
            // The four octets are compared in order with AppConfig.IPAddress[0..3]; the first
            // mismatch returns false.
            if (this.UnitData.UnitLANCommunication[0].IpAddress.DotAddress1 != AppConfig.IPAddress[0])
            {
                return false;
            }
            if (this.UnitData.UnitLANCommunication[0].IpAddress.DotAddress2 != AppConfig.IPAddress[1])
            {
                return false;
            }
            if (this.UnitData.UnitLANCommunication[0].IpAddress.DotAddress3 != AppConfig.IPAddress[2])
            {
                return false;
            }
            if (this.UnitData.UnitLANCommunication[0].IpAddress.DotAddress4 != AppConfig.IPAddress[3])
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 受信するポートを含むかどうか
        /// </summary>
        /// <returns>含むならtrue</returns>
        private bool ValidateContainsReceivePortNumber()
        {
            foreach (LANOperation lan in this.UnitData.UnitLANOperation)
            {
                // Both conditions must hold on the same entry: receive mode and a port equal to
                // AppConfig.PortNumber.
                if (lan.Mode.Value == LANOperationModeDictionaryItem.RECEIVE && lan.Port.Value == AppConfig.PortNumber)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 設定しているオプションボードの個数
        /// </summary>
        /// <returns>オプションボードが無いなら0</returns>
        private int GetOptionBoardCount()
        {
            int optionBoardCount = 0;   // オプションボードを搭載しているかどうか

            // Products that do not implement IOptionBoard count as having 0 option boards.
            if (this.UnitData.UnitProduct is IOptionBoard)
            {
                optionBoardCount = ((IOptionBoard)this.UnitData.UnitProduct).OptionBoad;
            }

            return optionBoardCount;
        }

        /// <summary>
        /// LAN設定を変更
        /// </summary>
        /// <param name="function">変更処理</param>
        /// <param name="isConnecting">接続中かどうか</param>
        /// <returns>正常に完了したかどうか</returns>
        private bool RunChangeLANSettingFunction(Func<bool> function, bool isConnecting)
        {
            // Without a LAN link, the step runs once with no confirmation or retry.
            if (isConnecting)
            {
                return RunFunctionRetry(function);
            }
            else
            {
                return function();
            }
        }

        /// <summary>
        /// 指定した回数だけ処理を成功するまで再試行
        /// </summary>
        /// <param name="function">再試行する関数</param>
        private bool RunFunctionRetry(Func<bool> function)
        {
            // 書き込みの確認をユーザーに促し、
            // 書き込みに成功していない場合は通信できないので、
            // 何度か再通信を行う。
            var retryer = new RetryExecuter(new RetryPolicy(2, 5000));
            try
            {
                // ShowResult is handed to the executer, so between attempts the user confirms and
                // the adapter tool runs; a RetryOverException becomes false.
                return retryer.ExecuteCanCancel(
                    () =>
                    {
                        return function();
                    },
                    s => s,
                    s => ShowResult(s)   // ユーザーに書き換えたことを確認を促し、OK だった場合に次の処理に移る
                                         //   リトライ処理
                );
            }
            catch (RetryOverException)
            {
                return false;
            }
        }

        /// <summary>
        /// 通信を促すメッセージを表示
        /// </summary>
        /// <param name="result">前の設定の結果</param>
        /// <returns>OKならtrue</returns>
        private bool ShowResult(bool result)
        {
            // 書き込みの確認をユーザーに促し、
            // 書き込みに成功していない場合は通信できないので、
            // 何度か再通信を行う。

            var dialog = MessageBox.Show(Properties.Resources.ConfirmTryNetworkAdapterSetting,
                                         Properties.Resources.STR_SYSTEM_NAME,
                                         MessageBoxButtons.OKCancel);

            // Cancel returns false without starting the tool or reconnecting.
            if (dialog != DialogResult.OK)
            {
                return false;
            }

            try
            {
                // Starts a helper program from the application directory with elevation and blocks
                // until it exits.
                Process process = new Process();
                // The trailing backslash is trimmed, so joining the file name leaves exactly one
                // separator.
                string basedir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
                process.StartInfo.FileName = basedir + @"\NetworkAdapterConfigurator.exe";
                process.StartInfo.Verb = "RunAs";   // 管理者権限で起動する
                process.Start();
                process.WaitForExit();              // プロセスを閉じるの待つ
                process.Close();
            }
            catch (System.ComponentModel.Win32Exception)    // ユーザーがユーザーアカウント制御のプロンプトで「いいえ」のボタンをクリックしたときに発生
            {
                return false;
            }

            // After the tool exits, the LAN link is reopened with AppConfig's current address and
            // port; the value of Execute is not used, and the method returns true.
            RetryExecuter retryer = new RetryExecuter(new RetryPolicy(5, 3000));
            retryer.Execute(
                () =>      // ネットワークを作成するのに7秒ほどかかる
                {
                    return Client.ChangeLANSetting(AppConfig.IPAddress, AppConfig.PortNumber);  // ネットワークアダプター再起動後の初期化処理
                },
                s => s,
                null
            );

            return true;
        }

        /// <summary>
        /// 送信中のポート番号の機能番号を返す
        /// </summary>
        /// <param name="portNumber">ポート番号</param>
        /// <returns>通信機能No. OR -1(接続失敗）</returns>
        private int GetConnectableConnectionNumber(int portNumber)
        {
            // The listed models return 0 without reading the device, which callers treat as "no
            // function to skip and nothing to reconnect".
            try
            {
                // MSD-V41Uが送信中の場合、ポートが1100固定のため、
                // 読み込むポート番号に応じて送信モードを解除する。
                if (this.UnitData.UnitProduct.ProductName == "MSD-V41U" ||
                    this.UnitData.UnitProduct.ProductName == "MSD-V42U")
                {
                    return 0;
                }
                // MSD-V41UCが送信中の場合、ポートが1100固定のため、
                // 読み込むポート番号に応じて送信モードを解除する。
                if (this.UnitData.UnitProduct.ProductName == "MSD-V41UC" ||
                    this.UnitData.UnitProduct.ProductName == "MSD-V42UC")
                {
                    return 0;
                }
                // MSD-V41UTが送信中の場合、ポートが1100固定のため、
                // 読み込むポート番号に応じて送信モードを解除する。
                if (this.UnitData.UnitProduct.ProductName == "MSD-V41UT" ||
                    this.UnitData.UnitProduct.ProductName == "MSD-V42UT")
                {
                    return 0;
                }
                // MSD-V61U,MSD-V62Uが送信中の場合、ポートが1100固定のため、
                // 読み込むポート番号に応じて送信モードを解除する。
                if (this.UnitData.UnitProduct.ProductName == "MSD-V61U" ||
                    this.UnitData.UnitProduct.ProductName == "MSD-V62U")
                {
                    return 0;
                }
                // ICP-V41Uが送信中の場合、ポートが11299に接続することがなくなったため、
                // X４ホストインターフェースの設定値を読み込むことがなくなったため、
                // 読み込むポート番号に応じて送信モードを解除する。
                if (this.UnitData.UnitProduct.ProductName == "ICP-V41U")
                {
                    return 0;
                }
                // Reads every entry from the device, returns -1 when none can be connected for
                // this port, and otherwise returns the group's first connectable number.
                LANOperationGroup lanOperations = GetLANOperationsFromRealMachine();
                if (!lanOperations.ContainsConnectableConnectionNumber(portNumber))
                {
                    return -1;
                }
                return lanOperations.FirstConnectableConnectionNumber(portNumber);
            }
            catch (IOException)
            {
                // A failed device read becomes -1 instead of propagating.
                return -1;
            }
        }

        /// <summary>
        /// 全てのLAN動作の値オブジェクトからLAN動作を取得
        /// </summary>
        /// <returns>LAN動作のコレクション</returns>
        private LANOperationGroup GetLANOperationsFromRealMachine()
        {
            // Builds one value object per TCP port, numbered from 1, pairing the mode read from
            // the device with the port at index i - 1.
            int portCount = GetTCPPortCount();
            List<LANOperationValueObject> lanOperations = new List<LANOperationValueObject>();
            ReadOnlyCollection<int> portNumbers = GetPortNumbers();

            for (int i = 1; i <= portCount; ++i)
            {
                int portNumber = portNumbers[i - 1];
                LANOperationValueObject item = GetLANOperationFromRealMachine(i, portNumber);
                lanOperations.Add(item);
            }
            return new LANOperationGroup(lanOperations);
        }

        /// <summary>
        /// 装置からLAN動作を取得
        /// </summary>
        /// <param name="number">通信No. (1 OR 2 OR 3 OR 4</param>
        /// <param name="portNumber"></param>
        /// <returns></returns>
        private LANOperationValueObject GetLANOperationFromRealMachine(int number, int portNumber)
        {
            // A nonzero error code in the reply log becomes IOException, which
            // GetConnectableConnectionNumber turns into -1.
            MessageLog log = this.CommandClient.SendToUnitRetry(LANOperationModeCommand.CreateGetCommand(this.UnitData, number), 2, 500);
            if (log.ErrorCode != 0)
            {
                throw new IOException();
            }

            LANFunctionValueObject mode = LANOperationModeCommand.ConvertLANFunctionValueObject(this.UnitData.UnitProduct, log.Message);
            return new LANOperationValueObject(number)
            {
                PortNumber = portNumber,
                LANFunction = mode
            };
        }

        /// <summary>
        /// 全てのポート番号を取得
        /// </summary>
        /// <returns></returns>
        private ReadOnlyCollection<int> GetPortNumbers()
        {
            int portCount = GetTCPPortCount();
            string command = string.Empty;
            try
            {
                // When the product has no port get command, every entry gets 1100; 3 TCP ports
                // give [1100, 1100, 1100].
                command = LANOperationPortNumberCommand.CreateGetCommand(this.UnitData);
            }
            catch (KeyNotFoundException)
            {
                // 未対応ならデフォルトポート1100を返す
                return new ReadOnlyCollection<int>(Enumerable.Repeat(1100, portCount).ToList());
            }
            MessageLog log = this.CommandClient.SendToUnitRetry(command, 2, 500);
            if (log.ErrorCode != 0)
            {
                throw new IOException();
            }

            // The reply must split into exactly the full LAN port count; otherwise
            // ArgumentException is not caught here.
            return LANOperationPortNumberCommand.ConvertToPortNumbers(log.Message, this.UnitData.UnitProduct);
        }

        /// <summary>
        /// 設定可能な通信機能の個数。1 OR 2 to MaxCount
        /// </summary>
        /// <returns>通信機能の個数。1 OR 2 to MaxCount</returns>
        private int GetTCPPortCount()
        {
            // Example: 4 LAN ports and 1 option board give 3; with no IOptionBoard the count
            // equals the LAN port count.
            return this.UnitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN - GetOptionBoardCount();
        }

        /// <summary>
        /// 設定可能な通信機能の個数
        /// </summary>
        /// <returns></returns>
        private int GetFunctionCount()
        {
            // Uses the full LAN port count, so this includes ports that GetTCPPortCount removes
            // for option boards.
            return this.UnitData.UnitProduct.UnitSpecifications.PortSpec.NumberOfPortLAN;
        }
    }
}
