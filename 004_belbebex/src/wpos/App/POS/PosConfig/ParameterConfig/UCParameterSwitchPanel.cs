using System;
using System.Drawing;
using System.Windows.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosConfig;

namespace belbebex.wpos.App.POS.PosConfig.ParameterConfig
{
    /// <summary>
    /// 营业参数中由若干开关组成的页面（订单参数、系统参数）：每行一个名称和一个开关，
    /// 开关改变时写入当前参数并保存到本地参数表。
    /// </summary>
    public abstract class UCParameterSwitchPanel : UserControl
    {
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(UCParameterSwitchPanel));
        private readonly PosConfigBC _posConfigBc = new PosConfigBC();
        private int _rowCount;

        protected UCParameterSwitchPanel()
        {
            this.BackColor = Color.Transparent;
            this.AutoScroll = true;
        }

        /// <summary>
        /// 加一行开关：显示当前值，切换时调用 apply 更新内存中的参数，并以 optName 保存 "1"/"0"
        /// </summary>
        protected void AddSwitch(string text, string optName, bool current, Action<bool> apply)
        {
            int top = 20 + _rowCount * 50;
            _rowCount++;
            Label lbl = new Label
            {
                Text = text,
                AutoSize = false,
                Location = new Point(30, top),
                Size = new Size(230, 30),
                Font = new Font("微软雅黑", 12F),
                ForeColor = Color.White,
                TextAlign = ContentAlignment.MiddleLeft
            };
            BtnSwitchNew sw = new BtnSwitchNew
            {
                Name = "sw" + optName,
                Location = new Point(262, top + 4),
                Size = new Size(42, 22),
                SwitchType = SwitchType.Ellipse,
                TrueColor = Color.FromArgb(0, 192, 188),
                FalseColor = Color.FromArgb(188, 193, 199),
                Checked = current
            };
            sw.CheckedChanged += (s, e) =>
            {
                try
                {
                    apply(sw.Checked);
                    _posConfigBc.SaveOpt(optName, sw.Checked ? "1" : "0");
                    _log.Info("营业参数 " + optName + " 修改为：" + (sw.Checked ? "1" : "0"));
                }
                catch (Exception ex)
                {
                    _log.Error("营业参数 " + optName + " 保存失败", ex);
                }
            };
            this.Controls.Add(lbl);
            this.Controls.Add(sw);
        }
    }
}
