/*
 * Shows a sequence of protocol entries from a DataModel, one at a time, in a borderless form with
 * rounded corners. Each entry's title goes into the header label and its ContentContent, read as a
 * URI, is loaded into the embedded web browser. Setting DataSource raises DataSourceChanged and,
 * unless a handler marks it handled, starts an enumerator over Content and shows the first entry.
 * Each submit click moves to the next entry, and once none remain the click closes the form with
 * OK; Escape closes it with Cancel. OnSizeChanged computes the bands and center point that the
 * Text setter and all control placement depend on.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using static belbebex.pos.models.UserProtocol;
using belbebex.pos.utils;

namespace belbebex.wpos.App.Components.PosLogin.View
{
    /// <summary>
    ///  用户协议界面
    /// </summary>
    public partial class FrmUserProtocol : Form
    {
        private readonly Font _titleFont = new Font("微软雅黑", 12f, FontStyle.Bold);
        private Brush _defaultBrush = new SolidBrush(Color.White);
        private DataModel _dataSource;
        private IEnumerator _dataSourceEnumerator;
        /// <summary>
        /// True while the enumerator sits on an entry not yet shown, so the form always looks one
        /// entry ahead.
        /// </summary>
        private bool _hasNext;
        private Content _current;
        /// <summary>
        /// Header and footer bands stay zero-sized until OnSizeChanged first runs.
        /// </summary>
        private Rectangle _topRegion = new Rectangle(0, 0, 0, 0);
        private Rectangle _bottomRegion = new Rectangle(0, 0, 0, 0);
        private System.Windows.Point _centerPoint;
        public FrmUserProtocol()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;
        }

        public override string Text
        {
            get { return lblTitle == null ? String.Empty : lblTitle.Text; }
            set
            {
                lblTitle.Text = value;
                // This centers the label in the header band, e.g. Width 1024 and label 67x25 give
                // X = 512 - 33 = 479 and Y = (60 - 25) / 2 = 17.
                lblTitle.Location = new Point((int)(_centerPoint.X - lblTitle.Width / 2), (_topRegion.Height - lblTitle.Height) / 2);
            }
        }

        public DataModel DataSource
        {
            get { return _dataSource; }
            set
            {
                DataModel oldValue = _dataSource;
                _dataSource = value;
                OnDataSourceChanged(new DataEventArgs(oldValue, value));
            }
        }

        public event EventHandler<DataEventArgs> DataSourceChanged;

        public Content Current
        {
            get { return _current; }
            private set
            {
                _current = value;

                if (_current != null)
                {
                    Text = _current.Title;
                    Uri uri;
                    // RelativeOrAbsolute accepts relative strings too; if parsing fails, the title
                    // changes but the browser keeps its previous page.
                    if (Uri.TryCreate(_current.ContentContent,UriKind.RelativeOrAbsolute,out uri))
                    {
                        webBrowser1.Url = uri;
                    }
                }
            }
        }

        public virtual void OnDataSourceChanged(DataEventArgs e)
        {
            if (DataSourceChanged != null)
            {
                DataSourceChanged(this, e);
            }

            // A subscriber can set Handled to take over navigation and skip the default
            // enumeration below.
            if (e.Handled) return;

            if (DataSource.Content != null)
            {
                _dataSourceEnumerator = DataSource.Content.GetEnumerator();

                if (_dataSourceEnumerator != null)
                {
                    // This priming MoveNext makes _hasNext tell whether a first entry exists; with
                    // an empty list it is false and MoveToNextProtocol sets Current to null, which
                    // leaves the title and page unchanged.
                    _hasNext = _dataSourceEnumerator.MoveNext();
                }
            }

            MoveToNextProtocol();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (_hasNext)
            {
                MoveToNextProtocol();
            }
            else
            {
                Submit();
            }
        }


        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Cancel();
                return;
            }
            base.OnPreviewKeyDown(e);
        }

        private void MoveToNextProtocol()
        {
            if (_dataSourceEnumerator != null)
            {
                // For entries A and B, priming lands on A; this shows A, advances to B and sets
                // the label to next. The next click shows B, advancing returns false and the label
                // reads agree, and the click after that submits.
                Current = _hasNext ? _dataSourceEnumerator.Current as Content : null;

                _hasNext = _dataSourceEnumerator.MoveNext();
                if (_hasNext)
                {
                    btnSubmit.Text = "下一个";
                }
                else
                {
                    btnSubmit.Text = "同意协议";
                }
            }
        }

        private void Cancel()
        {
            if (Modal)
            {
                // DialogResult is set only for a modal form; a modeless form just closes.
                DialogResult = DialogResult.Cancel;
            }
            this.Close();
        }

        private void Submit()
        {

            if (Modal)
            {
                DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        protected override void OnSizeChanged(EventArgs e)
        {

            // The region depends only on Width and Height, so it can be rebuilt before the band
            // fields are updated.
            SetWindowRegion();

            _topRegion.Width = Width;
            _topRegion.Height = 60;

            _bottomRegion.Width = Width;
            _bottomRegion.Height = 80;
            _bottomRegion.Y = Height - _bottomRegion.Height;

            _centerPoint.X = Width / 2;
            _centerPoint.Y = Height / 2;

            webBrowser1.Location = new Point(15, _topRegion.Height);
            webBrowser1.Width = Width - 2 * webBrowser1.Location.X;
            // With a 1024x768 form, the footer starts at Y = 688, and the browser sits at (15, 60)
            // with size 994x628.
            webBrowser1.Height = _bottomRegion.Y - _topRegion.Height;

            lblTitle.Location = new Point((int)(_centerPoint.X - lblTitle.Width / 2), (_topRegion.Height - lblTitle.Height) / 2);

            // Submit centers at 1.25 and Cancel at 0.75 of the half width, both centered
            // vertically in the footer; at 1024x768 that gives Submit (580, 697) and Cancel (324,
            // 697).
            btnSubmit.Location = new Point((int)(_centerPoint.X * 1.25 - btnSubmit.Width / 2.0), (int)(_bottomRegion.Y + (_bottomRegion.Height - btnSubmit.Height) / 2.0));
            btnCancel.Location = new Point((int)(_centerPoint.X * 0.75 - btnCancel.Width / 2.0), (int)(_bottomRegion.Y + (_bottomRegion.Height - btnCancel.Height) / 2.0));


            base.OnSizeChanged(e);
        }

        //重写窗口区域
        public void SetWindowRegion()
        {
            Rectangle r = new Rectangle(0, 0, Width, Height);
            // The path is only needed to build the region, so it is disposed right after.
            using (System.Drawing.Drawing2D.GraphicsPath pth = GetRoundedRectPath(r, 15))
            {
                Region = new Region(pth);
            }
        }

        //设置圆角矩形
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // Each corner arc is drawn inside a radius-by-radius box placed in that corner, going
            // clockwise from the top-left; the path joins consecutive arcs with straight edges.
            Rectangle rectangle = new Rectangle(rect.Location, new Size(radius, radius));
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            //左上角
            path.AddArc(rectangle, 180, 90);
            rectangle.X = rect.Right - radius;
            //右上角
            path.AddArc(rectangle, 270, 90);
            rectangle.Y = rect.Bottom - radius;
            //右下角
            path.AddArc(rectangle, 0, 90);
            rectangle.X = rect.Left;
            //左下角
            path.AddArc(rectangle, 90, 90);
            // Closing the figure adds the left edge, from the bottom-left arc back to the top-left
            // one.
            path.CloseFigure();
            return path;
        }

    }
}
