using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;

namespace belbebex.pos.ui.Forms
{
    /// <summary>
    /// 圆角对话框的基类：顶部标题栏(pnlTop，内含可拖动窗体的 moveLbl)、内容区(pnlBody)、
    /// 底部按钮栏(pnlBottom，内含 btnCancel 和 btnOK)。
    /// 点“取消”以 DialogResult.Cancel 关闭；“确定”由子类处理 btnOK.BtnClick。
    /// </summary>
    public class BaseCornerDialog : BaseCornerForm
    {
        protected NormalDialogTheme themeInfo;
        protected Panel pnlTop;
        protected MoveFormLabel moveLbl;
        protected Panel pnlBody;
        protected Panel pnlBottom;
        protected BtnEx btnOK;
        protected BtnEx btnCancel;

        public BaseCornerDialog()
        {
            InitializeComponent();
            // 先用当前主题，子类构造时即可读取；OnLoad 时再按窗体所在位置取一次
            themeInfo = new NormalDialogTheme(belbebex.pos.ui.Theme.CurrentTheme);
            moveLbl.MoveLoactionEvent += p => this.Location = p;
            btnCancel.BtnClick += BtnCancel_BtnClick;
        }

        private void InitializeComponent()
        {
            pnlTop = new Panel();
            moveLbl = new MoveFormLabel();
            pnlBody = new Panel();
            pnlBottom = new Panel();
            btnOK = new BtnEx();
            btnCancel = new BtnEx();
            pnlTop.SuspendLayout();
            pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            pnlTop.BackColor = Color.Transparent;
            pnlTop.Controls.Add(moveLbl);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Location = new Point(20, 0);
            pnlTop.Name = "pnlTop";
            pnlTop.Size = new Size(520, 50);
            pnlTop.TabIndex = 0;
            // 
            // moveLbl
            // 
            moveLbl.BackColor = Color.Transparent;
            moveLbl.Dock = DockStyle.Fill;
            moveLbl.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Point, 134);
            moveLbl.ForeColor = Color.White;
            moveLbl.Location = new Point(0, 0);
            moveLbl.Name = "moveLbl";
            moveLbl.Size = new Size(520, 50);
            moveLbl.TabIndex = 0;
            moveLbl.Text = "提示";
            moveLbl.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlBody
            // 
            pnlBody.BackColor = Color.Transparent;
            pnlBody.Dock = DockStyle.Fill;
            pnlBody.Location = new Point(20, 50);
            pnlBody.Name = "pnlBody";
            pnlBody.Size = new Size(520, 250);
            pnlBody.TabIndex = 1;
            // 
            // btnCancel
            // 
            btnCancel.BtnText = "取消";
            btnCancel.BtnType = BtnType.Img;
            btnCancel.BtnImgType = BtnImgType.Cancel;
            btnCancel.Location = new Point(76, 8);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(170, 62);
            btnCancel.TabIndex = 0;
            // 
            // btnOK
            // 
            btnOK.BtnText = "确定";
            btnOK.BtnType = BtnType.Img;
            btnOK.BtnImgType = BtnImgType.Ok;
            btnOK.Location = new Point(260, 8);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(170, 62);
            btnOK.TabIndex = 1;
            // 
            // pnlBottom
            // 
            pnlBottom.BackColor = Color.Transparent;
            pnlBottom.Controls.Add(btnCancel);
            pnlBottom.Controls.Add(btnOK);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(20, 300);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(520, 80);
            pnlBottom.TabIndex = 2;
            // 
            // BaseCornerDialog
            // 
            this.BackColor = Color.FromArgb(35, 41, 57);
            this.ClientSize = new Size(560, 380);
            this.Controls.Add(pnlBody);
            this.Controls.Add(pnlBottom);
            this.Controls.Add(pnlTop);
            this.ForeColor = Color.White;
            this.KeyPreview = true;
            this.Name = "BaseCornerDialog";
            this.Padding = new Padding(20, 0, 20, 0);
            this.Text = "BaseCornerDialog";
            pnlTop.ResumeLayout(false);
            pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            themeInfo = belbebex.pos.ui.Theme.NormalDialogThemeInfoOf(this);
            SetTheme();
            base.OnLoad(e);
        }

        /// <summary>
        /// 子类设计器写下的按钮位置落在底部按钮栏外（如 -314）时，把看得见的按钮在按钮栏里并排居中
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            var buttons = new[] { btnCancel, btnOK }.Where(b => b.Visible).ToList();
            if (buttons.Any(b => b.Left < 0 || b.Right > pnlBottom.Width))
            {
                int left = (pnlBottom.Width - buttons.Sum(b => b.Width + 14) + 14) / 2;
                foreach (BtnEx button in buttons)
                {
                    button.Left = left;
                    left += button.Width + 14;
                }
            }
            base.OnShown(e);
        }

        /// <summary>
        /// 设置主题：默认主题保持设计器的颜色和背景图，其它主题换成主题的颜色
        /// </summary>
        protected virtual void SetTheme()
        {
            if (themeInfo == null || themeInfo.IsDefaultTheme)
            {
                return;
            }
            this.BackColor = themeInfo.AroundColor;
            this.BackgroundImage = themeInfo.BackImg;
            pnlTop.BackColor = themeInfo.BackColor;
            moveLbl.ForeColor = themeInfo.TxtTitleColor;
            pnlBody.BackColor = themeInfo.ContentBackColor;
        }

        private void BtnCancel_BtnClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
