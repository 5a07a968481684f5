/*
 * Lets the user pick the camera detection rectangle on a 640x480 snapshot and stores it. On load
 * it reads four saved options into the cut-shape view, centers the panel and shows the current
 * camera image. On save it checks the rectangle, pushes it to the AI driver, writes the same four
 * option keys back and closes the form.
 */
using log4net;
using belbebex.core.ai.api;
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.wpos.App.Components.FrmCommonUtil;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.Service.melnolia.PosLogin;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig.HardWareConfig.TaltaLixAi
{
    /// <summary>
    /// AI设置识别区域
    /// </summary>
    public partial class AiSettingIdentifyRegion : BaseForm
    {
        public AiSettingIdentifyRegion()
        {
            InitializeComponent();
            // This is a static Control setting, so it makes cross-thread control access throw for
            // every control in the process, not only this form.
            CheckForIllegalCrossThreadCalls = true;
            // Only the save button is wired here; the Load handler is attached in the designer
            // code.
            btnEx1.BtnClick += btnEx1_BtnClick;
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AiSettingIdentifyRegion_Load(object sender, EventArgs e)
        {
            try
            {
                //返回操作
                posTopView1.btnReturn.Click += (x, y) => { Close(); };
                posTopView1.btnReturn.BackgroundImage = Properties.Resources.新版报表返回;
                posTopView1.btnReturn.BackgroundImageUp = Properties.Resources.新版报表返回;
                posTopView1.btnReturn.BackgroundImageDown = Properties.Resources.新版报表返回;
                posTopView1.toptitle.Text = @"识别区域";
                posTopView1.HiddenControl();
                // These keys must match the ones written by SaveOpt in btnEx1_BtnClick, or saved
                // values won't be read back.
                var xOpt = mStartService.getOption("AI_CameraArea_X");
                var yOpt = mStartService.getOption("AI_CameraArea_Y");

                var recHeightOpt = mStartService.getOption("AiRecHeight");
                var recWidthOpt = mStartService.getOption("AiRecWidth");
                // Width and height are applied independently, but location needs both X and Y. A
                // non-numeric value makes Convert.ToInt32 throw, which the outer catch only logs.
                if (recHeightOpt?.OptValue != null)
                {
                    metroCutShapeView1.RecHeight = Convert.ToInt32(recHeightOpt.OptValue);
                }
                if (recWidthOpt?.OptValue != null)
                {
                    metroCutShapeView1.RecWidth = Convert.ToInt32(recWidthOpt.OptValue);
                }
                if (yOpt?.OptValue != null && xOpt?.OptValue != null)
                {
                    metroCutShapeView1.RecLocation = new Point(Convert.ToInt32(xOpt.OptValue), Convert.ToInt32(yOpt.OptValue));
                }
                // Centers the 640-wide panel across the form and adds the form's own Left; e.g.
                // Width 1024 gives (1024-640)/2 = 192 before that offset.
                panelEx1.Left = (Width - panelEx1.Width) / 2 + Left;
                panelEx1.Top = (cbBody.Height - panelEx1.Height) / 2;

                try
                {
                    var path = AiDriverManager.GetPluAi().GetOriginalCameraImage();
                    if (!string.IsNullOrEmpty(path))
                    {
                        // The image is copied into a new Bitmap so the file handle held by
                        // Image.FromFile is released when the using block disposes the original.
                        using (Image newImage = Image.FromFile(path))
                        {
                            if (metroCutShapeView1.BackgroundImage != null)
                                metroCutShapeView1.BackgroundImage.Dispose();

                            metroCutShapeView1.BackgroundImage = new Bitmap(newImage);

                            // The view has two image properties; the old one is disposed only if
                            // it isn't the bitmap just assigned, then both point to that bitmap.
                            if (metroCutShapeView1.BackGroundImage != null &&
                               metroCutShapeView1.BackGroundImage != metroCutShapeView1.BackgroundImage)
                            {
                                metroCutShapeView1.BackGroundImage.Dispose();
                            }

                            metroCutShapeView1.BackGroundImage = metroCutShapeView1.BackgroundImage;
                        }
                    }
                    else
                    {
                        // The saved rectangle values were already applied above, so the form stays
                        // usable without a picture.
                        FrmHelper.ShowOkDialog(this, "未获取到图片请检查摄像头,请重启电脑，初始化摄像头设别");
                    }
                }
                catch (Exception exception)
                {
                    // Image errors are shown to the user; errors in the outer block are only
                    // logged.
                    _log.Error("加载错误", exception);
                    FrmHelper.ShowOkDialog(this, "加载错误" + exception.Message);
                }
            }
            catch (Exception ex)
            {
                _log.Error(ex.ToString());
            }
        }

        private readonly StartService mStartService = new StartService();

        static readonly ILog _log = LogManager.GetLogger(typeof(AiSettingIdentifyRegion));
        private readonly PosConfigBC _posConfigBc = new PosConfigBC();

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The bit is ORed in so every style from the base class is kept.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void btnEx1_BtnClick(object sender, EventArgs e)
        {
            try
            {
                //获取当前设置的摄像头识别区域
                var recHeight = metroCutShapeView1.RecHeight;
                var recWidth = metroCutShapeView1.RecWidth;
                var y = metroCutShapeView1.RecLocation.Y;
                var x = metroCutShapeView1.RecLocation.X;

                // Zero counts as "not set" (the view starts at 0,0), so a region starting on the
                // top or left edge is rejected.
                if (y == 0)
                {
                    FrmHelper.ShowOkDialog(this, "Y坐标不可为0请重新设置");
                    return;
                }
                if (x == 0)
                {
                    FrmHelper.ShowOkDialog(this, "X坐标不可为0请重新设置");
                    return;
                }
                // 640x480 is the view size; e.g. x = 500 with width 200 gives 700 > 640 and is
                // rejected.
                if (x + recWidth > 640)
                {
                    FrmHelper.ShowOkDialog(this, "X坐标轴错误请重新设置");
                    return;
                }
                if (y + recHeight > 480)
                {
                    FrmHelper.ShowOkDialog(this, "Y坐标轴错误请重新设置");
                    return;
                }
                _log.Info("AI_CameraArea_Y:" + y + "AI_CameraArea_X:" + x + "AiRecWidth:" + recWidth + "AiRecHeight:" + recHeight);
                // The driver is updated before anything is persisted, so if this throws no option
                // is saved; a failure partway through SaveOpt leaves only the earlier keys
                // written.
                AiDriverManager.GetPluAi().SetDetectArea(x, y, recWidth, recHeight);
                _posConfigBc.SaveOpt("AI_CameraArea_Y", y.ToString());
                _posConfigBc.SaveOpt("AI_CameraArea_X", x.ToString());
                _posConfigBc.SaveOpt("AiRecWidth", recWidth.ToString());
                _posConfigBc.SaveOpt("AiRecHeight", recHeight.ToString());
                WindowsControl.ShowTextWindows(this, "保存裁剪信息成功");
                // The form closes only after all four options are saved.
                Close();
            }
            catch (Exception ex)
            {
                _log.Error("保存裁剪失败", ex);
                FrmHelper.ShowOkDialog(this, "保存裁剪失败，原因：" + ex.Message);
            }
        }
    }
}
