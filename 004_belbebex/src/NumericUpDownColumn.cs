/*
 * Provides a DataGridView column whose cells show an integer between a rounded minus button on the
 * left and a rounded plus button on the right. The column only supplies the cell template. Each
 * cell paints itself and keeps the button and value rectangles it computed during Paint. It also
 * tracks hover flags from mouse movement so it can trigger repaints. A click in the left or right
 * button strip changes the count by one. When the cell's Tag holds a RetailProdInfo and
 * ChangeQuantity is set, that callback runs in place of the cell's own repaint and dirty
 * notification.
 */
using belbebex.wpos.App.Components.PosTrade.Info;
using System;
using System.CodeDom;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


/// <summary>
/// 自定义带数字上下调控制框的单元格列
/// </summary>
public class NumericUpDownColumn : DataGridViewColumn
{
    /// <summary>
    /// Passes a RoundedNumericCell as the cell template, so cells created for this column are of
    /// that type.
    /// </summary>
    public NumericUpDownColumn() : base(new RoundedNumericCell())
    {
    }

    public override object Clone()
    {
        // Relies on the base clone, cast back to this column type.
        return base.Clone() as NumericUpDownColumn;
    }
}

/// <summary>
/// 自定义圆角数字上下调控制框
/// </summary>
public class RoundedNumericCell : DataGridViewTextBoxCell
{
    /// <summary>
    /// Button size in pixels. Paint uses this constant, and the click test uses a local copy with
    /// the same 26-pixel value.
    /// </summary>
    private const int ButtonWidth = 26;
    private const int ButtonHeight = 26;
    private const int ButtonMargin = 0;
    /// <summary>
    /// Passed to GetRoundedRect as the arc's bounding size, so each corner curve spans 6 pixels,
    /// which is a 3-pixel radius.
    /// </summary>
    private const int CornerRadius = 6;
    /// <summary>
    /// Recomputed on every Paint from cellBounds and read by OnMouseMove for the hover test.
    /// </summary>
    private RectangleF minusButtonRect;
    private RectangleF plusButtonRect;
    private RectangleF valueRect;

    // 按钮当前状态标记
    private bool minusButtonHovered;
    /// <summary>
    /// Changed only in OnMouseMove and OnMouseLeave, where any change triggers InvalidateCell.
    /// </summary>
    private bool plusButtonHovered;
    
    // 状态变更时的回调委托
    public Action<RetailProdInfo, String> ChangeQuantity { get; set; }

    /// <summary>
    /// Starts the cell at 0 so Paint and click handling read an int rather than null.
    /// </summary>
    public RoundedNumericCell()
    {
        Value = 0;
    }

