/*
 * Starts the Windows Forms application by setting visual styles and text rendering, attaching two
 * last-resort exception handlers, and then running the main panel form. UI-thread exceptions are
 * saved through FileErrorLog and shown in a message box, after which the application exits.
 * Exceptions from other threads show their message and end the process with exit code 1.
 * ChangeResources sets the thread culture from settings, and calls to it are compiled only in
 * DEBUG builds.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace CmdEditProgram
{
    static class ApplicationStart
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Windows フォーム コントロールでビジュアル スタイルを使用できるようにします。
            Application.EnableVisualStyles();
            // 既定のテキスト描画プロセッサを設定します。
            Application.SetCompatibleTextRenderingDefault(false);

            //いつものスレッド スレッド ExceptionハンドラではUIスレッドの例外しか対応できないので追加
            Application.ThreadException += new ThreadExceptionEventHandler(MainThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OtherThreadException);


            // Run blocks on the message loop until the main form closes, so both handlers above
            // have to be attached before this call.
            Application.Run(new CmdEditProgram.frmMainPanelBRIVIRIOCmdEdit());
        }


        /// <summary>
        /// メインスレッドの例外ログ保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void MainThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                FileErrorLog errorLog = new FileErrorLog();
                errorLog.Save(e.Exception);

                MessageBox.Show(Properties.Resources.STR197, Properties.Resources.STR_SYSTEM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This runs even when saving the log or showing the message throws, so the
                // application exits after every UI-thread exception.
                Application.Exit();
            }
        }

        /// <summary>
        /// その他のスレッドの例外表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OtherThreadException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // If ExceptionObject is not an Exception, the cast throws, and the finally block
                // still ends the process.
                MessageBox.Show(((Exception)e.ExceptionObject).Message, "Error!!");
            }
            finally
            {
                Environment.Exit(1);
            }
        }
        /// <summary>
        /// リソースを変更する
        /// </summary>
        [Conditional("DEBUG")]
        static private void ChangeResources()
        {
            string ciCode = Properties.Settings.Default.CalutuerCode;
            // A null or empty setting becomes an empty string, which CreateSpecificCulture turns
            // into the invariant culture.
            string targetCi = string.IsNullOrEmpty(ciCode) ? "" : ciCode;

            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(targetCi);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.CreateSpecificCulture(targetCi);
        }
    }
}
