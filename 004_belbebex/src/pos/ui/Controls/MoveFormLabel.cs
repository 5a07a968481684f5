using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belbebex.pos.ui.Controls
{
    /// <summary>
    /// 可拖动窗体的标题标签：按住左键拖动时，按鼠标移动的距离算出窗体的新位置，
    /// 通过 MoveLoactionEvent 交给窗体(窗体在事件里设置 Location)
    /// </summary>
    public class MoveFormLabel : Label
    {
        private bool _isMouseDown;
        private Point _mouseDownPoint;
        private Point _formLocation;

        [Description("拖动时窗体的新位置")]
        [Category("自定义")]
        public event Action<Point> MoveLoactionEvent;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Form form = FindForm();
                if (form != null)
                {
                    _isMouseDown = true;
                    _mouseDownPoint = Control.MousePosition;
                    _formLocation = form.Location;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (_isMouseDown)
            {
                Point now = Control.MousePosition;
                Point location = new Point(_formLocation.X + now.X - _mouseDownPoint.X, _formLocation.Y + now.Y - _mouseDownPoint.Y);
                MoveLoactionEvent?.Invoke(location);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _isMouseDown = false;
            base.OnMouseUp(e);
        }
    }
}
