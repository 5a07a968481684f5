/*
 * Handles the save and delete buttons of the print-scheme form, plus the preview layout and
 * disposal. Both buttons branch on the bill type held in _BillType, codes "1" to "7". Save runs
 * that type's check and, only if it passes, that type's save routine. Delete works on the scheme
 * in _SchemeID and _schBtnEx. Under a shared lock and one transaction, it removes the type's
 * detail rows and then the BillScheme row, commits, and rebuilds the scheme buttons.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;


namespace belbebex.wpos.App.POS.PosConfig.PrintNewConfig {
    public partial class NewFrmSchemeSet : BaseForm {

        private void btnSave_BtnClick(object sender, EventArgs e) {
            // Codes "1" to "4" share one check and one save routine, which gets the code so it can
            // tell them apart. A code outside "1" to "7" does nothing. A failed check returns
            // before any save is attempted.
            switch (_BillType) {
                case "1":
                case "2":
                case "3":
                case "4":
                    if (!CheckJieZhangValue()) {
                        return;
                    }
                    SaveJieZhang(_BillType);
                    break;
                case "5":
                    if (!CheckChuDaValue()) {
                        return;
                    }
                    SaveChuDa();
                    break;
                case "6":
                    if (!CheckPeisongValue()) {
                        return;
                    }
                    SavePeiSong();
                    break;
                case "7":
                    if (!CheckDuiZhangValue()) {
                        return;
                    }
                    SaveDuiZhang();
                    break;
                default:
                    break;
            }
        }

        private void btnDel_BtnClick(object sender, EventArgs e) {
            // A scheme id of "0" is ignored, so the button does nothing then.
            if (_SchemeID=="0") {
                return;
            }
            // The selected scheme button's caption is tested, not the database. Any scheme whose
            // caption contains the default-scheme label is refused with a message.
            if(_schBtnEx.BtnText.Contains("默认方案")) {
                FrmHelper.ShowOkDialog(this, "默认方案不能删除。", false);
                return;
            }
            // The id is parsed here, before the confirmation dialog, and the lambdas below compare
            // against it.
            int sch_id = Convert.ToInt32(_SchemeID);
            using (FrmNewConfirmDialog dlg = new FrmNewConfirmDialog(true, true, false)) {
                dlg.SetInit("是否确认删除当前打印方案?", "提示", "确定", "取消", true, false, false, false, 10);
                // Only Cancel aborts; any other result goes on to the delete.
                if (dlg.ShowDialog(this) == DialogResult.Cancel) {
                    return;
                };
            }

            // Taking ReadAllOpt._dbLock serializes this work with other code that locks the same
            // object.
            lock (ReadAllOpt._dbLock) {
                try {
                    using (System.Data.IDbConnection conn = ReadAllOpt.GetConnectionNew(0)) {
                        using (CashierDataContext ctx = new CashierDataContext(conn)) {

                            // The transaction can only begin on an open connection, so a closed
                            // one is opened first.
                            if (ctx.Connection.State==ConnectionState.Closed) {
                                ctx.Connection.Open();
                            }
                            // The transaction is assigned to ctx.Transaction, so the deletes and
                            // SubmitChanges below all run inside it.
                            using (System.Data.Common.DbTransaction svt = ctx.Transaction = ctx.Connection.BeginTransaction()) {

                                try {
                                    // Each bill type keeps its per-scheme rows in its own table,
                                    // keyed by scheme_id. Type "5" also clears three more tables
                                    // keyed by produce_scheme_id. Any other code deletes only the
                                    // BillScheme row.
                                    switch (_BillType) {
                                        case "1":
                                            foreach (var sub in ctx.BillSchemeSettlement.Where(oo => oo.scheme_id == sch_id)) {
                                                ctx.BillSchemeSettlement.DeleteOnSubmit(sub);
                                            }
                                            break;
                                        case "2":
                                            foreach (var sub in ctx.BillSchemeAdvanceStatement.Where(oo => oo.scheme_id == sch_id)) {
                                                ctx.BillSchemeAdvanceStatement.DeleteOnSubmit(sub);
                                            }
                                            break;
                                        case "3":
                                            foreach (var sub in ctx.BillSchemeRefund.Where(oo => oo.scheme_id == sch_id)) {
                                                ctx.BillSchemeRefund.DeleteOnSubmit(sub);
                                            }
                                            break;
                                        case "4":
                                            foreach (var sub in ctx.BillSchemeClearGoods.Where(oo => oo.scheme_id == sch_id)) {
                                                ctx.BillSchemeClearGoods.DeleteOnSubmit(sub);
                                            }
                                            break;
                                        case "5":
                                            foreach (var sub in ctx.BillSchemeProduce.Where(oo => oo.scheme_id == sch_id)) {
                                                ctx.BillSchemeProduce.DeleteOnSubmit(sub);
                                            }

                                            foreach (var sub in ctx.BillSchemeProduceArea.Where(oo => oo.produce_scheme_id == sch_id)) {
                                                ctx.BillSchemeProduceArea.DeleteOnSubmit(sub);
                                            }

                                            foreach (var sub in ctx.BillSchemeProduceCategory.Where(oo => oo.produce_scheme_id == sch_id)) {
                                                ctx.BillSchemeProduceCategory.DeleteOnSubmit(sub);
                                            }

                                            foreach (var sub in ctx.BillSchemeProduceGoods.Where(oo => oo.produce_scheme_id == sch_id)) {
                                                ctx.BillSchemeProduceGoods.DeleteOnSubmit(sub);
                                            }
                                            break;
                                        case "6":
                                            foreach (var sub in ctx.BillSchemeDistribution.Where(oo => oo.scheme_id == sch_id)) {
                                                ctx.BillSchemeDistribution.DeleteOnSubmit(sub);
                                            }
                                            break;
                                        case "7":
                                            foreach (var sub in ctx.BillSchemeExchangCheck.Where(oo => oo.scheme_id == sch_id)) {
                                                ctx.BillSchemeExchangCheck.DeleteOnSubmit(sub);
                                            }
                                            break;
                                        default:
                                            break;
                                    }

                                    // The parent BillScheme row is queued after its detail rows.
                                    // Nothing reaches the database until SubmitChanges.
                                    foreach (var sub in ctx.BillScheme.Where(oo => oo.id == sch_id)) {
                                        ctx.BillScheme.DeleteOnSubmit(sub);
                                    }
                                    ctx.SubmitChanges();

                                    // This call takes the same context while the transaction is
                                    // still open. If it throws, control goes to the catch below
                                    // and the deletes are rolled back with it.
                                    ReadAllOpt.ReadNewCustomizeScheme(ctx, Convert.ToInt32(_BillType));
                                    ctx.Transaction.Commit();

                                    // The panel and buttons are rebuilt for the current type, and
                                    // the first button in the new list is clicked to select it.
                                    ShowPnlAndSchemeInfoByType(_BillType);
                                    SchemeBtnClick(_schBtnList.First(), null);

                                    WindowsControl.ShowTextWindows(this, "方案删除成功");
                                } catch (Exception ex) {
                                    // The inner catch undoes the transaction, logs the error and
                                    // tells the user. The outer catch below only logs failures
                                    // from opening the connection or starting the transaction.
                                    ctx.Transaction.Rollback();
                                    _log.Error("删除方案出错", ex);
                                    FrmHelper.ShowOkDialog(this, "删除方案出错。", false);
                                }
                            }
                        }
                    }
                } catch (Exception ex) {
                    _log.Error("删除打印方案出错", ex);
                }
            }
        }

        private void cbxSchemePrinter_SelectedValueChanged(object sender, EventArgs e) {
            // Changing the chosen printer redraws the preview for the current bill type.
            ShowViewPic(this._BillType);
        }

        private void picView_SizeChanged(object sender, EventArgs e) {
            // The frame is the picture width plus 10, capped at the outer panel's width, and it is
            // centred horizontally. For example, with a 300-wide picture in a 500-wide panel, the
            // frame is 310 wide and its left edge is (500-310)/2 = 95. With a 600-wide picture,
            // the frame is capped at 500 and its left edge is 0.
            this.pnlPicCtrl.Width = this.picView.Width+10;

            if (this.pnlPicCtrl.Width > this.pnlPic.Width) {
                this.pnlPicCtrl.Width = this.pnlPic.Width;
            }
            
            // The frame always takes the outer panel's full height and sits at the top.
            this.pnlPicCtrl.Height = this.pnlPic.Height;

            int left = (this.pnlPic.Width - this.pnlPicCtrl.Width) / 2;
            if (left < 0) {
                left = 0;
            }

            this.pnlPicCtrl.Left = left;
            this.pnlPicCtrl.Top = 0;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            // Designer components are released only on an explicit dispose, and only if any were
            // created.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}
