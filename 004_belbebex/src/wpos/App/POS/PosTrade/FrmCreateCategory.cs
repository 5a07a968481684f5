/*
 * Runs a dialog that creates a product category, either top-level or under a chosen first-level
 * parent. Switching the exchange button to its right side loads the parent categories on a
 * background thread and shows them as checkable buttons, and clicking one records it in
 * _currentSelectedCategory. OK checks the name and the parent choice, then submits on another
 * background thread. On success it either leaves syncing to auto-update or downloads, commits and
 * re-caches the category data, then closes with DialogResult.OK. Worker threads reach the UI only
 * through InvokeMethod, which does nothing once the handle is gone or the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.core.@extension;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig.BarCodeScale.Services;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;

namespace belbebex.wpos.App.POS.PosTrade
{
    public class FrmCreateCategory : BaseCornerDialog
    {
        /// <summary>
        /// Supplies the first-level category list through GetCategories1 for the parent buttons.
        /// </summary>
        private readonly BarcodeScaleEditService _barcodeScaleEditService = new BarcodeScaleEditService();

        private static readonly ILog _log = LogManager.GetLogger(typeof(FrmCreateCategory));

        /// <summary>
        /// The parent button now checked, kept so that picking another one can uncheck it; null
        /// when no parent is chosen.
        /// </summary>
        private BtnIcon _currentSelectedButton = null;

        /// <summary>
        /// The Category taken from the checked button's Tag; it is sent as the parent on submit and
        /// reset to null when the left side is selected.
        /// </summary>
        private Category _currentSelectedCategory = null;

        public FrmCreateCategory()
        {
            InitializeComponent();

            // With this set, touching controls from a worker thread throws, so the background
            // threads below must go through InvokeMethod.
            CheckForIllegalCrossThreadCalls = true;
        }

        /// <summary>
        /// Fetches the parent categories off the UI thread. The finally also closes the loading
        /// overlay that RenderCategories1Button opens, so it closes even when the fetch throws;
        /// such exceptions are only logged.
        /// </summary>
        private void LoadCategoriesAsync()
        {
            new Thread(() =>
            {
                _log.DebugFormat("Thread start: '{0}'", nameof(LoadCategoriesAsync));
                try
                {
                    InvokeMethod(() =>
                    {
                        FrmHelper.GetInstance().LoadingShow(this, "查询分类信息");
                    });
                    var cats = _barcodeScaleEditService.GetCategories1();
                    RenderCategories1Button(cats);
                }
                catch (Exception ex)
                {
                    _log.Error("新增分类时加载分类信息出现异常", ex);
                }
                finally
                {
                    InvokeMethod(() =>
                    {
                        FrmHelper.GetInstance().LoadingClose();
                    });
                }
                _log.DebugFormat("Thread end: '{0}'", nameof(LoadCategoriesAsync));
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Called on the worker thread. Each button is built and added on the UI thread in its own
        /// InvokeMethod call, and a null list adds nothing.
        /// </summary>
        private void RenderCategories1Button(List<Category> categories)
        {
            InvokeMethod(() =>
            {
                FrmHelper.GetInstance().LoadingShow(this, "正在加载一级分类信息");
            });
            if (categories != null)
            {
                for (int _i = 0; _i < categories.Count; _i++)
                {
                    // Copies the loop index so each lambda captures its own value instead of the
                    // single shared loop variable.
                    int j = _i;
                    InvokeMethod(() =>
                    {
                        BtnIcon btn1 = GenerateCategoryButton(categories[j]);
                        btn1.BtnClick += Btn1_BtnClick;
                        pnlCategory1.Controls.Add(btn1);
                    });
                }
            }
        }

        /// <summary>
        /// Gives single selection on top of buttons set to MultiChecked: a new button unchecks the
        /// previous one and becomes the parent, and buttons with a null Tag are ignored.
        /// </summary>
        private void Btn1_BtnClick(object sender, EventArgs e)
        {
            var btn = sender as BtnIcon;
            if (btn == null)
            {
                return;
            }
            if (btn != _currentSelectedButton)
            {
                if (btn.Tag != null)
                {
                    if (_currentSelectedButton != null)
                    {
                        _currentSelectedButton.IsChecked = false;
                    }
                    _currentSelectedButton = btn;
                    _currentSelectedCategory = btn.Tag as Category;
                }
            }
            else
            {
                // The button has already flipped its own checked state; flipping it back keeps the
                // chosen parent checked, so what is shown and _currentSelectedCategory agree.
                btn.IsChecked = btn.IsChecked ? false : true;
            }
        }

        /// <summary>
        /// The button carries its Category in Tag, which Btn1_BtnClick reads back as the chosen
        /// parent.
        /// </summary>
        private BtnIcon GenerateCategoryButton(Category category)
        {
            return new BtnIcon()
            {
                Size = new Size(130, 50),
                Font = new Font("微软雅黑", 12),
                ForeColor_Enter = Color.White,
                IsShowArc = true,
                RadiusWidth = 5,

                Text = category.catname,
                IsAllowChecked = true,
                IsAllowClickCancel = true,
                MultiChecked = true,
                Tag = category
            };
        }

        /// <summary>
        /// Checks run on the UI thread before any work starts, in this order: blank name, the
        /// reserved name compared after Trim, then a missing parent when the right side is
        /// selected. On the left side _currentSelectedCategory is null, so CreateCategory gets no
        /// parent.
        /// </summary>
        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtCategoryName.Text))
            {
                FrmHelper.ShowOkDialog(this, "分类名不能为空！请输入有效的分类名称。");
                return;
            }

            if (txtCategoryName.Text.Trim() == "套餐")
            {
                FrmHelper.ShowOkDialog(this, "分类名称不允许为“套餐”");
                return;
            }

            if (btnCatType.RightSelected && _currentSelectedCategory == null)
            {
                FrmHelper.ShowOkDialog(this, "请选择一个有效的一级分类");
                return;
            }

            new Thread(() =>
            {
                _log.DebugFormat("Thread start: '{0}'", nameof(btnOK_BtnClick));
                try
                {
                    InvokeMethod(() =>
                    {
                        FrmHelper.GetInstance().LoadingShow(this, "正在提交创建...");
                    });
                    var result = PosApi.CreateCategory(txtCategoryName.Text, _currentSelectedCategory);

                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        var jsonResult = JsonUtil.JsonToJObject(result);
                        if (jsonResult != null)
                        {
                            bool isSuccess;
                            // A missing isSuccess reads as "false", and text that is not a boolean
                            // fails TryParse and leaves false. For example, {"isSuccess":"true"}
                            // succeeds, while {"isSuccess":1} gives "1" and fails.
                            bool.TryParse((jsonResult["isSuccess"] ?? "false").ToString(), out isSuccess);
                            if (!isSuccess)
                            {
                                InvokeMethod(() =>
                                {
                                    FrmHelper.GetInstance().LoadingClose();
                                    FrmHelper.ShowOkDialog(this, $"添加分类失败：{jsonResult["error"]}");
                                });
                            }
                            else
                            {
                                // While auto-update is running, the local download and cache
                                // refresh below are skipped.
                                if (Components.PosTrade.CurrUserLogin.GetInstance().AutoUpdateModelInfo.IsAutoUpdating == true)
                                {
                                    //正在使用自动更新
                                    //直接提示成功
                                    InvokeMethod(() =>
                                    {
                                        FrmHelper.GetInstance().LoadingClose();
                                        FrmHelper.ShowOkDialog(this, "新增分类成功,正在执行自动更新，数据无需手动更新！");
                                    });

                                    // The dialog closes on OK only after the success message has
                                    // been shown through InvokeMethod.
                                    InvokeMethod(() => DialogResult = DialogResult.OK);
                                    return;
                                }

                                InvokeMethod(() =>
                                {
                                    FrmHelper.GetInstance().LoadingShow(this, "开始同步分类信息...");
                                });
                                // Downloads the category data, commits it, then rebuilds the local
                                // category cache, all on the worker thread. If any of these steps
                                // throws, control goes to the catch below.
                                DowloadBaseData.GetNewData("CategoryV2", false);
                                DowloadBaseData.CommitData(false);
                                InvokeMethod(() =>
                                {
                                    FrmHelper.GetInstance().LoadingShow(this, "正在更新本地分类信息...");
                                });
                                ReadAllOpt.UpdateCategoryCache();
                                InvokeMethod(() =>
                                {
                                    FrmHelper.GetInstance().LoadingClose();
                                    FrmHelper.ShowOkDialog(this, "添加分类成功！");
                                });
                                InvokeMethod(() => DialogResult = DialogResult.OK);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The dialog stays open, so the cashier can correct the name or try again.
                    _log.Error("新增分类提交分类信息时出错", ex);
                    InvokeMethod(() =>
                    {
                        FrmHelper.GetInstance().LoadingClose();
                        FrmHelper.ShowOkDialog(this, $"添加分类失败：{ex.Message}");
                    });
                }
                _log.DebugFormat("Thread end: '{0}'", nameof(btnOK_BtnClick));
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// The left side drops the parent choice and disposes the generated buttons, and the right
        /// side reloads them. Each switch to the right side adds a fresh set.
        /// </summary>
        private void btnCatType_SelectedChangedEvent(object sender, EventArgs e)
        {
            if (btnCatType.LeftSelected)
            {
                if (_currentSelectedButton != null)
                {
                    _currentSelectedButton.IsChecked = false;
                }
                _currentSelectedCategory = null;
                foreach (Control control in pnlCategory1.Controls)
                {
                    // Controls.Clear only removes the controls, so each button is disposed first
                    // to release its handle.
                    control.Dispose();
                }
                pnlCategory1.Controls.Clear();
            }
            else
            {
                LoadCategoriesAsync();
            }
        }

        /// <summary>
        /// Late callbacks from a worker thread after the dialog has closed are dropped silently.
        /// Off the UI thread the action is marshalled through InvokeAndClose, and on the UI thread
        /// it runs inline.
        /// </summary>
        private void InvokeMethod(Action action)
        {
            if (!IsHandleCreated || IsDisposed)
            {
                return;
            }

            if (InvokeRequired && !IsDisposed && IsHandleCreated)
            {
                this.InvokeAndClose(new Action(() => { action?.Invoke(); }));
            }
            else
            {
                action?.Invoke();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams _params = base.CreateParams;
                _params.ExStyle |= 0x02000000;
                return _params;
            }
        }

        /// <summary>
        /// The category buttons are added at runtime and are not in components, so they are
        /// disposed here by hand.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control control in pnlCategory1.Controls)
                {
                    control.Dispose();
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtCategoryName = new RadiusTextBoxEx();
            this.labelEx2 = new LabelEx(this.components);
            this.labelEx4 = new LabelEx(this.components);
            this.btnCatType = new BtnExchange();
            this.pnlCategory1 = new FlowLayoutPanel();
            this.pnlCategory = new Panel();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlCategory.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Size = new Size(729, 50);
            // 
            // moveLbl
            // 
            this.moveLbl.Size = new Size(729, 50);
            this.moveLbl.Text = "新增分类";
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(364, 8);
            this.btnOK.BtnClick += new EventHandler(this.btnOK_BtnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(180, 8);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Location = new Point(20, 394);
            this.pnlBottom.Size = new Size(729, 80);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.pnlCategory);
            this.pnlBody.Controls.Add(this.btnCatType);
            this.pnlBody.Controls.Add(this.labelEx4);
            this.pnlBody.Controls.Add(this.labelEx2);
            this.pnlBody.Controls.Add(this.txtCategoryName);
            this.pnlBody.Size = new Size(729, 344);
            // 
            // txtCategoryName
            // 
            this.txtCategoryName.BackColor = Color.Transparent;
            this.txtCategoryName.ConerRadius = 8;
            this.txtCategoryName.DecimalPlaces = 2;
            this.txtCategoryName.FillColor = Color.FromArgb(51, 61, 75);
            this.txtCategoryName.IconFont = new Font("微软雅黑", 10F);
            this.txtCategoryName.IconForeColor = Color.FromArgb(2, 190, 187);
            this.txtCategoryName.IconText = null;
            this.txtCategoryName.IsAllowShowRect = true;
            this.txtCategoryName.IsNegatice = false;
            this.txtCategoryName.IsRadius = true;
            this.txtCategoryName.IsShowIcon = false;
            this.txtCategoryName.IsShowRect = true;
            this.txtCategoryName.IsThemeTxt = true;
            this.txtCategoryName.Location = new Point(113, 20);
            this.txtCategoryName.MaxLength = 32767;
            this.txtCategoryName.MaxValue = 0m;
            this.txtCategoryName.Name = "txtCategoryName";
            this.txtCategoryName.Padding = new Padding(5);
            this.txtCategoryName.PasswordChar = '\0';
            this.txtCategoryName.PromptColor = Color.Gray;
            this.txtCategoryName.PromptFont = new Font("微软雅黑", 15F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtCategoryName.PromptText = "";
            this.txtCategoryName.ReadOnly = false;
            this.txtCategoryName.RectColor = Color.FromArgb(68, 80, 95);
            this.txtCategoryName.RectWidth = 1;
            this.txtCategoryName.SelectionStart = 0;
            this.txtCategoryName.Size = new Size(175, 36);
            this.txtCategoryName.TabIndex = 94;
            this.txtCategoryName.ThemeColor = default(ThemeColorEnum);
            this.txtCategoryName.TxtContent = "";
            this.txtCategoryName.TxtFillColor = Color.FromArgb(61, 67, 71);
            this.txtCategoryName.TxtFont = new Font("微软雅黑", 12F);
            this.txtCategoryName.TxtType = TxtInputType.Normal;
            // 
            // labelEx2
            // 
            this.labelEx2.AutoSize = true;
            this.labelEx2.BackColor = Color.Transparent;
            this.labelEx2.Font = new Font("微软雅黑", 12F);
            this.labelEx2.FontSize = 12;
            this.labelEx2.ForeColor = Color.White;
            this.labelEx2.IsBold = false;
            this.labelEx2.IsThemeTxt = true;
            this.labelEx2.LabelFont = new Font("微软雅黑", 12F);
            this.labelEx2.LabelType = LabelType.Label_1;
            this.labelEx2.Location = new Point(15, 27);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new Size(74, 21);
            this.labelEx2.TabIndex = 97;
            this.labelEx2.Text = "分类名称";
            this.labelEx2.ThemeColor = default(ThemeColorEnum);
            // 
            // labelEx4
            // 
            this.labelEx4.AutoSize = true;
            this.labelEx4.BackColor = Color.Transparent;
            this.labelEx4.Font = new Font("微软雅黑", 12F);
            this.labelEx4.FontSize = 12;
            this.labelEx4.ForeColor = Color.White;
            this.labelEx4.IsBold = false;
            this.labelEx4.IsThemeTxt = true;
            this.labelEx4.LabelFont = new Font("微软雅黑", 12F);
            this.labelEx4.LabelType = LabelType.Label_1;
            this.labelEx4.Location = new Point(338, 27);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new Size(74, 21);
            this.labelEx4.TabIndex = 99;
            this.labelEx4.Text = "上级分类";
            this.labelEx4.ThemeColor = default(ThemeColorEnum);
            // 
            // btnCatType
            // 
            this.btnCatType.BackColorDefault = Color.FromArgb(51, 61, 75);
            this.btnCatType.BackColorSelected = Color.FromArgb(56, 206, 203);
            this.btnCatType.BorderColor = Color.Empty;
            this.btnCatType.BorderWidth = 1;
            this.btnCatType.Font = new Font("微软雅黑", 12F);
            this.btnCatType.ForeColor = Color.DarkGray;
            this.btnCatType.ForeColorSelected = Color.White;
            this.btnCatType.IsApplyTheme = true;
            this.btnCatType.IsShowArc = false;
            this.btnCatType.IsShowBorder = false;
            this.btnCatType.LeftSelected = true;
            this.btnCatType.LeftText = "所有分类";
            this.btnCatType.Location = new Point(436, 25);
            this.btnCatType.Name = "btnCatType";
            this.btnCatType.RadiusWidth = 10;
            this.btnCatType.RightText = "一级分类";
            this.btnCatType.RightSelected = false;
            this.btnCatType.SelectedBtn = SelectedBtnEnum.Left;
            this.btnCatType.Size = new Size(175, 23);
            this.btnCatType.TabIndex = 103;
            this.btnCatType.Text = "btnDownType";
            this.btnCatType.ThemeColor = default(ThemeColorEnum);
            this.btnCatType.SelectedChangedEvent += new EventHandler(this.btnCatType_SelectedChangedEvent);
            // 
            // pnlCategory1
            // 
            this.pnlCategory1.AutoScroll = true;
            this.pnlCategory1.Dock = DockStyle.Fill;
            this.pnlCategory1.Location = new Point(0, 0);
            this.pnlCategory1.Name = "pnlCategory1";
            this.pnlCategory1.Size = new Size(729, 271);
            this.pnlCategory1.TabIndex = 0;
            // 
            // pnlCategory
            // 
            this.pnlCategory.Controls.Add(this.pnlCategory1);
            this.pnlCategory.Dock = DockStyle.Bottom;
            this.pnlCategory.Location = new Point(0, 73);
            this.pnlCategory.Name = "pnlCategory";
            this.pnlCategory.Size = new Size(729, 271);
            this.pnlCategory.TabIndex = 104;
            // 
            // FrmCreateCategory
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(769, 474);
            this.Name = "FrmCreateCategory";
            this.ShowInTaskbar = false;
            this.Text = "FrmCreateCategory";
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.pnlCategory.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private IContainer components = null;
        private RadiusTextBoxEx txtCategoryName;
        private LabelEx labelEx4;
        private LabelEx labelEx2;
        private BtnExchange btnCatType;
        private Panel pnlCategory;
        /// <summary>
        /// Holds the generated parent buttons; it scrolls when they overflow the panel.
        /// </summary>
        private FlowLayoutPanel pnlCategory1;
    }
}
