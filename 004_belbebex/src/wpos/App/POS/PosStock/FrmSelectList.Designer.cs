using belbebex.pos.ui.Controls;
using belbebex.pos.ui.UserControls;
using belbebex.pos.ui;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
namespace belbebex.wpos.App.POS.PosStock
{
    partial class FrmSelectList
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                _ItemWorker?.Dispose();
                _ItemWorker = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.edtInput = new belbebex.pos.ui.UserControls.RadiusTextBoxEx();
            this.nbpShoppingGuide = new NewBackGroundPanel();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new System.Drawing.Size(650, 50);
            this.moveLbl.Text = "选择机构";
            // 
            // buttonPanel
            // 
            this.btnOK.Location = new System.Drawing.Point(-314, 8);
            this.btnCancel.Location = new System.Drawing.Point(-498, 8);
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new System.Drawing.Size(650, 50);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pnlBottom.Dock = DockStyle.None;
            this.pnlBottom.Location = new System.Drawing.Point(20, 412);
            this.pnlBottom.Size = new System.Drawing.Size(650, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pnlBody.Controls.Add(this.nbpShoppingGuide);
            this.pnlBody.Controls.Add(this.edtInput);
            this.pnlBody.Dock = DockStyle.None;
            this.pnlBody.Size = new System.Drawing.Size(650, 362);
            // 
            // edtInput
            // 
            this.edtInput.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                       | AnchorStyles.Right)));
            this.edtInput.BackColor = System.Drawing.Color.Transparent;
            this.edtInput.ConerRadius = 10;
            this.edtInput.DecimalPlaces = 2;
            this.edtInput.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.edtInput.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.edtInput.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.edtInput.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.edtInput.IconText = null;
            this.edtInput.IsAllowShowRect = true;
            this.edtInput.IsGoodSearch = false;
            this.edtInput.IsNegatice = false;
            this.edtInput.IsRadius = true;
            this.edtInput.IsShowIcon = false;
            this.edtInput.IsShowRect = true;
            this.edtInput.IsThemeTxt = true;
            this.edtInput.Location = new System.Drawing.Point(21, 8);
            this.edtInput.Margin = new System.Windows.Forms.Padding(5);
            this.edtInput.MaxLength = 32767;
            this.edtInput.MaxValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.edtInput.MinValue = new decimal(new int[] { -1, -1, -1, -2147483648 });
            this.edtInput.Name = "edtInput";
            this.edtInput.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9);
            this.edtInput.PasswordChar = '\0';
            this.edtInput.PromptColor = System.Drawing.Color.Gray;
            this.edtInput.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.edtInput.PromptText = "";
            this.edtInput.ReadOnly = false;
            this.edtInput.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.edtInput.RectWidth = 1;
            this.edtInput.SelectionStart = 0;
            this.edtInput.Size = new System.Drawing.Size(602, 55);
            this.edtInput.TabIndex = 151;
            this.edtInput.ThemeColor = ThemeColorEnum.White;
            this.edtInput.TxtContent = "";
            this.edtInput.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.edtInput.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.edtInput.TxtType = TxtInputType.Normal;
            this.edtInput.TextBoxExChanged += new System.EventHandler(this.txtEmployeeNo_TextBoxExChanged);
            // 
            // nbpShoppingGuide
            // 
            this.nbpShoppingGuide.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.nbpShoppingGuide.AutoScroll = true;
            this.nbpShoppingGuide.BackColor = Color.Transparent;
            this.nbpShoppingGuide.Location = new System.Drawing.Point(21, 71);
            this.nbpShoppingGuide.Name = "nbpShoppingGuide";
            this.nbpShoppingGuide.Size = new System.Drawing.Size(619, 285);
            this.nbpShoppingGuide.TabIndex = 152;
            // 
            // FrmSelectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(690, 492);
            this.Name = "FrmSelectList";
            this.Text = "FrmSelectTenant";
            this.Load += new System.EventHandler(this.FrmSelectTenant_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private RadiusTextBoxEx edtInput;
        public NewBackGroundPanel nbpShoppingGuide;
    }
}
