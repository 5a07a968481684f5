/*
 * Settings panel for receipt and label printing options. On load it attaches change handlers, then
 * fills the controls from the logged-in user's PosOptPrm options and adds a gray hint label, and
 * finally recolors everything for a non-default theme, in that order. After that, each user change
 * goes through mcb_SelectedIndexChanged or PrintPrefix_TextChanged. These write the new value into
 * the in-memory PosOptPrm object and pass it as a string, under its option key, to
 * PosConfigBC.SaveOpt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.pos.ui.themes;
using System.Linq;
using belbebex.pos.ui.UserControls;

namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    public partial class UCParameterPrint : UserControl
    {
        /// <summary>
        /// Label colors for the non-default theme, read once in the constructor and used only by
        /// SetTheme.
        /// </summary>
        private TxtTheme txtTheme;
        /// <summary>
        /// Shared by every handler to save a changed option under its key name.
        /// </summary>
        PosConfigBC _posConfigBc = new PosConfigBC();
        public UCParameterPrint()
        {
            InitializeComponent();
            // This is a static flag on Control, so it applies to every control in the process, not
            // only to this panel.
            Control.CheckForIllegalCrossThreadCalls = true;
            txtTheme = ThemeHelper.GetTxtTheme(LabelType.Label_2);
        }

        private void UCParameterPrint_Load(object sender, EventArgs e)
        {
            // Handlers are attached before SetInit assigns values, so any change events raised
            // while loading reach mcb_SelectedIndexChanged and write the loaded values back
            // through SaveOpt; the prefix branch there also sets the row height that reveals the
            // hint.
            SetBind();

            SetInit();

            // SetTheme runs last so the hint label added by SetInit already exists when labels are
            // recolored.
            SetTheme();
        }

        private void SetTheme()
        {
            //编辑状态返回这个样式
            if (belbebex.pos.ui.Theme.IsDesignMode(this))
            {
                return;
            }

            // Only the non-default theme is restyled; the default theme keeps the dark colors set
            // in the designer.
            if (!belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDefaultTheme)
            {
                pnlParent.BackColor = Color.FromArgb(250, 253, 255);

                // Walks only two levels: each row panel in pnlCld and that panel's direct
                // children, which is where the designer places every label and switch.
                foreach (var ctrl in pnlCld.Controls)
                {
                    if (ctrl is Panel)//菜单容器
                    {
                        foreach (var item in ((Panel)ctrl).Controls)
                        {
                            if (item is Label)
                            {
                                if (((Label)item).Tag != null)
                                {
                                    // Skips hint labels such as the one AddTipLable adds, so they
                                    // keep their gray color in the light theme.
                                    if (((Label)item).Tag.ToString() == "justTip")
                                    {
                                        continue;
                                    }
                                }
                                ((Label)item).ForeColor = txtTheme.ForeColorLabel;
                            }
                            if (item is BtnSwitchNew)
                            {
                                ((BtnSwitchNew)item).TrueColor = Color.FromArgb(36, 116, 255);
                                ((BtnSwitchNew)item).FalseColor = Color.FromArgb(188, 193, 199);
                            }
                        }
                    }
                }
            }
        }

        private void SetInit()
        {
            //编辑状态返回这个样式
            if (belbebex.pos.ui.Theme.IsDesignMode(this))
            {
                return;
            }

            // Any nonzero stored value counts as a custom prefix; only 0 selects no prefix and
            // disables the text box.
            switch (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix)
            {
                case 0:
                    PrintPrefixComboBox.SelectedItem = "无前缀";
                    PrintPrefix.Enabled = false;
                    break;
                default:
                    PrintPrefixComboBox.SelectedItem = "自定义前缀";
                    PrintPrefix.Enabled = true;
                    break;
            }
            PrintPrefix.Text = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew;

            // Values other than 2, 3 or 4 leave the digit box with no selection.
            switch (belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit)
            {
                case 2:
                    PrintNoDigitComboBox.SelectedItem = "两位序号";
                    break;
                case 3:
                    PrintNoDigitComboBox.SelectedItem = "三位序号";
                    break;
                case 4:
                    PrintNoDigitComboBox.SelectedItem = "四位序号";
                    break;
            }
            // Only 1 turns the switch on; any other stored value shows it off.
            metroComboBox_PrintLabel.Checked = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel == 1 ? true : false;
            btnRemarkPrint.Checked = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLablePrintRemark;
            mcbisPrintHangticket.Checked = belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintHangUp;
            AddTipLable();
        }

        //动态添加提示标签
        void AddTipLable()
        {
            // Placed at y 42 with height 17, the label ends at 59, below the 43-pixel row, so it
            // is visible only after the prefix handler grows metroPanel11 to 63.
            Label lablTakeOutTips = new Label();
            lablTakeOutTips.AutoSize = true;
            lablTakeOutTips.Font = new System.Drawing.Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            lablTakeOutTips.ForeColor = System.Drawing.Color.Gray;
            lablTakeOutTips.Location = new System.Drawing.Point(262, 42);
            lablTakeOutTips.Name = "lblAutoPrintTakeOutTips";
            lablTakeOutTips.Size = new System.Drawing.Size(440, 17);
            lablTakeOutTips.TabIndex = 89;
            // Marker that SetTheme checks to leave this label's color unchanged.
            lablTakeOutTips.Tag = "justTip";
            lablTakeOutTips.Text = "自定义前缀：只生效本地非桌台订单。";
            this.metroPanel11.Controls.Add(lablTakeOutTips);
        }
        void SetBind()
        {
            // Only combo boxes and switches directly inside each row panel get bound here; the
            // prefix text box uses its own handler wired in the designer.
            foreach (var ctrl in pnlCld.Controls)
            {
                if (ctrl is Panel)//容器
                {
                    //ComboBox事件绑定
                    List<belbebex.ui.metro.Controls.MetroComboBox> cbo = ((Panel)ctrl).Controls.OfType<belbebex.ui.metro.Controls.MetroComboBox>().ToList(); //提取所有 comboBox控件
                    if (cbo != null)
                    {
                        cbo.ForEach(x =>
                        {
                            // Removing before adding keeps exactly one subscription per control
                            // even if SetBind runs again.
                            x.SelectedIndexChanged -= mcb_SelectedIndexChanged;
                            x.SelectedIndexChanged += mcb_SelectedIndexChanged;
                        });
                    }

                    //开关事件绑定
                    List<BtnSwitchNew> comboBoxes = ((Panel)ctrl).Controls.OfType<BtnSwitchNew>().ToList(); //提取所有开关控件
                    if (comboBoxes != null)
                    {
                        comboBoxes.ForEach(x =>
                        {
                            x.CheckedChanged -= mcb_SelectedIndexChanged;
                            x.CheckedChanged += mcb_SelectedIndexChanged;
                        });
                    }
                }
            }
        }
        private void mcb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Dispatch is by the control's Name string, so renaming a control in the designer
            // sends its changes to the default case, where nothing is saved.
            switch ((sender as Control).Name)
            {
                case "PrintPrefixComboBox":
                    if (PrintPrefixComboBox.SelectedItem != null)
                    {
                        // The choice is matched by item text, so anything other than 无前缀 counts as
                        // a custom prefix; the row height toggles between 43 and 63 to hide or
                        // show the hint label.
                        if (("无前缀") == (string)PrintPrefixComboBox.SelectedItem)
                        {
                            belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix = 0;
                            _posConfigBc.SaveOpt("IsPrintPrefix", "0");

                            PrintPrefix.Enabled = false;
                            this.metroPanel11.Height = 43;
                        }
                        else
                        {
                            belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintPrefix = 1;
                            _posConfigBc.SaveOpt("IsPrintPrefix", "1");

                            PrintPrefix.Enabled = true;
                            this.metroPanel11.Height = 63;
                        }
                    }
                    break;
                case "PrintNoDigitComboBox":
                    if (PrintNoDigitComboBox.SelectedItem != null)
                    {
                        // Starts at 2, so an item matching none of the three texts is saved as two
                        // digits.
                        int digit = 2;
                        if (("两位序号") == (string)PrintNoDigitComboBox.SelectedItem)
                        {
                            digit = 2;
                        }
                        else if (("三位序号") == (string)PrintNoDigitComboBox.SelectedItem)
                        {
                            digit = 3;
                        }
                        else if (("四位序号") == (string)PrintNoDigitComboBox.SelectedItem)
                        {
                            digit = 4;
                        }
                        belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintNoDigit = digit;
                        _posConfigBc.SaveOpt("PrintNoDigit", digit.ToString());
                    }
                    break;
                case "metroComboBox_PrintLabel":
                    // Stored and saved as 1 or 0, matching the equals-1 test SetInit uses when
                    // reading it back.
                    belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel = metroComboBox_PrintLabel.Checked ? 1 : 0;
                    _posConfigBc.SaveOpt("IsPrintLabel", belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintLabel.ToString());
                    break;
                case "mcbisPrintHangticket":
                    // The in-memory option is a bool, but it is saved as the string 1 or 0.
                    if (mcbisPrintHangticket.Checked)
                    {
                        belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintHangUp = true;
                        _posConfigBc.SaveOpt("IsPrintHangUp", "1");
                    }
                    else
                    {
                        belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsPrintHangUp = false;
                        _posConfigBc.SaveOpt("IsPrintHangUp", "0");
                    }
                    break;
                case "btnRemarkPrint":
                    // Same pattern as the other switches: update the in-memory flag first, then
                    // save it as 1 or 0.
                    belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLablePrintRemark = btnRemarkPrint.Checked;
                    _posConfigBc.SaveOpt("IsLablePrintRemark", belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLablePrintRemark ? "1" : "0");
                    break;
                default:
                    break;
            }
        }
        private void PrintPrefix_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, so each keystroke saves a value; the text is trimmed, and
            // the designer caps input at two characters.
            belbebex.wpos.App.Components.PosTrade.CurrUserLogin.CurrReadAllOpt.PosOptPrm.PrintPrefixNew = PrintPrefix.Text.Trim();
            _posConfigBc.SaveOpt("PrintPrefixNew", PrintPrefix.Text.Trim());
        }
    }
}
