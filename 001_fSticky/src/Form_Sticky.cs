/*
 * Shows one borderless sticky-note window with a rich text note and keeps its state in one text
 * file per note. The user can move, resize, minimize and edit the window with the mouse. Press
 * handlers on the form, the note text, the icon and the edge labels call setMoveMode or
 * setResizeMode, which record cursor offsets in shared fields. moveMouse then uses those offsets
 * to move or resize the window on each mouse move, and the release handlers clear the mode and
 * call save. setResize is where child controls are laid out for new bounds. A new note is saved to
 * disk at once and starts in edit mode. A note opened from a file is read by load when the Load
 * event fires.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace fSticky
{
    /// <summary>
    /// 付箋の内容を表示するフォームです。
    /// 新規作成時は、マウスカーソルの位置を起点とします。
    /// フォームは上下左右と右下のドラッグで高さと幅を変更できます。
    /// 自動リサイズモードONのとき、現在のフォントサイズから適切な高さと幅にリサイズを行います。
    /// さらに文字列が追加されたり、文字列が削除された場合でも、適切な高さと幅にリサイズを行います。
    /// </summary>
    public partial class Form_Sticky : Form
    {
        /// <summary>
        /// Rich edit message that applies a PARAFORMAT2 to the current selection; PFM_LINESPACING
        /// tells the control that only the line-spacing fields are valid.
        /// </summary>
        private const int EM_SETPARAFORMAT          = 0x0447;
        private const uint PFM_LINESPACING          = 0x00000100;
        private const int WM_SETREDRAW              = 11;             // 再描画を指定

        /// <summary>
        /// 付箋の表示状態を表します。
        /// 通常または最小化から選択できます。
        /// </summary>
        public enum FORM_STATUS { NORMAL, MINIMUM };
        /// <summary>
        /// Extended window style ORed into CreateParams so the window is created as a tool window.
        /// </summary>
        const int WS_EX_TOOLWINDOW                  = 0x00000080;
        
        /// <summary>
        /// Sequential layout follows the Win32 PARAFORMAT2 field order, so the struct can be passed
        /// to the rich edit control by reference; cbSize must hold Marshal.SizeOf of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PARAFORMAT2
        {
            public uint cbSize;
            public uint dwMask;
            public short wNumbering;
            public short wReserved;
            public int dxStartIndent;
            public int dxRightIndent;
            public int dxOffset;
            public short wAlignment;
            public short cTabCount;
            /// <summary>
            /// Fixed 32-element inline array, so the marshaled size matches the native struct's
            /// tab-stop table.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public int[] rgxTabs;
            public int dySpaceBefore;
            public int dySpaceAfter;
            public int dyLineSpacing;
            public short sStyle;
            public byte bLineSpacingRule;
            public byte bOutlineLevel;
            public short wShadingWeight;
            public short wShadingStyle;
            public short wNumberingStart;
            public short wNumberingStyle;
            public short wNumberingTab;
            public short wBorderSpace;
            public short wBorderWidth;
            public short wBorders;
        }
        /// <summary>
        /// Overload used by setLineHeight, which passes the paragraph format struct by reference as
        /// lParam.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        static extern int SendMessage(IntPtr hwnd, int msg, IntPtr wparam, ref PARAFORMAT2 pf2);
        
        /// <summary>
        /// Overload used for WM_SETREDRAW, where wParam 0 stops painting and 1 resumes it.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage")]
        public static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);
        
        /// <summary>
        /// Path of the note's data file, which save and load read and write and delete removes.
        /// </summary>
        private string fileName = "";
        private Form_Main parentForm;
        /// <summary>
        /// Grid step in pixels for window position during drags; stickyConfig replaces the default
        /// of 10.
        /// </summary>
        private int moveCut = 10;
        /// <summary>
        /// Grid step in pixels for width and height during drag resize and auto resize.
        /// </summary>
        private int resizeCut = 10;

        /// <summary>
        /// Icon number is 1-based: IconNo 1 shows Form_Main.iconImages[0].
        /// </summary>
        public int IconNo
        {
        	get { return iconNo; }
        	set
        	{
        		iconNo = value;
		        lbl_Icon.Image = Form_Main.iconImages[iconNo - 1];	
        	}
        }
        
        /// <summary>
        /// Write-only variant for callers that want the change persisted to the file straight away.
        /// </summary>
        public int IconNoWithSave
        {
        	set
        	{
        		IconNo = value;
        		save();
        	}
        }
        private int iconNo;
        
        /// <summary>
        /// Background number is 1-based into Form_Main.bkColors; the note text area gets the same
        /// color.
        /// </summary>
        public int BkColorNo
        {
        	get { return bkColorNo; }
        	set
        	{
        		bkColorNo = value;
        		this.BackColor = Form_Main.bkColors[bkColorNo - 1];
        		txt_Note.BackColor = this.BackColor;
        		// Border labels use 90% of each channel, e.g. (255,240,200) becomes (229,216,180),
        		// so the edge reads slightly darker than the note.
        		var borderBkColor = Color.FromArgb((int)(this.BackColor.R * 0.9)
        		                                     , (int)(this.BackColor.G * 0.9)
        		                                     , (int)(this.BackColor.B * 0.9));
       			lbl_BorderTop.BackColor = borderBkColor;
       			lbl_BorderRight.BackColor = borderBkColor;
       			lbl_BorderBottom.BackColor = borderBkColor;
       			lbl_BorderLeft.BackColor = borderBkColor;
        	}
        }
        
        public int BkColorNoWithSave
        {
        	set
        	{
       			BkColorNo = value;
        		save();
        	}
        }
        private int bkColorNo;
        
        /// <summary>
        /// Font color number is 1-based into Form_Main.fontColors.
        /// </summary>
        public int FontColorNo
        {
        	get { return fontColorNo; }
        	set
        	{
        		fontColorNo = value;
        		txt_Note.ForeColor = Form_Main.fontColors[fontColorNo - 1];
        	}
        }
        
        public int FontColorNoWithSave
        {
        	set
        	{
       			FontColorNo = value;
        		save();
        	}
        }
        private int fontColorNo;
        
        /// <summary>
        /// Write-only bulk update from a settings model. The font is set before setLineHeight
        /// because the fixed line spacing is measured from the current font. Opacity is a
        /// percentage, e.g. alpha 90 gives 0.9.
        /// </summary>
        public Model_Setting stickyConfig
        {
        	set
        	{
        		txt_Note.Font = value.useFont;
        		setLineHeight();
        		moveCut = value.moveCutPx;
        		resizeCut = value.resizeCutPx;
        		Opacity = value.alpha / 100.0;
        		resizeCut = value.resizeCutPx;
        	}
        }
        
        /// <summary>
        /// Null while no settings window is open; lbl_Icon_MouseClick opens one only when this is
        /// null.
        /// </summary>
        Form_Setting formSetting = null;
        
        /// <summary>
        /// 呼び出し元の付箋アプリフォームを指定して、新規の付箋を作成します。
        /// </summary>
        /// <param name="prm_parentForm">呼び出し元の付箋アプリフォーム</param>
		public Form_Sticky(Form_Main prm_parentForm, string prm_fileName, int prm_iconNo, int prm_bkColorNo, int prm_fontColorNo)
		{
			InitializeComponent();
			this.parentForm = prm_parentForm;
			this.fileName = prm_fileName;
			
			IconNo = prm_iconNo;
			BkColorNo = prm_bkColorNo;
			FontColorNo = prm_fontColorNo;
			
			// マウスポインタの実際の座標を取得する
			var mousePosX = Cursor.Position.X - Width / 2;
			if (mousePosX < Screen.GetWorkingArea(this).X) {
				mousePosX = Screen.GetWorkingArea(this).X;
			}
			if (mousePosX + Width > Screen.GetWorkingArea(this).Right) {
				mousePosX = Screen.GetWorkingArea(this).Right - Width;
			}
			this.Left =  mousePosX;
				
			var mousePosY = Cursor.Position.Y - Height / 2;
			if (mousePosY < Screen.GetWorkingArea(this).Y) {
				mousePosY = Screen.GetWorkingArea(this).Y;
			}
			if (mousePosY + Height > Screen.GetWorkingArea(this).Bottom) {
				mousePosY = Screen.GetWorkingArea(this).Bottom - Height;
			}
			this.Top = mousePosY;
			
			lbl_Resize.Image = Form_Main.resizeImages;
			txt_Note.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
			setLineHeight();
			// Writes the file immediately, so a new note exists on disk even if it is never
			// edited.
			save();
			setEditMode();
		}
		
		/// <summary>
		/// True only for notes constructed from an existing file; it tells the Load handler to read
		/// that file.
		/// </summary>
		bool setLoad = false;
		
		/// <summary>
		/// Opens an existing note. Geometry, colors and text are not read here; they are read in
		/// Form_Sticky_Load through load.
		/// </summary>
		public Form_Sticky(Form_Main prm_parentForm, string prm_fileName)
		{
			InitializeComponent();
			this.parentForm = prm_parentForm;
			this.fileName = prm_fileName;
			
			lbl_Resize.Image = Form_Main.resizeImages;
			txt_Note.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
			setLineHeight();
			setLoad = true;
		}
		
		private void Form_Sticky_Load(object sender, EventArgs e)
		{
			if (setLoad) {
				load();
			}
		}
		
		// タスクバーを非表示にするため、ExStyle（拡張ウィンドウスタイル）を変更する
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // ORs the flag into the base style, so other extended style bits from the base
                // class are kept.
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

		#region 付箋本体画面外枠
		
		private void Form_Sticky_MouseDown(object sender, MouseEventArgs e)
		{
		    if (e.Button == MouseButtons.Left)
            {
				setMoveMode();
            }
		}
		
		private void Form_Sticky_MouseUp(object sender, MouseEventArgs e)
        {
        	if (e.Button == MouseButtons.Left)
        	{
        		unsetMoveMode(true);
        	}
        }
		
		private void Form_Sticky_MouseMove(object sender, MouseEventArgs e)
		{
			// Does nothing unless a move or resize was started by a press; moveMouse checks the
			// mode flags itself.
			moveMouse();
		}
		
		/// <summary>
		/// Deactivation can take away the mouse-up that would normally end a drag, so any drag in
		/// progress is finished here.
		/// </summary>
		private void Form_Sticky_Deactivate(object sender, EventArgs e)
		{
			focusOut();
		}
		private void Form_Sticky_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		    if (e.Button == MouseButtons.Left)
            {
				changeDispStatus();
            }
		}
		
		#endregion
		#region 付箋本体
		
		private void txt_Note_MouseDown(object sender, MouseEventArgs e)
		{
			// In view mode the text area acts as a drag handle; in edit mode the mouse is left for
			// text selection.
			if (e.Button == MouseButtons.Left && isEditMode == false) {
				setMoveMode();
			}
		}
		private void txt_Note_MouseMove(object sender, MouseEventArgs e)
		{
			if (isEditMode == false) {
				moveMouse();
			}
		}
		private void txt_Note_MouseUp(object sender, MouseEventArgs e)
		{
			// Checks isMoveMode so a release after an edit-mode selection does not trigger a save.
			if (e.Button == MouseButtons.Left && isMoveMode == true) {
				unsetMoveMode(true);
			}
		}
		private void txt_Note_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (isEditMode) {
				unsetEditMode();
			} else {
				setEditMode();
			}
		}
		private void txt_Note_Enter(object sender, EventArgs e)
		{
			// In view mode, focus is taken away as soon as the text box gets it, so no caret
			// appears and keys do not reach the read-only text.
			if (isEditMode == false) {
				this.ActiveControl = null;
			}
		}
		
		private void txt_Note_KeyDown(object sender, KeyEventArgs e) {
			// Shift+Enter leaves edit mode; a plain Enter still inserts a new line.
			if (isEditMode && e.KeyCode == Keys.Enter && e.Shift) {
				unsetEditMode();
			}
		}
		
		#endregion
		
		#region 付箋本体のリサイズ右下
		
		private void lbl_Resize_MouseDown(object sender, MouseEventArgs e)
		{
			// Corner drag resizes right and bottom at once; drag resize is blocked while auto
			// resize is on.
			if (e.Button == MouseButtons.Left && isAutoResize == false) {
				setResizeMode(false, true, true, false);
			}
		}

		private void lbl_Resize_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				// Saves on release even when no resize was started, e.g. while auto resize is on.
				unsetResizeMode(true);
			}
		}
		private void lbl_Resize_MouseMove(object sender, MouseEventArgs e)
		{
			moveMouse();
		}
		private void lbl_Resize_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				if (isAutoResize) {
					autoResizeModeOFF();
				} else {
					autoResizeModeON();
				}
			}
		}
		
		/// <summary>
		/// Only applies in normal display. Turns every resize handle into an inert label, with a
		/// default cursor and a disabled tooltip, and then sizes the window to the text right away.
		/// </summary>
		public void autoResizeModeON()
		{
			if (formStatus == FORM_STATUS.NORMAL) {
				setAutoResizeMode();
				ttip.SetToolTip(lbl_Resize, "ダブルクリックで自動リサイズモードOFF");
				lbl_Resize.Cursor = Cursors.Default;
				ttip.SetToolTip(lbl_ResizeTop, "（無効／自動リサイズモード）");
				lbl_ResizeTop.Cursor = Cursors.Default;
				ttip.SetToolTip(lbl_ResizeRight, "（無効／自動リサイズモード）");
				lbl_ResizeRight.Cursor = Cursors.Default;
				ttip.SetToolTip(lbl_ResizeBottom, "（無効／自動リサイズモード）");
				lbl_ResizeBottom.Cursor = Cursors.Default;
				ttip.SetToolTip(lbl_ResizeLeft, "（無効／自動リサイズモード）");
				lbl_ResizeLeft.Cursor = Cursors.Default;
				autoResize();
			}

		}
		
		public void setAutoResizeMode()
		{
			isAutoResize = true;
			lbl_Resize.Image = Form_Main.autoResizeImages;
		}
		
		/// <summary>
		/// Undoes autoResizeModeON: restores the drag cursors and tooltips of all five handles and
		/// the manual resize image. Nothing is resized.
		/// </summary>
		public void autoResizeModeOFF()
		{
			if (formStatus == FORM_STATUS.NORMAL) {
				isAutoResize = false;
				lbl_Resize.Image = Form_Main.resizeImages;
				ttip.SetToolTip(lbl_Resize, "・ドラッグでサイズ変更\r\n・ダブルクリックで自動リサイズモードON");
				lbl_Resize.Cursor = Cursors.SizeNWSE;
				ttip.SetToolTip(lbl_ResizeTop, "・ドラッグでサイズ変更\r\n・ダブルクリックで自動リサイズ");
				lbl_ResizeTop.Cursor = Cursors.SizeNS;
				ttip.SetToolTip(lbl_ResizeRight, "・ドラッグでサイズ変更\r\n・ダブルクリックで自動リサイズ");
				lbl_ResizeRight.Cursor = Cursors.SizeWE;
				ttip.SetToolTip(lbl_ResizeBottom, "・ドラッグでサイズ変更\r\n・ダブルクリックで自動リサイズ");
				lbl_ResizeBottom.Cursor = Cursors.SizeNS;
				ttip.SetToolTip(lbl_ResizeLeft, "・ドラッグでサイズ変更\r\n・ダブルクリックで自動リサイズ");
				lbl_ResizeLeft.Cursor = Cursors.SizeWE;
			}
		}
		
		#endregion
		#region 付箋本体のリサイズ上部

		private void lbl_ResizeTop_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && isAutoResize == false) {
				setResizeMode(true, false, false, false);
			}
		}
		private void lbl_ResizeTop_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				unsetResizeMode(true);
			}
		}
		private void lbl_ResizeTop_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				moveMouse();
			}
		}
		private void lbl_ResizeTop_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && isAutoResize == false) {
				// A double-click on a single edge fits only that dimension to the text, leaving
				// the opposite edge in place.
				autoResizeTop();
			}
		}
		
		#endregion
		#region 付箋本体のリサイズ右側
		
		private void lbl_ResizeRight_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && isAutoResize == false) {
				setResizeMode(false, true, false, false);
			}
		}
		private void lbl_ResizeRight_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				unsetResizeMode(true);
			}
		}
		private void lbl_ResizeRight_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				moveMouse();
			}
		}
		private void lbl_ResizeRight_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && isAutoResize == false) {
				autoResizeRight();
			}
		}
		
		#endregion
		#region 付箋本体のリサイズ下部
		
		private void lbl_ResizeBottom_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && isAutoResize == false) {
				setResizeMode(false, false, true, false);
			}
		}
		private void lbl_ResizeBottom_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				unsetResizeMode(true);
			}
		}
		private void lbl_ResizeBottom_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				moveMouse();
			}
		}
		private void lbl_ResizeBottom_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && isAutoResize == false) {
				autoResizeBottom();
			}
		}
		
		#endregion
		#region 付箋本体のリサイズ左部
		
		private void lbl_ResizeLeft_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && isAutoResize == false) {
				setResizeMode(false, false, false, true);
			}
		}
		private void lbl_ResizeLeft_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				unsetResizeMode(true);
			}
		}
		
		private void lbl_ResizeLeft_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				moveMouse();
			}
		}
		private void lbl_ResizeLeft_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && isAutoResize == false) {
				autoResizeLeft();
			}
		}
		
		#endregion
		#region アイコン
		
		private void lbl_Icon_MouseDown(object sender, MouseEventArgs e)
		{
		    if (e.Button == MouseButtons.Left)
            {
				setMoveMode();
            }
		}
		private void lbl_Icon_MouseMove(object sender, MouseEventArgs e)
		{
			moveMouse();
		}

		private void lbl_Icon_MouseUp(object sender, MouseEventArgs e)
		{
			// Saves on release of any button, not only the left one that starts a move.
			unsetMoveMode(true);
		}
		
		private void lbl_Icon_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) {
				return;
			}
			// A click counts only when the cursor is where setMoveMode recorded it on press, so
			// ending a drag on the icon does not open the settings window.
			if (mousePressPosX == Cursor.Position.X && mousePressPosY == Cursor.Position.Y) {
				if (formStatus == FORM_STATUS.NORMAL && formSetting == null) {
					setFormConfig();
				}
				// 設定が表示されている場合は、付箋のアイコンの上をクリックしても、何もしない。
			}
		}
		private void lbl_Icon_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// In minimized state the icon is the only visible control, so a double-click on it
			// restores the note.
			if (e.Button == MouseButtons.Left && formStatus == FORM_STATUS.MINIMUM) {
				changeDispStatus();
			}
		}
		#endregion
		
		#region 削除
		
		private void lbl_delete_MouseEnter(object sender, EventArgs e)
		{
			// Raised in front of other controls while hovered so the image is visible, and sent
			// back again on leave.
			lbl_Delete.BringToFront();
			lbl_Delete.Image = Form_Main.deleteImages;
		}
		private void lbl_delete_MouseLeave(object sender, EventArgs e)
		{
			lbl_Delete.Image = null;
			lbl_Delete.SendToBack();
		}
		private void lbl_Delete_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				delete();
			}
		}
		#endregion
		#region 付箋モード制御
		
        private int mousePressPosX;      // マウスが押下下された場合のカーソルのX座標
        private int mousePressPosY;      // マウスが押下下された場合のカーソルのY座標
        private int beforeMousePosX;     // マウスカーソルの移動によるマウス移動イベントのための、マウス移動前のX座標
        private int beforeMousePosY;     // マウスカーソルの移動によるマウス移動イベントのための、マウス移動前のY座標
        private bool isMoveMode;         // 付箋全体の移動モード
        
        private void setMoveMode()
		{
			// Press position is kept for click-versus-drag detection in lbl_Icon_MouseClick. The
			// offsets from the window corner keep the grab point under the cursor while moving.
			mousePressPosX = Cursor.Position.X;
			mousePressPosY = Cursor.Position.Y;
			isMoveMode = true;
			formLeftFromMX = Cursor.Position.X - Left;
			formTopFromMY = Cursor.Position.Y - Top;
		}

        /// <summary>
        /// isSave is false only from focusOut, which saves once itself after ending both modes.
        /// </summary>
        private void unsetMoveMode(bool isSave)
        {
            if (isSave) {
            	save();
            }
            isMoveMode = false;
        }
        
		/// <summary>
		/// Offsets are set by both setMoveMode and setResizeMode and read by moveMouse.
		/// </summary>
		private int formLeftFromMX;      // リサイズ／移動でのフォームの左座標（マウスカーソルとの差分）
        private int formTopFromMY;       // リサイズ／移動でのフォームの上座標（マウスカーソルとの差分）
        public FORM_STATUS formStatus;   // ノートフォームの状態
        private bool isResizeMode;       // 付箋リサイズモード
        private bool isResizeTop;        // 付箋リサイズモード（上）
        private bool isResizeRight;      // 付箋リサイズモード（右）
        private bool isResizeBottom;     // 付箋リサイズモード（下）
        private bool isResizeLeft;       // 付箋リサイズモード（左）
        private bool isAutoResize;       // 付箋自動リサイズ
        /// <summary>
        /// Distance from the cursor to the right and bottom edges at press time; right or bottom
        /// resize keeps that gap, so the edge does not jump to the cursor.
        /// </summary>
        private int endXfromMX;          // リサイズ中／右端とマウスカーソルとの差分
        private int endYfromMY;          // リサイズ中／下端とマウスカーソルとの差分
        private int sizeX;               // 通常表示時の幅（最小化時はこの値が使われる）
        private int sizeY;               // 通常表示時の高さ（最小化時はこの値が使われる）
        
        /// <summary>
        /// Flags choose which edges follow the cursor: the corner handle passes right and bottom,
        /// each edge handle passes only its own side.
        /// </summary>
        private void setResizeMode(bool prmTop, bool prmRight, bool prmBottom, bool prmLeft)
		{
        	isResizeMode = true;
        	isResizeTop = prmTop;
        	isResizeRight = prmRight;
        	isResizeBottom = prmBottom;
        	isResizeLeft = prmLeft;
			formLeftFromMX = Cursor.Position.X - Left;
			formTopFromMY = Cursor.Position.Y - Top;
			endXfromMX = Left + Width - Cursor.Position.X;
			endYfromMY = Top + Height - Cursor.Position.Y;
		}

        private void unsetResizeMode(bool isSave)
        {
            if (isSave) {
            	save();
            }
            isResizeMode = false;
        }
        
        /// <summary>
        /// Sets the window bounds and lays out the child controls for them. The text area starts
        /// below the icon at top 80 with height Height-92; for 200x300 that gives 180x208, the
        /// designer layout. At 140 or less it moves up to top 20 with height Height-32. Resize
        /// handle lengths follow the new width and height.
        /// </summary>
        private void setResize(int prm_left, int prm_top, int prm_width, int prm_height)
        {
            Bounds = new Rectangle(prm_left, prm_top, prm_width, prm_height);
			Refresh();

        	// アイコン
			if (formStatus == FORM_STATUS.NORMAL) {
            	lbl_Icon.Top = 20;
			} else {
            	lbl_Icon.Top = 10;
			}
			
            // 文字列エリアのリサイズ
            if (formStatus == FORM_STATUS.NORMAL) {
				// 高さ140以下では、テキストエリアを上に連ねて表示する。
				if (Height <= 140) {
					txt_Note.Top = 20;
	            	txt_Note.Size = new Size(Width - 20, Height - 32);
	            } else {
					txt_Note.Top = 80;
	            	txt_Note.Size = new Size(Width - 20, Height - 92);
				}
            } else {
				txt_Note.Top = 80;
            	txt_Note.Size = new Size(Width - 20, Height - 92);
            }
            
            // 移動枠
            lbl_ResizeTop.Width = Width - 28;
            lbl_ResizeBottom.Width = Width - 20;
            lbl_ResizeRight.Height = Height - 32;
            lbl_ResizeLeft.Height = Height - 16;
        }

		#endregion
		#region 付箋表示設定
		
		private void setLineHeight()
		{
			// Selects all text so the paragraph format reaches every paragraph. It is re-applied
			// after text is replaced or edited.
			txt_Note.SelectAll();
			var fontHeight = getLineHeight();
			int structSize = Marshal.SizeOf(typeof(PARAFORMAT2));

			PARAFORMAT2 paraFormat = new PARAFORMAT2();
			paraFormat.cbSize = (uint)structSize;
			paraFormat.dwMask = PFM_LINESPACING;
			paraFormat.bLineSpacingRule = 4;   // 固定の行間隔を設定する
			// Fixed spacing is given in twips; 15 twips per pixel corresponds to 1440 twips per
			// inch at 96 pixels per inch. A line height of 18 px becomes 270.
			paraFormat.dyLineSpacing = fontHeight * 15;
			SendMessage(txt_Note.Handle, EM_SETPARAFORMAT, IntPtr.Zero, ref paraFormat);
		}

        private int getLineHeight() {
        	// Measures one full-width character in the note font and adds 20%, rounded up; a
        	// measured height of 15 gives 18.
        	var fontHeight = TextRenderer.MeasureText("あ", txt_Note.Font).Height;
        	fontHeight = (int)Math.Ceiling(fontHeight * 1.2);
        	return fontHeight;
        }

        /// <summary>
        /// Fits width and height to the text while keeping the top-left corner in place.
        /// </summary>
        private void autoResize()
        {
           	var height = getAutoResizeFormHeight();
           	var width = getAutoResizeFormWidth();
        	setResize(Left, Top, width, height);
        }
        
        private void autoResizeTop()
        {
           	var height = getAutoResizeFormHeight();
        	// Keeps the bottom edge fixed: with Top 100, Height 300 and a fitted height of 170,
        	// the new top is 230 and the bottom stays at 400.
        	setResize(Left, Top + Height - height, Width, height);
        }
        
        private void autoResizeRight()
        {
           	var width = getAutoResizeFormWidth();
        	setResize(Left, Top, width, Height);
        }
        
        private void autoResizeBottom()
        {
           	var height = getAutoResizeFormHeight();
        	setResize(Left, Top, Width, height);
        }
        
        private void autoResizeLeft()
        {
           	var width = getAutoResizeFormWidth();
        	// Keeps the right edge fixed by moving Left by the change in width.
        	setResize(Left + Width - width, Top, width, Height);
        }

		private int getAutoResizeFormWidth()
		{
           	// Preferred text width plus 20 px of margin, rounded up to the resize grid. 143 gives
           	// 163, which rounds up to 170 with a step of 10. The result never goes below
           	// MinimumSize.Width.
           	var width = (int)Math.Ceiling((double)(txt_Note.PreferredSize.Width + 20) / resizeCut) * resizeCut;
           	if (width < MinimumSize.Width) {
           		width = MinimumSize.Width;
           	}
           	return width;
		}
		private int getAutoResizeFormHeight()
		{
        	// 縦方向のサイズを取得
        	int textHeight = (getLineHeight() * txt_Note.Lines.Count());
        	int height = 0;
			// 高さ50以下では、テキストエリアを上に連ねて表示するので、改行の余白サイズは少なくする。
           	if (textHeight <= 50) {
				height = (int)Math.Ceiling((double)(textHeight + 32) / resizeCut) * resizeCut;
            } else {
				height = (int)Math.Ceiling((double)(textHeight + 92) / resizeCut) * resizeCut;
			}
           	if (height < MinimumSize.Height) {
           		height = MinimumSize.Height;
           	}
           	return height;
		}
		
		/// <summary>
		/// Toggles between normal and minimized display and saves the new state.
		/// </summary>
		private void changeDispStatus()
		{
			if (formStatus == FORM_STATUS.NORMAL) {
				setStatusMinimum();
			} else {
				setStatusNormal();
			}
			save();
		}

        public void setStatusNormal()
        {
        	// 再描画を一旦停止する
	        SendMessage(new HandleRef(this, Handle), WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        	
            formStatus = FORM_STATUS.NORMAL;
            // MinimumSize is raised back before the stored size is applied, so the normal-size
            // limit holds again.
            MinimumSize = new Size(80, 80);
            
            // アイコン
            lbl_Icon.Top = 10;

            // Reverses the minimize offsets. At width 200 the icon sits at Left 80, so minimizing
            // moves Left to L+75; restoring gives L+75-100+25 = L. Top goes from T+15 back to T.
            setResize(Left - sizeX / 2 + 25, Top - 15, sizeX, sizeY);
            lbl_Resize.Visible = true;
            lbl_ResizeTop.Visible = true;
            lbl_ResizeRight.Visible = true;
            lbl_ResizeBottom.Visible = true;
            lbl_ResizeLeft.Visible = true;
            lbl_New.Visible = true;
            lbl_TopMost.Visible = true;
            lbl_Delete.Visible = true;

            ttip.SetToolTip(lbl_Icon, "・ドラッグで移動\r\n・クリックで設定を開く");
            ttip.SetToolTip(this, "・ドラッグで移動\r\n・ダブルクリックで最小化");
        	
            // 再描画を再開する
	        SendMessage(new HandleRef(this, Handle), WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
			// Painting was off during the changes, so the window is invalidated and repainted
			// explicitly once redraw is on again.
			Invalidate();
            Refresh();
        }

        public void setStatusMinimum()
        {
            // Closes any open settings window first; it is positioned relative to the full-size
            // icon.
            unsetFormConfig();
            
        	// 再描画を一旦停止する
	        SendMessage(new HandleRef(this, Handle), WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            
            // Leaves edit mode before shrinking, which saves the text if it changed.
            if (isEditMode) {
            	unsetEditMode();
            }
            formStatus = FORM_STATUS.MINIMUM;
            // Lowered so the 50x50 bounds are not clamped up to the normal 80x80 limit.
            MinimumSize = new Size(50, 50);
            // Normal size is kept here for setStatusNormal and for save, which writes it instead
            // of the 50x50 bounds.
            sizeX = Width;
            sizeY = Height;
            // Places the 50x50 window around the icon, 5 px left of it and 15 px lower.
            setResize(Left + lbl_Icon.Left - 5, Top + 15, 50, 50);
            
            // アイコン
            lbl_Icon.Top = 5;

            lbl_Resize.Visible = false;
            lbl_ResizeTop.Visible = false;
            lbl_ResizeRight.Visible = false;
            lbl_ResizeBottom.Visible = false;
            lbl_ResizeLeft.Visible = false;
            lbl_New.Visible = false;
            lbl_TopMost.Visible = false;
            lbl_Delete.Visible = false;
            
            // While minimized, the icon's tooltip shows the note text.
            ttip.SetToolTip(lbl_Icon, txt_Note.Text);
            ttip.SetToolTip(this, "・ドラッグで移動\r\n・ダブルクリックで最小化解除");
            
        	// 再描画を再開する
	        SendMessage(new HandleRef(this, Handle), WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
			Invalidate();
            Refresh();
        }
		
		#endregion
		#region 付箋、付箋リサイズモード時のマウス制御

        private void moveMouse()
        {
        	// 座標に変更がない場合（ドラッグ時のMouseMoveイベントの発行への対策）
        	if (beforeMousePosX == Cursor.Position.X
        	    && beforeMousePosY == Cursor.Position.Y) {
        	    // Returns when the screen cursor has not moved since the last call, so repeated
        	    // MouseMove events at one position do nothing.
        	    return;
        	}
        	
			beforeMousePosX = Cursor.Position.X;
			beforeMousePosY = Cursor.Position.Y;
			
        	// Size before this step, compared at the end to skip resizes that change nothing.
        	var w = Width;
        	var h = Height;
			if (isMoveMode) {
				var posX = Cursor.Position.X - formLeftFromMX;
				// Integer division snaps to the move grid: with moveCut 10, a target of 137
				// becomes 130. Negative values truncate toward zero, so -7 becomes 0.
				Left = posX / moveCut * moveCut;
				var posY = Cursor.Position.Y - formTopFromMY;
				Top = posY / moveCut * moveCut;
			}
			if (isResizeMode) {
				var newLeft = Left;
				var newTop = Top;
				var newWidth = Width;
				var newHeight = Height;
				if (isResizeTop) {
					// Top resize keeps the bottom edge fixed and snaps the new top to the move
					// grid. If the remaining height would be below the minimum, the top is pulled
					// back to leave exactly MinimumSize.Height.
					var bottom = Bottom;
					var posY = Cursor.Position.Y - formTopFromMY;
					newTop = posY / moveCut * moveCut;
					if (bottom - newTop < MinimumSize.Height) {
						newTop = bottom - MinimumSize.Height;
					}
					newHeight = bottom - newTop;
				}
				if (isResizeRight) {
					// Keeps the press-time gap to the right edge and snaps width to the resize
					// grid. With Left 100, the cursor at 295 and a gap of 5, the width becomes
					// 200.
					newWidth = (Cursor.Position.X + endXfromMX - Left) / resizeCut * resizeCut;
				}
				if (isResizeBottom) {
					newHeight = (Cursor.Position.Y + endYfromMY - Top) / resizeCut * resizeCut;
				}
				if (isResizeLeft) {
					// Left resize mirrors top resize: the right edge stays fixed and the width is
					// clamped to the minimum.
					var right = Right;
					newLeft = Cursor.Position.X - formLeftFromMX;
					newLeft = newLeft / moveCut * moveCut;
					if (right - newLeft < MinimumSize.Width) {
						newLeft = right - MinimumSize.Width;
					}
					newWidth = right - newLeft;
				}
				// 描画回数を抑えるため、幅や高さが変わった場合のみ、リサイズ処理を行う。
				if (w != newWidth || h != newHeight) {
					setResize(newLeft, newTop, newWidth, newHeight);
				}
			}
		}

		#endregion
		#region 付箋文字列編集モード制御
		
        private bool isEditMode;         // 付箋編集モード
        
        string beforeText = "";
        
        /// <summary>
        /// Records the text on entry so unsetEditMode can tell whether to save. URL detection is
        /// switched off while typing.
        /// </summary>
        private void setEditMode()
		{
			beforeText = txt_Note.Text;
			isEditMode = true;
			txt_Note.BackColor = Color.White;
			txt_Note.Cursor = Cursors.IBeam;
			txt_Note.ReadOnly = false;
			txt_Note.DetectUrls = false;
			ttip.SetToolTip(txt_Note, "ダブルクリックで編集終了");
			txt_Note.Select();
		}
		
        private void unsetEditMode()
        {
        	// Writes the file only if the text differs from the snapshot taken on entry.
        	if (beforeText != txt_Note.Text) {
        		save();
        	}
        	beforeText = "";
        	
            isEditMode = false;
			txt_Note.BackColor = BackColor;
			txt_Note.Cursor = Cursors.Arrow;
			txt_Note.ReadOnly = true;
			txt_Note.DetectUrls = true;
			ttip.SetToolTip(txt_Note, "・ドラッグで移動\r\n・ダブルクリックで編集");
			
			// Focus is dropped before spacing is re-applied, and the window is refitted if auto
			// resize is on.
			this.ActiveControl = null;
			setLineHeight();
			if (isAutoResize) {
				autoResize();
			}
        }
		
		#endregion
		#region 付箋ほか制御編
		
		/// <summary>
		/// Ends both modes without their own saves, then saves once, only when a drag was in
		/// progress at deactivation.
		/// </summary>
		private void focusOut()
		{
			if (isMoveMode || isResizeMode) {
				unsetMoveMode(false);
				unsetResizeMode(false);
				save();
			}
		}
		
		private void setFormConfig()
		{
        	formSetting = new Form_Setting(this);
        	// Places the settings window near the icon, with its bottom edge at the icon's top.
        	formSetting.Left = Left + (lbl_Icon.Left - 5) - 48;
        	formSetting.Top = Top + lbl_Icon.Top - formSetting.Height;
        	formSetting.Show();
		}

        public void unsetFormConfig()
        {
        	// Reactivates this note before closing its settings window.
        	this.Activate();
        	if (formSetting != null) {
        		formSetting.Close();
        		formSetting = null;
        	}
        }

		#endregion
		#region 
		
        /// <summary>
        /// First line: status, icon, background, font color, left, top, width, height and an
        /// auto-resize flag, each followed by a comma. The note text follows as the rest of the
        /// file. When minimized, it writes the restored position and the stored normal size, so a
        /// reload lays the note out at full size first.
        /// </summary>
        public void save()
        {
        	// Shift_JIS では書けない文字（絵文字など）も失わないよう、BOM 付き UTF-8 で保存する
        	var enc = Encoding.UTF8;
            StreamWriter sw = new StreamWriter(fileName, false, enc);
            string strAll = "";
            strAll = "" + (int)formStatus + "," + iconNo + "," + bkColorNo + "," + fontColorNo;
            if (formStatus == FORM_STATUS.NORMAL) {
            	strAll += "," + Left + "," + Top;
            } else {
            	// Same arithmetic as setStatusNormal, so the file holds the position the note
            	// returns to when restored.
            	strAll += "," + (Left - sizeX / 2 + 25) + "," + (Top - 15);
            }
			if (formStatus == FORM_STATUS.NORMAL) {
				strAll += "," + Width + "," + Height;
            } else {
            	strAll += "," + sizeX + "," + sizeY;
            }
			strAll += isAutoResize ? ",1" : ",0";
			strAll += ",";
			sw.WriteLine(strAll);
            sw.Write(txt_Note.Text);
            sw.Close();
        }

        private void load()
        {
        	// Shift_JIS is only the fallback; with BOM detection on, files written by save are
        	// read as UTF-8.
        	var enc = Encoding.GetEncoding("Shift_JIS");
            // BOM のない Shift_JIS のメモ（doc/ の説明など）もそのまま読む
            StreamReader sr = new StreamReader(fileName, enc, true);
            string strAll = sr.ReadLine();
            string[] strBuff = strAll.Split(',');
            // Fields are split on commas. For "0,1,2,3,100,200,200,300,1," index 8 is "1" and
            // index 9 is the empty text after the trailing comma, giving 10 entries.
            IconNo = int.Parse(strBuff[1]);
            BkColorNo = int.Parse(strBuff[2]);
            FontColorNo = int.Parse(strBuff[3]);
            int sx = int.Parse(strBuff[6]);
          	int sy = int.Parse(strBuff[7]);
            // An "x" in a position field centers the note on the primary screen; with a screen
            // width of 1920 and a note width of 200, Left is 860.
            int l = strBuff[4] == "x" ? (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - sx) / 2 : int.Parse(strBuff[4]);
            int t = strBuff[5] == "x" ? (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - sy) / 2 : int.Parse(strBuff[5]);
            setResize(l, t, sx, sy);
            txt_Note.Text = sr.ReadToEnd();
            // Auto resize is applied while formStatus still has its default NORMAL value;
            // autoResizeModeON has no effect in MINIMUM. The state field is read only afterwards.
            if (strBuff.Length > 9 && strBuff[8] == "1") {
            	autoResizeModeON();
            }
            formStatus = (FORM_STATUS)Int32.Parse(strBuff[0]);
            // Minimizing last lets setStatusMinimum record the full-size bounds just loaded as
            // sizeX and sizeY.
            if (formStatus == FORM_STATUS.MINIMUM) {
            	setStatusMinimum();
            }
            sr.Close();
        }

        private void delete()
        {
            // The file is removed and the window closed only after the user confirms with Yes.
            bool excuteDelete 
                = MessageBox.Show("付箋を剥がしてよろしいですか。", "削除確認", MessageBoxButtons.YesNo) == DialogResult.Yes;
            if (excuteDelete) {
                File.Delete(fileName);
                Close();
            }
        }
        #endregion
        
        private void lbl_New_MouseEnter(object sender, EventArgs e)
		{
			lbl_New.Image = Form_Main.newImages;
		}
		
		private void lbl_New_MouseLeave(object sender, EventArgs e)
		{
			lbl_New.Image = null;
		}
		
		private void lbl_New_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				// The new note copies this note's icon and colors; Form_Main creates it.
				parentForm.createNewSticky(IconNo, BkColorNo, FontColorNo);
			}
		}
		
		private void lbl_TopMost_MouseEnter(object sender, EventArgs e)
		{
			lbl_TopMost.Image = Form_Main.lockImages;
		}
		
		private void lbl_TopMost_MouseLeave(object sender, EventArgs e)
		{
			// While TopMost is on, the lock image stays shown after the cursor leaves and acts as
			// the on indicator.
			if (TopMost == false) {
				lbl_TopMost.Image = null;
			}
		}
		
		private void lbl_TopMost_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				TopMost = !TopMost;
			}
		}
		private void mItemSetClipboard_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				ExportClipboard();
			}
		}
		
        private void ExportClipboard()
        {
            // Does nothing for an empty note.
            if (txt_Note.Text != "") {
                Clipboard.SetText(txt_Note.Text);
            }
        }
		
		private void mItemGetClipboard_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) {
				// Pasting replaces the whole text, so line spacing is re-applied and the window
				// refitted if auto resize is on.
				getClipboard();
				setLineHeight();
				if (isAutoResize) {
					autoResize();
				}
			}
		}
		
		private void getClipboard()
		{
			txt_Note.Text = Clipboard.GetText();
		}
		
        private void txt_Note_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Links are detected only outside edit mode, so this runs only in view mode; the link
            // text is passed to Process.Start.
            System.Diagnostics.Process.Start(e.LinkText);
        }
    }
}
