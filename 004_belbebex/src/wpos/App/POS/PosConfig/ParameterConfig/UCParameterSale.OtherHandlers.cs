/*
 * Handlers for a point-of-sale settings panel, which write changes into the shared in-memory
 * options object of the current login and then persist them through the option-saving services.
 * One check refuses a new rounding rule while sales are still open. Other handlers cover the
 * goods-button grid dialog and the first order number. The first order number also rebuilds the
 * current sale serial. The panel also enables composited painting and disposes its designer
 * components.
 */
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.ui.metro.Interfaces;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTableView;
using belbebex.wpos.App.Components.PosTableView.PosTableModel;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.Service.melnolia.ReadDbService;
using System;
using System.Linq;
using System.Windows.Forms;
using log4net;
using belbebex.pos.constant;

namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    public partial class UCParameterSale : UserControl
    {
        /// <summary>
        /// Returns true when the rounding-rule combo may keep its selection. Combo index i maps to
        /// stored value i+1, so with nAutoCut 2 and index 1 nothing is compared further and true is
        /// returned. Each refusal shows a dialog. Any exception is logged and treated as a refusal.
        /// </summary>
        private bool isCanErasureRule()
        {
            try
            {
                // Blocks the change while the current sale holds any line not flagged as deleted.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != newMetroComboBox_Round.SelectedIndex + 1 && 
                    CurrUserLogin.CurrRetailProdInfo != null && CurrUserLogin.CurrRetailProdInfo.Where(x => !x.IsDel).Count() > 0)
                {
                    string msg = "尚有商品未结算，不允许切换抹零规则！";
                    FrmHelper.ShowOkDialog(this.FindForm(), msg, false);
                    // Puts the combo back on the stored rule so the screen matches the saved
                    // setting.
                    newMetroComboBox_Round.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut - 1;
                    return false;
                }
                // Applies only when table service is on and at least one table is in the used
                // state.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != newMetroComboBox_Round.SelectedIndex + 1 && 
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsLaunchTable && CurrUserLogin.CurrReadAllOpt.PosTableInfo.PosTableList.FindAll(p => p.TableStatus == TableStatusMsg.Used).Count > 0)
                {
                    string msg = "后结桌台尚有未结算订单，不允许切换抹零规则！";
                    FrmHelper.ShowOkDialog(this.FindForm(), msg, false);
                    newMetroComboBox_Round.SelectedIndex = CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut - 1;
                    return false;
                }
                // The rpc count is checked last, and this branch leaves the combo selection as it
                // is.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.nAutoCut != newMetroComboBox_Round.SelectedIndex + 1 && rpc.RemainProdCount() > 0)
                {
                    FrmHelper.ShowOkDialog(this, "存在挂单商品不允许切换抹零规则", false);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                _log.Error("isCanErasureRule 异常", ex);
                return false;
            }
        }
        /// <summary>
        /// Opens the grid dialog seeded with the stored rows, columns, font size and image mode,
        /// and acts only on OK.
        /// </summary>
        private void btnSetRowCol_BtnClick(object sender, EventArgs e)
        {
            FrmSetRowCol fsrc = new FrmSetRowCol(CurrUserLogin.CurrReadAllOpt.PosOptPrm.RowCountBtnGoods,
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ColCountBtnGoods, CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods,
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow, this.FindForm());
            if (fsrc.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.RowCountBtnGoods = fsrc.RowCount;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ColCountBtnGoods = fsrc.ColCount;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods = fsrc.FontSize;
                CurrUserLogin.CurrReadAllOpt.PosOptPrm.ImageShow = fsrc.ShowMode;
                // Rows and columns change in memory either way, but they are persisted only
                // outside the big-image mode.
                if (fsrc.ShowMode != GoodsShowModeEnum.Big_Img)
                {
                    BasicDataService.GetInstance().SavePosOpt("RowCountBtnGoods", CurrUserLogin.CurrReadAllOpt.PosOptPrm.RowCountBtnGoods.ToString());
                    BasicDataService.GetInstance().SavePosOpt("ColCountBtnGoods", CurrUserLogin.CurrReadAllOpt.PosOptPrm.ColCountBtnGoods.ToString());
                }
                BasicDataService.GetInstance().SavePosOpt("FontSizeBtnGoods", CurrUserLogin.CurrReadAllOpt.PosOptPrm.FontSizeBtnGoods.ToString());
                // The mode is stored as its enum's integer value, not its name.
                BasicDataService.GetInstance().SavePosOpt("ImageShow", ((int)fsrc.ShowMode).ToString());
                WindowsControl.ShowTextWindows(this.FindForm(), "设置完毕");
            }
        }
        /// <summary>
        /// 克服闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams handleParam = base.CreateParams;
                // Adds the WS_EX_COMPOSITED extended style, so the window and its children paint
                // double-buffered.
                handleParam.ExStyle |= 0x02000000;
                return handleParam;
            }
        }
        /// <summary>
        /// Runs on each text change. It stores the raw text even when it is not a number.
        /// </summary>
        private void edtFirstOrderNumber_TextBoxExChanged(object sender, EventArgs e)
        {
            string text = edtFirstOrderNumber.Text;
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.FirstOrderNumber = text;
            _posConfigBc.SaveOpt("FirstOrderNumber", text);
            int firstNumber;
            // The serial is rebuilt only while todayHaveLS is false and the text parses as an int.
            if (!this.todayHaveLS && int.TryParse(text, out firstNumber))
            {
                // PadLeft widens to four digits but never truncates, so 7 becomes 0007 and 12345
                // stays 12345.
                var newLs = firstNumber.ToString().PadLeft(4, '0');
                // The serial is the POS code, then the timestamp without the century
                // (yyMMddHHmmss), then the padded number.
                CurrUserLogin.CurrSaleTradeInfo.LsNo = CurrUserLogin.PosCode + DateTime.Now.ToString("yyyyMMddHHmmss").Substring(2) + newLs;
                CurrUserLogin.CurrSaleTradeInfo.LastLsNo = TradeProdBC.GetCurrMaxLsNo(DateTime.Now.ToString("yyyyMMddHHmmss"));
            }
        }

        /// <summary>
        /// Designer-style cleanup: owned components are released only on an explicit dispose,
        /// before the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
