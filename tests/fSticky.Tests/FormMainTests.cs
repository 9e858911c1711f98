/*
 * Tests of the tray-side main form, each run inside a StickyDesk temporary folder. They call its
 * private menu and tray handlers by reflection, then check the note files in data/,
 * config/config.txt and the open note windows. A note file's first line is a header of status,
 * icon, background colour, font colour, left, top, width, height and auto-resize flag; the rest is
 * the note text. Modal dialogs are answered by a WhenModal timer armed before the handler that
 * opens them.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace fSticky.Tests
{
	public class FormMainTests
	{
		/// <summary>
		/// Reads a note's text from its private rich text box.
		/// </summary>
		private static string Text(Form_Sticky note)
		{
			return StickyDesk.NoteText(note).Text;
		}

		[Fact]
		public void Start_LoadsConfigAndShowsEveryNote()
		{
			// b.txt has icon 1 at 10,10, so IconNo 2 picks out the a.txt note.
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note, "b.txt", "0,1,1,8,10,10,200,300,0,\r\n二枚目")) {
				// These four values come from the shipped config file copied into the test folder.
				Assert.Equal((10, 10, 90, false), (desk.Main.commitSetting.moveCutPx, desk.Main.commitSetting.resizeCutPx, desk.Main.commitSetting.alpha, desk.Main.commitSetting.isAutoResize));
				Assert.Equal(new[] { "メモの本文", "二枚目" }, desk.Notes.Select(Text).OrderBy(t => t));
				Form_Sticky first = desk.Notes.Single(n => n.IconNo == 2);
				Assert.Equal(new[] { 3, 4, 100, 120, 200, 300 }, new[] { first.BkColorNo, first.FontColorNo, first.Left, first.Top, first.Width, first.Height });
				// Opacity is the configured alpha over 100: 90 gives 0.9.
				Assert.Equal(0.9, first.Opacity, 2);
			}
		}

		[Fact]
		public void NewNote_FromMenuAndTrayDoubleClick_WritesNoteFiles()
		{
			using (StickyDesk desk = new StickyDesk()) {
				// Both the New menu item and a tray double-click create a note, and each writes a
				// separate file whose header starts 0,1,1,8.
				StickyDesk.Call(desk.Main, "mItemNew_MouseUp", null, StickyDesk.Left);
				System.Threading.Thread.Sleep(5);
				StickyDesk.Call(desk.Main, "ntfIcon_MouseDoubleClick", null, StickyDesk.Left);
				Assert.Equal(2, desk.DataFiles.Length);
				Assert.All(desk.DataFiles, f => Assert.StartsWith("0,1,1,8,", desk.Read("data/" + f)));
				Assert.Equal(2, desk.Notes.Count);
			}
		}

		/// <summary>設定画面で不透明度と自動リサイズを変え、ボタンを押す</summary>
		private static void ChangeConfig(StickyDesk desk, string button)
		{
			// The watcher must be armed before the menu handler, because that handler shows the
			// dialog modally and returns only once a button closes it; the timer fires inside the
			// dialog's message loop.
			StickyDesk.WhenModal(f => f is Form_Config, config => {
				((NumericUpDown)config.Controls["num_Alpha"]).Value = 40;
				((CheckBox)config.Controls["chk_AutoResize"]).Checked = true;
				((Button)config.Controls[button]).PerformClick();
			});
			StickyDesk.Call(desk.Main, "mItemConfig_MouseUp", null, StickyDesk.Left);
		}

		[Fact]
		public void Config_OkSavesAndAppliesToVisibleNotes_CancelChangesNothing()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				// Cancel must leave config.txt byte for byte unchanged and the visible note at its
				// old opacity.
				string before = desk.Read("config/config.txt");
				ChangeConfig(desk, "btn_Cancel");
				Assert.Equal(before, desk.Read("config/config.txt"));
				Assert.Equal(0.9, desk.Notes[0].Opacity, 2);

				ChangeConfig(desk, "btn_OK");
				// OK writes alpha 40 and auto-resize 1 at the end of the config line and reapplies
				// 0.4 opacity to the open note.
				Assert.EndsWith(",10,10,40,1,", desk.Read("config/config.txt").TrimEnd());
				Assert.Equal(0.4, desk.Notes[0].Opacity, 2);
				Assert.True(desk.Main.commitSetting.isAutoResize);
			}
		}

		[Fact]
		public void ConfigSaveAndLoad_RoundTripBoldFontAndAutoResize()
		{
			using (StickyDesk desk = new StickyDesk()) {
				// A bold 12-point font and non-default numbers make each saved field
				// distinguishable after reload.
				desk.Main.commitSetting = new Model_Setting { useFont = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold), moveCutPx = 5, resizeCutPx = 7, alpha = 60, isAutoResize = true };
				StickyDesk.Call(desk.Main, "configSave");
				StickyDesk.Call(desk.Main, "configLoad");
				Model_Setting loaded = desk.Main.commitSetting;
				Assert.Equal((FontStyle.Bold, 12f, 5, 7, 60, true), (loaded.useFont.Style, loaded.useFont.Size, loaded.moveCutPx, loaded.resizeCutPx, loaded.alpha, loaded.isAutoResize));
				// 自動リサイズ欄のない古い7項目の行はOFFで読む
				File.WriteAllText("config/config.txt", "Sans,9,0,10,10,90,1", StickyDesk.SJIS);
				StickyDesk.Call(desk.Main, "configLoad");
				Assert.Equal((FontStyle.Regular, false), (desk.Main.commitSetting.useFont.Style, desk.Main.commitSetting.isAutoResize));
			}
		}

		[Fact]
		public void AllAction_MinimizeRestoreAndAutoResize_SaveEveryVisibleNote()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note, "b.txt", "0,1,1,8,10,10,200,300,0,\r\n二枚目")) {
				// Minimising all notes saves each at once, so a.txt's header switches its status
				// field to 1 straight away.
				StickyDesk.Call(desk.Main, "mItemAllMinimize_MouseUp", null, StickyDesk.Left);
				Assert.All(desk.Notes, n => Assert.Equal(Form_Sticky.FORM_STATUS.MINIMUM, n.formStatus));
				string minimised = desk.Read("data/a.txt");
				Assert.StartsWith("1,2,3,4,", minimised);

				// 最小化中に保存した位置は、復元した位置と同じ
				StickyDesk.Call(desk.Main, "mItemAllMaximize_MouseUp", null, StickyDesk.Left);
				Assert.All(desk.Notes, n => Assert.Equal(Form_Sticky.FORM_STATUS.NORMAL, n.formStatus));
				Form_Sticky note = desk.Notes.Single(n => n.IconNo == 2);
				// The minimised header already held the position the note returns to, and
				// restoring rewrites only the status field.
				Assert.StartsWith("1,2,3,4," + note.Left + "," + note.Top + ",200,300,0,", minimised);
				Assert.StartsWith("0,2,3,4," + note.Left + "," + note.Top + ",200,300,0,", desk.Read("data/a.txt"));

				StickyDesk.Call(desk.Main, "mItemAllAutoResizeON_MouseUp", null, StickyDesk.Left);
				// Only the header line is checked, where the auto-resize flag is the last field
				// before the trailing comma.
				Assert.All(desk.DataFiles, f => Assert.EndsWith(",1,", desk.Read("data/" + f).Split('\n')[0].TrimEnd()));
				StickyDesk.Call(desk.Main, "mItemAllAutoResizeOFF_MouseUp", null, StickyDesk.Left);
				Assert.All(desk.DataFiles, f => Assert.EndsWith(",0,", desk.Read("data/" + f).Split('\n')[0].TrimEnd()));
			}
		}

		[Fact]
		public void HowToUseAndAboutTool_CopyTheDocNoteOnceAndShowIt()
		{
			using (StickyDesk desk = new StickyDesk()) {
				StickyDesk.Call(desk.Main, "mItemHowToUse_MouseUp", null, StickyDesk.Left);
				StickyDesk.Call(desk.Main, "mItemHowToUse_MouseUp", null, StickyDesk.Left);
				StickyDesk.Call(desk.Main, "mItemAboutTool_MouseUp", null, StickyDesk.Left);
				Assert.Equal(new[] { "copyright.txt", "manual.txt" }, desk.DataFiles);
				Assert.Equal(2, desk.Notes.Count);
				Assert.Contains(desk.Notes, n => Text(n).Contains("使い方"));
				// ヘッダの x は画面の中央に置く
				Form_Sticky manual = desk.Notes.Single(n => Text(n).Contains("使い方"));
				// For a 1024-pixel-wide primary screen and a 200-pixel note this expects Left 412.
				Assert.Equal((Screen.PrimaryScreen.Bounds.Width - manual.Width) / 2, manual.Left);
			}
		}

		[Fact]
		public void TrayClick_ActivatesNotesAndReappliesOpacity()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				// Forcing opacity to 1.0 first shows that the tray click sets it back from the
				// config alpha, 90 giving 0.9.
				desk.Notes[0].Opacity = 1.0;
				StickyDesk.Call(desk.Main, "ntfIcon_MouseClick", null, StickyDesk.Left);
				Assert.Equal(0.9, desk.Notes[0].Opacity, 2);
			}
		}

		[Fact]
		public void Exit_ClosesNotesAndRemovesTrayIcon()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				// The tray icon is read from a private field so its Disposed event can report its
				// removal.
				NotifyIcon tray = StickyDesk.Field<NotifyIcon>(desk.Main, "ntfIcon");
				bool disposed = false;
				tray.Disposed += (sender, e) => disposed = true;
				// 終了はメッセージループの中で選ばれ、ループが終わると後片付けが走る
				Timer exit = new Timer { Interval = 100 };
				exit.Tick += (sender, e) => { exit.Stop(); StickyDesk.Call(desk.Main, "mItemExit_MouseUp", null, StickyDesk.Left); };
				exit.Start();
				Application.Run();
				// Application.Run returns once the exit handler ends the loop, and by then every
				// note window is closed.
				Assert.Empty(desk.Notes);
				Assert.True(disposed);
			}
		}
	}
}
