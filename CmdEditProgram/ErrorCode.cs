namespace CmdEditProgram
{
    /// <summary>
    /// エラーコード
    /// </summary>
    public enum ErrorCode
    {
        // エラー
        UNDIFINED_ERROR                   = -3, // 原因不明
        CONNECTION_TIMEOUT                = -2, // 接続時のタイムアウト
        CONNECTION_ERROR                  = -1, // コネクションエラー

        // 正常
        NORMAL                            = 0x00, // 正常
        PARAMETER_ERROR                   = 0x01, // パラメータエラー

        UNDEFINED_COMMAND                 = 0x02, // 未定義コマンド
        UNAVAILABLE_COMMAND               = 0x03, // 利用不可コマンド

        UNREGISTERED_COMMAND              = 0x05, // 未登録コマンド

        DURING_EXECUTION_COMMMAND         = 0x06, // 実行中コマンド

        FAILED_AUTOMATIC_MEASUREMENT      = 0x07, // 自動計測に失敗
        FAILED_LOADING_EDID               = 0x08, // EDIDの読込み失敗

        STOP_CONDITION                    = 0x0A,  // 停止条件
        RETRY_OVER                        = 0x0B,  // リトライ回数を超過(処理命令)

        PJLink_PASSWORD_DIDNOT_MATCH      = 0x0C,  // PJLinkパスワードが一致しない

        RESERVERD_MEMORY_SIZE_IN_CAPTUREING = 0x0D,  // キャプチャ予約中のメモリサイズ
        FAILED_CAPTUREING                   = 0x0E,  // キャプチャ失敗
    }
}
