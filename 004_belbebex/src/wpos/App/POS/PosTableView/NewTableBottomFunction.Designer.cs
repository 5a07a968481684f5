using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.SystemSetting.CustomerDisplay;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PosConfigUtil = belbebex.wpos.App.Components.PosConfig.PosConfigUtil;

namespace belbebex.wpos.App.POS.PosTableView
{
    public class NewTableBottomFunction : UserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;
        private int sign;

        public int Sign
        {
            get { return sign; }
            set { sign = value; }
        }

        private bool antiCheckout;

        public bool AntiCheckout
        {
            get { return antiCheckout; }
            set { antiCheckout = value; }
        }

        private List<PosConfigUtil.ShortCutSort> shortCutSortList;

        public List<PosConfigUtil.ShortCutSort> ShortCutSortList
        {
            get { return shortCutSortList; }
            set
            {
                if (value != null)
                {
                    shortCutSortList = value;
                    ReSortBtn();
                    ReSetSomeBtnText();
                }
            }
        }
        /// <summary>
        /// 设置结账按钮文本
        /// </summary>
        /// <param name="texts"></param>
        public void SetBtnPaymentText(params string[] texts)
        {
            btnPayMoney.Text = string.Join("", texts);
            if (texts.Length >= 2) //设置对客显示
                CustomerDisplay.CustomDisplayOrderTotal(texts[1], true);
            else
                CustomerDisplay.CustomDisplayClear(false);
        }
        //重新设置特殊按键的文本
        private void ReSetSomeBtnText()
        {
            try
            {
                if (sign == 1)
                {
                    btnPayMoney.BtnText = "落单";
                }
                else
                {
                    btnPayMoney.BtnText = "下单";
                }
                //判断Flag决定显示
                if (sign == 0)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway)//是否是外卖
                    {
                        btnPayMoney.BtnText = "下单";
                    }
                    else
                    {
                        btnPayMoney.BtnText = "结账";
                    }
                }
                else if (sign == 1)
                {
                    btnPayMoney.BtnText = "落单";
                }
                else if (sign == 2)
                {
                    //外卖
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsTakeAway = true;
                    btnPayMoney.BtnText = "下单";
                }
                //不论flag多少，只要连续预包装开启，就只显示预包装。
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.IfContinuousPrepack)
                {
                    CurrUserLogin.Mstep = "预包装";
                    CurrUserLogin.CurrSaleTradeInfo.TradeFlag = "Y";//交易类型（标记预包装）
                    btnPayMoney.BtnText = "打印";//预包装按键名称
                }
                if (AntiCheckout)
                {
                    btnPayMoney.BtnText = "结账";
                }
                #region 特殊按键文本处理
                var serarBtn = pnlCenter.Controls.Find("btnTableStand", false).FirstOrDefault() as BtnEx; //快速录入序号/台号/取餐号 SerialNo
                var btnReturnGoods = pnlCenter.Controls.Find("btnReturnGoods", false).FirstOrDefault() as BtnEx;
                var tasteSuperposition = pnlCenter.Controls.Find("btnTasteIncrease", false).FirstOrDefault() as BtnEx;
                if (serarBtn != null)
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 1)
                        serarBtn.BtnText = "录入序号";
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 2)
                        serarBtn.BtnText = "录入桌台";
                    else if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SerialMode == 3)
                        serarBtn.BtnText = "取餐号";
                }
                if (btnReturnGoods != null)
                {
                    if (CurrUserLogin.Mstep == "退货")
                    {
                        btnReturnGoods.BtnText = "退出退货";
                    }
                    else
                    {
                        btnReturnGoods.BtnText = "退货";
                    }
                }
                if (tasteSuperposition != null && CurrUserLogin.Business == "5")
                {
                    tasteSuperposition.BtnText = "单品备注";
                }
                #endregion
            }
            catch
            {

            }
        }


        //分辨率较小时，屏蔽修改数量和修改价格
        private void ShowMoreBtn()
        {
            int num = (Screen.PrimaryScreen.Bounds.Width - 400 - panel1.Width - pnlPay.Width) / 100;
            if (num < 4)
            {
                btnChangeNumber.Visible = false;
                btnChangePrice.Visible = false;
            }
            else if (num == 4)
            {
                btnChangePrice.Visible = false;
            }
        }

        private void ReSortBtn()
        {
            foreach (var item in pnlCenter.Controls.OfType<BtnEx>())
            {
                item.Visible = false;
            }
            pnlCenter.Controls.Clear();
            //是否是开台
            if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable)
            {
                shortCutSortList.RemoveAll(x => x.BtnName == "btnDirectPay" || x.BtnName == "btnSupplement" || x.BtnName == "btnTransferDishes");
            }
            else
            {
                shortCutSortList.RemoveAll(x => x.BtnName == "btnTackOutFood" || x.BtnName == "btnQuickCreate" || x.BtnName == "btnTableStand");
            }
            //简易版
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.SaleEdition == 0)
            {
                shortCutSortList.RemoveAll(x => x.BtnName == "btnExpressPaymentOne" || x.BtnName == "btnExpressPaymenttwo");
            }
            var count = pnlCenter.Width / 100;
            foreach (var item in shortCutSortList.Take(count))
            {
                BtnEx btn = new BtnEx();
                btn.BtnFont = new Font("微软雅黑", 14F, FontStyle.Bold);
                btn.Name = item.BtnName;
                btn.ConerRadius = 15;
                btn.CtlName = item.ShortCutControlName;
                btn.BtnText = item.BtnText;
                btn.IsThemeButton = true;
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
                {
                    btn.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
                    btn.Size = new System.Drawing.Size(90, 52);
                    btn.BtnType = belbebex.pos.ui.themes.BtnType.Normal;
                    btn.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Blue;
                    btn.IsRadius = true;
                }
                else
                {
                    btn.Margin = new System.Windows.Forms.Padding(0);
                    btn.Size = new System.Drawing.Size(100, 62);
                    btn.BtnType = belbebex.pos.ui.themes.BtnType.Img;
                    btn.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
                    btn.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
                }
                if (btn.Name == "btnDirectPay" && antiCheckout)
                {
                    btn.Text = "落单";
                }
                if (item.BtnName == "btnExpressPaymentOne")
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne != "未定义")
                    {
                        var method = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentOne.Split(' ');
                        var payInfo = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode == method[2]).FirstOrDefault();
                        if (payInfo != null)
                        {
                            btn.BtnText = payInfo.paymentname;
                            btn.Tag = payInfo.paymentcode;
                        }
                        else
                        {
                            btn.BtnText = "未定义";
                        }
                    }
                    else
                    {
                        btn.BtnText = "未定义";
                    }
                }
                else if (item.BtnName == "btnExpressPaymenttwo")
                {
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo != "未定义")
                    {
                        var method = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ExpressPaymentTwo.Split(' ');
                        var payInfo = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode == method[2]).FirstOrDefault();
                        if (payInfo != null)
                        {
                            btn.BtnText = payInfo.paymentname;
                            btn.Tag = payInfo.paymentcode;
                        }
                        else
                        {
                            btn.BtnText = "未定义";
                        }
                    }
                    else
                    {
                        btn.BtnText = "未定义";
                    }
                }
                //自动/连续取重 功能区按钮
                else if (item.BtnName == "btnWeightMethod")
                {
                    btn.BtnText = CurrUserLogin.CurrReadAllOpt.PosOptPrm.BalanceAutoWeight ? "自动取重" : "连续取重";
                }
                pnlCenter.Controls.Add(btn);
            }
            if (count < shortCutSortList.Count)
            {
                var form = new belbebex.pos.ui.Forms.FrmNewConfirmDialog(true, true, false);
                form.SetInit("由于分辨率变化,当前自定义功能区按钮显示不全,请重新自定义功能区按钮", "提示", "确定", "取消", true, false, false, false, 10);
                form.ShowDialog(this.FindForm());
            }
        }

        public NewTableBottomFunction()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint | System.Windows.Forms.ControlStyles.ResizeRedraw | System.Windows.Forms.ControlStyles.SupportsTransparentBackColor | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = true;
            ShowMoreBtn();//分辨率较小时，屏蔽修改数量和修改价格
            SetTheme();
        }

        public void SetTheme()
        {
            try
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.ThemeColor == "WhiteTheme")
                {
                    foreach (var item in pnlCenter.Controls.OfType<BtnEx>())
                    {
                        item.Size = new Size(item.Size.Width - 10, item.Size.Height - 10);
                        item.Top = item.Top + 5;
                        item.Margin = new Padding(10, 0, 0, 0);
                    }
                    pnlCenter.Padding = new Padding(0, pnlCenter.Padding.Top + 5, 0, 0);


                    foreach (var item in panel1.Controls.OfType<BtnEx>())
                    {
                        item.Size = new Size(item.Size.Width - 10, item.Size.Height - 10);
                        item.Top = item.Top + 5;
                        item.Margin = new Padding(10, 0, 0, 0);
                    }

                    foreach (var item in pnlPay.Controls.OfType<BtnEx>())
                    {
                        item.Size = new Size(item.Size.Width - 10, item.Size.Height - 2);
                        item.Top = item.Top + 1;
                        item.Margin = new Padding(10, 0, 0, 0);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        #region 组件设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewTableBottomFunction));
            this.metroPanel1 = new System.Windows.Forms.Panel();
            this.pnlCenter = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEmpty = new belbebex.pos.ui.UserControls.BtnEx();
            this.btndelete = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnPresent = new belbebex.pos.ui.UserControls.BtnEx();
            this.pnlPay = new System.Windows.Forms.Panel();
            this.btnPayMoney = new belbebex.pos.ui.UserControls.BtnEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMore = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroPanel2 = new System.Windows.Forms.Panel();
            this.btnChangeNumber = new belbebex.pos.ui.UserControls.BtnEx();
            this.btnChangePrice = new belbebex.pos.ui.UserControls.BtnEx();
            this.metroPanel1.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.pnlPay.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(38)))), ((int)(((byte)(44)))));
            this.metroPanel1.Controls.Add(this.pnlCenter);
            this.metroPanel1.Controls.Add(this.pnlPay);
            this.metroPanel1.Controls.Add(this.panel1);
            this.metroPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(624, 78);
            this.metroPanel1.TabIndex = 0;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.btnEmpty);
            this.pnlCenter.Controls.Add(this.btndelete);
            this.pnlCenter.Controls.Add(this.btnPresent);
            this.pnlCenter.Controls.Add(this.btnChangeNumber);
            this.pnlCenter.Controls.Add(this.btnChangePrice);
            this.pnlCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCenter.Location = new System.Drawing.Point(110, 0);
            this.pnlCenter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.pnlCenter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlCenter.Size = new System.Drawing.Size(354, 78);
            this.pnlCenter.TabIndex = 39;
            // 
            // btnEmpty
            // 
            this.btnEmpty.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.btnEmpty.BackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEmpty.BackgroundImage")));
            this.btnEmpty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmpty.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnEmpty.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnEmpty.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnEmpty.BtnText = "清空";
            this.btnEmpty.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnEmpty.ConerRadius = 15;
            this.btnEmpty.CtlName = "qingkong";
            this.btnEmpty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEmpty.FillColor = System.Drawing.Color.Transparent;
            this.btnEmpty.ImgBtn_TransFillColor = true;
            this.btnEmpty.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEmpty.IsAllowCheckd = false;
            this.btnEmpty.IsAllowShowRect = true;
            this.btnEmpty.IsChecked = false;
            this.btnEmpty.IsChecked_Tips = false;
            this.btnEmpty.IsClickCancel = true;
            this.btnEmpty.IsRadioButton = false;
            this.btnEmpty.IsRadius = true;
            this.btnEmpty.IsShowRect = false;
            this.btnEmpty.IsShowTips = false;
            this.btnEmpty.IsThemeButton = true;
            this.btnEmpty.Location = new System.Drawing.Point(254, 8);
            this.btnEmpty.Margin = new System.Windows.Forms.Padding(0);
            this.btnEmpty.Name = "btnEmpty";
            this.btnEmpty.RadioButtonGroup = "";
            this.btnEmpty.RectColor = System.Drawing.Color.Transparent;
            this.btnEmpty.RectWidth = 1;
            this.btnEmpty.Size = new System.Drawing.Size(100, 62);
            this.btnEmpty.TabIndex = 32;
            this.btnEmpty.TabStop = false;
            this.btnEmpty.Tag = " ";
            this.btnEmpty.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnEmpty.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnEmpty.TipsForeColor = System.Drawing.Color.Black;
            this.btnEmpty.TipsText = "";
            // 
            // btndelete
            // 
            this.btndelete.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.btndelete.BackColor = System.Drawing.Color.Transparent;
            this.btndelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btndelete.BackgroundImage")));
            this.btndelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btndelete.BtnBackColor = System.Drawing.Color.Transparent;
            this.btndelete.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btndelete.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btndelete.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btndelete.BtnText = "删除";
            this.btndelete.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btndelete.ConerRadius = 15;
            this.btndelete.CtlName = "caipinshanchu";
            this.btndelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btndelete.FillColor = System.Drawing.Color.Transparent;
            this.btndelete.ImgBtn_TransFillColor = true;
            this.btndelete.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btndelete.IsAllowCheckd = false;
            this.btndelete.IsAllowShowRect = true;
            this.btndelete.IsChecked = false;
            this.btndelete.IsChecked_Tips = false;
            this.btndelete.IsClickCancel = true;
            this.btndelete.IsRadioButton = false;
            this.btndelete.IsRadius = true;
            this.btndelete.IsShowRect = false;
            this.btndelete.IsShowTips = false;
            this.btndelete.IsThemeButton = true;
            this.btndelete.Location = new System.Drawing.Point(154, 8);
            this.btndelete.Margin = new System.Windows.Forms.Padding(0);
            this.btndelete.Name = "btndelete";
            this.btndelete.RadioButtonGroup = "";
            this.btndelete.RectColor = System.Drawing.Color.Transparent;
            this.btndelete.RectWidth = 1;
            this.btndelete.Size = new System.Drawing.Size(100, 62);
            this.btndelete.TabIndex = 31;
            this.btndelete.TabStop = false;
            this.btndelete.Tag = " ";
            this.btndelete.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btndelete.TipsBackColor = System.Drawing.Color.Transparent;
            this.btndelete.TipsForeColor = System.Drawing.Color.White;
            this.btndelete.TipsText = "";
            // 
            // btnPresent
            // 
            this.btnPresent.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.btnPresent.BackColor = System.Drawing.Color.Transparent;
            this.btnPresent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPresent.BackgroundImage")));
            this.btnPresent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPresent.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPresent.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnPresent.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnPresent.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnPresent.BtnText = "赠送";
            this.btnPresent.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPresent.ConerRadius = 15;
            this.btnPresent.CtlName = "caipinzengsong";
            this.btnPresent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPresent.FillColor = System.Drawing.Color.Transparent;
            this.btnPresent.ImgBtn_TransFillColor = true;
            this.btnPresent.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPresent.IsAllowCheckd = false;
            this.btnPresent.IsAllowShowRect = true;
            this.btnPresent.IsChecked = false;
            this.btnPresent.IsChecked_Tips = false;
            this.btnPresent.IsClickCancel = true;
            this.btnPresent.IsRadioButton = false;
            this.btnPresent.IsRadius = true;
            this.btnPresent.IsShowRect = false;
            this.btnPresent.IsShowTips = false;
            this.btnPresent.IsThemeButton = true;
            this.btnPresent.Location = new System.Drawing.Point(54, 8);
            this.btnPresent.Margin = new System.Windows.Forms.Padding(0);
            this.btnPresent.Name = "btnPresent";
            this.btnPresent.RadioButtonGroup = "";
            this.btnPresent.RectColor = System.Drawing.Color.Transparent;
            this.btnPresent.RectWidth = 1;
            this.btnPresent.Size = new System.Drawing.Size(100, 62);
            this.btnPresent.TabIndex = 30;
            this.btnPresent.TabStop = false;
            this.btnPresent.Tag = " ";
            this.btnPresent.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPresent.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPresent.TipsForeColor = System.Drawing.Color.White;
            this.btnPresent.TipsText = "";
            // 
            // pnlPay
            // 
            this.pnlPay.Controls.Add(this.btnPayMoney);
            this.pnlPay.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPay.Location = new System.Drawing.Point(464, 0);
            this.pnlPay.Name = "pnlPay";
            this.pnlPay.Size = new System.Drawing.Size(160, 78);
            this.pnlPay.TabIndex = 38;
            // 
            // btnPayMoney
            // 
            this.btnPayMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPayMoney.BackColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPayMoney.BackgroundImage")));
            this.btnPayMoney.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPayMoney.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnPayMoney.BtnForeColor = System.Drawing.Color.White;
            this.btnPayMoney.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Ok;
            this.btnPayMoney.BtnText = "结账";
            this.btnPayMoney.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnPayMoney.ConerRadius = 15;
            this.btnPayMoney.CtlName = "jiezhang";
            this.btnPayMoney.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPayMoney.FillColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.ImgBtn_TransFillColor = true;
            this.btnPayMoney.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPayMoney.IsAllowCheckd = false;
            this.btnPayMoney.IsAllowShowRect = true;
            this.btnPayMoney.IsChecked = false;
            this.btnPayMoney.IsChecked_Tips = false;
            this.btnPayMoney.IsClickCancel = true;
            this.btnPayMoney.IsRadioButton = false;
            this.btnPayMoney.IsRadius = true;
            this.btnPayMoney.IsShowRect = false;
            this.btnPayMoney.IsShowTips = false;
            this.btnPayMoney.IsThemeButton = true;
            this.btnPayMoney.Location = new System.Drawing.Point(0, 8);
            this.btnPayMoney.Name = "btnPayMoney";
            this.btnPayMoney.RadioButtonGroup = "";
            this.btnPayMoney.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(206)))), ((int)(((byte)(203)))));
            this.btnPayMoney.RectWidth = 1;
            this.btnPayMoney.Size = new System.Drawing.Size(151, 62);
            this.btnPayMoney.TabIndex = 26;
            this.btnPayMoney.TabStop = false;
            this.btnPayMoney.Tag = " ";
            this.btnPayMoney.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnPayMoney.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnPayMoney.TipsForeColor = System.Drawing.Color.White;
            this.btnPayMoney.TipsText = "";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnMore);
            this.panel1.Controls.Add(this.metroPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(110, 78);
            this.panel1.TabIndex = 33;
            // 
            // btnMore
            // 
            this.btnMore.BackColor = System.Drawing.Color.Transparent;
            this.btnMore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMore.BackgroundImage")));
            this.btnMore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMore.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnMore.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnMore.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnMore.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnMore.BtnText = "更多";
            this.btnMore.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnMore.ConerRadius = 15;
            this.btnMore.CtlName = null;
            this.btnMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMore.FillColor = System.Drawing.Color.Transparent;
            this.btnMore.ImgBtn_TransFillColor = true;
            this.btnMore.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnMore.IsAllowCheckd = false;
            this.btnMore.IsAllowShowRect = true;
            this.btnMore.IsChecked = false;
            this.btnMore.IsChecked_Tips = false;
            this.btnMore.IsClickCancel = true;
            this.btnMore.IsRadioButton = false;
            this.btnMore.IsRadius = true;
            this.btnMore.IsShowRect = false;
            this.btnMore.IsShowTips = false;
            this.btnMore.IsThemeButton = true;
            this.btnMore.Location = new System.Drawing.Point(10, 8);
            this.btnMore.Margin = new System.Windows.Forms.Padding(0);
            this.btnMore.Name = "btnMore";
            this.btnMore.RadioButtonGroup = "";
            this.btnMore.RectColor = System.Drawing.Color.Transparent;
            this.btnMore.RectWidth = 1;
            this.btnMore.Size = new System.Drawing.Size(100, 62);
            this.btnMore.TabIndex = 33;
            this.btnMore.TabStop = false;
            this.btnMore.Tag = " ";
            this.btnMore.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnMore.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnMore.TipsForeColor = System.Drawing.Color.White;
            this.btnMore.TipsText = "";
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.Transparent;
            this.metroPanel2.BackgroundImage = global::Properties.Resources.新版搜索商品左侧分割线;
            this.metroPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.metroPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.metroPanel2.Location = new System.Drawing.Point(100, 0);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(10, 78);
            this.metroPanel2.TabIndex = 35;
            // 
            // btnChangeNumber
            // 
            this.btnChangeNumber.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeNumber.BackgroundImage")));
            this.btnChangeNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeNumber.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnChangeNumber.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChangeNumber.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangeNumber.BtnText = "改数";
            this.btnChangeNumber.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangeNumber.ConerRadius = 15;
            this.btnChangeNumber.CtlName = "luruxiugaishuliang";
            this.btnChangeNumber.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangeNumber.FillColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.ImgBtn_TransFillColor = true;
            this.btnChangeNumber.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangeNumber.IsAllowCheckd = false;
            this.btnChangeNumber.IsAllowShowRect = true;
            this.btnChangeNumber.IsChecked = false;
            this.btnChangeNumber.IsChecked_Tips = false;
            this.btnChangeNumber.IsClickCancel = true;
            this.btnChangeNumber.IsRadioButton = false;
            this.btnChangeNumber.IsRadius = true;
            this.btnChangeNumber.IsShowRect = false;
            this.btnChangeNumber.IsShowTips = false;
            this.btnChangeNumber.IsThemeButton = true;
            this.btnChangeNumber.Location = new System.Drawing.Point(254, 70);
            this.btnChangeNumber.Margin = new System.Windows.Forms.Padding(0);
            this.btnChangeNumber.Name = "btnChangeNumber";
            this.btnChangeNumber.RadioButtonGroup = "";
            this.btnChangeNumber.RectColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.RectWidth = 1;
            this.btnChangeNumber.Size = new System.Drawing.Size(100, 60);
            this.btnChangeNumber.TabIndex = 33;
            this.btnChangeNumber.TabStop = false;
            this.btnChangeNumber.Tag = " ";
            this.btnChangeNumber.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChangeNumber.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangeNumber.TipsForeColor = System.Drawing.Color.White;
            this.btnChangeNumber.TipsText = "";
            // 
            // btnChangePrice
            // 
            this.btnChangePrice.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right));
            this.btnChangePrice.BackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangePrice.BackgroundImage")));
            this.btnChangePrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePrice.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.BtnFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnChangePrice.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.btnChangePrice.BtnImgType = belbebex.pos.ui.themes.BtnImgType.Default;
            this.btnChangePrice.BtnText = "改价";
            this.btnChangePrice.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnChangePrice.ConerRadius = 15;
            this.btnChangePrice.CtlName = "gaijia";
            this.btnChangePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChangePrice.FillColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.ImgBtn_TransFillColor = true;
            this.btnChangePrice.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChangePrice.IsAllowCheckd = false;
            this.btnChangePrice.IsAllowShowRect = true;
            this.btnChangePrice.IsChecked = false;
            this.btnChangePrice.IsChecked_Tips = false;
            this.btnChangePrice.IsClickCancel = true;
            this.btnChangePrice.IsRadioButton = false;
            this.btnChangePrice.IsRadius = true;
            this.btnChangePrice.IsShowRect = false;
            this.btnChangePrice.IsShowTips = false;
            this.btnChangePrice.IsThemeButton = true;
            this.btnChangePrice.Location = new System.Drawing.Point(154, 70);
            this.btnChangePrice.Margin = new System.Windows.Forms.Padding(0);
            this.btnChangePrice.Name = "btnChangePrice";
            this.btnChangePrice.RadioButtonGroup = "";
            this.btnChangePrice.RectColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.RectWidth = 1;
            this.btnChangePrice.Size = new System.Drawing.Size(100, 60);
            this.btnChangePrice.TabIndex = 34;
            this.btnChangePrice.TabStop = false;
            this.btnChangePrice.Tag = " ";
            this.btnChangePrice.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.btnChangePrice.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnChangePrice.TipsForeColor = System.Drawing.Color.White;
            this.btnChangePrice.TipsText = "";
            // 
            // NewTableBottomFunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(38)))), ((int)(((byte)(44)))));
            this.Controls.Add(this.metroPanel1);
            this.Name = "NewTableBottomFunction";
            this.Size = new System.Drawing.Size(624, 78);
            this.metroPanel1.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.pnlPay.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public belbebex.pos.ui.UserControls.BtnEx btnPayMoney;
        public System.Windows.Forms.Panel metroPanel1;
        public System.Windows.Forms.FlowLayoutPanel pnlCenter;
        public belbebex.pos.ui.UserControls.BtnEx btndelete;
        public belbebex.pos.ui.UserControls.BtnEx btnPresent;
        public belbebex.pos.ui.UserControls.BtnEx btnEmpty;
        private System.Windows.Forms.Panel pnlPay;
        private System.Windows.Forms.Panel panel1;
        public belbebex.pos.ui.UserControls.BtnEx btnMore;
        private System.Windows.Forms.Panel metroPanel2;
        public belbebex.pos.ui.UserControls.BtnEx btnChangeNumber;
        public belbebex.pos.ui.UserControls.BtnEx btnChangePrice;
    }
}
