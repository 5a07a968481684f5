/*
 * Shows one goods record handed in through Tag and lets the user change only its weighing flag and
 * PLU code. Load fills the read-only labels from the record and from PosConfigBC lookups. It also
 * rearranges the member-price rows to match the configured number of price levels. The OK button
 * first switches the dialog into edit mode, and a second press saves. SaveGoods sends the change
 * to PosApi. On success it writes the record to the local store, patches the in-memory goods
 * lists, and rebuilds the weighing cache in the background. Load must run before any button or
 * checkbox handler, because it sets goods and _posConfigBc.
 */
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.extension;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using log4net;

namespace belbebex.wpos.App.Components.PosConfig.View
{
    public partial class NewGoodsProperty : BaseCornerDialog
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewGoodsProperty));

        /// <summary>
        /// Set in Load from Tag and then read by every handler, so the handlers fail if the dialog
        /// was shown without a GoodTemp in Tag.
        /// </summary>
        private GoodTemp goods;

        private PosConfigBC _posConfigBc;

        public NewGoodsProperty()
        {
            InitializeComponent();
             
            // The property is static, so this turns on cross-thread checks for every control in
            // the process, not only this dialog.
            Control.CheckForIllegalCrossThreadCalls = true;
            if (CurrUserLogin.Business == "5")
            { metroLabel14.Text = CurrUserLogin.CurrReadAllOpt.BussinessRemark + "："; }
        }

        private void NewGoodsProperty_Load(object sender, EventArgs e)
        {
            if (CurrUserLogin.Business == "2")
            {
                #region 名称显示修改
                this.Text = "商品资料";
                #endregion
            }
            _posConfigBc = new PosConfigBC();
            // If Tag holds anything other than a GoodTemp, the cast gives null and every field
            // stays blank.
            goods = Tag as GoodTemp;
            if (goods != null)
            {
                goodCode.Text = goods.GoodScode;
                goodsname.Text = goods.ProdName;
                var gunit = _posConfigBc.GetGoodsUnitById(goods.GoodsUnitid);
                if (gunit != null)
                {
                    unitname.Text = gunit.goodsunitname;
                }
                var category = _posConfigBc.GetCategoryById(goods.Catid);
                if (category != null)
                {
                    Smallname.Text = category.catname;
                }
                var goodsSpsces = _posConfigBc.GetGoodsSpescByGoodsId(goods.Id);
                if (goodsSpsces.Count > 0)
                {
                    foreach (var item in goodsSpsces)
                    {
                        // Each spec type is followed by a full-width semicolon, so "hot" and
                        // "mild" show as "hot；mild；".
                        richTBFlavor.Text += item.goodsspectype + "；";
                    }
                }
                mnemonic.Text = goods.Memprice.ToString("0.00") + "元";
                GoodPrice.Text = goods.SalePrice.ToString("0.00") + "元";
                vipPrice1.Text = goods.Memprice.ToString("0.00") + "元";
                vipprice2.Text = goods.Memprice2.ToString("0.00") + "元";
                vipPrice3.Text = goods.Memprice3.ToString("0.00") + "元";
                // The level count picks which label and value pair shows the status text, so that
                // the status sits right after the last price row shown. Any count other than 1, 2,
                // 4 or 5 (for example 0 or 3) falls to the default branch.
                int vipPriceLevelNum = CurrUserLogin.CurrReadAllOpt.PosOptPrm.VipPriceLevelNum;
                switch (vipPriceLevelNum)
                {
                    // With five levels, all five price rows stay visible, and the status gets its
                    // own slot at column 3, row 9.
                    case 5:
                        //显示会员价4单位价格和状态
                        //显示会员价5单位价格和状态
                        metroLabel11.Visible = true;
                        goodsStatus.Visible = true;
                        lblVipPrice4.Text = "会员价4:";
                        vipPrice4.Text = goods.Memprice4.ToString("0.00") + "元";
                        lblVipPrice5.Visible = true;
                        vipPrice5.Visible = true;
                        vipPrice5.Text = goods.Memprice5.ToString("0.00") + "元";
                        SetLabelExValue(goodsStatus, goods.Status);
                        break;
                    // The status reuses the row 10 pair, which shows after the fourth price row.
                    case 4:
                        //显示会员价4单位价格
                        //显示状态
                        //隐藏会员价5单位价格
                        metroLabel11.Visible = false;
                        goodsStatus.Visible = false;
                        lblVipPrice4.Text = "会员价4:";
                        vipPrice4.Text = goods.Memprice4.ToString("0.00") + "元";
                        lblVipPrice5.Text = "状态:";
                        SetLabelExValue(vipPrice5, goods.Status);
                        break;
                    // The status takes over the third price row, and rows 9 and 10 are hidden.
                    case 2:
                        //显示状态
                        //隐藏会员价4
                        //隐藏会员价5
                        metroLabel11.Visible = false;
                        goodsStatus.Visible = false;
                        lblVipPrice4.Visible = false;
                        vipPrice4.Visible = false;
                        lblVipPrice5.Visible = false;
                        vipPrice5.Visible = false;
                        labelEx1.Text = "状态:";
                        SetLabelExValue(vipPrice3, goods.Status);
                        break;
                    // The status takes over the second price row, and rows 8 to 10 are hidden, so
                    // only the first member price remains.
                    case 1:
                        //显示状态
                        //隐藏会员价3
                        //隐藏会员价4
                        //隐藏会员价5
                        metroLabel11.Visible = false;
                        goodsStatus.Visible = false;
                        lblVipPrice5.Visible = false;
                        vipPrice5.Visible = false;
                        lblVipPrice4.Visible = false;
                        vipPrice4.Visible = false;
                        labelEx1.Visible = false;
                        vipPrice3.Visible = false;
                        metroLabel10.Text = "状态:";
                        SetLabelExValue(vipprice2, goods.Status);
                        break;
                    // With three levels, row 9 becomes the status row and the fifth price row is
                    // hidden.
                    default:
                        metroLabel11.Visible = false;
                        goodsStatus.Visible = false;
                        lblVipPrice5.Visible = false;
                        vipPrice5.Visible = false;
                        lblVipPrice4.Text = "状态:";
                        SetLabelExValue(vipPrice4, goods.Status);
                        break;
                }

                if (goods != null)
                {
                    isTuijian.Checked = goods.IsHotGoods;
                    isNew.Checked = goods.IsNewGoods;
                    // The designer starts with "no" checked, so only a weighed item flips the
                    // pair. The PLU box is shown only for a weighed item that is not a package,
                    // and a stored "0" is shown as an empty box.
                    if (goods.Toweigh == 1)
                    {
                        cBoxToWeighYes.Checked = true;
                        cBoxToWeighNo.Checked = false;
                        if (!goods.IsPackage)
                        {
                            labPLU.Visible = true;
                            txtPLU.Visible = true;
                        }
                        txtPLU.Text = goods.weightPlu == "0" ? "" : goods.weightPlu;
                    }
                }
            }

        }

        /// <summary>
        /// Works as a two-state button keyed on its caption. The first press checks online mode and
        /// the cloud connection, then unlocks the weighing checkboxes and the PLU box, which the
        /// designer leaves disabled. The next press saves, and the dialog closes only when
        /// SaveGoods returns true.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (btnOK.Text == "编辑")
            {
                _log.Debug("点击了商品详情页【编辑】按钮");
                if (!CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsOnlineMode)
                {
                    WindowsControl.ShowTextWindows(this, "离线模式无法进行编辑");
                    return;
                }
                if (!CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
                {
                    WindowsControl.ShowTextWindows(this, "云平台连接异常，暂无法操作");
                    return;
                }
                cBoxToWeighYes.Enabled = true;
                cBoxToWeighNo.Enabled = true;
                txtPLU.Enabled = true;
                txtPLU.Focus();
                btnOK.Text = "保存";
               
            }
            else if (btnOK.Text == "保存")
            {
                _log.Debug("点击了商品详情页【保存】按钮");
                var result = SaveGoods();

                if (result)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Returns true when nothing changed or the server accepted the change. Returns false after
        /// showing an error in frmConfirm, which is created up front so the failure branch and the
        /// catch can share it.
        /// </summary>
        private bool SaveGoods()
        {
             var frmConfirm = new FrmNewConfirmDialog(true, true);
            try
            {
                var b = cBoxToWeighYes.Checked ? 1 : 0;
                // The PLU box is cleared when weighing is off, so a non-weighed item always sends
                // an empty PLU.
                txtPLU.Text = b == 1 ? txtPLU.Text : "";
                // The server is called only when the flag or the PLU text differs from the record.
                // For example, stored weighed with PLU "12", user types "15": b is 1 and "12"
                // differs from "15", so the request is sent. If nothing differs, it returns true
                // and the dialog closes.
                if (goods.Toweigh != b || goods.weightPlu != txtPLU.Text)
                {
                    _log.Debug("开始行保存");
                    JObject jObjectFromMs = JsonUtil.JsonToJObject(PosApi.UpdateGoodsIsweigh(CurrUserLogin.PosTenantId, CurrUserLogin.BranchId.ToString(), goods.Id.ToString(), b.ToString(), CurrUserLogin.SecretKey,txtPLU.Text));
                    // Either casing of the result key is accepted as success.
                    if ("SUCCESS".Equals((string)jObjectFromMs["Result"]) || "SUCCESS".Equals((string)jObjectFromMs["result"]))
                    {
                        goods.Toweigh = b;
                        // The record keeps the integer form of the box text, with 0 as the
                        // fallback passed to Obj2Int.
                        goods.weightPlu = txtPLU.Text.Obj2Int(0).ToString();
                        // Packages and plain goods are stored by different calls and cached in
                        // different lists. A package's cache entry tracks only the isWeigh flag,
                        // with no PLU.
                        if (goods.IsPackage )
                        {
                            _posConfigBc.SavePackage(goods.TempToPackage(goods));
                            var finditems =
                             CurrUserLogin.CurrReadAllOpt.GoodsInfo.Packages.Where(x => { return x.id == goods.Id; }).FirstOrDefault();
                            if (finditems != null)
                            {
                                finditems.isWeigh = cBoxToWeighYes.Checked;
                            }
                        }
                        else
                        {
                            _posConfigBc.SaveGoods(goods.TempToGoods(goods));
                                                            #region 更新缓存
                            // The item can sit in both GoodsesEffective and Goodses, so each
                            // list's entry is patched separately.
                            var finditems =
                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective.Where(x => { return x.id == goods.Id; }).FirstOrDefault();
                            if (finditems != null)
                            {
                                finditems.toweigh = goods.Toweigh;
                                finditems.weighplu = goods.weightPlu;
                            }
                            finditems = CurrUserLogin.CurrReadAllOpt.GoodsInfo.Goodses.Where(x => { return x.id == goods.Id; }).FirstOrDefault();
                            if (finditems != null)
                            {
                                finditems.toweigh = goods.Toweigh;
                                finditems.weighplu = goods.weightPlu;
                                // PLUGoodses holds only weighed goods. An existing entry is
                                // updated and dropped when weighing is switched off. A missing
                                // entry of a weighed item is added as the same object held in
                                // Goodses, so later edits reach both lists.
                                var plu = CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses.Where(x => { return x.id == goods.Id; }).FirstOrDefault();
                                if (plu != null)
                                {
                                    plu.toweigh = goods.Toweigh;
                                    plu.weighplu = goods.weightPlu;
                                    if (plu.toweigh == 0)
                                    {
                                        CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses.Remove(plu);
                                    }
                                }
                                else if (goods.Toweigh == 1)
                                {
                                    CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses.Add(finditems);
                                }
                            }
                            #endregion
                        }
                        // The cache rebuild runs asynchronously through the delegate's
                        // BeginInvoke, so the method returns without waiting. Exceptions thrown
                        // there do not reach the catch below.
                        new Action(() =>
                        {
                            Service.melnolia.Cache.CurrCache.ReCachingPrePack(CurrUserLogin.CurrReadAllOpt.GoodsInfo.GoodsesEffective, CurrUserLogin.CurrReadAllOpt.GoodsInfo.PLUGoodses);
                        }).BeginInvoke(null, null);

                        return true;
                    }
                    else
                    {
                        // The server's "error" text is preferred, and "Message" is used when
                        // "error" is missing or empty.
                        string text = string.IsNullOrEmpty(jObjectFromMs["error"].Obj2String("")) ? jObjectFromMs["Message"].Obj2String("") : jObjectFromMs["error"].Obj2String("");
                        frmConfirm.SetInit(text);
                        frmConfirm.ShowDialog(this);
                        _log.Debug("保存失败，原因: " + text);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception, including a failed request, is logged and shown as one generic
                // message. The method then returns false, so the dialog stays open in save mode.
                _log.Debug("保存失败", e);
                frmConfirm.SetInit("修改失败");
                frmConfirm.ShowDialog(this);
                return false;
            }
        }

        /// <summary>
        /// Status codes 0 to 3 each have their own text. Every other value, negatives included,
        /// gets the last fallback text.
        /// </summary>
        private void SetLabelExValue(pos.ui.Controls.LabelEx label, int Status)
        {
            switch (Status)
            {
                case 0:
                    {
                        label.Text = "正常";
                        break;
                    }

                case 1:
                    {
                        label.Text = "停售";
                        break;
                    }

                case 2:
                    {
                        label.Text = "停购";
                        break;
                    }

                case 3:
                    {
                        label.Text = "淘汰";
                        break;
                    }

                default:
                    {
                        label.Text = "停用";
                        break;
                    }
            }
        }
        private void NewGoodsProperty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
            // Enter goes through the same handler as the button, so pressing Enter twice first
            // unlocks editing and then saves.
            if (e.KeyCode == Keys.Enter)
                btnOK_Click(this, EventArgs.Empty);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the well-known WS_EX_COMPOSITED extended style, which has Windows paint the
                // window and its child controls together in one double-buffered pass.
                cp.ExStyle = cp.ExStyle | 0x2000000;
                return cp;
            }
        }

        /// <summary>
        /// The designer turns AutoCheck off on both boxes, so this handler alone sets their state
        /// and makes them behave like a radio pair. Clicking the box that is already checked does
        /// nothing, so exactly one stays checked. Choosing "no" hides the PLU box but keeps its
        /// text. SaveGoods clears that text later.
        /// </summary>
        private void cBoxToWeighYesOrNo_Click(object sender, EventArgs e)
        {
            var c = sender as ui.metro.Controls.MetroCheckBox;
            if (c == cBoxToWeighYes)
            {
                if (!c.Checked)
                {
                    c.Checked = true;
                    cBoxToWeighNo.Checked = false;
                    // A package never shows the PLU box, matching how Load treats packages.
                    if (!goods.IsPackage)
                    {
                        labPLU.Visible = true;
                        txtPLU.Visible = true;
                        txtPLU.Focus();
                    }
                }
            }
            else
            {
                if (!c.Checked)
                {
                    c.Checked = true;
                    cBoxToWeighYes.Checked = false;

                    labPLU.Visible = false;
                    txtPLU.Visible = false;
                }
            }
        }
    }
}
