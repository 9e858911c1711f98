/*
 * A borderless popup for picking a sticky's icon, background color and font color. It shows nine
 * icon images, nine background swatches and nine font swatches, all read from Form_Main's shared
 * arrays. A left click on any swatch parses that label's Tag into a 1-based number and assigns it
 * to the matching WithSave property of the owning Form_Sticky. When the popup loses activation, it
 * calls the owner's unsetFormConfig.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace fSticky
{
    public partial class Form_Setting : Form
    {
        /// <summary>
        /// Extended style that keeps this popup out of the taskbar and the Alt+Tab list, together
        /// with ShowInTaskbar being false.
        /// </summary>
        private const int WS_EX_TOOLWINDOW = 0x00000080;
        private Form_Sticky parentForm;

        /// <summary>
        /// The swatch whose Tag is "n" displays array element n-1, so each shared array must hold
        /// at least nine entries or the constructor throws IndexOutOfRangeException.
        /// </summary>
        public Form_Setting(Form_Sticky frm) {
            InitializeComponent();
            parentForm = frm;
            this.lbl_icon001.Image = Form_Main.iconImages[0];
            this.lbl_icon002.Image = Form_Main.iconImages[1];
            this.lbl_icon003.Image = Form_Main.iconImages[2];
            this.lbl_icon004.Image = Form_Main.iconImages[3];
            this.lbl_icon005.Image = Form_Main.iconImages[4];
            this.lbl_icon006.Image = Form_Main.iconImages[5];
            this.lbl_icon007.Image = Form_Main.iconImages[6];
            this.lbl_icon008.Image = Form_Main.iconImages[7];
            this.lbl_icon009.Image = Form_Main.iconImages[8];
            this.lbl_bkcolor001.BackColor = Form_Main.bkColors[0];
            this.lbl_bkcolor002.BackColor = Form_Main.bkColors[1];
            this.lbl_bkcolor003.BackColor = Form_Main.bkColors[2];
            this.lbl_bkcolor004.BackColor = Form_Main.bkColors[3];
            this.lbl_bkcolor005.BackColor = Form_Main.bkColors[4];
            this.lbl_bkcolor006.BackColor = Form_Main.bkColors[5];
            this.lbl_bkcolor007.BackColor = Form_Main.bkColors[6];
            this.lbl_bkcolor008.BackColor = Form_Main.bkColors[7];
            this.lbl_bkcolor009.BackColor = Form_Main.bkColors[8];
            this.lbl_foreColor001.BackColor = Form_Main.fontColors[0];
            this.lbl_foreColor002.BackColor = Form_Main.fontColors[1];
            this.lbl_foreColor003.BackColor = Form_Main.fontColors[2];
            this.lbl_foreColor004.BackColor = Form_Main.fontColors[3];
            this.lbl_foreColor005.BackColor = Form_Main.fontColors[4];
            this.lbl_foreColor006.BackColor = Form_Main.fontColors[5];
            this.lbl_foreColor007.BackColor = Form_Main.fontColors[6];
            this.lbl_foreColor008.BackColor = Form_Main.fontColors[7];
            this.lbl_foreColor009.BackColor = Form_Main.fontColors[8];
        }

        protected override CreateParams CreateParams {
            get {
                CreateParams param = base.CreateParams;
                param.ClassStyle = param.ClassStyle | 0x20000;
                param.ExStyle |= WS_EX_TOOLWINDOW;
                return param;
            }
        }

        // アイコン選択
        private void lbl_icon_Click(object sender, MouseEventArgs e) {
            // Only the left button selects anything; other buttons are ignored.
            if (e.Button == MouseButtons.Left) {
                Label lbl = (Label)sender;
                // Tags "1" to "9" come from the designer, so clicking lbl_icon005 (Tag "5",
                // showing iconImages[4]) sets IconNoWithSave to 5. A non-numeric Tag would make
                // int.Parse throw.
                this.parentForm.IconNoWithSave = int.Parse(lbl.Tag.ToString());
            }
        }

        // 背景色選択
        private void lbl_bkcolor_Click(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                Label lbl = (Label)sender;
                this.parentForm.BkColorNoWithSave = int.Parse(lbl.Tag.ToString());
            }
        }

        // フォント色選択
        private void lbl_foreColor_Click(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                Label lbl = (Label)sender;
                this.parentForm.FontColorNoWithSave = int.Parse(lbl.Tag.ToString());
            }
        }

        private void Form_Setting_Deactivate(object sender, EventArgs e) {
            // Deactivate fires when the user clicks outside the popup, so the owner clears its
            // settings state there.
            parentForm.unsetFormConfig();
        }
    }
}
