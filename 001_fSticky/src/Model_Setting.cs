using System.Drawing;

namespace fSticky
{
	/// <summary>
	/// 設定用モデル
	/// </summary>
	public class Model_Setting
	{
		/// <summary>
		/// 使用するフォント
		/// </summary>
		public Font	useFont;
		/// <summary>
		/// 移動ボタンを押した時、どこまで移動出来るか（px）
		/// </summary>
		public int	moveCutPx;
		/// <summary>
		/// 拡大/縮小ボタンを押した時、最小はどの大きさか（px）
		/// </summary>
		public int	resizeCutPx;
		
		// alpha情報を追加 
		public int alpha;
		
		//自動リサイズ対応
		public bool isAutoResize;
		
		
		/// <summary>
		/// Every field starts at its default value; the font stays null until the settings are
		/// loaded.
		/// </summary>
		public Model_Setting(){}
	}
}
