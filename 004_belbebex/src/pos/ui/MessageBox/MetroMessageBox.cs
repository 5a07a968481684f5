using System.Drawing;
using System.Windows.Forms;

namespace belbebex.pos.ui.MessageBox
{
    /// <summary>
    /// 横幅式消息框：一条与所属窗口（无所属窗口时为主屏幕）同宽、指定高度的深色横幅，
    /// 垂直居中显示消息和“确定”按钮，模态显示直到点击确定
    /// </summary>
    public static class MetroMessageBox
    {
        public static DialogResult Show(string message, int height)
        {
            return Show(null, message, height);
        }

        public static DialogResult Show(IWin32Window owner, string message, int height)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Form ownerForm = owner as Form;
            if (ownerForm != null)
            {
                area = ownerForm.Bounds;
            }
            using (Form box = new Form())
            {
                box.FormBorderStyle = FormBorderStyle.None;
                box.StartPosition = FormStartPosition.Manual;
                box.ShowInTaskbar = false;
                box.BackColor = Color.FromArgb(45, 45, 48);
                box.Bounds = new Rectangle(area.Left, area.Top + (area.Height - height) / 2, area.Width, height);

                Button ok = new Button();
                ok.Text = "确定";
                ok.DialogResult = DialogResult.OK;
                ok.FlatStyle = FlatStyle.Flat;
                ok.ForeColor = Color.White;
                ok.Size = new Size(100, 36);
                ok.Location = new Point(box.Width - ok.Width - 40, height - ok.Height - 20);

                Label text = new Label();
                text.Text = message;
                text.ForeColor = Color.White;
                text.Font = new Font("Microsoft YaHei", 12F);
                text.Location = new Point(40, 20);
                text.Size = new Size(box.Width - 80, ok.Top - 30);

                box.Controls.Add(text);
                box.Controls.Add(ok);
                box.AcceptButton = ok;
                return owner == null ? box.ShowDialog() : box.ShowDialog(owner);
            }
        }
    }
}
