using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace fSticky.Tests
{
	public class FormMainTests
	{
		private const string Note = "0,2,3,4,100,120,200,300,0,\r\nメモの本文";

		[Fact]
		public void Start_LoadsConfigAndShowsEveryNote()
		{
			using (StickyDesk desk = new StickyDesk("a.txt", Note, "b.txt", "0,1,1,8,10,10,200,300,0,\r\n二枚目")) {
				Assert.Equal(90, desk.Main.commitSetting.alpha);
				Assert.Equal(new[] { "メモの本文", "二枚目" }, desk.Notes.Select(n => StickyDesk.Field<RichTextBox>(n, "txt_Note").Text).OrderBy(t => t.Length).Reverse());
				Form_Sticky first = desk.Notes.Single(n => n.IconNo == 2);
				Assert.Equal((3, 4, 100, 120, 200, 300), (first.BkColorNo, first.FontColorNo, first.Left, first.Top, first.Width, first.Height));
				Assert.Equal(0.9, first.Opacity, 2);
			}
		}
	}
}
