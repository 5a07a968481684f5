/*
 * Edits a comma-separated remark and shows a grid of toggle buttons for zero-price goods specs
 * that add or remove their names in that text. The constructor stores whether the spec grid is
 * shown and picks a fallback theme. OnLoad replaces and applies the theme, then the Load handler
 * fills in the promotion label, seeds the text from Tag and builds the buttons. Clicking a spec
 * button toggles its name in specList and rewrites the text box, whose TextChanged handler
 * re-splits the text back into specList. OK hands the text back through Tag.
 */
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.model.cashierdb.table;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.core.@extension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.utils;
using belbebex.pos.ui.themes;

namespace belbebex.wpos.App.Components.PosTrade.View
{
    public partial class FrmNewBeizhus : BaseCornerForm
    {
        /// <summary>
        /// Read only in the Load handler to derive the promotion label; leaving it null hides the
        /// promotion panel.
        /// </summary>
        public belbebex.wpos.App.Components.PosTrade.Info.RetailProdInfo retail;
        /// <summary>
        /// Current remark entries, rebuilt by splitting the text on commas; List.Remove("") drops
        /// only the first empty entry, so "a,,b," gives ["a","b",""].
        /// </summary>
        public List<string> specList = new List<string>();
        /// <summary>
        /// Dereferenced without null checks by the Load, click and hover handlers, so it must be
        /// set before any of them run.
        /// </summary>
        private ComplexDialogTheme1 themeInfo = null;
        /// <summary>
        /// 是否显示选择按钮 
        /// </summary>
        private bool _isShowChoose = true;
        public FrmNewBeizhus(bool isShowChoose = true)
        {
            // Applied to showSpecPnl.Visible in the Load handler; false hides the spec buttons but
            // leaves the text box usable.
            _isShowChoose = isShowChoose;
            InitializeComponent();
           
           
            CheckForIllegalCrossThreadCalls = true;
            // The form has no border, so dragging this label is the only way to move it.
            moveFormLabel1.MoveLoactionEvent += (x) => { this.Location = x; };
            BackColor = System.Drawing.Color.FromArgb(35,41,57);

            // Fallback used until OnLoad looks the theme up for this form instance.
            themeInfo = ThemeHelper.GetComplexDialogTheme1(Theme.CurrentTheme);
        }