    /// <summary>
    /// Lets the base draw background, border and selection but not the text, then draws both
    /// buttons and the centered value itself.
    /// </summary>
    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
        int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue,
        string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
        DataGridViewPaintParts paintParts)
    {
        // 排除默认绘制，使用自定义绘制
        base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);

        // Reads the cell's Value property rather than the value argument; null is shown as 0.
        int numericValue = Convert.ToInt32(Value ?? 0);

        // 计算按钮区域（严格控制在单元格范围内）
        minusButtonRect = new RectangleF(
            cellBounds.X + ButtonMargin,
            cellBounds.Y + (cellBounds.Height - ButtonHeight) / 2,
            ButtonWidth,
            ButtonHeight
        );
        // Buttons are vertically centered, so in a 40-pixel-high cell each sits 7 pixels below the
        // top. The extra 1 pulls the plus button in from the right edge: in a cell from X 0 to 120
        // it spans 93 to 119.
        plusButtonRect = new RectangleF(
            cellBounds.Right - ButtonWidth - ButtonMargin - 1,
            cellBounds.Y + (cellBounds.Height - ButtonHeight) / 2,
            ButtonWidth,
            ButtonHeight
        );
        // Fills the gap between the buttons at full cell height; in the example above it runs from
        // 26 to 93, which is 67 pixels wide.
        valueRect = new RectangleF(
            minusButtonRect.Right,
            cellBounds.Y,
            plusButtonRect.Left - minusButtonRect.Right,
            cellBounds.Height
        );

        // 绘制减号按钮（左侧）
        DrawRoundedButton(graphics, minusButtonRect,
            Selected ? cellStyle.SelectionBackColor : cellStyle.BackColor,
            "一", cellStyle.Font, cellStyle.ForeColor);

        // 绘制加号按钮（右侧）
        DrawRoundedButton(graphics, plusButtonRect,
            Selected ? cellStyle.SelectionBackColor : cellStyle.BackColor,
            "十", cellStyle.Font, cellStyle.ForeColor);

        // 绘制数值（中间区域）
        using (StringFormat sf = new StringFormat())
        {
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            graphics.DrawString(numericValue.ToString(), cellStyle.Font,
                new SolidBrush(cellStyle.ForeColor), valueRect, sf);
        }
    }

    // 绘制单个圆角按钮
    private void DrawRoundedButton(Graphics g, RectangleF rect, Color backColor, string text, Font font, Color textColor)
    {
        // Fills, outlines and labels one button, disposing the path when drawing ends.
        using (GraphicsPath path = GetRoundedRect(rect, CornerRadius))
        {
            using (SolidBrush brush = new SolidBrush(backColor))
            {
                g.FillPath(brush, path);
            }
            // The outline is drawn after the fill so the gray edge stays on top of it.
            g.DrawPath(Pens.Gray, path);  // 绘制细边框增强立体感

            // 按钮文字
            using (StringFormat sf = new StringFormat())
            {
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                g.DrawString(text, font, new SolidBrush(textColor), rect, sf);
            }
        }
    }

    // 生成圆角矩形路径
    private GraphicsPath GetRoundedRect(RectangleF baseRect, float radius)
    {
        // Builds the outline clockwise from the top-left corner with four 90-degree arcs.
        // Consecutive arcs in one figure are joined by straight lines, and CloseFigure joins the
        // last arc back to the first. The caller owns the returned path and must dispose it.
        GraphicsPath path = new GraphicsPath();
        path.AddArc(baseRect.X, baseRect.Y, radius, radius, 180, 90);
        path.AddArc(baseRect.Right - radius, baseRect.Y, radius, radius, 270, 90);
        path.AddArc(baseRect.Right - radius, baseRect.Bottom - radius, radius, radius, 0, 90);
        path.AddArc(baseRect.X, baseRect.Bottom - radius, radius, radius, 90, 90);
        path.CloseFigure();
        return path;
    }

    // 鼠标移动时更新按钮悬浮状态并触发重绘
    protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
    {
        base.OnMouseMove(e);
        // Ignores the header row (index -1) and cells not attached to a grid.
        if (e.RowIndex >= 0 && DataGridView != null)
        {
            // 获取当前单元格的屏幕矩形
            var cellRect = DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            // 转换鼠标位置为相对于单元格的坐标
            Point screenPoint = DataGridView.PointToClient(Cursor.Position);
            // Cursor.Position is in screen coordinates, converted to grid client coordinates and
            // then offset by the cell's displayed origin.
            var relativePoint = new Point(screenPoint.X - cellRect.X, screenPoint.Y - cellRect.Y);

            // 检测鼠标是否悬浮在按钮上
            bool newMinusHover = minusButtonRect.Contains(relativePoint);
            bool newPlusHover = plusButtonRect.Contains(relativePoint);

            // 状态变化时重绘单元格
            if (newMinusHover != minusButtonHovered || newPlusHover != plusButtonHovered)
            {
                // Invalidates only when a flag actually changes, so moving within a button or
                // across the middle causes no repaint.
                minusButtonHovered = newMinusHover;
                plusButtonHovered = newPlusHover;
                DataGridView.InvalidateCell(this);
            }
        }
    }

    // 鼠标离开时重置悬浮状态
    protected override void OnMouseLeave(int rowIndex)
    {
        base.OnMouseLeave(rowIndex);
        // Skips the repaint when neither button was hovered.
        if (minusButtonHovered || plusButtonHovered)
        {
            minusButtonHovered = false;
            plusButtonHovered = false;
            if(DataGridView != null)
            DataGridView.InvalidateCell(this);
        }
    }

    protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
    {
        base.OnMouseClick(e);
        // e.X is relative to the cell, so the button strips are measured from its left edge and
        // from its displayed width.
        if (e.RowIndex >= 0 && DataGridView != null)
        {
            Rectangle cellRect = DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            int currentValue = Convert.ToInt32(Value ?? 0);
            bool valueChanged = false;

            int ButtonWidth = 26;
            // 检测减号按钮点击
            if (e.X <= ButtonWidth )
            {
                // Decrement stops at 0: a minus click at 0 changes nothing and fires no callback.
                if (currentValue > 0)
                {
                    Value = currentValue - 1;
                    valueChanged = true;
                    // With a RetailProdInfo in Tag and a callback set, the new Value is still
                    // stored, but the local repaint and dirty notification are skipped and only
                    // the callback runs.
                    var tags = Tag as RetailProdInfo;
                    if (tags != null  && ChangeQuantity != null)
                    {
                        //这里调用委托方法
                        ChangeQuantity(tags, "reduce");
                        valueChanged = false;
                    }
                }
            }
            // 检测加号按钮点击
            else if (e.X >= cellRect.Width - ButtonWidth)
            {
                // Increment has no upper bound. With a displayed width of 120, e.X from 94 up hits
                // plus, e.X up to 26 hits minus, and the middle does nothing.
                Value = currentValue + 1;
                valueChanged = true;
                var tags = Tag as RetailProdInfo;
                if (tags != null  && ChangeQuantity != null)
                {
                    //这里调用委托方法
                    ChangeQuantity(tags, "add");
                    valueChanged = false;
                }
            }

            // Reached only when no callback ran; marking the current cell dirty lets the grid
            // raise its dirty-state change.
            if (valueChanged)
            {
                DataGridView.InvalidateCell(this);
                DataGridView.NotifyCurrentCellDirty(true); // 触发数据变更事件
            }
        }
    }




    // 对应列默认可编辑类型（这里设为null，不使用文本框编辑器，因为是通过按钮调整值）
    public override Type EditType => null;

    // 列默认值类型
    public override Type ValueType => typeof(int);

    // 列默认值
    public override object DefaultNewRowValue => 0;
}
