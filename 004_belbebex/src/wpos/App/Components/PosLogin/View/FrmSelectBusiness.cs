/*
 * Shows a dialog that lists business categories, each as a full-width heading followed by one
 * check box per BusinessInfo detail, and lets the user pick one detail. Load wires the OK button
 * and builds the controls. Clicking a check box unchecks the others and stores its detail in
 * ReturnModel, which OK requires before closing with DialogResult.OK. A caller can set
 * NeedSelectedBusinessInfoModel before the form loads to preselect a matching detail.
 */
using belbebex.pos.context;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.wpos.App.Components.PosLogin.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosLogin.View
{
    public partial class FrmSelectBusiness : BaseCornerDialog
    {
        private List<BusinessViewModel> viewModels;

        /// <summary>
        /// Holds the chosen detail, which the caller reads after OK. It stays null until a box is
        /// clicked or a preselection matches.
        /// </summary>
        public BusinessInfo ReturnModel;

        /// <summary>
        /// 如果发现有这个行业则直接选中
        /// </summary>
        public BusinessInfo NeedSelectedBusinessInfoModel;

        public FrmSelectBusiness(List<BusinessViewModel> _viewModels)
        {
            InitializeComponent();
            // This is a static Control setting, so it turns on cross-thread call checks for every
            // control in the process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = true;
            viewModels = _viewModels;
        }

        private void FrmSelectBusiness_Load(object sender, EventArgs e)
        {
            btnOK.BtnClick += btnOK_BtnClick;

            // Controls are built in Load rather than in the constructor, so a
            // NeedSelectedBusinessInfoModel set after construction still takes effect.
            ShowInfo();
        }

        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            // Without a selection the form stays open and shows a prompt instead of setting
            // DialogResult.
            if (ReturnModel == null)
            {
                FrmNewConfirmDialog dialog = new FrmNewConfirmDialog(true, true, false);
                dialog.SetInit("请选择一种业态", false, false);
                dialog.ShowDialog(this);
                dialog.Dispose();
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void ShowInfo()
        {
            foreach (BusinessViewModel model in viewModels)
            {
                var title = GetLabelEx(model.Name);
                flPnl.Controls.Add(title);

                if (model.DetailList != null && model.DetailList.Count > 0)
                {
                    foreach (var detail in model.DetailList)
                    {
                        var radioBtn = GetCheckBox(detail);
                        flPnl.Controls.Add(radioBtn);
                    }
                }
            }
        }

        private belbebex.ui.metro.Controls.MetroCheckBox GetCheckBox(BusinessInfo detail)
        {
            var radio = new belbebex.ui.metro.Controls.MetroCheckBox();
            radio.Text = detail.Name;
            radio.UseCustomBackColor = radio.UseCustomForeColor = true;
            radio.AutoSize = false;
            radio.BackColor = Color.Transparent;
            radio.ForeColor = Color.White;
            radio.Size = new Size(120, 30);
            radio.Tag = detail;
            radio.Click += cBox_Click;

            // A match needs both Value and Business to be equal. If several details match, each is
            // checked, but ReturnModel keeps the last one.
            if (NeedSelectedBusinessInfoModel != null && detail.Value == NeedSelectedBusinessInfoModel.Value && detail.Business == NeedSelectedBusinessInfoModel.Business)
            {
                radio.Checked = true;
                ReturnModel = detail;
            }

            return radio;
        }


        private void cBox_Click(object sender, EventArgs e)
        {
            var cBox = sender as belbebex.ui.metro.Controls.MetroCheckBox;

            // Makes the boxes act like radio buttons by clearing every other checked box in the
            // panel. The clicked box is then forced to checked, so clicking an already-checked box
            // keeps it selected.
            flPnl.Controls.OfType<belbebex.ui.metro.Controls.MetroCheckBox>().Where(x => x != cBox && x.Checked == true).ToList().ForEach(x => x.Checked = false);
            cBox.Checked = true;
            ReturnModel = cBox.Tag as BusinessInfo;
        }

        private LabelEx GetLabelEx(string text)
        {
            // The width is the panel width minus 10, so in the 583-pixel panel the 573-pixel
            // heading takes a row of its own and the check boxes that follow wrap onto the next
            // line.
            return new LabelEx
            {
                Text = text,
                LabelType = LabelType.Label_1,
                AutoSize = false,
                Size = new System.Drawing.Size(flPnl.Width - 10, 30),
                IsThemeTxt = true,
                ThemeColor = ThemeHelper.Str2ThemeColorEnum<string>(themeInfo.ThemeColor)
            };
        }
    }
}
