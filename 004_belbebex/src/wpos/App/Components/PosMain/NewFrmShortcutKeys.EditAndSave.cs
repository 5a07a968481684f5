/*
 * Lets the user edit, check and save per-item keyboard shortcuts in a two-page dialog, and also
 * saves the custom payment slots and the show-shortcut option. Text typed into a shortcut box is
 * cleaned up by CheckText, split into modifier and key value by ConvertUserShortCut, and checked
 * for a clash with another item in CurrUserLogin.ShortCuts. If it passes, it is saved with
 * SaveUserShortCut, after which the list is replaced and ShowInfo redraws the boxes. The fields
 * shared across handlers are txt (the last edited box), page (1 or 2, the visible panel) and
 * isAllowTurnPage. Any rejected or cancelled entry sets isAllowTurnPage to false, which blocks the
 * page buttons until an entry is accepted. Option changes are written through
 * _posConfigBc.SaveOpt.
 */
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewFrmShortcutKeys : BaseCornerDialog
    {
        /// <summary>
        /// 判断是否是组合键
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool IsCombineKey(string text)
        {
            // The match is case-sensitive: "Alt+" and "Shift+" must match exactly, while any text
            // that merely contains "Equals+" also counts, so "alt+" returns false.
            if (text.Equals("Alt+") || text.Equals("Shift+") || text.Contains("Equals+"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 校验输入是否正确
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string CheckText(string text)
        {
            // Reduces the typed text to one canonical key string, or to "" when the key cannot be
            // used; the Leave handler and CheckShortCut both call it before anything is saved.
            string result = "";
            if (text.Length == 0)
            {
                return "";
            }
            if (text.Trim() == "空格")
            {
                return "空格";
            }
            // F1 in any letter case is always cleared to "", so it can never be assigned as a
            // shortcut.
            if (text.Trim().ToUpper() == "F1")
            {
                return "";
            }
            // The modifier test is a case-insensitive substring match, so any text containing
            // "shift", "control" or "alt" anywhere takes this branch.
            if (text.ToLower().Contains("shift") || text.ToLower().Contains("control") || text.ToLower().Contains("alt"))
            {
                string[] split = text.Split('+');
                if (split.Length > 1)
                {
                    // A key part found in Fstr is kept whole, so multi-character key names after
                    // the modifier are not cut down to one letter.
                    if (Fstr.Contains(split[1]))
                    {
                        return text;
                    }
                    if (split[1].Length > 0)
                    {
                        // Only the first character of the key part is kept and upper-cased, e.g.
                        // "Shift+abc" becomes "Shift+A".
                        result = split[0] + "+" + split[1].Substring(0, 1).ToUpper();
                    }
                    else
                    {
                        // A bare "Shift+" with nothing after the plus comes back unchanged so that
                        // callers can detect and reject a modifier-only entry.
                        return text;
                    }
                }
                else
                {
                    // Text that names a modifier but has no '+' is returned as typed.
                    return text;
                }
            }
            else
            {
                text = text.ToUpper();
                // Plain keys are compared upper-case, so "f5" matches an "F5" entry in Fstr.
                if (Fstr.Contains(text))
                {
                    return text;
                }
                // Only the first character survives, e.g. "abc" gives "A", and a single space
                // gives " ", which the Leave handler later turns into "空格".
                result = text.Substring(0, 1);
                // Because result is a single character, this pattern matches only a digit or '.',
                // so "5" or ".x" yield "" and digits cannot be shortcuts.
                if (Regex.IsMatch(result, @"^\d*[.]?\d*$"))
                {
                    return "";
                }
            }
            return result;
        }

        /// <summary>
        /// 输入框失去焦点时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadiusTextBoxEx_Leave(object sender, EventArgs e)
        {
            // txt is a shared field; btnEdit_Click later passes it to CheckShortCut, so it must
            // point at the last box that lost focus.
            txt = sender as pos.ui.UserControls.RadiusTextBoxEx;
            txt.Text = CheckText(txt.Text);
            txt.SelectAll();

            // Text that is non-empty but all whitespace (a typed space) is stored under the
            // display name "空格".
            if (txt.Text != "" && txt.Text.Trim() == "")
            {
                txt.Text = "空格";
            }
            //组合键失去焦点，要提示不可只有组合键
            if (txt.Text.ToLower().Equals("shift+") || txt.Text.ToLower().Equals("control+")
                || txt.Text.ToLower().Equals("alt+"))
            {
                // Focus is pushed back to the box, and isAllowTurnPage is set to false so that the
                // page buttons refuse to move while the entry is invalid.
                txt.Focus();
                string msg = "快捷键错误，请检查！";
                FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                frmConfirmDialog.SetInit(msg, false, false);
                frmConfirmDialog.ShowDialog(this);
                isAllowTurnPage = false;
                return;
            }
            // The record is keyed by the textbox Name, so each box's Name must match the shortcut
            // item name used by CurrUserLogin.ShortCuts.
            pos.model.cashierdb.table.UserShortCut cut = new UserShortCut();
            cut.name = txt.Name;
            cut.keyString = txt.Text;
            cut = ConvertUserShortCut(cut);
            //判断项目是否已经存在快捷键（存在则修改，不存在则新增）
            ShortCutUtil util = CurrUserLogin.ShortCuts.GetShortCutUtilByName(txt.Name);
            // If the cleaned key equals the stored one, nothing is saved and paging is re-enabled.
            if (util != null && cut.keyString == util.KeyString)
            {
                isAllowTurnPage = true;
                return;
            }
            // The clash check runs only when the item already has a stored record and the new key
            // is not empty, so clearing a key never prompts.
            if (util != null && !string.IsNullOrEmpty(cut.keyString))
            {
                //检查该快捷键是否被其他项目占用（即本次输入的快捷键，其他项目是否已经设置过该快捷键）
                ShortCutUtil checkShortCut = CurrUserLogin.ShortCuts.CheckShortCut(txt.Name, util.Id, cut.keyString);
                // CheckShortCut receives this item's name and Id so it can find another item that
                // already holds the same key string.
                if (util != null && checkShortCut != null)
                {
                    //如果已经占用，是否要覆盖
                    string msg = "您录入的【" + cut.keyString + "】快捷键已被【" + keyValuePairs[checkShortCut.Name] + "】占用，覆盖将清空【"
                        + keyValuePairs[checkShortCut.Name] + "】快捷键，否则取消本次设置";
                    FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog.SetInit(msg, "取消", "覆盖", "取消", true, false, false, false, 10);
                    if (frmConfirmDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // When the dialog returns OK, the other item is cleared first by saving it
                        // with an empty keyString, and only then is this item saved below.
                        UserShortCut u = new UserShortCut();
                        u.name = checkShortCut.Name;
                        u.keyString = "";
                        u = ConvertUserShortCut(u);
                        CurrUserLogin.ShortCuts.SaveUserShortCut(u);
                    }
                    else
                    {
                        // Declining cancels this entry: the box gets its stored key back and
                        // keeps focus, and the old owner keeps the key.
                        txt.Text = util.KeyString;
                        txt.Focus();
                        isAllowTurnPage = false;
                        return;
                    }
                }
            }
            if (util == null)
            {
                util = new ShortCutUtil();
            }
            // These fields are copied onto the local util, but what is persisted is cut, through
            // SaveUserShortCut below.
            util.KeyString = cut.keyString;
            util.KeyValue = Convert.ToInt32(cut.keyValue);
            util.IsBaseKey = cut.isBaseKey.GetValueOrDefault();
            if (util.IsBaseKey)
            {
                util.BaseKey = util.GetBaseKey(cut.baseKey);
            }
            // If the save fails, focus stays on the box and paging stays blocked until a valid
            // save.
            if (!CurrUserLogin.ShortCuts.SaveUserShortCut(cut))
            {
                txt.Focus();
                string msg = "快捷键保存失败，请检查！";
                FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                frmConfirmDialog.SetInit(msg, false, false);
                frmConfirmDialog.ShowDialog(this);
                isAllowTurnPage = false;
                return;
            }
            // After a successful save, CurrUserLogin.ShortCuts is replaced with a new ShortCutList
            // and ShowInfo redraws the boxes, then the panel for the current page is shown again.
            CurrUserLogin.ShortCuts = new ShortCutList();
            ShowInfo();
            //刷新界面
            if (page == 1)
            {
                pnlBodyPage2.Visible = false;
                pnlBodyPage1.Visible = true;
            }
            else
            {
                pnlBodyPage1.Visible = false;
                pnlBodyPage2.Visible = true;
            }
            isAllowTurnPage = true;
        }

        //点击编辑、退出
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Leaving edit mode (button shows "退出") first checks and saves the last edited box; if
            // that fails, the dialog stays in edit mode.
            if (btnEdit.Text == "退出" && !CheckShortCut(txt))
            {
                return;
            }
            // The ReadOnly state of qiehuanshouyin serves as the mode flag and is read before the
            // toggle below; read-only means the dialog is entering edit mode.
            if (qiehuanshouyin.ReadOnly)
            {
                btnEdit.Text = "退出";
                btnOK.Text = "保存";
                label_Notice.Visible = false;
                label4.Visible = true;
            }
            else
            {
                label_Notice.Visible = true;
                label4.Visible = false;
                btnEdit.Text = "编辑";
                btnOK.Text = "确定";
            }
            // Only these six panels are scanned, so a shortcut box placed in any other container
            // will not change its read-only state.
            foreach (Panel item in new List<Panel>
            {
                shortcut_left,
                shortcut_center,
                shortcut_right,
                shortcut_left_next,
                metroPanel3,
                metroPanel4
            }) 
            {
                
                if (item.HasChildren)
                {
                    // Only direct children are checked, so boxes nested one level deeper inside a
                    // panel are skipped.
                    foreach (var item2 in (item.Controls))
                    {
                        //控制快捷键文本框
                        if (item2 is pos.ui.UserControls.RadiusTextBoxEx)
                        {
                            pos.ui.UserControls.RadiusTextBoxEx e2 = item2 as pos.ui.UserControls.RadiusTextBoxEx;
                            // Each box's state is flipped rather than set, so all boxes must start
                            // in the same state as qiehuanshouyin or they fall out of step.
                            e2.ReadOnly = !e2.ReadOnly;
                        }
                    }
                }
            }
            // The show-shortcut checkbox is flipped along with the boxes, so it can be changed
            // only in edit mode.
            checkBoxOpenShortKeyShow.Enabled = !checkBoxOpenShortKeyShow.Enabled;
        }


        /// <summary>
        /// 转换快捷键属性看，判断是否是组合键
        /// </summary>
        /// <param name="cut"></param>
        /// <returns></returns>
        private pos.model.cashierdb.table.UserShortCut ConvertUserShortCut(pos.model.cashierdb.table.UserShortCut cut)
        {
            // Fills isBaseKey, baseKey and keyValue from keyString; the modifier test is the same
            // case-insensitive substring test that CheckText uses.
            if (cut.keyString.ToLower().Contains("shift") || cut.keyString.ToLower().Contains("control") || cut.keyString.ToLower().Contains("alt"))
            {
                cut.isBaseKey = true;
                string[] split = cut.keyString.Split('+');
                cut.baseKey = split[0];
                // Typing the plus key itself gives "Shift++", which splits into {"Shift","",""},
                // so a length above 2 means the key is "+".
                if (split.Length > 2)
                {
                    split[1] = "+";
                }
                cut.keyValue = CurrUserLogin.ShortCuts.GetKeyValueByStr(split[1]);
            }
            else
            {
                cut.isBaseKey = false;
                // Clearing a key also comes here with an empty keyString, and its keyValue is
                // whatever GetKeyValueByStr returns for "".
                cut.keyValue = CurrUserLogin.ShortCuts.GetKeyValueByStr(cut.keyString);
            }
            return cut;
        }

        /// <summary>
        /// 保存键盘快捷键
        /// </summary>
        /// <returns></returns>
        private bool CheckShortCut(object sender)
        {
            // Same flow as the Leave handler, but it returns whether the key was saved, and it has
            // no early return for an unchanged key.
            txt = sender as pos.ui.UserControls.RadiusTextBoxEx;
            txt.Text = CheckText(txt.Text);
            txt.SelectAll();
            //判断项目是否已经存在快捷键（存在则修改，不存在则新增）
            ShortCutUtil util = CurrUserLogin.ShortCuts.GetShortCutUtilByName(txt.Name);
            //组合键失去焦点，要提示不可只有组合键
            if (txt.Text.ToLower().Equals("shift+") || txt.Text.ToLower().Equals("control+")
                || txt.Text.ToLower().Equals("alt+"))
            {
                // A modifier-only entry is reverted to the stored key, or to "" when the item has
                // no record.
                txt.Text = util != null ? util.KeyString : "";
                txt.Focus();
                string msg = "快捷键错误，请检查！";
                FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                frmConfirmDialog.SetInit(msg, false, false);
                frmConfirmDialog.ShowDialog(this);
                isAllowTurnPage = false;
                return false;
            }

            pos.model.cashierdb.table.UserShortCut cut = new UserShortCut();
            cut.name = txt.Name;
            cut.keyString = txt.Text;
            cut = ConvertUserShortCut(cut);

            if (util != null && !string.IsNullOrEmpty(cut.keyString))
            {
                //检查该快捷键是否被其他项目占用（即本次输入的快捷键，其他项目是否已经设置过该快捷键）
                ShortCutUtil checkShortCut = CurrUserLogin.ShortCuts.CheckShortCut(txt.Name, util.Id, cut.keyString);
                if (util != null && checkShortCut != null)
                {
                    //如果已经占用，是否要覆盖
                    string msg = "您录入的【" + cut.keyString + "】快捷键已被【" + keyValuePairs[checkShortCut.Name] + "】占用，覆盖将清空【"
                        + keyValuePairs[checkShortCut.Name] + "】快捷键，否则取消本次设置";
                    FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                    frmConfirmDialog.SetInit(msg, "取消", "覆盖", "取消", true, false, false, false, 10);
                    if (frmConfirmDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        UserShortCut u = new UserShortCut();
                        u.name = checkShortCut.Name;
                        u.keyString = "";
                        u = ConvertUserShortCut(u);
                        CurrUserLogin.ShortCuts.SaveUserShortCut(u);
                    }
                    else
                    {
                        // Declining the overwrite empties the box here, whereas the Leave handler
                        // restores the stored key.
                        txt.Text = "";
                        txt.Focus();
                        isAllowTurnPage = false;
                        return false;
                    }
                }
            }
            if (util == null)
            {
                util = new ShortCutUtil();
            }
            // "空格" is given key value 32, the Windows key code for Space (Keys.Space).
            if (cut.keyString == "空格")
            {
                cut.keyValue = 32;
            }

            util.KeyString = cut.keyString;
            util.KeyValue = Convert.ToInt32(cut.keyValue);
            util.IsBaseKey = cut.isBaseKey.GetValueOrDefault();
            if (util.IsBaseKey)
            {
                util.BaseKey = util.GetBaseKey(cut.baseKey);
            }
            if (!CurrUserLogin.ShortCuts.SaveUserShortCut(cut))
            {
                txt.Focus();
                string msg = "快捷键保存失败，请检查！";
                FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                frmConfirmDialog.SetInit(msg, false, false);
                frmConfirmDialog.ShowDialog(this);
                isAllowTurnPage = false;
                return false;
            }
            isAllowTurnPage = true;
            CurrUserLogin.ShortCuts = new ShortCutList();
            ShowInfo();
            //刷新界面
            if (page == 1)
            {
                pnlBodyPage2.Visible = false;
                pnlBodyPage1.Visible = true;
            }
            else
            {
                pnlBodyPage1.Visible = false;
                pnlBodyPage2.Visible = true;
            }
            return true;
        }


        /// <summary>
        /// 向前翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnpageup_Click(object sender, EventArgs e)
        {
            object txtObj = sender as pos.ui.UserControls.BtnEx;
            (txtObj as pos.ui.UserControls.BtnEx).Focus();
            if (!isAllowTurnPage)
            {
                return;
            }
            // page records the visible panel so that a later save can show the same page again.
            page = 1;
            pnlBodyPage2.Visible = false;
            pnlBodyPage1.Visible = true;
        }

        /// <summary>
        ///向后翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            object txtObj = sender as pos.ui.UserControls.BtnEx;
            (txtObj as pos.ui.UserControls.BtnEx).Focus();
            if (!isAllowTurnPage)
            {
                return;
            }
            page = 2;
            pnlBodyPage1.Visible = false;
            pnlBodyPage2.Visible = true;
        }

        /// <summary>
        /// 启用双缓冲绘制，减少界面闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x02000000 is WS_EX_COMPOSITED, which makes Windows paint the form and its
                // children double-buffered.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// 自定义支付快捷key
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mcbZDYPayment_SelectionChangeCommitted(object sender, EventArgs e)
        {
            belbebex.ui.metro.Controls.MetroComboBox mcb = sender as belbebex.ui.metro.Controls.MetroComboBox;
            if (mcb != null)
            {
                // TrimStart removes every leading 'm', 'c' or 'b', so "mcbZDYPayment3" becomes
                // "ZDYPayment3", which is also the name of the option property.
                string groupName = mcb.Name.TrimStart(new char[] { 'm', 'c', 'b' });
                List<string> allItems = new List<string>();
                // The texts of all other payment combo boxes in both panels are collected, so that
                // one payment cannot fill two slots.
                foreach (var item in shortcut_left_next.Controls)
                {
                    if ((item as belbebex.ui.metro.Controls.MetroComboBox) != null)
                    {
                        belbebex.ui.metro.Controls.MetroComboBox temp = item as belbebex.ui.metro.Controls.MetroComboBox;
                        if (temp.Name != mcb.Name)
                        {
                            allItems.Add(temp.Text);
                        }

                    }

                }
                foreach (var item in metroPanel4.Controls)
                {
                    if ((item as belbebex.ui.metro.Controls.MetroComboBox) != null)
                    {
                        belbebex.ui.metro.Controls.MetroComboBox temp = item as belbebex.ui.metro.Controls.MetroComboBox;
                        if (temp.Name != mcb.Name)
                        {
                            allItems.Add(temp.Text);
                        }

                    }

                }
                // "未定义" (undefined) is exempt from the duplicate rule, so several slots may stay
                // unset.
                if (mcb.Text == "未定义" || !allItems.Contains(mcb.Text))
                {
                    switch (groupName)
                    {
                        case "ZDYPayment1":
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment1 = mcb.Text;
                            break;
                        case "ZDYPayment2":
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment2 = mcb.Text;
                            break;
                        case "ZDYPayment3":
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment3 = mcb.Text;
                            break;
                        case "ZDYPayment4":
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment4 = mcb.Text;
                            break;
                        case "ZDYPayment5":
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment5 = mcb.Text;
                            break;
                        // A combo box whose name matches no known slot is ignored and nothing is
                        // saved.
                        default:
                            return;
                    }
                    _posConfigBc.SaveOpt(groupName, mcb.Text);
                }
                else
                {
                    FrmNewConfirmDialog frmConfirm = new FrmNewConfirmDialog(true, true);
                    frmConfirm.SetInit("自定义快捷支付方式不可相同，请重新设置！", false, false);
                    frmConfirm.ShowDialog(this);
                    // The combo box is reverted by reading the same-named property through
                    // reflection; if no such property exists, its text becomes null.
                    mcb.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.GetType().GetProperty(groupName)?.GetValue(CurrUserLogin.CurrReadAllOpt.PosOptPrm, null) as string ;
                }

            }
        }

        /// <summary>
        /// 显示快捷键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxOpenShortKeyShow_CheckedChanged(object sender, System.EventArgs e)
        {
            // The handler is detached while it runs, so setting Checked below does not call it
            // again; finally always re-attaches it.
            checkBoxOpenShortKeyShow.CheckedChanged -= new System.EventHandler(CheckBoxOpenShortKeyShow_CheckedChanged);
            try
            {
                if (checkBoxOpenShortKeyShow.Checked)
                {
                    // Showing shortcut keys is allowed only while quick keys are enabled
                    // (UseQuickKey).
                    if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.UseQuickKey)
                    {
                        FrmNewConfirmDialog frmConfirmDialog = new FrmNewConfirmDialog(true, true);
                        frmConfirmDialog.SetInit("当前未启用快捷键，请先启用快捷键", false, false);
                        frmConfirmDialog.ShowDialog(this);
                        // The box is unchecked and "0" is saved, so the stored option never says
                        // show while quick keys are off.
                        checkBoxOpenShortKeyShow.Checked = false;
                        CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue = false;
                        _posConfigBc.SaveOpt("IsShowShortKeyValue", "0");
                        return;
                    }

                }
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue = checkBoxOpenShortKeyShow.Checked;
                // The option is persisted as "1" or "0".
                _posConfigBc.SaveOpt("IsShowShortKeyValue", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue ? "1" : "0");
            }
            finally { checkBoxOpenShortKeyShow.CheckedChanged += new System.EventHandler(CheckBoxOpenShortKeyShow_CheckedChanged); }
        }


      /// <summary>
        /// 当按下tab键时将应用翻到第二页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GuiGe_KeyDown(object sender, KeyEventArgs e)
        {
            
            // Tab moves to page 2 without checking isAllowTurnPage, unlike the page buttons.
            if (e.KeyCode == Keys.Tab)
            {
                //翻转页码
                page = 2;
                pnlBodyPage1.Visible = false;
                pnlBodyPage2.Visible = true;
                // Focus moves to kuaijiezhifu1 so that typing continues on the newly shown page.
                this.kuaijiezhifu1.Focus();
            }

        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components and is disposed only on an explicit
            // Dispose call, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
