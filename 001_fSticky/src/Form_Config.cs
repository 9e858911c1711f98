/*
 * Runs the settings dialog. The constructor copies a Model_Setting into the controls and keeps its
 * font in selectFont. The font button swaps that font through the font dialog. The OK handler then
 * reads every control back into a fresh Model_Setting, stores it in ApliSetting, and the button's
 * DialogResult closes the form. Cancel has no Click handler, so it closes the form without
 * building anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace fSticky
{
    /// <summary>
    /// 設定画面です。
    /// 渡された設定を表示し、OKのときだけ画面の値から新しい設定を作ります。
    /// </summary>
    public partial class Form_Config : Form
    {
        /// <summary>
        /// OKで確定した設定（キャンセルのときは作られない）
        /// </summary>
        public Model_Setting ApliSetting { get; private set; }

        // フォントダイアログで選んだフォント
        private Font selectFont;

        public Form_Config(Model_Setting prm_setting) {
            InitializeComponent();
            selectFont = prm_setting.useFont;
            setFontLabel();
            // Setting Value outside a NumericUpDown's Minimum and Maximum throws. Saved values
            // must therefore lie within the designer ranges: 1 to 100 for move and resize, 10 to
            // 100 for alpha.
            this.num_MoveCut.Value = prm_setting.moveCutPx;
            this.num_ResizeCut.Value = prm_setting.resizeCutPx;
            this.num_Alpha.Value = prm_setting.alpha;
            this.chk_AutoResize.Checked = prm_setting.isAutoResize;
        }

        // フォント名とサイズを表示
        private void setFontLabel() {
            // The cast to int truncates, so a 10.5 pt font shows as 10pt.
            this.lbl_Font.Text = selectFont.Name + " " + ((int)selectFont.Size).ToString() + "pt";
        }

        // フォント選択
        private void btn_Font_Click(object sender, EventArgs e) {
            this.dlg_Font.Font = selectFont;
            if (this.dlg_Font.ShowDialog(this) == DialogResult.OK) {
                selectFont = this.dlg_Font.Font;
                setFontLabel();
            }
        }

        // OK：画面の値で新しい設定を作る（ダイアログはボタンのDialogResultで閉じる）
        private void btn_OK_Click(object sender, EventArgs e) {
            Model_Setting setSetting = new Model_Setting();
            setSetting.useFont = selectFont;
            setSetting.moveCutPx = (int)this.num_MoveCut.Value;
            setSetting.resizeCutPx = (int)this.num_ResizeCut.Value;
            setSetting.alpha = (int)this.num_Alpha.Value;
            setSetting.isAutoResize = this.chk_AutoResize.Checked;
            ApliSetting = setSetting;
        }
    }
}
