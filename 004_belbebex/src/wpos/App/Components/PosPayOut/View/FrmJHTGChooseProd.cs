/*
 * Builds a rounded dialog that shows the first prepared entry's title and SKU name, the number of
 * entries, and a quantity stepper capped by that number and by an optional positive limit. The
 * constructor needs a non-empty list: it creates the stepper before filling it. Confirming stores
 * the chosen quantity in ProdCnt and closes with DialogResult.OK. The close button and Escape
 * close with Cancel.
 */
using log4net;
using Newtonsoft.Json;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosCashier;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    public partial class FrmJHTGChooseProd :BaseCornerDialog
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmJHTGChooseProd));
        private List<PrepareData> prepareData;
        private UCQuantityAddSub ucQuantity;
        /// <summary>
        /// Only meaningful after the dialog closes with OK; holds the stepper value at that moment.
        /// </summary>
        public int ProdCnt = 0;
        /// <summary>
        /// Zero or less means no extra limit, so the cap is the list size.
        /// </summary>
        public int MaxChooseCnt = 0;
        /// <summary>
        /// 验券核销
        /// </summary>
        /// <param name="prepareData"></param>
        /// <param name="maxChooseCnt"></param>
        /// <param name="Tag">true-券核销加购标识，false-普通券核券标识</param>
        public FrmJHTGChooseProd(List<PrepareData> prepareData,int maxChooseCnt,bool Tag)
        {
            InitializeComponent();
            // Must run before InitCtrlValue, which sets values on the stepper created here.
            CreateCtrl();
            this.prepareData = prepareData;    
            MaxChooseCnt = maxChooseCnt;
            btnOK.BtnText = Tag ? "核销并加购" : "核券";
            label1.Text = Tag ? "验券后将加购以下商品" : "验券后将核销以下商品";
            InitCtrlValue();
        }

        /// <summary>
        /// 初始化控件的值
        /// </summary>
        private void InitCtrlValue()
        {
            // Index 0 throws on an empty list; only the first entry's title and SKU name are
            // shown.
            lblTitle.Text = prepareData[0].title;
            lblCnt.Text = "×" + prepareData.Count.ToString();

            if (MaxChooseCnt>0)
            {
                // The cap is the smaller of the limit and the list size, e.g. limit 3 with 5
                // entries gives 3; limit 7 with 5 entries gives 5.
                ucQuantity.MaxValue = MaxChooseCnt > prepareData.Count ? prepareData.Count : MaxChooseCnt;
                lblMaxTip.Text = $"最大可核销数量{(int)ucQuantity.MaxValue}";
                // The red tip appears only when the limit actually cuts the list, as in the 3-of-5
                // case.
                lblMaxTip.Visible = MaxChooseCnt < prepareData.Count;
                ucQuantity.InputValue = ucQuantity.MaxValue;
                lblProdCnt.Text= "×" + Convert.ToInt32(ucQuantity.MaxValue).ToString();
            }
            else
            {
                ucQuantity.MaxValue = prepareData.Count;
                ucQuantity.InputValue = 1;
                lblProdCnt.Text = "×1";
            }
            lblPodName.Text = prepareData[0].skuInfo.skuName;
            // Subscribed after the initial values are set, so those assignments do not reach the
            // handler; the count label is set by hand above instead.
            ucQuantity.ValueChanged += UcQuantity_ValueChanged;
        }

        /// <summary>
        /// 数量改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcQuantity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                lblProdCnt.Text = "×" + ucQuantity.InputValue.ToString();
            }
            catch (Exception ex)
            {
                _log.Debug("显示商品数量错误。", ex);
            }
        }

        /// <summary>
        /// 创建控件
        /// </summary>
        private void CreateCtrl()
        {
            ucQuantity = new UCQuantityAddSub();
            controlBase1.Controls.Add(ucQuantity);
            ucQuantity.Location = new Point(198, 53);
            ucQuantity.Size = new Size(186, 40);
            ucQuantity.DecimalPlaces = 0;
            ucQuantity.BackColor = Color.Transparent;
            ucQuantity.ConerRadius = 10;
            ucQuantity.FillColor = Color.White;
            ucQuantity.InputValue = 0M;
            ucQuantity.IsAllowShowRect = true;
            ucQuantity.IsNegative = false;
            ucQuantity.IsRadius = false;
            ucQuantity.IsShowRect = true;
            ucQuantity.MaxValue = 0M;
            ucQuantity.MinimumSize = new Size(186, 40);
            ucQuantity.Name = "ucQuantity";
            ucQuantity.RectColor = Color.FromArgb(198, 199, 202);
            ucQuantity.RectWidth = 1;
            
        }

        private void metroButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FrmJHTGChooseProd_Shown(object sender, EventArgs e)
        {
            // Centres the OK button in the bottom panel once sizes are final, replacing its
            // designer position.
            this.btnOK.Left = (this.pnlBottom.Width-this.btnOK.Width)/2;
        }

        private void FrmJHTGChooseProd_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape (27) cancels, and Backspace (8) passes through. Any key outside the top-row
            // digits (48–57) and numpad digits (96–105) is swallowed.
            if (e.KeyValue == 27)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (e.KeyValue == 8)
            {
                return;
            }
            else if ((e.KeyValue < 48 || e.KeyValue > 57) && (e.KeyValue < 96 || e.KeyValue > 105))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            ProdCnt = (int)ucQuantity.InputValue;
            // A zero quantity, possible from the stepper's minimum, shows a prompt and keeps the
            // dialog open.
            if (ProdCnt<=0)
            {
                using(FrmNewConfirmDialog commonDialog = new FrmNewConfirmDialog(true, true, false))
                {
                    commonDialog.SetInit("请选择核销数量", false, false);
                    commonDialog.ShowDialog(this);
                }
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
