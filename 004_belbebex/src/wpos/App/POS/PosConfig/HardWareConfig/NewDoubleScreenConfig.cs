/*
 * Hosts the customer-display settings form. SetInit, run from the Load handler, loads the stored
 * DoubleScreenS options and the on/off flag into a working object and the switches, then shows
 * only the panels that fit the chosen style and mode. While the form is open, the clicks change
 * that working object and the panel visibility. The video grid is rebuilt from
 * _doubleScreen.VideoInfos, whose No values must stay equal to list index + 1. Save checks the
 * input, writes the flag and the JSON of the settings through PosConfigBC, and then restarts the
 * customer-display application.
 */
using log4net;
using belbebex.core.diagnostics;
using belbebex.pos;
using belbebex.pos.cds.master;
using belbebex.pos.constant;
using belbebex.pos.utils;
using belbebex.pos.product;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel;
using belbebex.wpos.App.Components.PosTrade;
using Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig
{
    public partial class NewDoubleScreenConfig : BaseForm
    {
        private static readonly ILog _log =
      LogManager.GetLogger(typeof(NewDoubleScreenConfig));

        /// <summary>
        /// Working settings object taken from CloneObj in SetInit; every handler reads and writes
        /// this one, and it is handed back to CurrUserLogin only on save.
        /// </summary>
        DoubleScreenS _doubleScreen;
        /// <summary>
        /// Created in SetInit, so it is null until the form has loaded.
        /// </summary>
        private PosConfigBC _posConfigBc;

        private bool IsDoubleScreen
        {
            get { return BtnDoubleScreen.IsChecked; }
            set { BtnDoubleScreen.IsChecked = value; }
        }
        private bool IsNetWorkDoubleScreen
        {
            get { return BtnNetworkScreen.IsChecked; }
            set { BtnNetworkScreen.IsChecked = value; }
        }
        /// <summary>
        /// The setter also applies the mode to other controls. The goods-image switch shows only in
        /// ad mode or when the first style is selected. The style panels are disabled in ad mode,
        /// and a hidden goods-image switch is forced off.
        /// </summary>
        private bool IsAdScreenMode
        {
            get { return BtnIsADScreenMode.IsChecked; }
            set
            {
                BtnIsADScreenMode.IsChecked = value;
                // Reads cboScreenStyle.SelectedIndex, so the combo box must be set before this
                // property is assigned.
                lblIsShowGoodsImage.Visible = BtnIsShowGoodsImage.Visible = value || cboScreenStyle.SelectedIndex == 0;
                pnlStyle1Default.Enabled = pnlStyle2Default.Enabled = pnlStyle2Local.Enabled = !value;
                if (!BtnIsShowGoodsImage.Visible)
                {
                    IsShowGoodsImage = false;
                }
            }
        }

        private bool IsDynamicAdvMode
        {
            get { return btnIsDynamicAdvMode.IsChecked; }
            set { btnIsDynamicAdvMode.IsChecked = value; }
        }

        private bool IsShowGoodsImage
        {
            get { return BtnIsShowGoodsImage.IsChecked; }
            set { BtnIsShowGoodsImage.IsChecked = value; }
        }

        public NewDoubleScreenConfig()
        {
            this.InitializeComponent();

            // This is a static, process-wide switch. It makes any control access from a non-UI
            // thread throw InvalidOperationException, in every form and not only this one.
            Control.CheckForIllegalCrossThreadCalls = true;

            labelEx9.Text = "请前往" + POSInformation.CloudName + "设置广告。";
        }

        protected override void SetTheme()
        {
            base.SetTheme();
            // Themes other than the default and BlackTheme drop the form background image and the
            // grid row-header style. The grid colours below are taken from themeInfo for every
            // theme.
            if (!themeInfo.IsDefaultTheme && themeInfo.ThemeColor != "BlackTheme")
            {
                BackgroundImage = null;

                metroGrid1.RowHeadersDefaultCellStyle = null;
            }
            metroGrid1.BackgroundColor = themeInfo.BackcolorGrid;
            metroGrid1.DefaultCellStyle = themeInfo.DefaultCellStyle;
            metroGrid1.ColumnHeadersDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
            metroGrid1.AlternatingRowsDefaultCellStyle = themeInfo.HeaderDefaultCellStyle;
        }

        /// <summary>
        /// The order matters. Setting SelectedIndex raises SelectedValueChanged, which runs
        /// PageUpdate before the network and ad flags are loaded. That is why PageUpdate runs again
        /// at the end, once every control holds its stored value.
        /// </summary>
        private void SetInit()
        {
            #region 注册事件

            // Sets up posTopView1's title and return button; the button asks for confirmation
            // before closing.
            posTopView1.toptitle.Text = "双屏设置";
            posTopView1.btnReturn.BackgroundImage = Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageUp = Resources.新版报表返回;
            posTopView1.btnReturn.BackgroundImageDown = Resources.新版报表返回;
            posTopView1.btnReturn.Click += ReturnClick;


            #endregion

            #region 数据初始化

            this._doubleScreen = CurrUserLogin.CurrReadAllOpt.DoubleScreen.CloneObj();
            _posConfigBc = new PosConfigBC();
            IsDoubleScreen = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen == 1;
            // With the display switched off, the whole settings flow panel is disabled but stays
            // visible.
            flpDoubleScreenConfig.Enabled = IsDoubleScreen;
            cboScreenStyle.SelectedIndex = _doubleScreen.StyleIndex;
            IsNetWorkDoubleScreen = _doubleScreen.isNetWorkScreens;
            this.IsAdScreenMode = _doubleScreen.IsADScreenMode;
            this.IsDynamicAdvMode = _doubleScreen.IsDynamicAdvMode;
            // These two rows are hidden in ad mode. Clicking the ad switch later toggles only
            // pnlDynamicAdvMode.
            pnlDynamicAdvMode.Visible = !IsAdScreenMode;
            pnlNotFullScreenConfig.Visible = !IsAdScreenMode;
            btnDisplaySubtotal.IsChecked = _doubleScreen.DisplaySubtotal;
            btnIsCarousel.IsChecked = _doubleScreen.IsCarousel;
            // Assigned after IsAdScreenMode. If the switch is hidden, the later PageUpdate call
            // reapplies IsAdScreenMode and clears this value again.
            IsShowGoodsImage = _doubleScreen.IsShowGoodsImage;
            txtHealthCertificate.Text = _doubleScreen.HealthCertificate;
            txtBusinessLicense.Text = _doubleScreen.BusinessLicense;
            txtCustomImage1.Text = _doubleScreen.CustomImage1;
            txtCustomImage2.Text = _doubleScreen.CustomImage2;
            txtDir.Text = _doubleScreen.Dir;
            txtShowTime.Text = _doubleScreen.ShowTime.ToString();
            txtFirstRow.Text = _doubleScreen.FirstRowInfo;
            txtSecondRow.Text = _doubleScreen.SecondRowInfo;
            txtThirdRow.Text = _doubleScreen.ThirdRowInfo;
            txtTitleName.Text = _doubleScreen.Titlename;
            // Checks the image/video buttons and sets the path label. PageUpdate then corrects the
            // panel visibility for network mode.
            ShowTypeChanged(_doubleScreen.IsShowVideo);
            PageUpdate();
            // Index 0 fills the grid without forcing a selection.
            ShowResult(0);

            #endregion
        }

        /// <summary>
        /// Closes without saving only when the user confirms. The working object is simply dropped,
        /// so the stored settings stay as they were.
        /// </summary>
        private void ReturnClick(object sender, EventArgs e)
        {
            using (FrmNewConfirmDialog cfObj =
                new FrmNewConfirmDialog(true, true, false))
            {
                cfObj.SetInit("退出后，您将丢失未保存的内容,是否确认？", "提示", "确定", "取消", true, false, false, false,
                    10);
                if (cfObj.ShowDialog(this) == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The path goes into the text box in every case. The video list is rescanned only when the
        /// path changed and video mode is on; in image mode the list stays as it was.
        /// </summary>
        private void ChooseDir_Click(object sender, EventArgs e)
        {
            using (var folder = new FolderBrowserDialog())
            {
                folder.Description = "选择路径";
                folder.RootFolder = Environment.SpecialFolder.Desktop;
                folder.ShowNewFolderButton = true;
                if (folder.ShowDialog(this) == DialogResult.OK)
                {
                    txtDir.Text = folder.SelectedPath;
                    if (_doubleScreen.Dir != folder.SelectedPath)
                    {
                        _doubleScreen.Dir = folder.SelectedPath;
                        //重新赋值
                        if (_doubleScreen.IsShowVideo)
                        {
                            RefreshData(folder.SelectedPath);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds VideoInfos from the files under path and redraws the grid. A null or empty path
        /// returns at once, leaving both the list and the grid unchanged.
        /// </summary>
        private void RefreshData(string path)
        {
            if (string.IsNullOrEmpty(path)) return;
            if (Directory.Exists(path))
            {
                var i = 0;
                if (_doubleScreen.VideoInfos != null)
                {
                    // The list is cleared in place when it exists, so the object reference stays
                    // the same.
                    _doubleScreen.VideoInfos.Clear();
                }
                else
                {
                    _doubleScreen.VideoInfos = new List<VideoInfo>();
                }
                // The search includes subfolders. The match is on .mp4, .avi or .flv in any letter
                // case, since the name is lowercased before the check.
                foreach (var file in Directory.GetFiles(path, "*.*", SearchOption.AllDirectories)
                    .Where(file => !string.IsNullOrWhiteSpace(file)
                        && (file.ToLower().EndsWith(".mp4") || file.ToLower().EndsWith(".avi")
                        || file.ToLower().EndsWith(".flv"))).ToList())
                {
                    FileInfo fileInfo = new FileInfo(file);
                    var videoInfo = new VideoInfo
                    {
                        No = ++i,
                        FileName = fileInfo.Name,
                        FullName = file
                    };
                    _doubleScreen.VideoInfos.Add(videoInfo);
                    // Caps the list at 10 entries in the order GetFiles returns them. For example,
                    // 12 matching files give entries numbered 1 to 10, and the last two are left
                    // out.
                    if (i >= 10) break; // 先展示10个
                }
            }
            else
            {
                // A directory that does not exist leaves an empty list, so the grid ends up blank.
                if (_doubleScreen.VideoInfos != null)
                {
                    _doubleScreen.VideoInfos.Clear();
                }
                else
                {
                    _doubleScreen.VideoInfos = new List<VideoInfo>();
                }
            }
            ShowResult(0);
        }

        /// <summary>
        /// currRow is a zero-based grid row to select. Only values above 0 change the selection, so
        /// 0 and negative values leave the grid's default selection.
        /// </summary>
        private void ShowResult(int currRow)
        {
            metroGrid1.Rows.Clear();
            // Rows are added by hand below, so any data binding is dropped first.
            metroGrid1.DataSource = null;
            if (_doubleScreen.VideoInfos != null && _doubleScreen.VideoInfos.Count > 0)
            {
                foreach (var item in _doubleScreen.VideoInfos)
                {
                    metroGrid1.Rows.Add(item.No, item.FileName);
                }

                if (currRow > 0)
                {
                    metroGrid1.Rows[currRow].Selected = true;
                    metroGrid1.CurrentCell = metroGrid1.Rows[currRow].Cells[0];
                }

            }
        }

        private void ShowImage_Click(object sender, EventArgs e)
        {
            ShowTypeChanged(false);
        }

        private void ShowVideo_Click(object sender, EventArgs e)
        {
            ShowTypeChanged(true);
        }

        /// <summary>
        /// Makes the image and video buttons act as a radio pair. The image settings panel is
        /// always shown opposite to the video list panel.
        /// </summary>
        private void ShowTypeChanged(bool isShowVideo)
        {
            _doubleScreen.IsShowVideo = isShowVideo;
            if (isShowVideo)
            {
                ShowImage.IsChecked = false;
                ShowVideo.IsChecked = true;
                pnlStyleCommonVideo.Visible = true;
                metroLabel5.Text = "视频路径：";
            }
            else
            {
                ShowVideo.IsChecked = false;
                ShowImage.IsChecked = true;
                pnlStyleCommonVideo.Visible = false;
                metroLabel5.Text = "图片路径：";
            }
            pnlStyleCommon_Image.Visible = !pnlStyleCommonVideo.Visible;
        }

        /// <summary>
        /// Removes the selected entry and renumbers the rest so that No stays equal to index + 1.
        /// </summary>
        private void delete_Click(object sender, EventArgs e)
        {
            VideoInfo item = this.GetCurrRow();
            if (item == null)
            {
                string msg = "请选择文件";
                FrmNewConfirmDialog cfObj = new FrmNewConfirmDialog(true, true, false);
                cfObj.SetInit(msg, false, false);
                cfObj.ShowDialog(this);
                cfObj.Dispose();
            }
            else
            {
                _doubleScreen.VideoInfos.Remove(item);
                foreach (var videoInfo in _doubleScreen.VideoInfos)
                {
                    // After removal, every entry that came after the deleted one moves up by one.
                    // For example, deleting No 2 from 1,2,3 leaves 1 and a renumbered 2.
                    if (videoInfo.No >= item.No)
                    {
                        videoInfo.No -= 1;
                    }
                }

                // The selection stays near the deleted row. Deleting No 3 of 3 leaves a count of
                // 2; since 3 > 2, row 1 (the new last) is selected. Deleting No 2 of 3 selects row
                // 1, which now holds the former third entry. Deleting the only entry gives -1, so
                // nothing is selected.
                if (item.No > _doubleScreen.VideoInfos.Count)
                {
                    ShowResult(item.No - 2);
                }
                else
                {
                    ShowResult(item.No - 1);
                }
            }
        }

        /// <summary>
        /// Moves the selected entry one place earlier by swapping names and paths with the entry
        /// before it. The No values stay put, so the list index + 1 rule still holds.
        /// </summary>
        private void up_Click(object sender, EventArgs e)
        {
            VideoInfo item = this.GetCurrRow();
            if (item == null)
            {
                string msg = "请选择文件";
                FrmNewConfirmDialog cfObj = new FrmNewConfirmDialog(true, true, false);
                cfObj.SetInit(msg, false, false);
                cfObj.ShowDialog(this);
                cfObj.Dispose();
            }
            else if (item.No == 1)
            {
                string msg = "当前已是第一位";
                FrmNewConfirmDialog cfObj = new FrmNewConfirmDialog(true, true, false);
                cfObj.SetInit(msg, false, false);
                cfObj.ShowDialog(this);
                cfObj.Dispose();
            }
            else
            {
                var tmpFileName = item.FileName;
                var tmpFullName = item.FullName;
                // item.No - 1 is the selected entry's list index and item.No - 2 is the one above
                // it; both depend on the No = index + 1 rule.
                _doubleScreen.VideoInfos[item.No - 1].FileName = _doubleScreen.VideoInfos[item.No - 2].FileName;
                _doubleScreen.VideoInfos[item.No - 1].FullName = _doubleScreen.VideoInfos[item.No - 2].FullName;
                _doubleScreen.VideoInfos[item.No - 2].FileName = tmpFileName;
                _doubleScreen.VideoInfos[item.No - 2].FullName = tmpFullName;
                // Selects the row at its new position. When it lands in row 0, ShowResult does not
                // select it, because only indexes above 0 are applied.
                ShowResult(item.No - 2);
            }
        }

        /// <summary>
        /// Mirror of up_Click: swaps names and paths with the next entry (index item.No) and
        /// selects that row.
        /// </summary>
        private void down_Click(object sender, EventArgs e)
        {
            VideoInfo item = this.GetCurrRow();
            if (item == null)
            {
                string msg = "请选择文件";
                FrmNewConfirmDialog cfObj = new FrmNewConfirmDialog(true, true, false);
                cfObj.SetInit(msg, false, false);
                cfObj.ShowDialog(this);
                cfObj.Dispose();
            }
            else if (item.No == _doubleScreen.VideoInfos.Count)
            {
                string msg = "当前已是最后一位";
                FrmNewConfirmDialog cfObj = new FrmNewConfirmDialog(true, true, false);
                cfObj.SetInit(msg, false, false);
                cfObj.ShowDialog(this);
                cfObj.Dispose();
            }
            else
            {
                var tmpFileName = item.FileName;
                var tmpFullName = item.FullName;
                _doubleScreen.VideoInfos[item.No - 1].FileName = _doubleScreen.VideoInfos[item.No].FileName;
                _doubleScreen.VideoInfos[item.No - 1].FullName = _doubleScreen.VideoInfos[item.No].FullName;
                _doubleScreen.VideoInfos[item.No].FileName = tmpFileName;
                _doubleScreen.VideoInfos[item.No].FullName = tmpFullName;
                ShowResult(item.No);
            }
        }

        /// <summary>
        /// Rescans the last directory stored on the working object. That value can differ from what
        /// is typed in txtDir until save copies txtDir into it.
        /// </summary>
        private void refresh_Click(object sender, EventArgs e)
        {
            RefreshData(_doubleScreen.Dir);
        }

        /// <summary>
        /// Maps the grid's current row back to its VideoInfo through the No cell, and returns null
        /// when nothing is selected.
        /// </summary>
        private VideoInfo GetCurrRow()
        {
            if (this.metroGrid1.RowCount > 0 && this.metroGrid1.CurrentRow != null)
            {
                string recOrder;
                try
                {
                    int index = this.metroGrid1.CurrentRow.Index;
                    recOrder = this.metroGrid1.Rows[index].Cells["No"].Value.ToString();
                }
                catch
                {
                    // If the cell cannot be read, this value matches no entry, since numbering
                    // starts at 1, so Find returns null.
                    recOrder = "-999";
                }
                //获取对应的实体返回
                return _doubleScreen.VideoInfos.Find(
                    delegate (VideoInfo p) { return p.No == System.Convert.ToInt32(recOrder); });
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Only enables or disables the panel. The on/off flag is stored at save.
        /// </summary>
        private void BtnDoubleScreen_Click(object sender, EventArgs e)
        {
            flpDoubleScreenConfig.Enabled = ((BtnEx)sender).IsChecked;
        }

        /// <summary>
        /// Checks run in order, and the first failure shows a dialog and stops the save. The title
        /// length is checked only for the first style.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (this.cboScreenStyle.SelectedIndex == 0 && txtTitleName.Text.Length > 20)
            {
                FrmNewConfirmDialog frmDialog = new FrmNewConfirmDialog(true, true, false);
                frmDialog.SetInit("副屏标题不能超过20个字", false, false);
                frmDialog.ShowDialog(this);
                frmDialog.Dispose();
                return;
            }

            // The empty-text message applies only in image mode, but the integer parse below runs
            // in both modes. So in video mode an empty or non-integer time still blocks the save,
            // with the "integer only" message.
            if (this.ShowImage.IsChecked && string.IsNullOrWhiteSpace(txtShowTime.Text))
            {
                FrmNewConfirmDialog frmDialog = new FrmNewConfirmDialog(true, true, false);
                frmDialog.SetInit("请选择图片轮播时间", false, false);
                frmDialog.ShowDialog(this);
                frmDialog.Dispose();
                return;
            }
            int showTime;
            if (int.TryParse(txtShowTime.Text, out showTime))
            {
                // Only exactly 0 is rejected here. Any other integer that parses is stored.
                if (showTime == 0)
                {
                    FrmNewConfirmDialog frmDialog = new FrmNewConfirmDialog(true, true, false);
                    frmDialog.SetInit("图片轮播时间不能为0", false, false);
                    frmDialog.ShowDialog(this);
                    frmDialog.Dispose();
                    return;
                }
                else
                {
                    _doubleScreen.ShowTime = showTime;
                }

            }
            else
            {
                FrmNewConfirmDialog frmDialog = new FrmNewConfirmDialog(true, true, false);
                frmDialog.SetInit("轮播时间只能为整数，请输入正确的轮播时间", false, false);
                frmDialog.ShowDialog(this);
                frmDialog.Dispose();
                return;
            }

            #region 双屏开关

            // The on/off flag is saved as a separate option before the display settings, as 1 or
            // 0.
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen = this.IsDoubleScreen ? 1 : 0;
            _posConfigBc.SaveOpt("IsDoubleScreen", CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsDoubleScreen.ToString());

            #endregion



            #region 双屏配置

            _doubleScreen.StyleIndex = cboScreenStyle.SelectedIndex;//双屏样式
            _doubleScreen.isNetWorkScreens = IsNetWorkDoubleScreen;
            _doubleScreen.DisplaySubtotal = btnDisplaySubtotal.IsChecked;
            _doubleScreen.IsCarousel = btnIsCarousel.IsChecked;
            _doubleScreen.HealthCertificate = txtHealthCertificate.Text;
            _doubleScreen.BusinessLicense = txtBusinessLicense.Text;
            _doubleScreen.CustomImage1 = txtCustomImage1.Text;
            _doubleScreen.CustomImage2 = txtCustomImage2.Text;
            // Takes the path from the text box, which may have been typed by hand rather than
            // picked with ChooseDir.
            _doubleScreen.Dir = txtDir.Text; //视频文件路径
            _doubleScreen.FirstRowInfo = txtFirstRow.Text; //定制的数据1
            _doubleScreen.SecondRowInfo = txtSecondRow.Text; //定制的数据2
            _doubleScreen.ThirdRowInfo = txtThirdRow.Text; //定制的数据3
            _doubleScreen.Titlename = txtTitleName.Text; //定制的标题名字
            _doubleScreen.IsShowVideo = ShowVideo.IsChecked;
            _doubleScreen.IsADScreenMode = IsAdScreenMode;
            _doubleScreen.IsDynamicAdvMode = IsDynamicAdvMode;
            _doubleScreen.IsShowGoodsImage = IsShowGoodsImage;
            // The shared options receive a new CloneObj result, so later edits to _doubleScreen
            // are not written into them.
            CurrUserLogin.CurrReadAllOpt.DoubleScreen = _doubleScreen.CloneObj();
            _log.Info($"图片设置{CurrUserLogin.CurrReadAllOpt.DoubleScreen.selectPhotoSizeInfo}");
            // The JSON of the stored object is what SaveScreenConfig saves and what is logged
            // below.
            var screenOptValue = CurrUserLogin.CurrReadAllOpt.DoubleScreen.ObjectToJson();
            //保存双屏配置
            _posConfigBc.SaveScreenConfig(screenOptValue);
            //更新双屏状态
            UpdateDoubleScreenStatusAsync(IsDoubleScreen);
            _log.Info($"双屏配置信息{screenOptValue}");
            
            #endregion

            // The form closes with OK only after both saves and the restart call have been made.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void NewDoubleScreenConfig_Load(object sender, EventArgs e)
        {
            // Turns on double buffering before SetInit fills the controls.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.SetInit();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Adds WS_EX_COMPOSITED, so Windows paints the form and its child controls
                // together with double buffering. This cuts flicker when many panels change
                // visibility at once.
                createParams.ExStyle |= 0x2000000;
                return createParams;
            }
        }

        /// <summary>
        /// The network switch has already toggled by the time this runs, so its new state is copied
        /// to the working object before the panels are laid out again.
        /// </summary>
        private void BtnNetworkScreen_Click(object sender, EventArgs e)
        {
            _doubleScreen.isNetWorkScreens = this.IsNetWorkDoubleScreen;
            this.PageUpdate();
        }

        /// <summary>
        /// Each picker button's Tag names the text box that receives the chosen file. An unknown or
        /// empty Tag leaves no target: the dialog still opens, but the chosen file is ignored.
        /// </summary>
        private void btnChoseDir_BtnClick(object sender, EventArgs e)
        {
            if (sender is BtnEx btn)
            {
                RadiusTextBoxEx txtTarget = null;
                using (var openFile = new OpenFileDialog())
                {
                    string preFix = btn.Tag?.ToString() ?? "";
                    switch (preFix)
                    {
                        case "txtHealthCertificate":
                            openFile.Title = "选择健康证明";
                            txtTarget = txtHealthCertificate;
                            break;
                        case "txtBusinessLicense":
                            openFile.Title = "选择营业执照";
                            txtTarget = txtBusinessLicense;
                            break;
                        case "txtCustomImage1":
                            openFile.Title = "选择自定义图片1";
                            txtTarget = txtCustomImage1;
                            break;
                        case "txtCustomImage2":
                            openFile.Title = "选择自定义图片2";
                            txtTarget = txtCustomImage2;
                            break;
                    }
                    if (openFile.ShowDialog(this) == DialogResult.OK && txtTarget != null)
                    {
                        txtTarget.Text = openFile.FileName;
                    }
                }
            }
        }

        /// <summary>
        /// Also fires when SetInit assigns SelectedIndex, before the other options are loaded.
        /// </summary>
        private void cboScreenStyle_SelectedValueChanged(object sender, EventArgs e)
        {
            PageUpdate();
        }
        /// <summary>
        /// 更新双屏状态
        /// </summary>
        private void UpdateDoubleScreenStatusAsync(bool isOpen)
        {
            // With a single monitor, nothing is restarted unless a debugger is attached. The
            // settings are still saved in that case.
            if (Screen.AllScreens.Length <= 1 && !Debugger.IsAttached)
            {
                return;
            }
            // Any running customer-display application is closed first, so switching off only
            // closes it and switching on starts a fresh one.
            if (CdsMaster.IsCdsApplicationStarted)
            {
                CdsMaster.CloseCdsApplication();
            }
            if (isOpen)
            {
                // Starts the display application off the UI thread, and exceptions from the task
                // are passed to TaskEx.LogExceptions.
                TaskEx.LogExceptions(Task.Factory.StartNew(() =>
                {
                    int screenstyleIndex = _doubleScreen.StyleIndex;
                    if (_doubleScreen.IsADScreenMode)
                    {
                        // Ad mode replaces the style index with 2. For example, style 1 with ad
                        // mode on starts the application with 2.
                        screenstyleIndex = 2;
                    }
                    CdsMaster.StartCdsApplicationIfNotStarted(screenstyleIndex);
                }));
            }
        }


        /// <summary>
        /// Sets which panels are visible from the style, network and video choices, then fixes the
        /// order in which the flow panel stacks them. Hidden panels take up no space in the flow.
        /// </summary>
        private void PageUpdate()
        {
            if (this.cboScreenStyle.SelectedItem != null)
            {
                string style = cboScreenStyle.SelectedItem.ToString();
                // The switch compares the item's display text, so renaming the combo box items
                // would make both cases miss.
                switch (style)
                {
                    case "样式一":
                        this.pnlStyle1Default.Visible = true;
                        this.pnlStyle2Default.Visible = false;
                        this.pnlStyle2Local.Visible = false;
                        this.lblIsCarousel.Visible = this.btnIsCarousel.Visible = true;
                        break;
                    case "样式二":
                        this.pnlStyle1Default.Visible = false;
                        // In network mode this panel stays visible unless the commercial type is
                        // Agricultural. The local custom-image panel is hidden in network mode
                        // whatever the type.
                        this.pnlStyle2Default.Visible = !IsNetWorkDoubleScreen || !CommercialType.Agricultural.Equals(CurrUserLogin.CommercialType);
                        this.pnlStyle2Local.Visible = !IsNetWorkDoubleScreen;
                        this.lblIsShowGoodsImage.Visible = this.BtnIsShowGoodsImage.Visible = this.IsAdScreenMode || cboScreenStyle.SelectedIndex == 0;
                        this.lblIsCarousel.Visible = this.btnIsCarousel.Visible = false;
                        break;
                }
            }
            // Assigning the property to itself re-runs its setter, so the goods-image visibility
            // and the disabled style panels follow the newly chosen style.
            IsAdScreenMode = IsAdScreenMode;
            pnlStyleCommonLocal.Visible = !IsNetWorkDoubleScreen;
            // The video list appears only in video mode and only when the local panel is shown,
            // that is, outside network mode.
            pnlStyleCommonVideo.Visible = ShowVideo.IsChecked && pnlStyleCommonLocal.Visible;
            pnlStyleCommon_Image.Visible = !pnlStyleCommonVideo.Visible;
            pnlStyleCommon_Tip.Visible = true;
            // 设置控件顺序
            Panel[] panels = new Panel[]
            {
                this.TopPanel,
                this.pnlDynamicAdvMode,
                this.pnlNotFullScreenConfig,
                this.pnlStyle1Default,
                this.pnlStyle2Default,
                this.pnlStyle2Local,
                this.pnlStyleCommonLocal,
                this.pnlStyleCommonVideo,
                this.pnlNetworkPanel,
                this.pnlStyleCommon_Image,
                this.pnlStyleCommon_Tip
            };
            // SetChildIndex follows this array, so the image-time panel is placed above the tip
            // panel, whatever order the designer added them in.
            for (int i = 0; i < panels.Length; i++)
            {
                this.flpDoubleScreenConfig.Controls.SetChildIndex(panels[i], i);
            }
        }

        /// <summary>
        /// By the time this runs, the switch has toggled itself. Reassigning the property applies
        /// the setter's side effects for the new state.
        /// </summary>
        private void BtnIsAlwaysADMode_BtnClick(object sender, EventArgs e)
        {
            this.IsAdScreenMode = IsAdScreenMode;
            pnlDynamicAdvMode.Visible = !IsAdScreenMode;
        }
    }
}
