/*
 * Tests of a single note window, each starting from the standard a.txt note at 100,120 sized
 * 200×300 in a StickyDesk folder. They drive private mouse and key handlers by reflection, setting
 * the real cursor position where a handler measures movement from it. Each test then checks the
 * window state and the header line rewritten in data/a.txt. Moves and resizes are expected in
 * 10-pixel steps, and a minimised note is 50×50 yet saves its restored position.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace fSticky.Tests
{
	public class FormStickyTests
	{
		private static string Header(StickyDesk desk)
		{
			// Files are written with \r\n, so the first line is taken by splitting on \n and
			// trimming the \r.
			return desk.Read("data/a.txt").Split('\n')[0].TrimEnd();
		}

		/// <summary>カーソルを from に置いてボタンを押し、to まで動かして離す</summary>
		private static void Drag(Form_Sticky note, string control, Point from, Point to)
		{
			// Every handler gets the same fixed MouseEventArgs, so the distance moved has to come
			// from the cursor position set before the down and move calls.
			Cursor.Position = from;
			StickyDesk.Call(note, control + "_MouseDown", null, StickyDesk.Left);
			Cursor.Position = to;
			StickyDesk.Call(note, control + "_MouseMove", null, StickyDesk.Left);
			StickyDesk.Call(note, control + "_MouseUp", null, StickyDesk.Left);
		}

		[Fact]
		public void Edit_DoubleClickOrShiftEnterEndsEditingAndSaves()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				Form_Sticky note = desk.Notes[0];
				StickyDesk.Call(note, "txt_Note_MouseDoubleClick", null, StickyDesk.Left);
				Assert.False(StickyDesk.NoteText(note).ReadOnly);
				StickyDesk.NoteText(note).Text = "書き直した";
				StickyDesk.Call(note, "txt_Note_MouseDoubleClick", null, StickyDesk.Left);
				Assert.True(StickyDesk.NoteText(note).ReadOnly);
				Assert.EndsWith("\n書き直した", desk.Read("data/a.txt"));

				StickyDesk.Call(note, "txt_Note_MouseDoubleClick", null, StickyDesk.Left);
				StickyDesk.NoteText(note).Text = "二度目";
				StickyDesk.Call(note, "txt_Note_KeyDown", null, new KeyEventArgs(Keys.Enter | Keys.Shift));
				Assert.True(StickyDesk.NoteText(note).ReadOnly);
				Assert.EndsWith("\n二度目", desk.Read("data/a.txt"));
			}
		}

		[Fact]
		public void Drag_MovesNoteInStepsAndSaves()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				Form_Sticky note = desk.Notes[0];
				// The header's left and top follow the moved note.
				Drag(note, "Form_Sticky", new Point(150, 150), new Point(287, 204));
				// 移動量は 137, 54 なので、10 px 単位に切り捨てて 230, 170
				Assert.Equal(new Point(230, 170), note.Location);
				Assert.StartsWith("0,2,3,4,230,170,200,300,", Header(desk));
			}
		}

		[Fact]
		public void DragEdgeOrCorner_ResizesAndSaves()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				Form_Sticky note = desk.Notes[0];
				// The corner moves by 47, 53, cut to 40, 50, so 200×300 becomes 240×350.
				Drag(note, "lbl_Resize", new Point(295, 415), new Point(342, 468));
				Assert.Equal(new Size(240, 350), note.Size);
				// 左端を動かすと右端は動かない
				Drag(note, "lbl_ResizeLeft", new Point(102, 200), new Point(152, 200));
				// Moving the left edge 50 px right gives Left 150 and width 240 − 50 = 190, so the
				// right edge stays at 340.
				Assert.Equal((150, 190), (note.Left, note.Width));
				Assert.StartsWith("0,2,3,4,150,120,190,350,", Header(desk));
			}
		}

		[Fact]
		public void DoubleClickEdge_FitsText_CornerTogglesAutoResize()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				Form_Sticky note = desk.Notes[0];
				// Double-clicking the bottom edge fits the height to the text while top and width
				// stay; the new height is below 300 and a multiple of 10.
				StickyDesk.Call(note, "lbl_ResizeBottom_MouseDoubleClick", null, StickyDesk.Left);
				Assert.Equal((120, 200), (note.Top, note.Width));
				Assert.True(note.Height < 300 && note.Height % 10 == 0);

				StickyDesk.Call(note, "lbl_Resize_MouseDoubleClick", null, StickyDesk.Left);
				Assert.True(StickyDesk.Field<bool>(note, "isAutoResize"));
				// The flag is written as the header's last field, 1 when on.
				note.save();
				Assert.EndsWith(",1,", Header(desk));
				// 自動リサイズ中は端のドラッグが効かない
				Size fitted = note.Size;
				Drag(note, "lbl_ResizeRight", new Point(300, 200), new Point(400, 200));
				Assert.Equal(fitted, note.Size);
				StickyDesk.Call(note, "lbl_Resize_MouseDoubleClick", null, StickyDesk.Left);
				Assert.False(StickyDesk.Field<bool>(note, "isAutoResize"));
			}
		}

		[Fact]
		public void DoubleClick_MinimisesToIcon_IconDoubleClickRestores()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				Form_Sticky note = desk.Notes[0];
				// Double-clicking the note shrinks it to a 50×50 icon and saves status 1.
				StickyDesk.Call(note, "Form_Sticky_MouseDoubleClick", null, StickyDesk.Left);
				Assert.Equal((Form_Sticky.FORM_STATUS.MINIMUM, new Size(50, 50)), (note.formStatus, note.Size));
				Assert.StartsWith("1,", Header(desk));
				StickyDesk.Call(note, "lbl_Icon_MouseDoubleClick", null, StickyDesk.Left);
				Assert.Equal((Form_Sticky.FORM_STATUS.NORMAL, new Size(200, 300)), (note.formStatus, note.Size));
				// Restoring brings back 200×300 and saves status 0 with the current position.
				Assert.StartsWith("0,2,3,4," + note.Left + "," + note.Top + ",200,300,", Header(desk));
			}
		}

		[Fact]
		public void SaveAndLoad_RoundTripMinimisedNoteWithAutoResize()
		{
			// The header has x in both position fields, status 1, auto-resize 1 and two body
			// lines.
			using (StickyDesk desk = new StickyDesk("a.txt", "1,5,6,7,x,x,260,200,1,\r\n一行目\r\n二行目")) {
				Form_Sticky note = desk.Notes[0];
				Assert.Equal(Form_Sticky.FORM_STATUS.MINIMUM, note.formStatus);
				Assert.True(StickyDesk.Field<bool>(note, "isAutoResize"));
				Assert.Equal(new[] { "一行目", "二行目" }, StickyDesk.NoteText(note).Lines);
				note.save();
				string[] header = Header(desk).Split(',');
				// Splitting on ',' gives ten items because the header ends with a comma: the first
				// four must be kept, the ninth must be 1 and the tenth is empty.
				Assert.Equal(new[] { "1", "5", "6", "7", "1", "" }, header.Take(4).Concat(header.Skip(8)));
				// 保存した位置と大きさは、復元したときの位置と大きさ
				StickyDesk.Call(note, "setStatusNormal");
				Assert.Equal(string.Join(",", note.Left, note.Top, note.Width, note.Height), string.Join(",", header.Skip(4).Take(4)));
				// Shift_JIS にない文字も保存して読み直せる
				StickyDesk.NoteText(note).Text = "絵文字😀";
				note.save();
				StickyDesk.Call(note, "load");
				Assert.Equal("絵文字😀", StickyDesk.NoteText(note).Text);
			}
		}

		[Fact]
		public void IconClick_OpensPalette_WhoseChoiceIsSaved()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				Form_Sticky note = desk.Notes[0];
				Cursor.Position = new Point(200, 150);
				// Down, up and click are sent in the order a real click fires them, and the click
				// opens the palette as a separate Form_Setting.
				StickyDesk.Call(note, "lbl_Icon_MouseDown", null, StickyDesk.Left);
				StickyDesk.Call(note, "lbl_Icon_MouseUp", null, StickyDesk.Left);
				StickyDesk.Call(note, "lbl_Icon_MouseClick", null, StickyDesk.Left);
				Form_Setting palette = Application.OpenForms.OfType<Form_Setting>().Single();
				// The palette handlers read the clicked label from sender; label numbers are
				// 1-based, so lbl_bkcolor005 gives Form_Main.bkColors[4].
				StickyDesk.Call(palette, "lbl_icon_Click", palette.Controls["lbl_icon009"], StickyDesk.Left);
				StickyDesk.Call(palette, "lbl_bkcolor_Click", palette.Controls["lbl_bkcolor005"], StickyDesk.Left);
				StickyDesk.Call(palette, "lbl_foreColor_Click", palette.Controls["lbl_foreColor001"], StickyDesk.Left);
				// Each choice is saved at once: icon 9, background 5 and font colour 1 replace 2,
				// 3, 4.
				Assert.StartsWith("0,9,5,1,", Header(desk));
				Assert.Equal(Form_Main.bkColors[4], note.BackColor);
				// unsetFormConfig closes the palette, leaving no Form_Setting open.
				note.unsetFormConfig();
				Assert.Empty(Application.OpenForms.OfType<Form_Setting>());
			}
		}

		[Fact]
		public void NewLabel_CreatesNoteWithSameColours()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				// The new note copies icon and colours 2, 3, 4 from the note whose label was
				// clicked, in a file of its own.
				StickyDesk.Call(desk.Notes[0], "lbl_New_MouseClick", null, StickyDesk.Left);
				string created = desk.DataFiles.Single(f => f != "a.txt");
				Assert.StartsWith("0,2,3,4,", desk.Read("data/" + created));
				Assert.Equal(2, desk.Notes.Count);
			}
		}

		[Fact]
		public void Pin_TogglesTopMost()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				Form_Sticky note = desk.Notes[0];
				// Each click flips TopMost.
				StickyDesk.Call(note, "lbl_TopMost_MouseClick", null, StickyDesk.Left);
				Assert.True(note.TopMost);
				StickyDesk.Call(note, "lbl_TopMost_MouseClick", null, StickyDesk.Left);
				Assert.False(note.TopMost);
			}
		}

		[Theory]
		[InlineData(DialogResult.No, true)]
		[InlineData(DialogResult.Yes, false)]
		public void Delete_AsksThenRemovesFile(DialogResult answer, bool kept)
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				// The confirmation box is found among open forms by type name and closed with the
				// chosen answer: No keeps both file and window, Yes removes both.
				StickyDesk.WhenModal(f => f.GetType().Name == "MessageBoxForm", box => box.DialogResult = answer);
				StickyDesk.Call(desk.Notes[0], "lbl_Delete_MouseClick", null, StickyDesk.Left);
				Assert.Equal(kept, File.Exists(Path.Combine(desk.Dir, "data", "a.txt")));
				Assert.Equal(kept, desk.Notes.Any());
			}
		}

		[Fact]
		public void ClipboardMenu_CopiesAndPastesText()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", StickyDesk.Note)) {
				Form_Sticky note = desk.Notes[0];
				StickyDesk.Call(note, "mItemSetClipboard_MouseUp", null, StickyDesk.Left);
				// The copy item puts the whole note text on the clipboard, and the paste item
				// replaces the note text with the clipboard's.
				Assert.Equal("メモの本文", Clipboard.GetText());
				Clipboard.SetText("貼り付け");
				StickyDesk.Call(note, "mItemGetClipboard_MouseUp", null, StickyDesk.Left);
				Assert.Equal("貼り付け", StickyDesk.NoteText(note).Text);
			}
		}
	}
}
