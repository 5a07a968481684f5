/*
 * Builds a dark-themed form from Metro controls, shows it and pumps events once. It then checks
 * control order, the combo selection, the grid's binding and its cell colour. Finally, each
 * control is painted into an offscreen bitmap so that its paint code runs, but only the panel's
 * pixel is compared with the dark form colour.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using belbebex.pos.ui.Controls;
using belbebex.ui.metro;
using belbebex.ui.metro.Controls;
using belbebex.ui.metro.Drawing;
using Xunit;

namespace belbebex.tests.Metro
{
    /// <summary>
    /// A small dark form built from the Metro controls, shown under Xvfb: each control paints
    /// into a bitmap without error and the grid shows the rows bound to it.
    /// </summary>
    public class MetroFormTests
    {
        [Fact]
        public void DarkFormShowsLabelComboTextBoxAndBoundGrid()
        {
            var table = new DataTable();
            table.Columns.Add("商品", typeof(string));
            table.Columns.Add("数量", typeof(decimal));
            table.Rows.Add("苹果", 2m);
            table.Rows.Add("香蕉", 1.5m);

            // Disposing the form also disposes the controls added to it.
            using (var form = new Form { ClientSize = new Size(420, 320) })
            {
                var panel = new MetroPanel { Theme = MetroThemeStyle.Dark, Dock = DockStyle.Fill };
                var label = new MetroLabel { Theme = MetroThemeStyle.Dark, Text = "支付方式", FontSize = LabelFontSize.Tall, AutoSize = true, Location = new Point(10, 10) };
                var combo = new MetroComboBox { Theme = MetroThemeStyle.Dark, Location = new Point(10, 40), Size = new Size(200, 30) };
                combo.Items.AddRange(new object[] { "现金", "微信" });
                // Index 1 selects the second item, which combo.Text is expected to read back.
                combo.SelectedIndex = 1;
                var text = new MetroTextBox { Theme = MetroThemeStyle.Dark, PromptText = "请输入数量", IsNumOnly = true, Location = new Point(10, 80), Size = new Size(200, 30) };
                var check = new MetroCheckBox { Theme = MetroThemeStyle.Dark, Text = "打印小票", Checked = true, AutoSize = true, Location = new Point(10, 120) };
                var grid = new MetroGrid { Theme = MetroThemeStyle.Dark, Location = new Point(10, 150), Size = new Size(400, 160), DataSource = table };
                panel.Controls.AddRange(new Control[] { label, combo, text, check, grid });
                form.Controls.Add(panel);

                form.Show();
                Application.DoEvents();

                Assert.Equal(new Control[] { label, combo, text, check, grid }, panel.Controls.Cast<Control>());
                Assert.Equal("微信", combo.Text);
                // A grid may show a new-row placeholder, so only rows whose IsNewRow is false are
                // counted. That gives two, one for each DataTable row.
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("香蕉", grid.Rows[1].Cells[0].Value);
                // The cell background is expected to come from the dark theme's form colour, not
                // the WinForms default.
                Assert.Equal(MetroPaint.BackColor.Form(MetroThemeStyle.Dark), grid.DefaultCellStyle.BackColor);

                foreach (Control control in new Control[] { panel, label, combo, text, check, grid })
                {
                    // The bitmap matches the control's size so that DrawToBitmap covers the whole
                    // control.
                    using (var bitmap = new Bitmap(control.Width, control.Height))
                    {
                        control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
                        if (control == panel)
                        {
                            // Pixel (2,2) lies just inside the panel's edge. The colours are
                            // compared by ToArgb because Color equality also compares known-colour
                            // names.
                            Assert.Equal(MetroPaint.BackColor.Form(MetroThemeStyle.Dark).ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
                        }
                    }
                }
                form.Close();
            }
        }
    }
}
