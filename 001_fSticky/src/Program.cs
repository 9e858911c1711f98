/*
 * Allows only one running copy by taking a byte-range lock on a file under ./config, then creates
 * Form_Main and runs a message loop with no main form.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace fSticky
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 多重起動を禁止
            // 起動中のコピーはロック用のファイルをロックしている。
            // （Mono では他のコピーのプロセス名が mono-sgen になり、プロセス名では見分けられない）
            FileStream runLock = new FileStream("./config/fSticky.lock", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try {
                // A second copy fails to lock byte 0, gets an IOException, and exits after the
                // message.
                runLock.Lock(0, 1);
            } catch (IOException) {
                MessageBox.Show("多重起動はできません。");
                return;
            }

            // 実行
            new Form_Main();
            Application.Run();
            // Keeps the FileStream reachable until Run returns, so its lock is not released early.
            GC.KeepAlive(runLock);
        }
    }
}
