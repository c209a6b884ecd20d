/*
 * Loads the display settings from ECTDSettings.configParam into the controls, lets the user change
 * them while a coloured sample title in richText is redrawn, and writes them back on save.
 * InitConfig fills the controls and only then turns on the two guard flags, so that loading the
 * stored values neither redraws the sample for every checkbox nor opens the colour dialog.
 * SaveConfig copies the controls back into configParam and raises the public isChange flags for
 * whatever is changed. The caller can read those flags afterwards, and nothing shown here resets
 * them.
 */
using System;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBSettingsForm
{
    public partial class DBTabPage_Display : UserControl
    {
        #region 属性
        #region 字段
        /// <summary>
        /// Stays false until InitConfig has finished. While it is false, ckb_CheckedChanged skips
        /// the preview redraw that each loaded checkbox value would otherwise trigger.
        /// </summary>
        private bool _readSuccess = false;
        /// <summary>
        /// Set by SaveConfig when the sequence or submission-type display is toggled. Like the
        /// other isChange flags, it is only ever set to true here.
        /// </summary>
        public bool isChangeCheck = false;
        /// <summary>
        /// Also set when the tree font size changes, not only when a colour does.
        /// </summary>
        public bool isChangeColor = false;
        public bool isChangeEmptySections = false;
        public bool isChangeSectionLogicalOrder = false;
        /// <summary>
        /// Keeps SetCustomColor from opening a ColorDialog while InitConfig selects the stored
        /// colours in code.
        /// </summary>
        private bool CanShowColor = false;
        #endregion

        #endregion

        #region 方法
        #region 构造函数
        public DBTabPage_Display()
        {
            InitializeComponent();
        }
        #endregion

        #region 设置颜色项
        /// <summary>
        /// 设置颜色项
        /// </summary>
        public void SetColorItem()
        {
            color_Sequence.SetColorItem();
            color_Type.SetColorItem();
            color_RepeatSects.SetColorItem();
            color_Cross.SetColorItem();
        }
        #endregion

        #region 加载配置并初始化
        /// <summary>
        /// 加载显示配置
        /// </summary>
        public void InitConfig()
        {
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside the designer
            // range of 7 to 14, so a stored size outside that range fails here.
            bud_fontSize.Value = ECTDSettings.configParam.TreeFontSize;
            // 同步配置中的内容
            ckb_ShowSequence.Checked = ECTDSettings.configParam.ShowSequence;
            ckb_ShowSubmissionUnitType.Checked = ECTDSettings.configParam.ShowSubmissionType;
            ckb_SectionLogicalOrder.Checked = ECTDSettings.configParam.ShowSectionInLogical;
            ckb_ShowEmptySections.Checked = ECTDSettings.configParam.ShowEmptySections;

            // CanShowColor is still false at this point, so any selection change these calls raise
            // cannot open the colour dialog, even when a stored colour is the "Custom" item.
            color_Cross.SetColorName(ECTDSettings.configParam.ColorCrossText);
            color_Sequence.SetColorName(ECTDSettings.configParam.ColorSequenceText);
            color_Type.SetColorName(ECTDSettings.configParam.ColorSubmissionTypeText);
            color_RepeatSects.SetColorName(ECTDSettings.configParam.ColorRepeatSectsText);
            ckb_SaveDoc.Checked = ECTDSettings.configParam.SaveCloseDoc;
            ckb_AlertOrphan.Checked = ECTDSettings.configParam.AlertOrphan;
            ckb_longPath.Checked = ECTDSettings.configParam.OpenLongPath;
            // The sample is drawn once here because ckb_CheckedChanged ignored the checkbox
            // assignments above.
            UpdateShowLab();
            CanShowColor = true;   // 完成颜色显示,才会点击新增颜色时，弹出选择颜色
            _readSuccess = true;
            // For the EAEU region the merge checkbox is hidden, and pl_down moves up by the
            // checkbox height so no gap is left. With the designer height of 21, pl_down moves
            // from Y 272 to 251.
            if (RegionType.IsEAEU())
            {
                ckb_SectionLogicalOrder.Visible = false;
                this.pl_down.Location = new System.Drawing.Point(
                   this.pl_down.Location.X, this.pl_down.Location.Y - this.ckb_SectionLogicalOrder.Height);
            }
        }
        #endregion

        #region 保存配置
        /// <summary>
        /// 保存显示配置
        /// </summary>
        public void SaveConfig()
        {
            //同步是否关闭时保存当前打开文档
            ECTDSettings.configParam.SaveCloseDoc = ckb_SaveDoc.Checked;
            // These options are written straight back without any change flag.
            ECTDSettings.configParam.AlertOrphan = ckb_AlertOrphan.Checked;
            ECTDSettings.configParam.OpenLongPath = ckb_longPath.Checked;
            // The comparison has to run before the assignments below, because once configParam is
            // overwritten the difference can no longer be detected.
            if (ECTDSettings.configParam.ShowSequence != ckb_ShowSequence.Checked || ECTDSettings.configParam.ShowSubmissionType != ckb_ShowSubmissionUnitType.Checked)
            {
                isChangeCheck = true;
            }
            ECTDSettings.configParam.ShowSequence = ckb_ShowSequence.Checked;
            ECTDSettings.configParam.ShowSubmissionType = ckb_ShowSubmissionUnitType.Checked;
            if (ECTDSettings.configParam.ShowSectionInLogical != ckb_SectionLogicalOrder.Checked)
            {
                ECTDSettings.configParam.ShowSectionInLogical = ckb_SectionLogicalOrder.Checked;
                isChangeSectionLogicalOrder = true;
            }
            if (ECTDSettings.configParam.ShowEmptySections != ckb_ShowEmptySections.Checked)
            {
                ECTDSettings.configParam.ShowEmptySections = ckb_ShowEmptySections.Checked;
                isChangeEmptySections = true;
            }

            // All four colours are read as hex strings. If any one differs from configParam, all
            // four are rewritten together and isChangeColor is set.
            string colorSequnceText = color_Sequence.GetColorHex();
            string colorTypeText = color_Type.GetColorHex();
            string colorRepeatSecText = color_RepeatSects.GetColorHex();
            string colorCrossText = color_Cross.GetColorHex();
            if (ECTDSettings.configParam.ColorSequenceText != colorSequnceText ||
                ECTDSettings.configParam.ColorSubmissionTypeText != colorTypeText ||
                ECTDSettings.configParam.ColorRepeatSectsText != colorRepeatSecText ||
                ECTDSettings.configParam.ColorCrossText != colorCrossText)
            {
                isChangeColor = true;
                ECTDSettings.configParam.ColorSequenceText = colorSequnceText;
                ECTDSettings.configParam.ColorSubmissionTypeText = colorTypeText;
                ECTDSettings.configParam.ColorRepeatSectsText = colorRepeatSecText;
                ECTDSettings.configParam.ColorCrossText = colorCrossText;
            }
            // Called on every save, whether or not a colour changed, and after the new colours are
            // in configParam.
            CommonApi.SetShowColor();
            // The decimal Value is always a whole number because the control's range and default
            // step are integers, so the cast loses nothing. For example, going from 9 to 11 stores
            // 11 and sets isChangeColor.
            if (ECTDSettings.configParam.TreeFontSize != (int)bud_fontSize.Value)
            {
                ECTDSettings.configParam.TreeFontSize = (int)bud_fontSize.Value;
                isChangeColor = true;
            }
        }
        #endregion
        #endregion

        #region 更新显示的Label
        /// <summary>
        /// Builds the sample title piece by piece. Before each AppendText the caret is moved to the
        /// end and SelectionColor is set, so every piece keeps its own colour. With both boxes
        /// checked the text is the localized prefix, then "&lt;1000/Original&gt;", then " &lt;"
        /// with the cross-reference text and "&gt;". Here 1000 has the sequence colour, Original
        /// has the type colour, and the brackets and slash are blue. With neither box checked, only
        /// the prefix and the cross-reference part appear. Any exception is swallowed, which leaves
        /// the preview partial or empty.
        /// </summary>
        private void UpdateShowLab()
        {
            //显示信息
            try
            {
                richText.SuspendLayout();
                richText.Clear();

                string info = ECTDLanguages.GetShowInfo("lbForExample")+" ";
                richText.SelectionStart = richText.TextLength;
                richText.SelectionColor = System.Drawing.Color.Black;
                richText.AppendText(info);
                if (ckb_ShowSequence.Checked || ckb_ShowSubmissionUnitType.Checked)
                {
                    richText.SelectionStart = richText.TextLength;
                    richText.SelectionColor = System.Drawing.Color.Blue;
                    richText.AppendText("<");
                    if (ckb_ShowSequence.Checked)
                    {
                        richText.SelectionStart = richText.TextLength;
                        richText.SelectionColor = color_Sequence.SelectColor;
                        richText.AppendText("1000");
                    }
                    if (ckb_ShowSequence.Checked && ckb_ShowSubmissionUnitType.Checked)
                    {
                        richText.SelectionStart = richText.TextLength;
                        richText.SelectionColor = System.Drawing.Color.Blue;
                        richText.AppendText("/");
                    }
                    if (ckb_ShowSubmissionUnitType.Checked)
                    {
                        richText.SelectionStart = richText.TextLength;
                        richText.SelectionColor = color_Type.SelectColor;
                        richText.AppendText("Original");
                    }
                    richText.SelectionStart = richText.TextLength;
                    richText.SelectionColor = System.Drawing.Color.Blue;
                    richText.AppendText(">");
                }
                richText.SelectionStart = richText.TextLength;
                richText.SelectionColor = System.Drawing.Color.Blue;
                richText.AppendText(" <");
                info = ECTDLanguages.GetShowInfo("labCrossColorInfo");
                richText.SelectionStart = richText.TextLength;
                richText.SelectionColor =color_Cross.SelectColor;
                richText.AppendText(info);
                richText.SelectionStart = richText.TextLength;
                richText.SelectionColor = System.Drawing.Color.Blue;
                richText.AppendText(">");
                
                richText.ResumeLayout();
            }
            catch
            {
            }
        }
        #endregion

        #region 事件方法
        /// <summary>
        /// Runs the custom-colour prompt first, so a colour picked in the dialog already shows in
        /// the redrawn sample. Unlike the checkbox handler, this one is not gated by _readSuccess.
        /// </summary>
        private void ColorCombox_SelectedIndexChanged(object sender, EventArgs e)
        {
            color_SelectedIndexChanged(sender, e);
            UpdateShowLab();
        }

        private void color_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCustomColor(sender as DBControls.ColorComboBox);

        }

        private void SetCustomColor(DBControls.ColorComboBox combox)
        {
            // Matches the literal item text "Custom". If the dialog is cancelled, the combo stays
            // on that item with whatever colour it already held.
            if (CanShowColor && combox.Text == "Custom")
            {
                ColorDialog colorDialog = new ColorDialog();
                colorDialog.SolidColorOnly = true;
                if (colorDialog.ShowDialog() == DialogResult.OK)
                {
                    combox.SetCustomColorHex(CommonApi.GetColorrHex(colorDialog.Color));
                }
            }
        }

        private void DBTabPage_Display_Load(object sender, EventArgs e)
        {

        }

        private void btn_DefaultSize_Click(object sender, EventArgs e)
        {
            // 9 is also the designer's starting Value. The change reaches configParam only when
            // SaveConfig runs.
            bud_fontSize.Value = 9;
        }

        private void ckb_CheckedChanged(object sender, EventArgs e)
        {
            if (_readSuccess)
            {
                UpdateShowLab();
            }
        }

        #endregion

        #region 刷新界面语言
        /// <summary>
        /// The sample text in richText is not rebuilt here, so its localized prefix changes only on
        /// the next UpdateShowLab.
        /// </summary>
        public void ChangeFormLanguage()
        {
            // 更新组件显示
            ECTDLanguages.UpdateDisplay(this, null);
        }
        #endregion
    }
}
