/*
 * Shows a modal dialog that lists stock bills for one delivery branch, five at a time, and lets
 * the user pick one. Load and the previous/next buttons each move the page counter in both the
 * request model and the pager control. DownloadExBillAsyc then fetches that page from the service
 * on a worker thread and rebuilds the card panel on the UI thread. Clicking a card stores its bill
 * in ReturnEntity, and OK closes the dialog only once a bill is chosen, so callers read
 * ReturnEntity after an OK result.
 */
using System;
using System.ComponentModel;
using belbebex.core.diagnostics;
using belbebex.wpos.App.Components.PosStock;
using belbebex.pos.model.cashierdb.table;
using belbebex.wpos.App.Components.PosStock.Model;
using belbebex.wpos.App.Components.PosStock.Services;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.pos.ui.themes;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosStock.FrmInStorageBill
{
    public class FrmSelectBill : BaseCornerDialog
    {
        private IBaseService _service;
        private int _deliveryBranchId;
        /// <summary>
        /// Set by a card click and read by the caller after OK. It is not cleared when the page
        /// changes, so a bill picked on an earlier page stays selected.
        /// </summary>
        public PosStockBill ReturnEntity;
        private StockBillType _stockBillType;
        private RequestIndexModel _requestModel;

        private IContainer components = null;

        private NumberUpDownPages ucTurnDown;

        private FlowLayoutPanel pnlCenter;
        public FrmSelectBill(StockBillType stockBillType, IBaseService service,int deliveryBranchId)
        {
            InitializeComponent();
            // Makes control access from a non-UI thread throw, which is why DownloadExBillAsyc
            // applies its results in a continuation bound to the UI synchronization context.
            CheckForIllegalCrossThreadCalls = true;
            _deliveryBranchId = deliveryBranchId;
            _stockBillType = stockBillType;
            _requestModel = new RequestIndexModel();
            // Each request asks for at most five bills per page.
            _requestModel.PageSize = 5;
            _service = service;
            SetBindEvent();

        }

        private void SetBindEvent()
        {
            Load += FrmSelectBill_Load;
            btnOK.BtnClick += btnOK_BtnClick;
            ucTurnDown.NextPage_Click += ucTurnDown_NextPage_Click;
            ucTurnDown.PrePage_Click += ucTurnDown_PrePage_Click;
        }

        private void ucTurnDown_PrePage_Click(object sender, EventArgs e)
        {
            // The request model and the pager control keep separate page counters, so both are
            // moved before reloading to keep the fetched page and the shown page number in step.
            _requestModel.CurrPage--;
            ucTurnDown.CurrPage--;
            DownloadExBillAsyc();
        }

        private void DownloadExBillAsyc()
        {
            // GetBills runs on a thread-pool task. The continuation uses the synchronization
            // context captured at this call, so the method must be called from the UI thread, as
            // each handler here does.
            TaskEx.LogExceptions(Task.Factory.StartNew(() => _service.GetBills(_deliveryBranchId, _requestModel)).ContinueWith(t =>
            {
                // A null result leaves the current cards on screen.
                if (t.Result == null) return;
                // Cards are disposed from the end backwards because disposing a child removes it
                // from the collection, which would skip items in a forward loop.
                for (int i = pnlCenter.Controls.Count - 1; i >= 0; i--)
                {
                    pnlCenter.Controls[i].Dispose();
                }
                pnlCenter.Controls.Clear();
                _requestModel.TotalRows = _requestModel.TotalRows;
                ucTurnDown.TotalPage = _requestModel.PageTotal;
                // The pager is shown only for more than one page: PageTotal 1 hides it, and 2
                // shows it.
                ucTurnDown.Visible = _requestModel.PageTotal > 1;
                foreach (var fullInventoryStockList in t.Result)
                {
                    var ucBillNotFinish = new UCBriefBill();
                    ucBillNotFinish.ThemeColor = ThemeHelper.Str2ThemeColorEnum(themeInfo.ThemeColor);
                    ucBillNotFinish.BillDateTime = fullInventoryStockList.createtime.ToString("yyyy-MM-dd HH:mm");
                    // The title and the branch label wording depend on the bill type. Types other
                    // than these two leave them unset.
                    switch (_stockBillType)
                    {
                        case StockBillType.Deliver_In_Storage:
                            ucBillNotFinish.BillName = "出库单";
                            break;
                        case StockBillType.Deliver_Ex_Warehouse:
                            ucBillNotFinish.BillName = "要货单";
                            break;
                    }

                    ucBillNotFinish.BillCode = "单据号"+fullInventoryStockList.code;
                    //设置为发货人
                    switch (_stockBillType)
                    {
                        case StockBillType.Deliver_In_Storage:
                            ucBillNotFinish.DeliveryBranchName = "发货机构："+fullInventoryStockList.deliverybranchname;
                            break;
                        case StockBillType.Deliver_Ex_Warehouse:
                            ucBillNotFinish.DeliveryBranchName = "要货机构：" + fullInventoryStockList.deliverybranchname;
                            break;
                    }
                    // The raw status number is cast straight to BillStatusEnum.
                    ucBillNotFinish.BillStatus = (BillStatusEnum)fullInventoryStockList.status;
                    ucBillNotFinish.UCClick += uc_UCClick;
                    // Tag carries the bill so uc_UCClick can hand it back without a lookup.
                    ucBillNotFinish.Tag = fullInventoryStockList;
                    pnlCenter.Controls.Add(ucBillNotFinish);
                }
            }, TaskScheduler.FromCurrentSynchronizationContext()));
        }

        private void ucTurnDown_NextPage_Click(object sender, EventArgs e)
        {
            _requestModel.CurrPage++;
            ucTurnDown.CurrPage++;
            DownloadExBillAsyc();
        }


        #region 控件事件
        /// <summary>
        /// Keeps the dialog open with a prompt until a card has been clicked. Setting DialogResult
        /// then closes the modal form.
        /// </summary>
        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            if (ReturnEntity == null)
            {
                using (var frm = new FrmNewConfirmDialog(true, true, false))
                {
                    frm.SetInit("请选择单据", false, false);
                    frm.ShowDialog(this);
                }
                return;

            }
            DialogResult = DialogResult.OK;
        }

        private void FrmSelectBill_Load(object sender, EventArgs e)
        {
            // Every opening starts from page 1 on both counters.
            _requestModel.CurrPage = 1;
            ucTurnDown.CurrPage = 1;
            DownloadExBillAsyc();
        }


        private void uc_UCClick(object sender, EventArgs e)
        {
            var entity = sender as UCBriefBill;
            // A sender that is not a card, or a card whose Tag is not a bill, resets the selection
            // to null.
            ReturnEntity = entity?.Tag as PosStockBill;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cards are created at runtime rather than in the designer, so they are disposed
                // here along with the designer components.
                foreach (Control p in pnlCenter.Controls)
                {
                    p.Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 控件

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucTurnDown = new belbebex.wpos.App.Components.PosTrade.View.NumberUpDownPages();
            this.pnlCenter = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(510, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(510, 50);
            this.moveLbl.Text = "选择单据";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(-456, 8);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(-640, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new System.Drawing.Point(20, 688);
            this.pnlBottom.Size = new System.Drawing.Size(510, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlCenter);
            this.pnlBody.Controls.Add(this.ucTurnDown);
            this.pnlBody.Size = new System.Drawing.Size(510, 638);
            // 
            // ucTurnDown
            // 
            this.ucTurnDown.CurrPage = 99;
            this.ucTurnDown.EnableNext = false;
            this.ucTurnDown.EnablePre = true;
            this.ucTurnDown.Location = new System.Drawing.Point(330, 572);
            this.ucTurnDown.MaximumSize = new System.Drawing.Size(600, 300);
            this.ucTurnDown.MinimumSize = new System.Drawing.Size(0, 60);
            this.ucTurnDown.Name = "ucTurnDown";
            this.ucTurnDown.Size = new System.Drawing.Size(177, 60);
            this.ucTurnDown.TabIndex = 0;
            this.ucTurnDown.TotalPage = 99;
            this.ucTurnDown.Visible = false;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Location = new System.Drawing.Point(4, 6);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Padding = new System.Windows.Forms.Padding(40, 0, 0, 0);
            this.pnlCenter.Size = new System.Drawing.Size(503, 560);
            this.pnlCenter.TabIndex = 1;
            // 
            // FrmSelectBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 768);
            this.Name = "FrmSelectBill";
            this.ShowInTaskbar = false;
            this.Text = "FrmSelectBill";
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
