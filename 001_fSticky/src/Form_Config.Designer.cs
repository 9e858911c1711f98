namespace fSticky
{
    partial class Form_Config
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_FontTitle = new System.Windows.Forms.Label();
            this.lbl_Font = new System.Windows.Forms.Label();
            this.btn_Font = new System.Windows.Forms.Button();
            this.lbl_MoveCutTitle = new System.Windows.Forms.Label();
            this.num_MoveCut = new System.Windows.Forms.NumericUpDown();
            this.lbl_ResizeCutTitle = new System.Windows.Forms.Label();
            this.num_ResizeCut = new System.Windows.Forms.NumericUpDown();
            this.lbl_AlphaTitle = new System.Windows.Forms.Label();
            this.num_Alpha = new System.Windows.Forms.NumericUpDown();
            this.chk_AutoResize = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.dlg_Font = new System.Windows.Forms.FontDialog();
            ((System.ComponentModel.ISupportInitialize)(this.num_MoveCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ResizeCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Alpha)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_FontTitle
            // 
            this.lbl_FontTitle.AutoSize = true;
            this.lbl_FontTitle.Location = new System.Drawing.Point(12, 15);
            this.lbl_FontTitle.Name = "lbl_FontTitle";
            this.lbl_FontTitle.Size = new System.Drawing.Size(60, 12);
            this.lbl_FontTitle.TabIndex = 0;
            this.lbl_FontTitle.Text = "フォント";
            // 
            // lbl_Font
            // 
            this.lbl_Font.AutoSize = true;
            this.lbl_Font.Location = new System.Drawing.Point(78, 15);
            this.lbl_Font.Name = "lbl_Font";
            this.lbl_Font.Size = new System.Drawing.Size(130, 12);
            this.lbl_Font.TabIndex = 1;
            // 
            // btn_Font
            // 
            this.btn_Font.Location = new System.Drawing.Point(214, 10);
            this.btn_Font.Name = "btn_Font";
            this.btn_Font.Size = new System.Drawing.Size(75, 23);
            this.btn_Font.TabIndex = 2;
            this.btn_Font.Text = "変更...";
            this.btn_Font.Click += new System.EventHandler(this.btn_Font_Click);
            // 
            // lbl_MoveCutTitle
            // 
            this.lbl_MoveCutTitle.AutoSize = true;
            this.lbl_MoveCutTitle.Location = new System.Drawing.Point(12, 47);
            this.lbl_MoveCutTitle.Name = "lbl_MoveCutTitle";
            this.lbl_MoveCutTitle.Size = new System.Drawing.Size(190, 12);
            this.lbl_MoveCutTitle.TabIndex = 3;
            this.lbl_MoveCutTitle.Text = "移動の間隔（px）";
            // 
            // num_MoveCut
            // 
            this.num_MoveCut.Location = new System.Drawing.Point(214, 45);
            this.num_MoveCut.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_MoveCut.Name = "num_MoveCut";
            this.num_MoveCut.Size = new System.Drawing.Size(75, 19);
            this.num_MoveCut.TabIndex = 4;
            this.num_MoveCut.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lbl_ResizeCutTitle
            // 
            this.lbl_ResizeCutTitle.AutoSize = true;
            this.lbl_ResizeCutTitle.Location = new System.Drawing.Point(12, 77);
            this.lbl_ResizeCutTitle.Name = "lbl_ResizeCutTitle";
            this.lbl_ResizeCutTitle.Size = new System.Drawing.Size(190, 12);
            this.lbl_ResizeCutTitle.TabIndex = 5;
            this.lbl_ResizeCutTitle.Text = "サイズ変更の間隔（px）";
            // 
            // num_ResizeCut
            // 
            this.num_ResizeCut.Location = new System.Drawing.Point(214, 75);
            this.num_ResizeCut.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_ResizeCut.Name = "num_ResizeCut";
            this.num_ResizeCut.Size = new System.Drawing.Size(75, 19);
            this.num_ResizeCut.TabIndex = 6;
            this.num_ResizeCut.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lbl_AlphaTitle
            // 
            this.lbl_AlphaTitle.AutoSize = true;
            this.lbl_AlphaTitle.Location = new System.Drawing.Point(12, 107);
            this.lbl_AlphaTitle.Name = "lbl_AlphaTitle";
            this.lbl_AlphaTitle.Size = new System.Drawing.Size(190, 12);
            this.lbl_AlphaTitle.TabIndex = 7;
            this.lbl_AlphaTitle.Text = "不透明度（％）";
            // 
            // num_Alpha
            // 
            this.num_Alpha.Location = new System.Drawing.Point(214, 105);
            this.num_Alpha.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_Alpha.Name = "num_Alpha";
            this.num_Alpha.Size = new System.Drawing.Size(75, 19);
            this.num_Alpha.TabIndex = 8;
            this.num_Alpha.Value = new decimal(new int[] { 90, 0, 0, 0 });
            // 
            // chk_AutoResize
            // 
            this.chk_AutoResize.Location = new System.Drawing.Point(12, 135);
            this.chk_AutoResize.Name = "chk_AutoResize";
            this.chk_AutoResize.Size = new System.Drawing.Size(277, 20);
            this.chk_AutoResize.TabIndex = 9;
            this.chk_AutoResize.Text = "新規作成した付箋を自動リサイズモードにする";
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(133, 170);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(75, 23);
            this.btn_OK.TabIndex = 10;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(214, 170);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_Cancel.TabIndex = 11;
            this.btn_Cancel.Text = "キャンセル";
            // 
            // Form_Config
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(301, 205);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.chk_AutoResize);
            this.Controls.Add(this.num_Alpha);
            this.Controls.Add(this.lbl_AlphaTitle);
            this.Controls.Add(this.num_ResizeCut);
            this.Controls.Add(this.lbl_ResizeCutTitle);
            this.Controls.Add(this.num_MoveCut);
            this.Controls.Add(this.lbl_MoveCutTitle);
            this.Controls.Add(this.btn_Font);
            this.Controls.Add(this.lbl_Font);
            this.Controls.Add(this.lbl_FontTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Config";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            ((System.ComponentModel.ISupportInitialize)(this.num_MoveCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ResizeCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_Alpha)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_FontTitle;
        private System.Windows.Forms.Label lbl_Font;
        private System.Windows.Forms.Button btn_Font;
        private System.Windows.Forms.Label lbl_MoveCutTitle;
        private System.Windows.Forms.NumericUpDown num_MoveCut;
        private System.Windows.Forms.Label lbl_ResizeCutTitle;
        private System.Windows.Forms.NumericUpDown num_ResizeCut;
        private System.Windows.Forms.Label lbl_AlphaTitle;
        private System.Windows.Forms.NumericUpDown num_Alpha;
        private System.Windows.Forms.CheckBox chk_AutoResize;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.FontDialog dlg_Font;
    }
}
