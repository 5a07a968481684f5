/*
 * Builds a collapsible group panel: a header with a name label and a toggle image sits above a
 * flow panel that holds topping or icon buttons. A click anywhere on the header flips Expand,
 * which swaps the toggle image, shows or hides the button area, recolours the header and calls
 * ThisResize. ExpandPanel is raised only when the panel has just opened. Buttons are added one at
 * a time, with a resize after each addition, and ClearTasteBtn disposes all of them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosCashier
{
    public partial class UCTastePnl : pos.ui.UserControls.ControlBase
    {
        public UCTastePnl()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
        }
        /// <summary>
        /// 重载CreateParams属性，开启窗体双缓冲，以消除闪烁
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                parms.ExStyle |= 0x02000000;  //Turn on WS_EX_COMPOSITED           
                return parms;
            }
        }

        [Description("展开"), Category("自定义")]
        public event EventHandler ExpandPanel;

        [Description("是否显示标题"), Category("自定义")]
        public bool ShopTitle
        {
            set
            {
                this.pnlTop.Visible = value;
            }
        }

        [Description("组名称"), Category("自定义")]
        public string GroupName
        {
            set
            {
                this.lblGroupName.Text = value;
            }
        }

        bool _expand = true;
        [Description("展开状态"), Category("自定义")]
        public bool Expand
        {
            get { return _expand; }

            set
            {
                _expand = value;
                if (_expand)
                {
                    pic.Image = Properties.Resources.tasteClose;
                    this.pnlTaste.Visible = true;
                    pnlTop.BackColor = Color.FromArgb(245, 245, 245);
                }
                else
                {
                    pic.Image = Properties.Resources.tasteOpen;
                    this.pnlTaste.Visible = false;
                    pnlTop.BackColor = Color.White;
                }
                this.ThisResize();
            }
        }
        public bool NeedResize=false;
        /// <summary>
        /// Does nothing unless NeedResize is true. The height assumes two buttons per 69-pixel row,
        /// so five buttons give ceil(5/2) = 3 rows and a height of 207, and an empty area keeps 67.
        /// The control's height is then the sum of whichever of the header and button area are
        /// visible, for example 27 + 207 = 234.
        /// </summary>
        public void ThisResize()
        {
            if (NeedResize)
            {
                if (this.pnlTaste.Visible)
                {
                    var num = this.pnlTaste.Controls.Count;

                    if (num == 0)
                    {
                        pnlTaste.Height = 67;
                    }
                    else
                    {
                        this.pnlTaste.Height = Convert.ToInt32(Math.Ceiling((Convert.ToDecimal(num) / 2)) * 69);
                    }
                }
                this.Height = (this.pnlTop.Visible ? this.pnlTop.Height : 0) + (this.pnlTaste.Visible ? this.pnlTaste.Height : 0);
                this.Refresh();
            }
        }

        private void pic_MouseDown(object sender, MouseEventArgs e)
        {
            this.Expand = !this.Expand;
            if (this.Expand && this.ExpandPanel != null)
            {
                ExpandPanel(sender, new EventArgs());
            }
        }

        public void AddTasteBtn(CCTopping cCTopping)
        {
            this.pnlTaste.Controls.Add(cCTopping);
            this.ThisResize();
        }
        public void AddTasteBtn(pos.ui.Controls.BtnIcon btnIcon)
        {
            this.pnlTaste.Controls.Add(btnIcon);
            this.ThisResize();
        }
        public void ClearTasteBtn()
        {
            // Disposing a child removes it from pnlTaste.Controls, so the loop walks a copied list
            // and does not change the collection it is enumerating. The height is not recomputed
            // here.
            foreach (Control c in pnlTaste.Controls.Cast<Control>().ToList())
            {
                c.Dispose();
            }
            this.pnlTaste.Controls.Clear();
        }

        private void lblGroupName_MouseDown(object sender, MouseEventArgs e)
        {
            // The click is forwarded with the image as sender and null event args, which
            // pic_MouseDown does not read.
            pic_MouseDown(pic, null);
        }

        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            pic_MouseDown(pic, null);
        }
        public int PicTag { set { this.pic.Tag = value; } }
    }
}
