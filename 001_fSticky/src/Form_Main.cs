/*
 * Runs a tray-resident sticky-note manager: the constructor loads shared images and color palettes
 * into static lists, reads settings from ./config/config.txt, then opens one Form_Sticky per file
 * in ./data/. Every open sticky is kept in stickyList and receives the shared commitSetting
 * object. Tray menu handlers create notes, edit and save settings, or apply an action to the
 * visible notes in the list. A ten-minute timer and a tray click both reapply the configured
 * opacity to the visible notes.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace fSticky
{

	/// <summary>
	/// Form_Main の概要の説明です。
	/// </summary>
	public class Form_Main : System.Windows.Forms.Form
	{
		/// <summary>
		/// メイン画像
		/// </summary>
		public static List<Image> iconImages = new List<Image>();
		/// <summary>
		/// 背景カラー
		/// </summary>
		public static List<Color> bkColors = new List<Color>();
		/// <summary>
		/// 文字カラー
		/// </summary>
		public static List<Color> fontColors = new List<Color>();
		/// <summary>
		/// リサイズ画像
		/// </summary>
		public static Image resizeImages;
		/// <summary>
		/// 自動リサイズ画像
		/// </summary>
		public static Image autoResizeImages;
		/// <summary>
		/// 削除画像
		/// </summary>
		public static Image deleteImages;
		/// <summary>
		/// 新規作成画像
		/// </summary>
		public static Image newImages;
		/// <summary>
		/// 文章固定画像
		/// </summary>
		public static Image lockImages;
		
		
		//メモリ保持用のリスト
		List<Form_Sticky> stickyList = new List<Form_Sticky>();
		//各メモで使用する設定を管理
		public Model_Setting commitSetting;
		
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.NotifyIcon ntfIcon;
		private System.Windows.Forms.ContextMenuStrip ctmMain;
		private System.Windows.Forms.ToolStripMenuItem mItemNew;
		private System.Windows.Forms.ToolStripMenuItem mItemConfig;
		private System.Windows.Forms.ToolStripMenuItem mItemAboutTool;
		private System.Windows.Forms.ToolStripMenuItem mItemExit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mItemHowToUse;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem mItemAllAction;
		private System.Windows.Forms.ToolStripMenuItem mItemAllMinimize;
		private System.Windows.Forms.ToolStripMenuItem mItemAllMaximize;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem mItemAllAutoResizeON;
		private System.Windows.Forms.ToolStripMenuItem mItemAllAutoResizeOFF;
		/// <summary>
		/// Enabled in InitializeComponent with a 600000 ms interval, so reSetTimer_Tick runs every
		/// ten minutes.
		/// </summary>
		private System.Windows.Forms.Timer reSetTimer;
		
		public Form_Main()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			int loopNo;
			Image getImages;
			//アイコン
			for(loopNo = 1; loopNo <= 9 ; loopNo++)
			{
				// The loop builds icon001.png through icon009.png; this fixed "icon00" prefix only
				// fits single-digit numbers.
				getImages = Image.FromFile("./images/icon00" + loopNo.ToString() + ".png");
				iconImages.Add(getImages);
			}
			//リサイズ
			resizeImages = Image.FromFile("./images/resize.png");
			//自動リサイズ
			autoResizeImages = Image.FromFile("./images/autoresize.png");
			//削除
			deleteImages = Image.FromFile("./images/delete.png");
			//新規作成
			newImages = Image.FromFile("./images/new.png");
			//固定
			lockImages = Image.FromFile("./images/lock.png");
			
			//新規作成のカラーから背景色とフォントカラーを別個で管理
			//全部で9個
			//iconと同じNo.がパステルカラー ＆ No.9は白ベース
			Color setColor = new Color();
			//フォーマル１
			setColor = Color.FromArgb(252, 213, 181);
			// Insertion order sets each color's list index, so bkColors and fontColors each end up
			// with nine entries in the order written here.
			bkColors.Add(setColor);
			//フォーマル２
			setColor = Color.FromArgb(230, 185, 184);
			bkColors.Add(setColor);
			//フォーマル３
			setColor = Color.FromArgb(204, 193, 218);
			bkColors.Add(setColor);
			//フォーマル４
			setColor = Color.FromArgb(185, 205, 229);
			bkColors.Add(setColor);
			//フォーマル５
			setColor = Color.FromArgb(183, 222, 232);
			bkColors.Add(setColor);
			//フォーマル６
			setColor = Color.FromArgb(215, 228, 189);
			bkColors.Add(setColor);
			//フォーマル７
			setColor = Color.FromArgb(196, 189, 151);
			bkColors.Add(setColor);
			//フォーマル８
			setColor = Color.FromArgb(217, 217, 217);
			bkColors.Add(setColor);
			//フォーマル９
			setColor = Color.FromArgb(255, 255, 255);
			bkColors.Add(setColor);

			//エビちゃんカラー１
			setColor = Color.FromArgb(228, 108, 10);
			fontColors.Add(setColor);
			//エビちゃんカラー２
			setColor = Color.FromArgb(149, 55, 53);
			fontColors.Add(setColor);
			//エビちゃんカラー３
			setColor = Color.FromArgb(96, 74, 123);
			fontColors.Add(setColor);
			//エビちゃんカラー４
			setColor = Color.FromArgb(55, 96, 146);
			fontColors.Add(setColor);
			//エビちゃんカラー５
			setColor = Color.FromArgb(49, 133, 156);
			fontColors.Add(setColor);
			//エビちゃんカラー６
			setColor = Color.FromArgb(79, 98, 40);
			fontColors.Add(setColor);
			//エビちゃんカラー７
			setColor = Color.FromArgb(74, 69, 42);
			fontColors.Add(setColor);
			//エビちゃんカラー８
			setColor = Color.FromArgb(89, 89, 89);
			fontColors.Add(setColor);
			//エビちゃんカラー９
			setColor = Color.FromArgb(44, 44, 44);
			fontColors.Add(setColor);
			
			// Must run before the data folder is read, because each sticky created below is given
			// commitSetting.
			configLoad();
			
			//データフォルダから読み込み
			string[] filesPath = System.IO.Directory.GetFiles("./data/");
			Form_Sticky getSticky;
			foreach(string getFilePath in filesPath)
			{
				getSticky = new Form_Sticky(this,getFilePath);
				stickyList.Add(getSticky);
				// The setting is assigned after construction and before Show, so the note has it
				// by the time it is displayed.
				getSticky.stickyConfig = commitSetting;
				getSticky.Show();
			}
			
			Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
		}
		
		/// <summary>
		/// The three numbers are passed unchanged to the Form_Sticky constructor; both tray entry
		/// points use 1, 1, 8.
		/// </summary>
		public void createNewSticky(int prm_iconNo, int prm_bkColorNo, int prm_fontColorNo)
		{
			//新規作成
			DateTime getDate = System.DateTime.Now;
			//./data/20110710201410.txt
			string filePath = "./data/" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + getDate.Millisecond.ToString() + ".txt";
			// The file name is built from a timestamp plus the unpadded millisecond count, so a
			// millisecond of 7 adds the suffix "_7".
			Form_Sticky getSticky = new Form_Sticky(this,filePath,prm_iconNo,prm_bkColorNo,prm_fontColorNo);
			
			getSticky.stickyConfig = commitSetting;
			// The setting is attached first, and auto-resize is switched on only for new notes;
			// notes loaded from files are not changed here.
			if(commitSetting.isAutoResize)
			{
				//自動リサイズモードがオン＋新規作成＝チェックオンに
				getSticky.setAutoResizeMode();
			}
			stickyList.Add(getSticky);
			getSticky.Show();
		}
		
		/// <summary>
		/// 新規作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void	mItemNew_MouseUp(object sender, MouseEventArgs e)
		{
			// Only a left-button release acts; other buttons fall through so the menu behaves as
			// usual.
			if(e.Button != MouseButtons.Left)
				return;
			//新規作成
			createNewSticky(1,1,8);
		}
		
		/// <summary>
		/// 設定
		/// </summary>
		void mItemConfig_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;
			//設定してもらう
			setConfig();
		}
		
		private void setConfig()
		{
			Form_Config getConfig = new Form_Config(commitSetting);
			// ShowDialog blocks until the dialog closes; any result other than OK leaves
			// commitSetting and the file unchanged.
			DialogResult getResult = getConfig.ShowDialog();
			if(getResult == DialogResult.OK)
			{
				// The edited setting object replaces the shared reference, so each note must be
				// handed the new one.
				commitSetting = getConfig.ApliSetting;
				foreach(Form_Sticky getSticky in stickyList)
				{
					// Hidden notes keep the object they already hold.
					if(getSticky.Visible)
					{
						getSticky.stickyConfig = commitSetting;
					}
				}
				// Saved only after a confirmed change, overwriting the whole config line.
				configSave();
			}
			
		}
		
		/// <summary>
		/// 説明
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mItemHowToUse_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;
			//説明メモが既にあれば開かない
			if(! System.IO.File.Exists("./data/manual.txt"))
			{
				System.IO.File.Copy("./doc/manual.txt","./data/manual.txt");
				Form_Sticky getSticky = new Form_Sticky(this,"./data/manual.txt");
				stickyList.Add(getSticky);
				getSticky.stickyConfig = commitSetting;
				getSticky.Show();
			}
		}
		
		/// <summary>
		/// ツールについて
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mItemAboutTool_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;
			//説明メモが既にあれば開かない
			if(! System.IO.File.Exists("./data/copyright.txt"))
			{
				System.IO.File.Copy("./doc/copyright.txt","./data/copyright.txt");
				Form_Sticky getSticky = new Form_Sticky(this,"./data/copyright.txt");
				stickyList.Add(getSticky);
				getSticky.stickyConfig = commitSetting;
				getSticky.Show();
			}
		}
		
		/// <summary>
		/// 終了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mItemExit_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;
			//ガチ消し前の処理
			//タスクトレイアイコンを片付けないと見た目がアレ
			Application.Exit();
		}
		
		/// <summary>
		/// アプリケーション終了
		/// </summary>
		void Application_ApplicationExit(object sender, EventArgs e)
		{
			// Disposing the NotifyIcon removes the tray icon right away.
			ntfIcon.Dispose();
			// Removal matches by target and method, so the newly created delegate unregisters the
			// handler added in the constructor.
			Application.ApplicationExit -= new EventHandler(Application_ApplicationExit);
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// Connects the tray icon to ctmMain and wires each menu item's MouseUp to a handler in
		/// this class.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
			this.ntfIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.ctmMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mItemNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemConfig = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemAllAction = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemAllMinimize = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemAllMaximize = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemAllAutoResizeON = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemAllAutoResizeOFF = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemHowToUse = new System.Windows.Forms.ToolStripMenuItem();
			this.mItemAboutTool = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.reSetTimer = new System.Windows.Forms.Timer(this.components);
			this.ctmMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// ntfIcon
			// 
			this.ntfIcon.ContextMenuStrip = this.ctmMain;
			this.ntfIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("ntfIcon.Icon")));
			this.ntfIcon.Text = "Lannevo";
			this.ntfIcon.Visible = true;
			this.ntfIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ntfIcon_MouseClick);
			this.ntfIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ntfIcon_MouseDoubleClick);
			// 
			// ctmMain
			// 
			this.ctmMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mItemNew,
				this.mItemConfig,
				this.toolStripSeparator3,
				this.mItemAllAction,
				this.toolStripSeparator1,
				this.mItemHowToUse,
				this.mItemAboutTool,
				this.toolStripSeparator2,
				this.mItemExit});
			this.ctmMain.Name = "ctmMain";
			this.ctmMain.ShowImageMargin = false;
			this.ctmMain.Size = new System.Drawing.Size(172, 154);
			// 
			// mItemNew
			// 
			this.mItemNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mItemNew.Name = "mItemNew";
			this.mItemNew.Size = new System.Drawing.Size(171, 22);
			this.mItemNew.Text = "新規作成";
			this.mItemNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mItemNew_MouseUp);
			// 
			// mItemConfig
			// 
			this.mItemConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mItemConfig.Name = "mItemConfig";
			this.mItemConfig.Size = new System.Drawing.Size(171, 22);
			this.mItemConfig.Text = "設定を開く";
			this.mItemConfig.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mItemConfig_MouseUp);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(168, 6);
			// 
			// mItemAllAction
			// 
			this.mItemAllAction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mItemAllAction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mItemAllMinimize,
				this.mItemAllMaximize,
				this.toolStripSeparator4,
				this.mItemAllAutoResizeON,
				this.mItemAllAutoResizeOFF});
			this.mItemAllAction.Name = "mItemAllAction";
			this.mItemAllAction.Size = new System.Drawing.Size(171, 22);
			this.mItemAllAction.Text = "一括指示";
			// 
			// mItemAllMinimize
			// 
			this.mItemAllMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mItemAllMinimize.Name = "mItemAllMinimize";
			this.mItemAllMinimize.Size = new System.Drawing.Size(207, 22);
			this.mItemAllMinimize.Text = "最小化";
			this.mItemAllMinimize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mItemAllMinimize_MouseUp);
			// 
			// mItemAllMaximize
			// 
			this.mItemAllMaximize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mItemAllMaximize.Name = "mItemAllMaximize";
			this.mItemAllMaximize.Size = new System.Drawing.Size(207, 22);
			this.mItemAllMaximize.Text = "復元";
			this.mItemAllMaximize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mItemAllMaximize_MouseUp);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(204, 6);
			// 
			// mItemAllAutoResizeON
			// 
			this.mItemAllAutoResizeON.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mItemAllAutoResizeON.Name = "mItemAllAutoResizeON";
			this.mItemAllAutoResizeON.Size = new System.Drawing.Size(207, 22);
			this.mItemAllAutoResizeON.Text = "自動リサイズモードON";
			this.mItemAllAutoResizeON.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mItemAllAutoResizeON_MouseUp);
			// 
			// mItemAllAutoResizeOFF
			// 
			this.mItemAllAutoResizeOFF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mItemAllAutoResizeOFF.Name = "mItemAllAutoResizeOFF";
			this.mItemAllAutoResizeOFF.Size = new System.Drawing.Size(207, 22);
			this.mItemAllAutoResizeOFF.Text = "自動リサイズモードOFF";
			this.mItemAllAutoResizeOFF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mItemAllAutoResizeOFF_MouseUp);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
			// 
			// mItemHowToUse
			// 
			this.mItemHowToUse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mItemHowToUse.Name = "mItemHowToUse";
			this.mItemHowToUse.Size = new System.Drawing.Size(171, 22);
			this.mItemHowToUse.Text = "使い方";
			this.mItemHowToUse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mItemHowToUse_MouseUp);
			// 
			// mItemAboutTool
			// 
			this.mItemAboutTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mItemAboutTool.Name = "mItemAboutTool";
			this.mItemAboutTool.Size = new System.Drawing.Size(171, 22);
			this.mItemAboutTool.Text = "ツールについて";
			this.mItemAboutTool.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mItemAboutTool_MouseUp);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(168, 6);
			// 
			// mItemExit
			// 
			this.mItemExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mItemExit.Name = "mItemExit";
			this.mItemExit.Size = new System.Drawing.Size(171, 22);
			this.mItemExit.Text = "アプリケーション終了";
			this.mItemExit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mItemExit_MouseUp);
			// 
			// reSetTimer
			// 
			this.reSetTimer.Enabled = true;
			this.reSetTimer.Interval = 600000;
			this.reSetTimer.Tick += new System.EventHandler(this.reSetTimer_Tick);
			// 
			// Form_Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(94, 73);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_Main";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "fSticky";
			this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.ctmMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		
		/// <summary>
		/// 一括処理：最小化を実行する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mItemAllMinimize_MouseUp(object sender, MouseEventArgs e)
		{
			// Acts only on visible notes in NORMAL state and saves each changed note at once.
			if(e.Button != MouseButtons.Left)
				return;
			foreach(Form_Sticky getSticky in stickyList)
			{
				if(getSticky.Visible && getSticky.formStatus == Form_Sticky.FORM_STATUS.NORMAL)
				{
					getSticky.setStatusMinimum();
					getSticky.save();
				}
			}
		}
		
		/// <summary>
		/// 一括処理：最大化（復元）を実行する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mItemAllMaximize_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;
			foreach(Form_Sticky getSticky in stickyList)
			{
				// The reverse of minimize: only visible notes in MINIMUM state are restored and
				// saved.
				if(getSticky.Visible && getSticky.formStatus == Form_Sticky.FORM_STATUS.MINIMUM)
				{
					getSticky.setStatusNormal();
					getSticky.save();
				}
			}
		}
		
		/// <summary>
		/// 一括処理：自動リサイズモードをONにする
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mItemAllAutoResizeON_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;
			foreach(Form_Sticky getSticky in stickyList)
			{
				// Minimized and hidden notes are skipped by both auto-resize bulk actions.
				if(getSticky.Visible && getSticky.formStatus == Form_Sticky.FORM_STATUS.NORMAL)
				{
					getSticky.autoResizeModeON();
					getSticky.save();
				}
			}
		}
		
		/// <summary>
		/// 一括処理：自動リサイズモードをOFFにする
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void mItemAllAutoResizeOFF_MouseUp(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;
			foreach(Form_Sticky getSticky in stickyList)
			{
				if(getSticky.Visible && getSticky.formStatus == Form_Sticky.FORM_STATUS.NORMAL)
				{
					getSticky.autoResizeModeOFF();
					getSticky.save();
				}
			}
		}
		
		/// <summary>
		/// ダブルクリック：新規メモ作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ntfIcon_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;
			createNewSticky(1,1,8);
		}
		
		void ntfIcon_MouseClick(object sender, MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;
			//クリックで全メモ強制アクティブ
			foreach(Form_Sticky getSticky in stickyList)
			{
				// Opacity takes a value from 0 to 1, so alpha 80 becomes 0.8; dividing by 100.0
				// keeps the result from being rounded down to a whole number.
				if(getSticky.Visible)
				{
					getSticky.Activate();
					//透過度もここで再設定
					getSticky.Opacity = commitSetting.alpha / 100.0;
				}
			}
		}
		
		private void configSave()
		{
			// Written in Shift_JIS and overwritten on every save, with the fields in the order
			// configLoad reads them.
			string configPath = "./config/config.txt";
			System.Text.Encoding setEncod = System.Text.Encoding.GetEncoding("Shift_JIS");
			StreamWriter setWriter = new StreamWriter(configPath, false, setEncod);//上書き
			//設定の保存
			string settingText = "";
			//フォント名、PT、太さ
			settingText = commitSetting.useFont.Name + "," + ((int)commitSetting.useFont.Size).ToString();
			// Only Regular is written as 0; every other style is written as 1, which configLoad
			// reads back as Bold.
			if(commitSetting.useFont.Style == FontStyle.Regular)
			{
				settingText += ",0";
			}
			else
			{
				settingText += ",1";
			}
			settingText += "," + commitSetting.moveCutPx.ToString() + "," + commitSetting.resizeCutPx.ToString() + "," + commitSetting.alpha.ToString();
			if(commitSetting.isAutoResize)
			{
				settingText += ",1";
			}
			else
			{
				settingText += ",0";
			}
			// The trailing comma makes Split in configLoad return eight elements, the last one
			// empty.
			settingText += ",";
			setWriter.WriteLine(settingText);
			setWriter.Close();
		}
		
		private void configLoad()
		{
			string configPath = "./config/config.txt";
			System.Text.Encoding readEncod = System.Text.Encoding.GetEncoding("Shift_JIS");
			StreamReader setReader = new StreamReader(configPath, readEncod);
			// If the file is empty, ReadLine returns null and the Split below throws a
			// NullReferenceException, so the constructor does not finish.
			string getLine = setReader.ReadLine();
			setReader.Close();
			string[] split = getLine.Split(',');
			
			Model_Setting getSetting = new Model_Setting();
			//0:FontName 1:FontSize, 2:FontStyle, 3:moveCutPx 4:resizeCutPx 5:alpha 6:isAutoResize
			if(split[2] == "0")
			{
				getSetting.useFont = new Font(split[0],float.Parse(split[1]),FontStyle.Regular);
			}
			else
			{
				getSetting.useFont = new Font(split[0],float.Parse(split[1]),FontStyle.Bold);
			}
			getSetting.moveCutPx = int.Parse(split[3]);
			getSetting.resizeCutPx = int.Parse(split[4]);
			getSetting.alpha = int.Parse(split[5]);
			getSetting.isAutoResize = false;
			// For example, "Name,9,0,10,50,80,1," splits into eight parts, and part 6 "1" turns
			// auto-resize on; a line of only six fields keeps it off.
			if(split.Length >= 8 && split[6] == "1")
			{
				//バージョンアップ後
				getSetting.isAutoResize = true;
			}
			// The whole object is replaced at once, and the constructor then hands it to each note
			// it opens.
			commitSetting = getSetting;
		}
		/// <summary>
		/// 10分おきのメモ類再設定対応
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void reSetTimer_Tick(object sender, EventArgs e)
		{
			// Runs on the ten-minute tick and reapplies the opacity, like a tray click but without
			// activating the notes.
			foreach(Form_Sticky getSticky in stickyList)
			{
				if(getSticky.Visible)
				{
					getSticky.Opacity = commitSetting.alpha / 100.0;
				}
			}
		}
		
	}//Form_Main <-- System.Windows.Forms.Form
	
}//namespace fSticky
