namespace fSticky
{
    partial class Form_Setting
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
            this.lbl_icon001 = new System.Windows.Forms.Label();
            this.lbl_icon002 = new System.Windows.Forms.Label();
            this.lbl_icon003 = new System.Windows.Forms.Label();
            this.lbl_icon004 = new System.Windows.Forms.Label();
            this.lbl_icon005 = new System.Windows.Forms.Label();
            this.lbl_icon006 = new System.Windows.Forms.Label();
            this.lbl_icon007 = new System.Windows.Forms.Label();
            this.lbl_icon008 = new System.Windows.Forms.Label();
            this.lbl_icon009 = new System.Windows.Forms.Label();
            this.lbl_bkcolor009 = new System.Windows.Forms.Label();
            this.lbl_bkcolor008 = new System.Windows.Forms.Label();
            this.lbl_bkcolor007 = new System.Windows.Forms.Label();
            this.lbl_bkcolor006 = new System.Windows.Forms.Label();
            this.lbl_bkcolor005 = new System.Windows.Forms.Label();
            this.lbl_bkcolor004 = new System.Windows.Forms.Label();
            this.lbl_bkcolor003 = new System.Windows.Forms.Label();
            this.lbl_bkcolor002 = new System.Windows.Forms.Label();
            this.lbl_bkcolor001 = new System.Windows.Forms.Label();
            this.lbl_foreColor001 = new System.Windows.Forms.Label();
            this.lbl_foreColor002 = new System.Windows.Forms.Label();
            this.lbl_foreColor003 = new System.Windows.Forms.Label();
            this.lbl_foreColor004 = new System.Windows.Forms.Label();
            this.lbl_foreColor005 = new System.Windows.Forms.Label();
            this.lbl_foreColor006 = new System.Windows.Forms.Label();
            this.lbl_foreColor007 = new System.Windows.Forms.Label();
            this.lbl_foreColor008 = new System.Windows.Forms.Label();
            this.lbl_foreColor009 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_icon001
            // 
            this.lbl_icon001.BackColor = System.Drawing.Color.White;
            this.lbl_icon001.Location = new System.Drawing.Point(10, 10);
            this.lbl_icon001.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_icon001.Name = "lbl_icon001";
            this.lbl_icon001.Size = new System.Drawing.Size(40, 40);
            this.lbl_icon001.TabIndex = 0;
            this.lbl_icon001.Tag = "1";
            this.lbl_icon001.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_icon_Click);
            // 
            // lbl_icon002
            // 
            this.lbl_icon002.BackColor = System.Drawing.Color.White;
            this.lbl_icon002.Location = new System.Drawing.Point(53, 10);
            this.lbl_icon002.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_icon002.Name = "lbl_icon002";
            this.lbl_icon002.Size = new System.Drawing.Size(40, 40);
            this.lbl_icon002.TabIndex = 1;
            this.lbl_icon002.Tag = "2";
            this.lbl_icon002.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_icon_Click);
            // 
            // lbl_icon003
            // 
            this.lbl_icon003.BackColor = System.Drawing.Color.White;
            this.lbl_icon003.Location = new System.Drawing.Point(96, 10);
            this.lbl_icon003.Margin = new System.Windows.Forms.Padding(0, 0, 10, 3);
            this.lbl_icon003.Name = "lbl_icon003";
            this.lbl_icon003.Size = new System.Drawing.Size(40, 40);
            this.lbl_icon003.TabIndex = 2;
            this.lbl_icon003.Tag = "3";
            this.lbl_icon003.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_icon_Click);
            // 
            // lbl_icon004
            // 
            this.lbl_icon004.BackColor = System.Drawing.Color.White;
            this.lbl_icon004.Location = new System.Drawing.Point(10, 53);
            this.lbl_icon004.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_icon004.Name = "lbl_icon004";
            this.lbl_icon004.Size = new System.Drawing.Size(40, 40);
            this.lbl_icon004.TabIndex = 3;
            this.lbl_icon004.Tag = "4";
            this.lbl_icon004.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_icon_Click);
            // 
            // lbl_icon005
            // 
            this.lbl_icon005.BackColor = System.Drawing.Color.White;
            this.lbl_icon005.Location = new System.Drawing.Point(53, 53);
            this.lbl_icon005.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_icon005.Name = "lbl_icon005";
            this.lbl_icon005.Size = new System.Drawing.Size(40, 40);
            this.lbl_icon005.TabIndex = 4;
            this.lbl_icon005.Tag = "5";
            this.lbl_icon005.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_icon_Click);
            // 
            // lbl_icon006
            // 
            this.lbl_icon006.BackColor = System.Drawing.Color.White;
            this.lbl_icon006.Location = new System.Drawing.Point(96, 53);
            this.lbl_icon006.Margin = new System.Windows.Forms.Padding(0, 0, 10, 3);
            this.lbl_icon006.Name = "lbl_icon006";
            this.lbl_icon006.Size = new System.Drawing.Size(40, 40);
            this.lbl_icon006.TabIndex = 5;
            this.lbl_icon006.Tag = "6";
            this.lbl_icon006.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_icon_Click);
            // 
            // lbl_icon007
            // 
            this.lbl_icon007.BackColor = System.Drawing.Color.White;
            this.lbl_icon007.Location = new System.Drawing.Point(10, 96);
            this.lbl_icon007.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_icon007.Name = "lbl_icon007";
            this.lbl_icon007.Size = new System.Drawing.Size(40, 40);
            this.lbl_icon007.TabIndex = 6;
            this.lbl_icon007.Tag = "7";
            this.lbl_icon007.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_icon_Click);
            // 
            // lbl_icon008
            // 
            this.lbl_icon008.BackColor = System.Drawing.Color.White;
            this.lbl_icon008.Location = new System.Drawing.Point(53, 96);
            this.lbl_icon008.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_icon008.Name = "lbl_icon008";
            this.lbl_icon008.Size = new System.Drawing.Size(40, 40);
            this.lbl_icon008.TabIndex = 7;
            this.lbl_icon008.Tag = "8";
            this.lbl_icon008.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_icon_Click);
            // 
            // lbl_icon009
            // 
            this.lbl_icon009.BackColor = System.Drawing.Color.White;
            this.lbl_icon009.Location = new System.Drawing.Point(96, 96);
            this.lbl_icon009.Margin = new System.Windows.Forms.Padding(0, 0, 10, 3);
            this.lbl_icon009.Name = "lbl_icon009";
            this.lbl_icon009.Size = new System.Drawing.Size(40, 40);
            this.lbl_icon009.TabIndex = 8;
            this.lbl_icon009.Tag = "9";
            this.lbl_icon009.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_icon_Click);
            // 
            // lbl_bkcolor009
            // 
            this.lbl_bkcolor009.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbl_bkcolor009.Location = new System.Drawing.Point(232, 96);
            this.lbl_bkcolor009.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_bkcolor009.Name = "lbl_bkcolor009";
            this.lbl_bkcolor009.Size = new System.Drawing.Size(40, 40);
            this.lbl_bkcolor009.TabIndex = 17;
            this.lbl_bkcolor009.Tag = "9";
            this.lbl_bkcolor009.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_bkcolor_Click);
            // 
            // lbl_bkcolor008
            // 
            this.lbl_bkcolor008.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbl_bkcolor008.Location = new System.Drawing.Point(189, 96);
            this.lbl_bkcolor008.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_bkcolor008.Name = "lbl_bkcolor008";
            this.lbl_bkcolor008.Size = new System.Drawing.Size(40, 40);
            this.lbl_bkcolor008.TabIndex = 16;
            this.lbl_bkcolor008.Tag = "8";
            this.lbl_bkcolor008.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_bkcolor_Click);
            // 
            // lbl_bkcolor007
            // 
            this.lbl_bkcolor007.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbl_bkcolor007.Location = new System.Drawing.Point(146, 96);
            this.lbl_bkcolor007.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_bkcolor007.Name = "lbl_bkcolor007";
            this.lbl_bkcolor007.Size = new System.Drawing.Size(40, 40);
            this.lbl_bkcolor007.TabIndex = 15;
            this.lbl_bkcolor007.Tag = "7";
            this.lbl_bkcolor007.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_bkcolor_Click);
            // 
            // lbl_bkcolor006
            // 
            this.lbl_bkcolor006.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbl_bkcolor006.Location = new System.Drawing.Point(232, 53);
            this.lbl_bkcolor006.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_bkcolor006.Name = "lbl_bkcolor006";
            this.lbl_bkcolor006.Size = new System.Drawing.Size(40, 40);
            this.lbl_bkcolor006.TabIndex = 14;
            this.lbl_bkcolor006.Tag = "6";
            this.lbl_bkcolor006.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_bkcolor_Click);
            // 
            // lbl_bkcolor005
            // 
            this.lbl_bkcolor005.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbl_bkcolor005.Location = new System.Drawing.Point(189, 53);
            this.lbl_bkcolor005.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_bkcolor005.Name = "lbl_bkcolor005";
            this.lbl_bkcolor005.Size = new System.Drawing.Size(40, 40);
            this.lbl_bkcolor005.TabIndex = 13;
            this.lbl_bkcolor005.Tag = "5";
            this.lbl_bkcolor005.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_bkcolor_Click);
            // 
            // lbl_bkcolor004
            // 
            this.lbl_bkcolor004.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbl_bkcolor004.Location = new System.Drawing.Point(146, 53);
            this.lbl_bkcolor004.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_bkcolor004.Name = "lbl_bkcolor004";
            this.lbl_bkcolor004.Size = new System.Drawing.Size(40, 40);
            this.lbl_bkcolor004.TabIndex = 12;
            this.lbl_bkcolor004.Tag = "4";
            this.lbl_bkcolor004.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_bkcolor_Click);
            // 
            // lbl_bkcolor003
            // 
            this.lbl_bkcolor003.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbl_bkcolor003.Location = new System.Drawing.Point(232, 10);
            this.lbl_bkcolor003.Margin = new System.Windows.Forms.Padding(0, 0, 20, 3);
            this.lbl_bkcolor003.Name = "lbl_bkcolor003";
            this.lbl_bkcolor003.Size = new System.Drawing.Size(40, 40);
            this.lbl_bkcolor003.TabIndex = 11;
            this.lbl_bkcolor003.Tag = "3";
            this.lbl_bkcolor003.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_bkcolor_Click);
            // 
            // lbl_bkcolor002
            // 
            this.lbl_bkcolor002.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbl_bkcolor002.Location = new System.Drawing.Point(189, 10);
            this.lbl_bkcolor002.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_bkcolor002.Name = "lbl_bkcolor002";
            this.lbl_bkcolor002.Size = new System.Drawing.Size(40, 40);
            this.lbl_bkcolor002.TabIndex = 10;
            this.lbl_bkcolor002.Tag = "2";
            this.lbl_bkcolor002.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_bkcolor_Click);
            // 
            // lbl_bkcolor001
            // 
            this.lbl_bkcolor001.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.lbl_bkcolor001.Location = new System.Drawing.Point(146, 10);
            this.lbl_bkcolor001.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_bkcolor001.Name = "lbl_bkcolor001";
            this.lbl_bkcolor001.Size = new System.Drawing.Size(40, 40);
            this.lbl_bkcolor001.TabIndex = 9;
            this.lbl_bkcolor001.Tag = "1";
            this.lbl_bkcolor001.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_bkcolor_Click);
            // 
            // lbl_foreColor001
            // 
            this.lbl_foreColor001.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.lbl_foreColor001.Location = new System.Drawing.Point(164, 28);
            this.lbl_foreColor001.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_foreColor001.Name = "lbl_foreColor001";
            this.lbl_foreColor001.Size = new System.Drawing.Size(20, 20);
            this.lbl_foreColor001.TabIndex = 18;
            this.lbl_foreColor001.Tag = "1";
            this.lbl_foreColor001.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_foreColor_Click);
            // 
            // lbl_foreColor002
            // 
            this.lbl_foreColor002.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.lbl_foreColor002.Location = new System.Drawing.Point(207, 28);
            this.lbl_foreColor002.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_foreColor002.Name = "lbl_foreColor002";
            this.lbl_foreColor002.Size = new System.Drawing.Size(20, 20);
            this.lbl_foreColor002.TabIndex = 19;
            this.lbl_foreColor002.Tag = "2";
            this.lbl_foreColor002.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_foreColor_Click);
            // 
            // lbl_foreColor003
            // 
            this.lbl_foreColor003.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.lbl_foreColor003.Location = new System.Drawing.Point(250, 28);
            this.lbl_foreColor003.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_foreColor003.Name = "lbl_foreColor003";
            this.lbl_foreColor003.Size = new System.Drawing.Size(20, 20);
            this.lbl_foreColor003.TabIndex = 20;
            this.lbl_foreColor003.Tag = "3";
            this.lbl_foreColor003.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_foreColor_Click);
            // 
            // lbl_foreColor004
            // 
            this.lbl_foreColor004.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.lbl_foreColor004.Location = new System.Drawing.Point(164, 71);
            this.lbl_foreColor004.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_foreColor004.Name = "lbl_foreColor004";
            this.lbl_foreColor004.Size = new System.Drawing.Size(20, 20);
            this.lbl_foreColor004.TabIndex = 21;
            this.lbl_foreColor004.Tag = "4";
            this.lbl_foreColor004.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_foreColor_Click);
            // 
            // lbl_foreColor005
            // 
            this.lbl_foreColor005.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.lbl_foreColor005.Location = new System.Drawing.Point(207, 71);
            this.lbl_foreColor005.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_foreColor005.Name = "lbl_foreColor005";
            this.lbl_foreColor005.Size = new System.Drawing.Size(20, 20);
            this.lbl_foreColor005.TabIndex = 22;
            this.lbl_foreColor005.Tag = "5";
            this.lbl_foreColor005.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_foreColor_Click);
            // 
            // lbl_foreColor006
            // 
            this.lbl_foreColor006.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.lbl_foreColor006.Location = new System.Drawing.Point(250, 71);
            this.lbl_foreColor006.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_foreColor006.Name = "lbl_foreColor006";
            this.lbl_foreColor006.Size = new System.Drawing.Size(20, 20);
            this.lbl_foreColor006.TabIndex = 23;
            this.lbl_foreColor006.Tag = "6";
            this.lbl_foreColor006.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_foreColor_Click);
            // 
            // lbl_foreColor007
            // 
            this.lbl_foreColor007.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.lbl_foreColor007.Location = new System.Drawing.Point(164, 114);
            this.lbl_foreColor007.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_foreColor007.Name = "lbl_foreColor007";
            this.lbl_foreColor007.Size = new System.Drawing.Size(20, 20);
            this.lbl_foreColor007.TabIndex = 24;
            this.lbl_foreColor007.Tag = "7";
            this.lbl_foreColor007.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_foreColor_Click);
            // 
            // lbl_foreColor008
            // 
            this.lbl_foreColor008.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.lbl_foreColor008.Location = new System.Drawing.Point(207, 114);
            this.lbl_foreColor008.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_foreColor008.Name = "lbl_foreColor008";
            this.lbl_foreColor008.Size = new System.Drawing.Size(20, 20);
            this.lbl_foreColor008.TabIndex = 25;
            this.lbl_foreColor008.Tag = "8";
            this.lbl_foreColor008.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_foreColor_Click);
            // 
            // lbl_foreColor009
            // 
            this.lbl_foreColor009.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.lbl_foreColor009.Location = new System.Drawing.Point(250, 114);
            this.lbl_foreColor009.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.lbl_foreColor009.Name = "lbl_foreColor009";
            this.lbl_foreColor009.Size = new System.Drawing.Size(20, 20);
            this.lbl_foreColor009.TabIndex = 26;
            this.lbl_foreColor009.Tag = "9";
            this.lbl_foreColor009.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_foreColor_Click);
            // 
            // Form_Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.ClientSize = new System.Drawing.Size(282, 146);
            this.Controls.Add(this.lbl_foreColor009);
            this.Controls.Add(this.lbl_foreColor008);
            this.Controls.Add(this.lbl_foreColor007);
            this.Controls.Add(this.lbl_foreColor006);
            this.Controls.Add(this.lbl_foreColor005);
            this.Controls.Add(this.lbl_foreColor004);
            this.Controls.Add(this.lbl_foreColor003);
            this.Controls.Add(this.lbl_foreColor002);
            this.Controls.Add(this.lbl_foreColor001);
            this.Controls.Add(this.lbl_bkcolor009);
            this.Controls.Add(this.lbl_bkcolor008);
            this.Controls.Add(this.lbl_bkcolor007);
            this.Controls.Add(this.lbl_bkcolor006);
            this.Controls.Add(this.lbl_bkcolor005);
            this.Controls.Add(this.lbl_bkcolor004);
            this.Controls.Add(this.lbl_bkcolor003);
            this.Controls.Add(this.lbl_bkcolor002);
            this.Controls.Add(this.lbl_bkcolor001);
            this.Controls.Add(this.lbl_icon009);
            this.Controls.Add(this.lbl_icon008);
            this.Controls.Add(this.lbl_icon007);
            this.Controls.Add(this.lbl_icon006);
            this.Controls.Add(this.lbl_icon005);
            this.Controls.Add(this.lbl_icon004);
            this.Controls.Add(this.lbl_icon003);
            this.Controls.Add(this.lbl_icon002);
            this.Controls.Add(this.lbl_icon001);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Setting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form_Setting";
            this.Deactivate += new System.EventHandler(this.Form_Setting_Deactivate);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbl_icon001;
        private System.Windows.Forms.Label lbl_icon002;
        private System.Windows.Forms.Label lbl_icon003;
        private System.Windows.Forms.Label lbl_icon004;
        private System.Windows.Forms.Label lbl_icon005;
        private System.Windows.Forms.Label lbl_icon006;
        private System.Windows.Forms.Label lbl_icon007;
        private System.Windows.Forms.Label lbl_icon008;
        private System.Windows.Forms.Label lbl_icon009;
        private System.Windows.Forms.Label lbl_bkcolor009;
        private System.Windows.Forms.Label lbl_bkcolor008;
        private System.Windows.Forms.Label lbl_bkcolor007;
        private System.Windows.Forms.Label lbl_bkcolor006;
        private System.Windows.Forms.Label lbl_bkcolor005;
        private System.Windows.Forms.Label lbl_bkcolor004;
        private System.Windows.Forms.Label lbl_bkcolor003;
        private System.Windows.Forms.Label lbl_bkcolor002;
        private System.Windows.Forms.Label lbl_bkcolor001;
        private System.Windows.Forms.Label lbl_foreColor001;
        private System.Windows.Forms.Label lbl_foreColor002;
        private System.Windows.Forms.Label lbl_foreColor003;
        private System.Windows.Forms.Label lbl_foreColor004;
        private System.Windows.Forms.Label lbl_foreColor005;
        private System.Windows.Forms.Label lbl_foreColor006;
        private System.Windows.Forms.Label lbl_foreColor007;
        private System.Windows.Forms.Label lbl_foreColor008;
        private System.Windows.Forms.Label lbl_foreColor009;
    }
}