        /// <summary>
        /// The theme is resolved and applied before base.OnLoad raises Load, so FrmNewBeizhus_Load
        /// colours the spec buttons with the final themeInfo.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            themeInfo = Theme.ComplexDialogTheme1InfoOf(this);
            SetTheme();
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                this.ResizeForm();
            }
            base.OnLoad(e);
        }

        private void FrmNewBeizhus_Load(object sender, EventArgs e)
        {
            showSpecPnl.Visible = _isShowChoose;
            
            string userProm = GetPromtionInfo(retail);
            if (!string.IsNullOrEmpty(userProm))
            {
                metroPnlProm.Visible = true;
                metroTbPromtionInfo.Text = "当前促销：" + userProm;
            }
            else
            {
                metroPnlProm.Visible = false;
            }
            // A caller passes an existing remark through Tag; a non-string Tag leaves the text
            // empty.
            if (this.Tag != null)
            {
                txt.Text = this.Tag as string;

            }

            string[] textlist = txt.Text.Trim().Split(',');
            specList = textlist.ToList();
            specList.Remove("");

            // Only specs whose price is 0 get a button.
            List<GoodsSpec> gp = CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsSpecs.Where(gs => gs.price == 0).ToList();

            int row = 0;
            // Ceiling division: 7 specs give 7 / 3 = 2 plus 1 for the remainder, so 3 rows, and
            // the inner break stops after the single button in the last row.
            int countRow = gp.Count % 3 > 0 ? gp.Count / 3 + 1 : gp.Count / 3;
            for (int i = 1; i <= countRow; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (row >= gp.Count)
                    {
                        break;
                    }
                    ImageButton btn = new ImageButton();
                    btn.Text = gp[row].goodsspectype;
                    btn.Padding = new Padding(0);
                    btn.UseCustomForeColor = true;
                    btn.UseCustomBackColor = true;
                    btn.UseCustomMouseDownForeColor = true;
                    if (!themeInfo.IsDefaultTheme)
                    {
                        btn.BackColor = themeInfo.ButtonTheme.BackColorBtn;
                        btn.ForeColor = themeInfo.ButtonTheme.ForeColorBtn;
                        btn.IsShowBorderColor = themeInfo.ButtonTheme.BorderColorBtn;
                    }
                    else
                    {
                        btn.BackColor = System.Drawing.Color.FromArgb(68,77,89);
                        btn.ForeColor = System.Drawing.Color.White;
                        btn.IsShowBorderColor = System.Drawing.Color.FromArgb(56,206,203);
                    }
                    btn.IsNewButton = true;
                    btn.FontSize = ButtonFontSize.Small;
                    btn.FontWeight = ButtonFontShape.Bold;
                    btn.Margin = new Padding(1);
                    btn.Size = new System.Drawing.Size(120, 40);
                    // Rows are 46 px apart starting at 6: 6, 52, 98.
                    btn.Top = (i - 1) * 46 + 6;
                    // Columns step 126 px (120 width plus a 6 px gap) from 20: 20, 146, 272.
                    btn.Left = j * 120 + 6 + j * 6 + 14;

                    btn.Click += new EventHandler(specInfo_Click);
                    btn.TabStop = false;
                    // specInfo_Click reads the spec back from this Tag to learn which name to
                    // toggle.
                    btn.Tag = gp[row];
                    showSpecPnl.InvokeAndClose((MethodInvoker)(() =>
                    {
                        showSpecPnl.SuspendLayout();
                        showSpecPnl.Controls.Add(btn);
                        showSpecPnl.ResumeLayout();
                    }));
                    row++;
                }
            }
        }

        /// <summary>
        /// Type 7 and type 11 each map to a fixed label. Any other type falls back to FreeGoodsId:
        /// when it is nonzero, IsFree picks between two gift-style labels; otherwise the result is
        /// empty and the panel stays hidden.
        /// </summary>
        private string GetPromtionInfo(Info.RetailProdInfo retail)
        {
            string promInfo = "";
            if (retail == null)
            {
                return promInfo;
            }
            if (retail.PromotionInfo.PromotionType == 7)
            {
                promInfo = "满减";
            }
            else if (retail.PromotionInfo.PromotionType == 11)
            {
                promInfo = "单品促销";
            }
            else
            {
                promInfo = "";
            }
            if (string.IsNullOrEmpty(promInfo) && retail.FreeGoodsId != 0)
            {
                if (retail.IsFree)
                {
                    promInfo = "买赠";
                }
                else
                {
                    promInfo = "奇偶促销";
      
                }
            }
            return promInfo;
        }

        /// <summary>
        /// Empty text is refused with a message. Otherwise the text is returned through Tag with
        /// DialogResult.OK.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt.Text))
            {
                WindowsControl.ShowTextWindows(this, "备注信息不可为空！");
                return;
            }
            Tag = txt.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form even while the text box has focus; Enter
        /// goes through the same empty-text check as the OK button.
        /// </summary>
        private void FrmNewBeizhus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                BtnOk_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Keeps specList in step with manual typing and with the text that specInfo_Click writes.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            string[] textlist = txt.Text.Trim().Split(',');
            specList = textlist.ToList();
            specList.Remove("");
        }

        /// <summary>
        /// First merges any typed entries missing from specList, then toggles the clicked spec's
        /// name and rewrites the text from specList.
        /// </summary>
        private void specInfo_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txt.Text))
            {
                string[] textlist = txt.Text.Trim().Split(',');
                List<string> tempList = new List<string>();
                if (textlist.Length == 0)
                {
                    tempList = textlist.ToList();
                    tempList.Add(txt.Text.Trim());
                }
                else
                {
                    tempList = textlist.ToList();
                }

                foreach (var text in tempList)
                {
                    if (!specList.Contains(text))
                        specList.Add(text);
                }
            }


            ImageButton btn = sender as ImageButton;
            GoodsSpec gg = new GoodsSpec();
            gg = JsonUtil.CopyToT<GoodsSpec>(btn.Tag, new GoodsSpec());

            // A name already present is removed and its button unhighlighted; an absent name is
            // added and the button gets a border and the highlighted colours.
            if (specList.Contains(gg.goodsspectype))
            {
                specList.Remove(gg.goodsspectype);
                btn.IsShowBorder = false;
                if (!themeInfo.IsDefaultTheme)
                {
                    btn.BackColor = themeInfo.ButtonTheme.BackColorBtn;
                    btn.ForeColor = themeInfo.ButtonTheme.ForeColorBtn;
        
                }
                else
                {
                    btn.BackColor = System.Drawing.Color.FromArgb(68, 77, 89);

                }
            }
            else
            {
                specList.Add(gg.goodsspectype);
                btn.IsShowBorder = true;
                if (!themeInfo.IsDefaultTheme)
                {
                    btn.BackColor = themeInfo.ButtonTheme.BackColorBtn_Move;
                    btn.ForeColor = themeInfo.ButtonTheme.ForeColorBtn_Move;
                    btn.IsShowBorderColor = themeInfo.ButtonTheme.BorderColorBtn;
         
                }
                else
                {
                    btn.BackColor = System.Drawing.Color.FromArgb(23, 60, 66);
                    btn.IsShowBorderColor = System.Drawing.Color.FromArgb(56, 206, 203);
                }
            }

            // Each non-empty entry is followed by a comma, so ["a","b"] becomes "a,b,"; the
            // trailing empty piece is dropped again when TextChanged re-splits.
            string speitemp = "";
            foreach (var sptemp in specList)
            {
                if (!string.IsNullOrEmpty(sptemp))
                    speitemp += sptemp + ",";
            }

            // Assigning the text raises txt_TextChanged, which rebuilds specList from this string.
            txt.Text = speitemp;
        }

        #region 按钮主题样式设置
        /// <summary>
        /// Hover images for the OK button come from the theme.
        /// </summary>
        private void Btn_PayMouseMove(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            btn.BackgroundImage = themeInfo.ImgOk_Move;
        }
        private void Btn_PayMouseLeave(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            btn.BackgroundImage = themeInfo.ImgOk;
        }
        /// <summary>
        /// The Cancel button gets its own pair of hover images from the theme.
        /// </summary>
        private void Btn_MouseMove(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            btn.BackgroundImage = themeInfo.ImgCancel_Move;
        }
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            ImageButton btn = sender as ImageButton;
            btn.BackgroundImage = themeInfo.ImgCancel;
        }
	
        /// <summary>
        /// Only a non-default theme changes anything; the designer colours remain otherwise.
        /// </summary>
        private void SetTheme()
        {
            if (themeInfo != null && !themeInfo.IsDefaultTheme)
            {
                BackColor = themeInfo.BackColor;
                BackgroundImage = themeInfo.BackImg;
                // Only the direct children of metroPanel3 are visited; the text box is set on its
                // own afterwards.
                foreach (Control c in metroPanel3.Controls)
                {
                    if (c is MetroTextBox)
                    {
                        c.ForeColor = themeInfo.TxtTheme.ForeColorInput;
                        c.BackColor = themeInfo.ContentBackColor;
                    }
                    else if (c is MetroPanel)
                    {
                        c.BackColor = themeInfo.ContentBackColor;
                    }
                }
                txt.BackColor = themeInfo.ContentBackColor;
                txt.ForeColor = themeInfo.TxtTheme.ForeColorLabel;
                this.btnOKk.BackgroundImage = themeInfo.ImgOk;
                this.btnCancel.BackgroundImage = themeInfo.ImgCancel;
              
            }
        }
        #endregion
    }
}
