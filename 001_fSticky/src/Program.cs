using System;
using System.Windows.Forms;
using System.Diagnostics;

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
            Process myProcess = Process.GetCurrentProcess();
            // Every process with this executable's name counts, this one included, so a length
            // above one means another copy is already running.
            Process[] ps = Process.GetProcessesByName(myProcess.ProcessName);
            if (1 < ps.Length) {
                MessageBox.Show("多重起動はできません。");
                return;
            }

            // 実行
            new Form_Main();
            // No form is passed here, so the message loop keeps running until Application.Exit is
            // called.
            Application.Run();
        }
    }
}
