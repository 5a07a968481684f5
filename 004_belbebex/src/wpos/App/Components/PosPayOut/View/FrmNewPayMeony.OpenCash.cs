/*
 * Handles the payout form's cash-drawer button. It first checks the cashier's right to open the
 * drawer, then starts a background thread that passes the drawer work to InvokeAndClose. The
 * configured BankPosType picks the method: PosPrintController.OpenTheBox, or a fixed-width request
 * sent to CreditTrans.creditTrans. Afterwards the current sale's IDs go to SaveDelete_Detail with
 * an empty product list.
 */
using log4net;
using belbebex.core.extension;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosPrintUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Controller;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosWeb;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosPayOut.View
{
    public partial class FrmNewPayMeony : Form
    {
        private void OpenCash_Click(object sender, EventArgs e)
        {
            //权限
            if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.kaiqianxiang, true, this))
            {
                WindowsControl.ShowTextWindows(this, "无开钱箱权限，无法进行操作");
                return;
            }
            var thread = new Thread(() =>
            {
                _log.DebugFormat("Thread start: '{0}'", nameof(this.OpenCash_Click));

                this.InvokeAndClose(new ThreadStart(() =>
                {
                    // The 电签版本 setting opens the drawer through the print controller; every other
                    // BankPosType goes through the card-device call below.
                    if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.BankPosType == (int)BankPosTypeEnum.电签版本)
                    {
                        PosPrintController PosPrintController = new belbebex.wpos.App.Components.PosPrintUtil.PosPrintController();
                        PosPrintController.OpenTheBox(false);
                    }
                    else
                    {
                        try
                        {
                            byte[] ptrOut = new byte[33];
                            byte[] pRespCode = new byte[40];
                            // The request has fixed widths: 10 tenant characters, 10 cashier, 1
                            // auth type and 12 amount, 33 in all; for example tenant "T1" becomes
                            // "T1" plus eight spaces. PadRight never shortens a longer value.
                            string tenantCode = CurrUserLogin.PosTenantCode.PadRight(10, ' ');
                            string operNo = CurrUserLogin.CurrentUserRight.CashierCode.ToString().PadRight(10, ' ');
                            string authType = "0";
                            // Twelve '0' characters, so the amount sent is zero.
                            string AMOUNT = "0".PadRight(12, '0');
                            string sInput = tenantCode + operNo + authType + AMOUNT;
                            int zz = CreditTrans.creditTrans(Encoding.Default.GetBytes(sInput), pRespCode);
                            // Only the first two characters of the 40-byte response buffer are
                            // taken.
                            string resp = Encoding.Default.GetString(pRespCode).Substring(0, 2);
                        }
                        catch (Exception dd)
                        {
                            string errorMessage = "请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！";
                            FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                            dialog.SetInit(errorMessage, false, false);
                            dialog.ShowDialog(this);
                            dialog.Dispose();
                            // The exception is logged after the modal dialog closes, and execution
                            // then continues to the save below.
                            _log.Error("请查看刷卡设备，按设备上的“取消”按钮恢复正常后重试！", dd);
                        }
                    }
                    // The save also runs after a failed card-device call, because that exception
                    // is caught above.
                    PosCalculate.SaveDelete_Detail(new List<RetailProdInfo>(), (int)OperStateTypeEnum.Update, CurrUserLogin.CurrSaleTradeInfo.LsNo, CurrUserLogin.CurrSaleTradeInfo.VipID, CurrUserLogin.CurrSaleTradeInfo.TableId, false);
                }));
                _log.DebugFormat("Thread end: '{0}'", nameof(this.OpenCash_Click));
            })
            {
                // As a background thread, it does not keep the process alive.
                IsBackground = true
            };
            thread.Start();
        }
    }
}
