namespace fSticky
{
    partial class Form_Sticky
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナー で生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_Icon = new System.Windows.Forms.Label();
            this.lbl_Resize = new System.Windows.Forms.Label();
            this.txt_Note = new System.Windows.Forms.RichTextBox();
            this.ctMenuNote = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mItemSetClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.mItemGetClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_Delete = new System.Windows.Forms.Label();
            this.lbl_ResizeBottom = new System.Windows.Forms.Label();
            this.lbl_ResizeLeft = new System.Windows.Forms.Label();
            this.lbl_ResizeRight = new System.Windows.Forms.Label();
            this.lbl_ResizeTop = new System.Windows.Forms.Label();
            this.ttip = new System.Windows.Forms.ToolTip(this.components);
            this.lbl_New = new System.Windows.Forms.Label();
            this.lbl_TopMost = new System.Windows.Forms.Label();
            this.lbl_BorderLeft = new System.Windows.Forms.Label();
            this.lbl_BorderTop = new System.Windows.Forms.Label();
            this.lbl_BorderRight = new System.Windows.Forms.Label();
            this.lbl_BorderBottom = new System.Windows.Forms.Label();
            this.ctMenuNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Icon
            // 
            this.lbl_Icon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbl_Icon.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Icon.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbl_Icon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Icon.Location = new System.Drawing.Point(80, 20);
            this.lbl_Icon.Name = "lbl_Icon";
            this.lbl_Icon.Size = new System.Drawing.Size(40, 40);
            this.lbl_Icon.TabIndex = 0;
            this.ttip.SetToolTip(this.lbl_Icon, "・ドラッグで移動\r\n・クリックで設定を開く");
            this.lbl_Icon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Icon_MouseClick);
            this.lbl_Icon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Icon_MouseDoubleClick);
            this.lbl_Icon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Icon_MouseDown);
            this.lbl_Icon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_Icon_MouseMove);
            this.lbl_Icon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_Icon_MouseUp);
            // 
            // lbl_Resize
            // 
            this.lbl_Resize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Resize.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.lbl_Resize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Resize.Location = new System.Drawing.Point(188, 288);
            this.lbl_Resize.Name = "lbl_Resize";
            this.lbl_Resize.Size = new System.Drawing.Size(12, 12);
            this.lbl_Resize.TabIndex = 0;
            this.ttip.SetToolTip(this.lbl_Resize, "・ドラッグでサイズ変更\r\n・ダブルクリックで自動リサイズON/OFF");
            this.lbl_Resize.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Resize_MouseDoubleClick);
            this.lbl_Resize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_Resize_MouseDown);
            this.lbl_Resize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_Resize_MouseMove);
            this.lbl_Resize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_Resize_MouseUp);
            // 
            // txt_Note
            // 
            this.txt_Note.BackColor = System.Drawing.SystemColors.ControlDark;
            this.txt_Note.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_Note.ContextMenuStrip = this.ctMenuNote;
            this.txt_Note.Cursor = System.Windows.Forms.Cursors.Default;
            this.txt_Note.Font = new System.Drawing.Font("メイリオ", 8.25F);
            this.txt_Note.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.txt_Note.Location = new System.Drawing.Point(10, 80);
            this.txt_Note.Name = "txt_Note";
            this.txt_Note.ReadOnly = true;
            this.txt_Note.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txt_Note.Size = new System.Drawing.Size(180, 208);
            this.txt_Note.TabIndex = 0;
            this.txt_Note.TabStop = false;
            this.txt_Note.Text = "";
            this.ttip.SetToolTip(this.txt_Note, "・ドラッグで移動\r\n・ダブルクリックで編集");
            this.txt_Note.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txt_Note_LinkClicked);
            this.txt_Note.Enter += new System.EventHandler(this.txt_Note_Enter);
            this.txt_Note.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Note_KeyDown);
            this.txt_Note.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txt_Note_MouseDoubleClick);
            this.txt_Note.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_Note_MouseDown);
            this.txt_Note.MouseMove += new System.Windows.Forms.MouseEventHandler(this.txt_Note_MouseMove);
            this.txt_Note.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txt_Note_MouseUp);
            // 
            // ctMenuNote
            // 
            this.ctMenuNote.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mItemSetClipboard,
            this.mItemGetClipboard});
            this.ctMenuNote.Name = "ctMenuNote";
            this.ctMenuNote.ShowImageMargin = false;
            this.ctMenuNote.Size = new System.Drawing.Size(256, 48);
            // 
            // mItemSetClipboard
            // 
            this.mItemSetClipboard.Name = "mItemSetClipboard";
            this.mItemSetClipboard.Size = new System.Drawing.Size(255, 22);
            this.mItemSetClipboard.Text = "コピー（クリップボードに出力）";
            this.mItemSetClipboard.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mItemSetClipboard_MouseUp);
            // 
            // mItemGetClipboard
            // 
            this.mItemGetClipboard.Name = "mItemGetClipboard";
            this.mItemGetClipboard.Size = new System.Drawing.Size(255, 22);
            this.mItemGetClipboard.Text = "ペースト（クリップボードから取得）";
            this.mItemGetClipboard.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mItemGetClipboard_MouseUp);
            // 
            // lbl_Delete
            // 
            this.lbl_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Delete.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbl_Delete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_Delete.Location = new System.Drawing.Point(180, 0);
            this.lbl_Delete.Name = "lbl_Delete";
            this.lbl_Delete.Size = new System.Drawing.Size(20, 20);
            this.lbl_Delete.TabIndex = 0;
            this.ttip.SetToolTip(this.lbl_Delete, "クリックで付箋を剥がす");
            this.lbl_Delete.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_Delete_MouseClick);
            this.lbl_Delete.MouseEnter += new System.EventHandler(this.lbl_delete_MouseEnter);
            this.lbl_Delete.MouseLeave += new System.EventHandler(this.lbl_delete_MouseLeave);
            // 
            // lbl_ResizeBottom
            // 
            this.lbl_ResizeBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_ResizeBottom.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ResizeBottom.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.lbl_ResizeBottom.Location = new System.Drawing.Point(8, 292);
            this.lbl_ResizeBottom.Name = "lbl_ResizeBottom";
            this.lbl_ResizeBottom.Size = new System.Drawing.Size(180, 8);
            this.lbl_ResizeBottom.TabIndex = 0;
            this.ttip.SetToolTip(this.lbl_ResizeBottom, "・ドラッグでサイズ変更\r\n・ダブルクリックで自動リサイズ");
            this.lbl_ResizeBottom.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeBottom_MouseDoubleClick);
            this.lbl_ResizeBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeBottom_MouseDown);
            this.lbl_ResizeBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeBottom_MouseMove);
            this.lbl_ResizeBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeBottom_MouseUp);
            // 
            // lbl_ResizeLeft
            // 
            this.lbl_ResizeLeft.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ResizeLeft.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.lbl_ResizeLeft.Location = new System.Drawing.Point(1, 8);
            this.lbl_ResizeLeft.Name = "lbl_ResizeLeft";
            this.lbl_ResizeLeft.Size = new System.Drawing.Size(7, 284);
            this.lbl_ResizeLeft.TabIndex = 1;
            this.ttip.SetToolTip(this.lbl_ResizeLeft, "・ドラッグでサイズ変更\r\n・ダブルクリックで自動リサイズ");
            this.lbl_ResizeLeft.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeLeft_MouseDoubleClick);
            this.lbl_ResizeLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeLeft_MouseDown);
            this.lbl_ResizeLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeLeft_MouseMove);
            this.lbl_ResizeLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeLeft_MouseUp);
            // 
            // lbl_ResizeRight
            // 
            this.lbl_ResizeRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_ResizeRight.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ResizeRight.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.lbl_ResizeRight.Location = new System.Drawing.Point(192, 20);
            this.lbl_ResizeRight.Name = "lbl_ResizeRight";
            this.lbl_ResizeRight.Size = new System.Drawing.Size(8, 268);
            this.lbl_ResizeRight.TabIndex = 2;
            this.ttip.SetToolTip(this.lbl_ResizeRight, "・ドラッグでサイズ変更\r\n・ダブルクリックで自動リサイズ");
            this.lbl_ResizeRight.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeRight_MouseDoubleClick);
            this.lbl_ResizeRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeRight_MouseDown);
            this.lbl_ResizeRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeRight_MouseMove);
            this.lbl_ResizeRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeRight_MouseUp);
            // 
            // lbl_ResizeTop
            // 
            this.lbl_ResizeTop.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ResizeTop.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.lbl_ResizeTop.Location = new System.Drawing.Point(8, 1);
            this.lbl_ResizeTop.Name = "lbl_ResizeTop";
            this.lbl_ResizeTop.Size = new System.Drawing.Size(172, 7);
            this.lbl_ResizeTop.TabIndex = 3;
            this.ttip.SetToolTip(this.lbl_ResizeTop, "・ドラッグでサイズ変更\r\n・ダブルクリックで自動リサイズ");
            this.lbl_ResizeTop.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeTop_MouseDoubleClick);
            this.lbl_ResizeTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeTop_MouseDown);
            this.lbl_ResizeTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeTop_MouseMove);
            this.lbl_ResizeTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_ResizeTop_MouseUp);
            // 
            // ttip
            // 
            this.ttip.BackColor = System.Drawing.Color.White;
            this.ttip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(89)))), ((int)(((byte)(89)))));
            this.ttip.ShowAlways = true;
            // 
            // lbl_New
            // 
            this.lbl_New.BackColor = System.Drawing.Color.Transparent;
            this.lbl_New.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbl_New.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_New.Location = new System.Drawing.Point(0, 0);
            this.lbl_New.Name = "lbl_New";
            this.lbl_New.Size = new System.Drawing.Size(20, 20);
            this.lbl_New.TabIndex = 6;
            this.ttip.SetToolTip(this.lbl_New, "クリックで付箋を写す");
            this.lbl_New.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_New_MouseClick);
            this.lbl_New.MouseEnter += new System.EventHandler(this.lbl_New_MouseEnter);
            this.lbl_New.MouseLeave += new System.EventHandler(this.lbl_New_MouseLeave);
            // 
            // lbl_TopMost
            // 
            this.lbl_TopMost.BackColor = System.Drawing.Color.Transparent;
            this.lbl_TopMost.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbl_TopMost.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_TopMost.Location = new System.Drawing.Point(20, 0);
            this.lbl_TopMost.Name = "lbl_TopMost";
            this.lbl_TopMost.Size = new System.Drawing.Size(20, 20);
            this.lbl_TopMost.TabIndex = 7;
            this.ttip.SetToolTip(this.lbl_TopMost, "クリックで最前面固定ON/OFF");
            this.lbl_TopMost.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_TopMost_MouseClick);
            this.lbl_TopMost.MouseEnter += new System.EventHandler(this.lbl_TopMost_MouseEnter);
            this.lbl_TopMost.MouseLeave += new System.EventHandler(this.lbl_TopMost_MouseLeave);
            // 
            // lbl_BorderLeft
            // 
            this.lbl_BorderLeft.BackColor = System.Drawing.Color.DarkGray;
            this.lbl_BorderLeft.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lbl_BorderLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_BorderLeft.Location = new System.Drawing.Point(0, 0);
            this.lbl_BorderLeft.Name = "lbl_BorderLeft";
            this.lbl_BorderLeft.Size = new System.Drawing.Size(1, 300);
            this.lbl_BorderLeft.TabIndex = 0;
            // 
            // lbl_BorderTop
            // 
            this.lbl_BorderTop.BackColor = System.Drawing.Color.DarkGray;
            this.lbl_BorderTop.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lbl_BorderTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_BorderTop.Location = new System.Drawing.Point(1, 0);
            this.lbl_BorderTop.Name = "lbl_BorderTop";
            this.lbl_BorderTop.Size = new System.Drawing.Size(198, 1);
            this.lbl_BorderTop.TabIndex = 0;
            // 
            // lbl_BorderRight
            // 
            this.lbl_BorderRight.BackColor = System.Drawing.Color.DarkGray;
            this.lbl_BorderRight.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbl_BorderRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbl_BorderRight.Location = new System.Drawing.Point(199, 0);
            this.lbl_BorderRight.Name = "lbl_BorderRight";
            this.lbl_BorderRight.Size = new System.Drawing.Size(1, 300);
            this.lbl_BorderRight.TabIndex = 4;
            // 
            // lbl_BorderBottom
            // 
            this.lbl_BorderBottom.BackColor = System.Drawing.Color.DarkGray;
            this.lbl_BorderBottom.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lbl_BorderBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_BorderBottom.Location = new System.Drawing.Point(1, 299);
            this.lbl_BorderBottom.Name = "lbl_BorderBottom";
            this.lbl_BorderBottom.Size = new System.Drawing.Size(198, 1);
            this.lbl_BorderBottom.TabIndex = 5;
            // 
            // Form_Sticky
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(200, 300);
            this.ControlBox = false;
            this.Controls.Add(this.lbl_BorderBottom);
            this.Controls.Add(this.lbl_BorderTop);
            this.Controls.Add(this.lbl_TopMost);
            this.Controls.Add(this.lbl_BorderLeft);
            this.Controls.Add(this.lbl_New);
            this.Controls.Add(this.lbl_BorderRight);
            this.Controls.Add(this.lbl_ResizeTop);
            this.Controls.Add(this.lbl_ResizeRight);
            this.Controls.Add(this.txt_Note);
            this.Controls.Add(this.lbl_Resize);
            this.Controls.Add(this.lbl_Icon);
            this.Controls.Add(this.lbl_Delete);
            this.Controls.Add(this.lbl_ResizeBottom);
            this.Controls.Add(this.lbl_ResizeLeft);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(80, 80);
            this.Name = "Form_Sticky";
            this.Opacity = 0.9;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "                                  ";
            this.ttip.SetToolTip(this, "・ドラッグで移動\r\n・ダブルクリックで最小化");
            this.TransparencyKey = System.Drawing.Color.Red;
            this.Deactivate += new System.EventHandler(this.Form_Sticky_Deactivate);
            this.Load += new System.EventHandler(this.Form_Sticky_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Form_Sticky_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_Sticky_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_Sticky_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_Sticky_MouseUp);
            this.ctMenuNote.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_Icon;
        private System.Windows.Forms.Label lbl_Resize;
        private System.Windows.Forms.RichTextBox txt_Note;
        private System.Windows.Forms.Label lbl_Delete;
        private System.Windows.Forms.Label lbl_ResizeBottom;
        private System.Windows.Forms.Label lbl_ResizeLeft;
        private System.Windows.Forms.Label lbl_ResizeRight;
        private System.Windows.Forms.Label lbl_ResizeTop;
        private System.Windows.Forms.ToolTip ttip;
        private System.Windows.Forms.Label lbl_BorderLeft;
        private System.Windows.Forms.Label lbl_BorderTop;
        private System.Windows.Forms.Label lbl_BorderRight;
        private System.Windows.Forms.Label lbl_BorderBottom;
        private System.Windows.Forms.Label lbl_New;
        private System.Windows.Forms.Label lbl_TopMost;
        private System.Windows.Forms.ContextMenuStrip ctMenuNote;
        private System.Windows.Forms.ToolStripMenuItem mItemSetClipboard;
        private System.Windows.Forms.ToolStripMenuItem mItemGetClipboard;
    }
}
