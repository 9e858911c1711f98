/*
 * Checks that a second start is refused. A real fSticky.exe runs under mono in the StickyDesk
 * folder, and the test waits for it to hold config/fSticky.lock. It then calls the private
 * Program.Main in-process while one timer records and answers the message box and another ends the
 * loop after 10 s.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace fSticky.Tests
{
	public class ProgramTests
	{
		/// <summary>ロック用のファイルを別のプロセスがロックしているか</summary>
		private static bool LockedByOther(string path)
		{
			// Shared access lets the probe open the file while another process holds it; locking
			// byte 0 throws IOException when another process holds that byte.
			using (FileStream probe = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite)) {
				try {
					probe.Lock(0, 1);
					probe.Unlock(0, 1);
					return false;
				} catch (IOException) {
					return true;
				}
			}
		}

		[Fact]
		public void SecondStart_ShowsMessageAndStartsNothing()
		{
			using (StickyDesk desk = new StickyDesk()) {
				// 一つ目は本物の fSticky.exe を同じ作業フォルダで起動する
				string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fSticky.exe");
				Process first = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { WorkingDirectory = desk.Dir, UseShellExecute = false });
				string shown = null;
				try {
					// Polls up to 100 times at 100 ms, about 10 seconds, for the first process to
					// take the lock.
					for (int wait = 0; wait < 100 && !LockedByOther("./config/fSticky.lock"); wait++) {
						Thread.Sleep(100);
					}
					StickyDesk.WhenModal(f => f.GetType().Name == "MessageBoxForm", box => {
						shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
						box.DialogResult = DialogResult.OK;
					});
					// 多重起動を見逃したときは、メッセージループを止めて失敗させる
					System.Windows.Forms.Timer giveUp = new System.Windows.Forms.Timer { Interval = 10000 };
					giveUp.Tick += (sender, e) => { giveUp.Stop(); Application.Exit(); };
					giveUp.Start();
					int formsBefore = Application.OpenForms.Count;
					typeof(Form_Main).Assembly.GetType("fSticky.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
					giveUp.Stop();
					Assert.Equal(formsBefore, Application.OpenForms.Count);
				} finally {
					first.Kill();
					first.WaitForExit();
				}
				Assert.Equal("多重起動はできません。", shown);
			}
		}
	}
}
