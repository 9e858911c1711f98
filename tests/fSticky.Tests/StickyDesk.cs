/*
 * Test fixture that copies the shipped images, config and doc folders into a fresh temporary
 * folder and writes the given notes into its data/ folder as Shift_JIS. It then makes that folder
 * the current directory and creates the main form. Tests reach private members through Call and
 * Field and answer modal dialogs with WhenModal. Dispose closes the note windows, disposes the
 * main form, restores the old current directory and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using fSticky;

// フォームは作業フォルダと共有の一覧を使うため、テストは一つずつ動かす
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace fSticky.Tests
{
	/// <summary>
	/// 出荷したファイルを一時フォルダに写し、そこを作業フォルダにしてプログラムのフォームを動かす
	/// </summary>
	public sealed class StickyDesk : IDisposable
	{
		public static readonly Encoding SJIS = Encoding.GetEncoding("Shift_JIS");
		/// <summary>data/a.txt などに置く通常表示のメモ</summary>
		public const string Note = "0,2,3,4,100,120,200,300,0,\r\nメモの本文";
		public readonly string Dir;
		public Form_Main Main;
		/// <summary>
		/// Captured by the field initializer, which runs before the constructor body switches the
		/// current directory.
		/// </summary>
		private readonly string beforeDir = Environment.CurrentDirectory;

		/// <param name="notes">data/ に置くメモ（ファイル名, ヘッダ行, 本文）</param>
		public StickyDesk(params string[] notes)
		{
			Dir = Path.Combine(Path.GetTempPath(), "fSticky.Tests." + Guid.NewGuid().ToString("N"));
			foreach (string folder in new[] { "images", "config", "doc" }) {
				Directory.CreateDirectory(Path.Combine(Dir, folder));
				foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder))) {
					File.Copy(file, Path.Combine(Dir, folder, Path.GetFileName(file)));
				}
			}
			Directory.CreateDirectory(Path.Combine(Dir, "data"));
			// Arguments come in name and content pairs, and an unpaired last argument is ignored.
			for (int i = 0; i + 1 < notes.Length; i += 2) {
				File.WriteAllText(Path.Combine(Dir, "data", notes[i]), notes[i + 1], SJIS);
			}
			// The switch comes before Form_Main is created, so relative paths such as
			// config/config.txt resolve inside the temporary folder.
			Environment.CurrentDirectory = Dir;
			Main = new Form_Main();
			Application.DoEvents();
		}

		public List<Form_Sticky> Notes
		{
			// A new list each time, so closing windows while looping over it, as Dispose does,
			// leaves the enumeration intact.
			get { return Application.OpenForms.OfType<Form_Sticky>().ToList(); }
		}

		public string[] DataFiles
		{
			get { return Directory.GetFiles(Path.Combine(Dir, "data")).Select(Path.GetFileName).OrderBy(n => n).ToArray(); }
		}

		/// <summary>data/ のファイルを読む（1行目がヘッダ、残りが本文）</summary>
		public string Read(string relativePath)
		{
			return File.ReadAllText(Path.Combine(Dir, relativePath), SJIS);
		}

		public static RichTextBox NoteText(Form_Sticky note)
		{
			return Field<RichTextBox>(note, "txt_Note");
		}

		public static MouseEventArgs Left
		{
			get { return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0); }
		}

		/// <summary>フォームの非公開のハンドラやメソッドを呼ぶ</summary>
		public static object Call(object target, string method, params object[] args)
		{
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			// A name that matches no method leaves info null and the call throws; the arguments
			// must fit the handler's parameters.
			return info.Invoke(target, args);
		}

		public static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
		}

		/// <summary>モーダルの画面が開いたら、その画面で action を実行する</summary>
		public static void WhenModal(Func<Form, bool> isTarget, Action<Form> action)
		{
			Timer timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) => {
				// Checks every 100 ms, which happens only while a message loop runs, such as a
				// dialog's ShowDialog loop.
				Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(isTarget);
				if (modal != null) {
					// The timer is stopped and disposed before the action, so the action runs once
					// even if it outlasts a tick.
					timer.Stop();
					timer.Dispose();
					action(modal);
				}
			};
			timer.Start();
		}

		public void Dispose()
		{
			foreach (Form_Sticky note in Notes) {
				note.Close();
			}
			Main.Dispose();
			Application.DoEvents();
			// The old directory is restored before the delete so the process no longer works
			// inside the folder it removes.
			Environment.CurrentDirectory = beforeDir;
			Directory.Delete(Dir, true);
		}
	}
}
