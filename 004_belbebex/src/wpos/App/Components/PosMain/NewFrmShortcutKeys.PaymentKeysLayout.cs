/*
 * Lays out the payment shortcut panel: read-only key boxes preset with default keys, beside
 * labels, all sharing the same key and leave handlers.
 */
using System;
using System.Windows.Forms;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.Controls;
using Newtonsoft.Json;
using log4net;
using belbebex.core.oem;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewFrmShortcutKeys : BaseCornerDialog
    {

        /// <summary>
        /// The panel docks left at 290 by 657, and its children are added before their own
        /// properties are set.
        /// </summary>
        void InitializeComponentPart3()
        {
            this.shortcut_left_next.Controls.Add(this.metroLabel36);
            this.shortcut_left_next.Controls.Add(this.metroLabel8);
            this.shortcut_left_next.Controls.Add(this.weixinzhifu);
            this.shortcut_left_next.Controls.Add(this.metroLabel21);
            this.shortcut_left_next.Controls.Add(this.metroLabel59);
            this.shortcut_left_next.Controls.Add(this.metroLabel4);
            this.shortcut_left_next.Controls.Add(this.metroLabel44);
            this.shortcut_left_next.Controls.Add(this.label5);
            this.shortcut_left_next.Controls.Add(this.zhifubao);
            this.shortcut_left_next.Controls.Add(this.chuzhizhifu);
            this.shortcut_left_next.Controls.Add(this.xianjinzhifu);
            this.shortcut_left_next.Controls.Add(this.zhengdanzhekou);
            this.shortcut_left_next.Controls.Add(this.zhengdanyouhui);
            this.shortcut_left_next.Controls.Add(this.metroLabel33);
            this.shortcut_left_next.Controls.Add(this.metroLabel34);
            this.shortcut_left_next.Controls.Add(this.metroLabel35);
            this.shortcut_left_next.Controls.Add(this.metroLabel37);
            this.shortcut_left_next.Controls.Add(this.metroLabel38);
            this.shortcut_left_next.Controls.Add(this.metroLabel45);
            this.shortcut_left_next.Dock = System.Windows.Forms.DockStyle.Left;
            this.shortcut_left_next.Location = new System.Drawing.Point(0, 0);
            this.shortcut_left_next.Name = "shortcut_left_next";
            this.shortcut_left_next.Size = new System.Drawing.Size(290, 657);
            this.shortcut_left_next.TabIndex = 2;
            // 
            // yhq
            // 
            this.yhq.BackColor = System.Drawing.Color.Transparent;
            this.yhq.ConerRadius = 10;
            this.yhq.DecimalPlaces = 2;
            this.yhq.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.yhq.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.yhq.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.yhq.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.yhq.IconText = null;
            this.yhq.IsAllowShowRect = true;
            this.yhq.IsGoodSearch = false;
            this.yhq.IsNegatice = false;
            this.yhq.IsRadius = true;
            this.yhq.IsShowIcon = false;
            this.yhq.IsShowRect = true;
            this.yhq.IsThemeTxt = true;
            this.yhq.Location = new System.Drawing.Point(154, 481);
            this.yhq.Margin = new System.Windows.Forms.Padding(4);
            this.yhq.MaxLength = 32767;
            this.yhq.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.yhq.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.yhq.Name = "yhq";
            this.yhq.Padding = new System.Windows.Forms.Padding(7);
            this.yhq.PasswordChar = '\0';
            this.yhq.PromptColor = System.Drawing.Color.Gray;
            this.yhq.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.yhq.PromptText = "";
            this.yhq.ReadOnly = true;
            this.yhq.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.yhq.RectWidth = 1;
            this.yhq.SelectionStart = 0;
            this.yhq.Size = new System.Drawing.Size(100, 35);
            this.yhq.TabIndex = 162;
            this.yhq.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.yhq.TxtContent = "Q";
            this.yhq.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.yhq.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.yhq.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;

            this.yhq.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.yhq.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.yhq.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelEx29
            // 
            this.labelEx29.AutoSize = true;
            this.labelEx29.BackColor = System.Drawing.Color.Transparent;
            this.labelEx29.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx29.FontSize = 10;
            this.labelEx29.ForeColor = System.Drawing.Color.White;
            this.labelEx29.IsBold = false;
            this.labelEx29.IsThemeTxt = true;
            this.labelEx29.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx29.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx29.Location = new System.Drawing.Point(27, 489);
            this.labelEx29.Name = "labelEx29";
            this.labelEx29.Size = new System.Drawing.Size(65, 20);
            this.labelEx29.TabIndex = 161;
            this.labelEx29.Text = "优惠券：";
            this.labelEx29.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // jhtg
            // 
            this.jhtg.BackColor = System.Drawing.Color.Transparent;
            this.jhtg.ConerRadius = 10;
            this.jhtg.DecimalPlaces = 2;
            this.jhtg.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.jhtg.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.jhtg.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.jhtg.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.jhtg.IconText = null;
            this.jhtg.IsAllowShowRect = true;
            this.jhtg.IsGoodSearch = false;
            this.jhtg.IsNegatice = false;
            this.jhtg.IsRadius = true;
            this.jhtg.IsShowIcon = false;
            this.jhtg.IsShowRect = true;
            this.jhtg.IsThemeTxt = true;
            this.jhtg.Location = new System.Drawing.Point(155, 444);
            this.jhtg.Margin = new System.Windows.Forms.Padding(4);
            this.jhtg.MaxLength = 32767;
            this.jhtg.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.jhtg.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.jhtg.Name = "jhtg";
            this.jhtg.Padding = new System.Windows.Forms.Padding(7);
            this.jhtg.PasswordChar = '\0';
            this.jhtg.PromptColor = System.Drawing.Color.Gray;
            this.jhtg.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.jhtg.PromptText = "";
            this.jhtg.ReadOnly = true;
            this.jhtg.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.jhtg.RectWidth = 1;
            this.jhtg.SelectionStart = 0;
            this.jhtg.Size = new System.Drawing.Size(100, 35);
            this.jhtg.TabIndex = 160;
            this.jhtg.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.jhtg.TxtContent = "T";
            this.jhtg.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.jhtg.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.jhtg.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;

            this.jhtg.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.jhtg.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.jhtg.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelEx28
            // 
            this.labelEx28.AutoSize = true;
            this.labelEx28.BackColor = System.Drawing.Color.Transparent;
            this.labelEx28.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx28.FontSize = 10;
            this.labelEx28.ForeColor = System.Drawing.Color.White;
            this.labelEx28.IsBold = false;
            this.labelEx28.IsThemeTxt = true;
            this.labelEx28.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx28.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx28.Location = new System.Drawing.Point(28, 452);
            this.labelEx28.Name = "labelEx28";
            this.labelEx28.Size = new System.Drawing.Size(79, 20);
            this.labelEx28.TabIndex = 159;
            this.labelEx28.Text = "聚合团购：";
            this.labelEx28.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // ModifyChange
            // 
            this.ModifyChange.BackColor = System.Drawing.Color.Transparent;
            this.ModifyChange.ConerRadius = 10;
            this.ModifyChange.DecimalPlaces = 2;
            this.ModifyChange.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.ModifyChange.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ModifyChange.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.ModifyChange.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.ModifyChange.IconText = null;
            this.ModifyChange.IsAllowShowRect = true;
            this.ModifyChange.IsGoodSearch = false;
            this.ModifyChange.IsNegatice = false;
            this.ModifyChange.IsRadius = true;
            this.ModifyChange.IsShowIcon = false;
            this.ModifyChange.IsShowRect = true;
            this.ModifyChange.IsThemeTxt = true;
            this.ModifyChange.Location = new System.Drawing.Point(154, 592);
            this.ModifyChange.Margin = new System.Windows.Forms.Padding(4);
            this.ModifyChange.MaxLength = 32767;
            this.ModifyChange.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ModifyChange.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.ModifyChange.Name = "ModifyChange";
            this.ModifyChange.Padding = new System.Windows.Forms.Padding(7);
            this.ModifyChange.PasswordChar = '\0';
            this.ModifyChange.PromptColor = System.Drawing.Color.Gray;
            this.ModifyChange.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ModifyChange.PromptText = "";
            this.ModifyChange.ReadOnly = true;
            this.ModifyChange.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.ModifyChange.RectWidth = 1;
            this.ModifyChange.SelectionStart = 0;
            this.ModifyChange.Size = new System.Drawing.Size(100, 35);
            this.ModifyChange.TabIndex = 158;
            this.ModifyChange.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.ModifyChange.TxtContent = "X";
            this.ModifyChange.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.ModifyChange.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ModifyChange.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;

            this.ModifyChange.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.ModifyChange.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.ModifyChange.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // AllChangeStored
            // 
            this.AllChangeStored.BackColor = System.Drawing.Color.Transparent;
            this.AllChangeStored.ConerRadius = 10;
            this.AllChangeStored.DecimalPlaces = 2;
            this.AllChangeStored.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.AllChangeStored.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.AllChangeStored.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.AllChangeStored.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.AllChangeStored.IconText = null;
            this.AllChangeStored.IsAllowShowRect = true;
            this.AllChangeStored.IsGoodSearch = false;
            this.AllChangeStored.IsNegatice = false;
            this.AllChangeStored.IsRadius = true;
            this.AllChangeStored.IsShowIcon = false;
            this.AllChangeStored.IsShowRect = true;
            this.AllChangeStored.IsThemeTxt = true;
            this.AllChangeStored.Location = new System.Drawing.Point(154, 555);
            this.AllChangeStored.Margin = new System.Windows.Forms.Padding(4);
            this.AllChangeStored.MaxLength = 32767;
            this.AllChangeStored.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AllChangeStored.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.AllChangeStored.Name = "AllChangeStored";
            this.AllChangeStored.Padding = new System.Windows.Forms.Padding(7);
            this.AllChangeStored.PasswordChar = '\0';
            this.AllChangeStored.PromptColor = System.Drawing.Color.Gray;
            this.AllChangeStored.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.AllChangeStored.PromptText = "";
            this.AllChangeStored.ReadOnly = true;
            this.AllChangeStored.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.AllChangeStored.RectWidth = 1;
            this.AllChangeStored.SelectionStart = 0;
            this.AllChangeStored.Size = new System.Drawing.Size(100, 35);
            this.AllChangeStored.TabIndex = 157;
            this.AllChangeStored.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.AllChangeStored.TxtContent = "A";
            this.AllChangeStored.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.AllChangeStored.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.AllChangeStored.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.AllChangeStored.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.AllChangeStored.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.AllChangeStored.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelEx24
            // 
            this.labelEx24.AutoSize = true;
            this.labelEx24.BackColor = System.Drawing.Color.Transparent;
            this.labelEx24.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx24.FontSize = 10;
            this.labelEx24.ForeColor = System.Drawing.Color.White;
            this.labelEx24.IsBold = false;
            this.labelEx24.IsThemeTxt = true;
            this.labelEx24.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx24.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx24.Location = new System.Drawing.Point(28, 597);
            this.labelEx24.Name = "labelEx24";
            this.labelEx24.Size = new System.Drawing.Size(79, 20);
            this.labelEx24.TabIndex = 156;
            this.labelEx24.Text = "修改找零：";
            this.labelEx24.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // labelEx25
            // 
            this.labelEx25.AutoSize = true;
            this.labelEx25.BackColor = System.Drawing.Color.Transparent;
            this.labelEx25.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx25.FontSize = 10;
            this.labelEx25.ForeColor = System.Drawing.Color.White;
            this.labelEx25.IsBold = false;
            this.labelEx25.IsThemeTxt = true;
            this.labelEx25.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx25.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx25.Location = new System.Drawing.Point(27, 561);
            this.labelEx25.Name = "labelEx25";
            this.labelEx25.Size = new System.Drawing.Size(93, 20);
            this.labelEx25.TabIndex = 155;
            this.labelEx25.Text = "全部零转储：";
            this.labelEx25.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // kuaijiezhifu2
            // 
            this.kuaijiezhifu2.BackColor = System.Drawing.Color.Transparent;
            this.kuaijiezhifu2.ConerRadius = 10;
            this.kuaijiezhifu2.DecimalPlaces = 2;
            this.kuaijiezhifu2.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.kuaijiezhifu2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.kuaijiezhifu2.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.kuaijiezhifu2.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.kuaijiezhifu2.IconText = null;
            this.kuaijiezhifu2.IsAllowShowRect = true;
            this.kuaijiezhifu2.IsGoodSearch = false;
            this.kuaijiezhifu2.IsNegatice = false;
            this.kuaijiezhifu2.IsRadius = true;
            this.kuaijiezhifu2.IsShowIcon = false;
            this.kuaijiezhifu2.IsShowRect = true;
            this.kuaijiezhifu2.IsThemeTxt = true;
            this.kuaijiezhifu2.Location = new System.Drawing.Point(158, 79);
            this.kuaijiezhifu2.Margin = new System.Windows.Forms.Padding(4);
            this.kuaijiezhifu2.MaxLength = 32767;
            this.kuaijiezhifu2.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.kuaijiezhifu2.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.kuaijiezhifu2.Name = "kuaijiezhifu2";
            this.kuaijiezhifu2.Padding = new System.Windows.Forms.Padding(7);
            this.kuaijiezhifu2.PasswordChar = '\0';
            this.kuaijiezhifu2.PromptColor = System.Drawing.Color.Gray;
            this.kuaijiezhifu2.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.kuaijiezhifu2.PromptText = "";
            this.kuaijiezhifu2.ReadOnly = true;
            this.kuaijiezhifu2.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.kuaijiezhifu2.RectWidth = 1;
            this.kuaijiezhifu2.SelectionStart = 0;
            this.kuaijiezhifu2.Size = new System.Drawing.Size(100, 35);
            this.kuaijiezhifu2.TabIndex = 145;
            this.kuaijiezhifu2.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.kuaijiezhifu2.TxtContent = "F3";
            this.kuaijiezhifu2.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.kuaijiezhifu2.TxtFont = new System.Drawing.Font("微软雅黑", 12F);

            this.kuaijiezhifu2.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.kuaijiezhifu2.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.kuaijiezhifu2.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.kuaijiezhifu2.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // AutomationPrintSatement
            // 
            this.AutomationPrintSatement.BackColor = System.Drawing.Color.Transparent;
            this.AutomationPrintSatement.ConerRadius = 10;
            this.AutomationPrintSatement.DecimalPlaces = 2;
            this.AutomationPrintSatement.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.AutomationPrintSatement.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.AutomationPrintSatement.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.AutomationPrintSatement.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.AutomationPrintSatement.IconText = null;
            this.AutomationPrintSatement.IsAllowShowRect = true;
            this.AutomationPrintSatement.IsGoodSearch = false;
            this.AutomationPrintSatement.IsNegatice = false;
            this.AutomationPrintSatement.IsRadius = true;
            this.AutomationPrintSatement.IsShowIcon = false;
            this.AutomationPrintSatement.IsShowRect = true;
            this.AutomationPrintSatement.IsThemeTxt = true;
            this.AutomationPrintSatement.Location = new System.Drawing.Point(155, 518);
            this.AutomationPrintSatement.Margin = new System.Windows.Forms.Padding(4);
            this.AutomationPrintSatement.MaxLength = 32767;
            this.AutomationPrintSatement.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.AutomationPrintSatement.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.AutomationPrintSatement.Name = "AutomationPrintSatement";
            this.AutomationPrintSatement.Padding = new System.Windows.Forms.Padding(7);
            this.AutomationPrintSatement.PasswordChar = '\0';
            this.AutomationPrintSatement.PromptColor = System.Drawing.Color.Gray;
            this.AutomationPrintSatement.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.AutomationPrintSatement.PromptText = "";
            this.AutomationPrintSatement.ReadOnly = true;
            this.AutomationPrintSatement.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.AutomationPrintSatement.RectWidth = 1;
            this.AutomationPrintSatement.SelectionStart = 0;
            this.AutomationPrintSatement.Size = new System.Drawing.Size(100, 35);
            this.AutomationPrintSatement.TabIndex = 154;
            this.AutomationPrintSatement.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.AutomationPrintSatement.TxtContent = "Alt+D";
            this.AutomationPrintSatement.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.AutomationPrintSatement.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.AutomationPrintSatement.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.AutomationPrintSatement.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.AutomationPrintSatement.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.AutomationPrintSatement.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // kuaijiezhifu1
            // 
            this.kuaijiezhifu1.BackColor = System.Drawing.Color.Transparent;
            this.kuaijiezhifu1.ConerRadius = 10;
            this.kuaijiezhifu1.DecimalPlaces = 2;
            this.kuaijiezhifu1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.kuaijiezhifu1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.kuaijiezhifu1.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.kuaijiezhifu1.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.kuaijiezhifu1.IconText = null;
            this.kuaijiezhifu1.IsAllowShowRect = true;
            this.kuaijiezhifu1.IsGoodSearch = false;
            this.kuaijiezhifu1.IsNegatice = false;
            this.kuaijiezhifu1.IsRadius = true;
            this.kuaijiezhifu1.IsShowIcon = false;
            this.kuaijiezhifu1.IsShowRect = true;
            this.kuaijiezhifu1.IsThemeTxt = true;
            this.kuaijiezhifu1.Location = new System.Drawing.Point(158, 42);
            this.kuaijiezhifu1.Margin = new System.Windows.Forms.Padding(4);
            this.kuaijiezhifu1.MaxLength = 32767;
            this.kuaijiezhifu1.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.kuaijiezhifu1.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.kuaijiezhifu1.Name = "kuaijiezhifu1";
            this.kuaijiezhifu1.Padding = new System.Windows.Forms.Padding(7);
            this.kuaijiezhifu1.PasswordChar = '\0';
            this.kuaijiezhifu1.PromptColor = System.Drawing.Color.Gray;
            this.kuaijiezhifu1.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.kuaijiezhifu1.PromptText = "";
            this.kuaijiezhifu1.ReadOnly = true;
            this.kuaijiezhifu1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.kuaijiezhifu1.RectWidth = 1;
            this.kuaijiezhifu1.SelectionStart = 0;
            this.kuaijiezhifu1.Size = new System.Drawing.Size(100, 35);
            this.kuaijiezhifu1.TabIndex = 144;
            this.kuaijiezhifu1.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.kuaijiezhifu1.TxtContent = "F2";
            this.kuaijiezhifu1.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.kuaijiezhifu1.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.kuaijiezhifu1.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;


            this.kuaijiezhifu1.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.kuaijiezhifu1.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.kuaijiezhifu1.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // jifenzhifu
            // 
            this.jifenzhifu.BackColor = System.Drawing.Color.Transparent;
            this.jifenzhifu.ConerRadius = 10;
            this.jifenzhifu.DecimalPlaces = 2;
            this.jifenzhifu.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.jifenzhifu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.jifenzhifu.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.jifenzhifu.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.jifenzhifu.IconText = null;
            this.jifenzhifu.IsAllowShowRect = true;
            this.jifenzhifu.IsGoodSearch = false;
            this.jifenzhifu.IsNegatice = false;
            this.jifenzhifu.IsRadius = true;
            this.jifenzhifu.IsShowIcon = false;
            this.jifenzhifu.IsShowRect = true;
            this.jifenzhifu.IsThemeTxt = true;
            this.jifenzhifu.Location = new System.Drawing.Point(155, 407);
            this.jifenzhifu.Margin = new System.Windows.Forms.Padding(4);
            this.jifenzhifu.MaxLength = 32767;
            this.jifenzhifu.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.jifenzhifu.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.jifenzhifu.Name = "jifenzhifu";
            this.jifenzhifu.Padding = new System.Windows.Forms.Padding(7);
            this.jifenzhifu.PasswordChar = '\0';
            this.jifenzhifu.PromptColor = System.Drawing.Color.Gray;
            this.jifenzhifu.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.jifenzhifu.PromptText = "";
            this.jifenzhifu.ReadOnly = true;
            this.jifenzhifu.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.jifenzhifu.RectWidth = 1;
            this.jifenzhifu.SelectionStart = 0;
            this.jifenzhifu.Size = new System.Drawing.Size(100, 35);
            this.jifenzhifu.TabIndex = 153;
            this.jifenzhifu.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.jifenzhifu.TxtContent = "Alt+J";
            this.jifenzhifu.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.jifenzhifu.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.jifenzhifu.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.jifenzhifu.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.jifenzhifu.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.jifenzhifu.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel6.FontSize = 10;
            this.metroLabel6.ForeColor = System.Drawing.Color.White;
            this.metroLabel6.IsBold = false;
            this.metroLabel6.IsThemeTxt = true;
            this.metroLabel6.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel6.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel6.Location = new System.Drawing.Point(28, 56);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(87, 20);
            this.metroLabel6.TabIndex = 139;
            this.metroLabel6.Text = "快捷支付1：";
            this.metroLabel6.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // huizhifu
            // 
            this.huizhifu.BackColor = System.Drawing.Color.Transparent;
            this.huizhifu.ConerRadius = 10;
            this.huizhifu.DecimalPlaces = 2;
            this.huizhifu.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.huizhifu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.huizhifu.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.huizhifu.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.huizhifu.IconText = null;
            this.huizhifu.IsAllowShowRect = true;
            this.huizhifu.IsGoodSearch = false;
            this.huizhifu.IsNegatice = false;
            this.huizhifu.IsRadius = true;
            this.huizhifu.IsShowIcon = false;
            this.huizhifu.IsShowRect = true;
            this.huizhifu.IsThemeTxt = true;
            this.huizhifu.Location = new System.Drawing.Point(155, 370);
            this.huizhifu.Margin = new System.Windows.Forms.Padding(4);
            this.huizhifu.MaxLength = 32767;
            this.huizhifu.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.huizhifu.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.huizhifu.Name = "huizhifu";
            this.huizhifu.Padding = new System.Windows.Forms.Padding(7);
            this.huizhifu.PasswordChar = '\0';
            this.huizhifu.PromptColor = System.Drawing.Color.Gray;
            this.huizhifu.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.huizhifu.PromptText = "";
            this.huizhifu.ReadOnly = true;
            this.huizhifu.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.huizhifu.RectWidth = 1;
            this.huizhifu.SelectionStart = 0;
            this.huizhifu.Size = new System.Drawing.Size(100, 35);
            this.huizhifu.TabIndex = 152;
            this.huizhifu.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.huizhifu.TxtContent = "Alt+H";
            this.huizhifu.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.huizhifu.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.huizhifu.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.huizhifu.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.huizhifu.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.huizhifu.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // metroLabel7
            // 
            this.metroLabel7.AutoSize = true;
            this.metroLabel7.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel7.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel7.FontSize = 10;
            this.metroLabel7.ForeColor = System.Drawing.Color.White;
            this.metroLabel7.IsBold = false;
            this.metroLabel7.IsThemeTxt = true;
            this.metroLabel7.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel7.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel7.Location = new System.Drawing.Point(28, 86);
            this.metroLabel7.Name = "metroLabel7";
            this.metroLabel7.Size = new System.Drawing.Size(87, 20);
            this.metroLabel7.TabIndex = 138;
            this.metroLabel7.Text = "快捷支付2：";
            this.metroLabel7.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroLabel36
            // 
            this.metroLabel36.AutoSize = true;
            this.metroLabel36.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel36.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel36.FontSize = 10;
            this.metroLabel36.ForeColor = System.Drawing.Color.White;
            this.metroLabel36.IsBold = false;
            this.metroLabel36.IsThemeTxt = true;
            this.metroLabel36.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel36.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel36.Location = new System.Drawing.Point(27, 633);
            this.metroLabel36.Name = "metroLabel36";
            this.metroLabel36.Size = new System.Drawing.Size(79, 20);
            this.metroLabel36.TabIndex = 133;
            this.metroLabel36.Text = "取消交易：";
            this.metroLabel36.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroLabel8
            // 
            this.metroLabel8.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel8.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel8.FontSize = 12;
            this.metroLabel8.ForeColor = System.Drawing.Color.White;
            this.metroLabel8.IsBold = false;
            this.metroLabel8.IsThemeTxt = true;
            this.metroLabel8.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel8.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel8.Location = new System.Drawing.Point(12, 18);
            this.metroLabel8.Name = "metroLabel8";
            this.metroLabel8.Size = new System.Drawing.Size(229, 20);
            this.metroLabel8.TabIndex = 137;
            this.metroLabel8.Text = "版本2销售界面快捷键(非全局)";
            this.metroLabel8.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // weixinzhifu
            // 
            this.weixinzhifu.BackColor = System.Drawing.Color.Transparent;
            this.weixinzhifu.ConerRadius = 10;
            this.weixinzhifu.DecimalPlaces = 2;
            this.weixinzhifu.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.weixinzhifu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.weixinzhifu.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.weixinzhifu.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.weixinzhifu.IconText = null;
            this.weixinzhifu.IsAllowShowRect = true;
            this.weixinzhifu.IsGoodSearch = false;
            this.weixinzhifu.IsNegatice = false;
            this.weixinzhifu.IsRadius = true;
            this.weixinzhifu.IsShowIcon = false;
            this.weixinzhifu.IsShowRect = true;
            this.weixinzhifu.IsThemeTxt = true;
            this.weixinzhifu.Location = new System.Drawing.Point(155, 333);
            this.weixinzhifu.Margin = new System.Windows.Forms.Padding(4);
            this.weixinzhifu.MaxLength = 32767;
            this.weixinzhifu.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.weixinzhifu.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.weixinzhifu.Name = "weixinzhifu";
            this.weixinzhifu.Padding = new System.Windows.Forms.Padding(7);
            this.weixinzhifu.PasswordChar = '\0';
            this.weixinzhifu.PromptColor = System.Drawing.Color.Gray;
            this.weixinzhifu.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.weixinzhifu.PromptText = "";
            this.weixinzhifu.ReadOnly = true;
            this.weixinzhifu.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.weixinzhifu.RectWidth = 1;
            this.weixinzhifu.SelectionStart = 0;
            this.weixinzhifu.Size = new System.Drawing.Size(100, 35);
            this.weixinzhifu.TabIndex = 151;
            this.weixinzhifu.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.weixinzhifu.TxtContent = "Alt+W";
            this.weixinzhifu.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.weixinzhifu.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.weixinzhifu.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.weixinzhifu.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.weixinzhifu.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.weixinzhifu.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // metroLabel21
            // 
            this.metroLabel21.AutoSize = true;
            this.metroLabel21.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel21.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel21.FontSize = 10;
            this.metroLabel21.ForeColor = System.Drawing.Color.White;
            this.metroLabel21.IsBold = false;
            this.metroLabel21.IsThemeTxt = true;
            this.metroLabel21.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel21.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel21.Location = new System.Drawing.Point(3, 525);
            this.metroLabel21.Name = "metroLabel21";
            this.metroLabel21.Size = new System.Drawing.Size(149, 20);
            this.metroLabel21.TabIndex = 137;
            this.metroLabel21.Text = "每单自动打印结账单：";
            this.metroLabel21.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroLabel59
            // 
            this.metroLabel59.AutoSize = true;
            this.metroLabel59.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel59.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel59.FontSize = 10;
            this.metroLabel59.ForeColor = System.Drawing.Color.White;
            this.metroLabel59.IsBold = false;
            this.metroLabel59.IsThemeTxt = true;
            this.metroLabel59.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel59.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel59.Location = new System.Drawing.Point(28, 379);
            this.metroLabel59.Name = "metroLabel59";
            this.metroLabel59.Size = new System.Drawing.Size(65, 20);
            this.metroLabel59.TabIndex = 138;
            this.metroLabel59.Text = "惠支付：";
            this.metroLabel59.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel4.FontSize = 10;
            this.metroLabel4.ForeColor = System.Drawing.Color.White;
            this.metroLabel4.IsBold = false;
            this.metroLabel4.IsThemeTxt = true;
            this.metroLabel4.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel4.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel4.Location = new System.Drawing.Point(28, 415);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(79, 20);
            this.metroLabel4.TabIndex = 136;
            this.metroLabel4.Text = "积分支付：";
            this.metroLabel4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroLabel44
            // 
            this.metroLabel44.AutoSize = true;
            this.metroLabel44.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel44.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel44.FontSize = 10;
            this.metroLabel44.ForeColor = System.Drawing.Color.White;
            this.metroLabel44.IsBold = false;
            this.metroLabel44.IsThemeTxt = true;
            this.metroLabel44.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel44.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel44.Location = new System.Drawing.Point(28, 346);
            this.metroLabel44.Name = "metroLabel44";
            this.metroLabel44.Size = new System.Drawing.Size(79, 20);
            this.metroLabel44.TabIndex = 134;
            this.metroLabel44.Text = "微信支付：";
            this.metroLabel44.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label5.FontSize = 10;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.IsBold = false;
            this.label5.IsThemeTxt = true;
            this.label5.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.label5.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.label5.Location = new System.Drawing.Point(174, 633);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(30, 20);
            this.label5.TabIndex = 135;
            this.label5.Text = "Esc";
            this.label5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // zhifubao
            // 
            this.zhifubao.BackColor = System.Drawing.Color.Transparent;
            this.zhifubao.ConerRadius = 10;
            this.zhifubao.DecimalPlaces = 2;
            this.zhifubao.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.zhifubao.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.zhifubao.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.zhifubao.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.zhifubao.IconText = null;
            this.zhifubao.IsAllowShowRect = true;
            this.zhifubao.IsGoodSearch = false;
            this.zhifubao.IsNegatice = false;
            this.zhifubao.IsRadius = true;
            this.zhifubao.IsShowIcon = false;
            this.zhifubao.IsShowRect = true;
            this.zhifubao.IsThemeTxt = true;
            this.zhifubao.Location = new System.Drawing.Point(155, 296);
            this.zhifubao.Margin = new System.Windows.Forms.Padding(4);
            this.zhifubao.MaxLength = 32767;
            this.zhifubao.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zhifubao.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.zhifubao.Name = "zhifubao";
            this.zhifubao.Padding = new System.Windows.Forms.Padding(7);
            this.zhifubao.PasswordChar = '\0';
            this.zhifubao.PromptColor = System.Drawing.Color.Gray;
            this.zhifubao.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zhifubao.PromptText = "";
            this.zhifubao.ReadOnly = true;
            this.zhifubao.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.zhifubao.RectWidth = 1;
            this.zhifubao.SelectionStart = 0;
            this.zhifubao.Size = new System.Drawing.Size(100, 35);
            this.zhifubao.TabIndex = 150;
            this.zhifubao.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.zhifubao.TxtContent = "";
            this.zhifubao.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.zhifubao.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.zhifubao.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.zhifubao.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.zhifubao.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.zhifubao.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // chuzhizhifu
            // 
            this.chuzhizhifu.BackColor = System.Drawing.Color.Transparent;
            this.chuzhizhifu.ConerRadius = 10;
            this.chuzhizhifu.DecimalPlaces = 2;
            this.chuzhizhifu.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.chuzhizhifu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.chuzhizhifu.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.chuzhizhifu.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.chuzhizhifu.IconText = null;
            this.chuzhizhifu.IsAllowShowRect = true;
            this.chuzhizhifu.IsGoodSearch = false;
            this.chuzhizhifu.IsNegatice = false;
            this.chuzhizhifu.IsRadius = true;
            this.chuzhizhifu.IsShowIcon = false;
            this.chuzhizhifu.IsShowRect = true;
            this.chuzhizhifu.IsThemeTxt = true;
            this.chuzhizhifu.Location = new System.Drawing.Point(155, 259);
            this.chuzhizhifu.Margin = new System.Windows.Forms.Padding(4);
            this.chuzhizhifu.MaxLength = 32767;
            this.chuzhizhifu.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.chuzhizhifu.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.chuzhizhifu.Name = "chuzhizhifu";
            this.chuzhizhifu.Padding = new System.Windows.Forms.Padding(7);
            this.chuzhizhifu.PasswordChar = '\0';
            this.chuzhizhifu.PromptColor = System.Drawing.Color.Gray;
            this.chuzhizhifu.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chuzhizhifu.PromptText = "";
            this.chuzhizhifu.ReadOnly = true;
            this.chuzhizhifu.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.chuzhizhifu.RectWidth = 1;
            this.chuzhizhifu.SelectionStart = 0;
            this.chuzhizhifu.Size = new System.Drawing.Size(100, 35);
            this.chuzhizhifu.TabIndex = 149;
            this.chuzhizhifu.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.chuzhizhifu.TxtContent = "";
            this.chuzhizhifu.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.chuzhizhifu.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.chuzhizhifu.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.chuzhizhifu.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.chuzhizhifu.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.chuzhizhifu.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // xianjinzhifu
            // 
            this.xianjinzhifu.BackColor = System.Drawing.Color.Transparent;
            this.xianjinzhifu.ConerRadius = 10;
            this.xianjinzhifu.DecimalPlaces = 2;
            this.xianjinzhifu.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.xianjinzhifu.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.xianjinzhifu.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.xianjinzhifu.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.xianjinzhifu.IconText = null;
            this.xianjinzhifu.IsAllowShowRect = true;
            this.xianjinzhifu.IsGoodSearch = false;
            this.xianjinzhifu.IsNegatice = false;
            this.xianjinzhifu.IsRadius = true;
            this.xianjinzhifu.IsShowIcon = false;
            this.xianjinzhifu.IsShowRect = true;
            this.xianjinzhifu.IsThemeTxt = true;
            this.xianjinzhifu.Location = new System.Drawing.Point(155, 222);
            this.xianjinzhifu.Margin = new System.Windows.Forms.Padding(4);
            this.xianjinzhifu.MaxLength = 32767;
            this.xianjinzhifu.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.xianjinzhifu.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.xianjinzhifu.Name = "xianjinzhifu";
            this.xianjinzhifu.Padding = new System.Windows.Forms.Padding(7);
            this.xianjinzhifu.PasswordChar = '\0';
            this.xianjinzhifu.PromptColor = System.Drawing.Color.Gray;
            this.xianjinzhifu.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.xianjinzhifu.PromptText = "";
            this.xianjinzhifu.ReadOnly = true;
            this.xianjinzhifu.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.xianjinzhifu.RectWidth = 1;
            this.xianjinzhifu.SelectionStart = 0;
            this.xianjinzhifu.Size = new System.Drawing.Size(100, 35);
            this.xianjinzhifu.TabIndex = 148;
            this.xianjinzhifu.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.xianjinzhifu.TxtContent = "";
            this.xianjinzhifu.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.xianjinzhifu.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.xianjinzhifu.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.xianjinzhifu.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.xianjinzhifu.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.xianjinzhifu.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // zhengdanzhekou
            // 
            this.zhengdanzhekou.BackColor = System.Drawing.Color.Transparent;
            this.zhengdanzhekou.ConerRadius = 10;
            this.zhengdanzhekou.DecimalPlaces = 2;
            this.zhengdanzhekou.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.zhengdanzhekou.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.zhengdanzhekou.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.zhengdanzhekou.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.zhengdanzhekou.IconText = null;
            this.zhengdanzhekou.IsAllowShowRect = true;
            this.zhengdanzhekou.IsGoodSearch = false;
            this.zhengdanzhekou.IsNegatice = false;
            this.zhengdanzhekou.IsRadius = true;
            this.zhengdanzhekou.IsShowIcon = false;
            this.zhengdanzhekou.IsShowRect = true;
            this.zhengdanzhekou.IsThemeTxt = true;
            this.zhengdanzhekou.Location = new System.Drawing.Point(155, 185);
            this.zhengdanzhekou.Margin = new System.Windows.Forms.Padding(4);
            this.zhengdanzhekou.MaxLength = 32767;
            this.zhengdanzhekou.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zhengdanzhekou.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.zhengdanzhekou.Name = "zhengdanzhekou";
            this.zhengdanzhekou.Padding = new System.Windows.Forms.Padding(7);
            this.zhengdanzhekou.PasswordChar = '\0';
            this.zhengdanzhekou.PromptColor = System.Drawing.Color.Gray;
            this.zhengdanzhekou.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zhengdanzhekou.PromptText = "";
            this.zhengdanzhekou.ReadOnly = true;
            this.zhengdanzhekou.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.zhengdanzhekou.RectWidth = 1;
            this.zhengdanzhekou.SelectionStart = 0;
            this.zhengdanzhekou.Size = new System.Drawing.Size(100, 35);
            this.zhengdanzhekou.TabIndex = 147;
            this.zhengdanzhekou.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.zhengdanzhekou.TxtContent = "";
            this.zhengdanzhekou.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.zhengdanzhekou.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.zhengdanzhekou.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.zhengdanzhekou.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.zhengdanzhekou.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.zhengdanzhekou.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // zhengdanyouhui
            // 
            this.zhengdanyouhui.BackColor = System.Drawing.Color.Transparent;
            this.zhengdanyouhui.ConerRadius = 10;
            this.zhengdanyouhui.DecimalPlaces = 2;
            this.zhengdanyouhui.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(61)))), ((int)(((byte)(75)))));
            this.zhengdanyouhui.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.zhengdanyouhui.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.zhengdanyouhui.IconForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(190)))), ((int)(((byte)(187)))));
            this.zhengdanyouhui.IconText = null;
            this.zhengdanyouhui.IsAllowShowRect = true;
            this.zhengdanyouhui.IsGoodSearch = false;
            this.zhengdanyouhui.IsNegatice = false;
            this.zhengdanyouhui.IsRadius = true;
            this.zhengdanyouhui.IsShowIcon = false;
            this.zhengdanyouhui.IsShowRect = true;
            this.zhengdanyouhui.IsThemeTxt = true;
            this.zhengdanyouhui.Location = new System.Drawing.Point(155, 148);
            this.zhengdanyouhui.Margin = new System.Windows.Forms.Padding(4);
            this.zhengdanyouhui.MaxLength = 32767;
            this.zhengdanyouhui.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.zhengdanyouhui.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.zhengdanyouhui.Name = "zhengdanyouhui";
            this.zhengdanyouhui.Padding = new System.Windows.Forms.Padding(7);
            this.zhengdanyouhui.PasswordChar = '\0';
            this.zhengdanyouhui.PromptColor = System.Drawing.Color.Gray;
            this.zhengdanyouhui.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.zhengdanyouhui.PromptText = "";
            this.zhengdanyouhui.ReadOnly = true;
            this.zhengdanyouhui.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(80)))), ((int)(((byte)(95)))));
            this.zhengdanyouhui.RectWidth = 1;
            this.zhengdanyouhui.SelectionStart = 0;
            this.zhengdanyouhui.Size = new System.Drawing.Size(100, 35);
            this.zhengdanyouhui.TabIndex = 146;
            this.zhengdanyouhui.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            this.zhengdanyouhui.TxtContent = "";
            this.zhengdanyouhui.TxtFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(67)))), ((int)(((byte)(71)))));
            this.zhengdanyouhui.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.zhengdanyouhui.TxtType = belbebex.pos.ui.Controls.TxtInputType.Normal;
            this.zhengdanyouhui.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.zhengdanyouhui.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.zhengdanyouhui.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // metroLabel33
            // 
            this.metroLabel33.AutoSize = true;
            this.metroLabel33.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel33.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel33.FontSize = 10;
            this.metroLabel33.ForeColor = System.Drawing.Color.White;
            this.metroLabel33.IsBold = false;
            this.metroLabel33.IsThemeTxt = true;
            this.metroLabel33.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel33.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel33.Location = new System.Drawing.Point(28, 306);
            this.metroLabel33.Name = "metroLabel33";
            this.metroLabel33.Size = new System.Drawing.Size(65, 20);
            this.metroLabel33.TabIndex = 127;
            this.metroLabel33.Text = "支付宝：";
            this.metroLabel33.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroLabel34
            // 
            this.metroLabel34.AutoSize = true;
            this.metroLabel34.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel34.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel34.FontSize = 10;
            this.metroLabel34.ForeColor = System.Drawing.Color.White;
            this.metroLabel34.IsBold = false;
            this.metroLabel34.IsThemeTxt = true;
            this.metroLabel34.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel34.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel34.Location = new System.Drawing.Point(28, 270);
            this.metroLabel34.Name = "metroLabel34";
            this.metroLabel34.Size = new System.Drawing.Size(79, 20);
            this.metroLabel34.TabIndex = 126;
            this.metroLabel34.Text = "储值支付：";
            this.metroLabel34.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroLabel35
            // 
            this.metroLabel35.AutoSize = true;
            this.metroLabel35.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel35.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel35.FontSize = 10;
            this.metroLabel35.ForeColor = System.Drawing.Color.White;
            this.metroLabel35.IsBold = false;
            this.metroLabel35.IsThemeTxt = true;
            this.metroLabel35.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel35.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel35.Location = new System.Drawing.Point(28, 233);
            this.metroLabel35.Name = "metroLabel35";
            this.metroLabel35.Size = new System.Drawing.Size(79, 20);
            this.metroLabel35.TabIndex = 125;
            this.metroLabel35.Text = "现金支付：";
            this.metroLabel35.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroLabel37
            // 
            this.metroLabel37.AutoSize = true;
            this.metroLabel37.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel37.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel37.FontSize = 10;
            this.metroLabel37.ForeColor = System.Drawing.Color.White;
            this.metroLabel37.IsBold = false;
            this.metroLabel37.IsThemeTxt = true;
            this.metroLabel37.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel37.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel37.Location = new System.Drawing.Point(28, 196);
            this.metroLabel37.Name = "metroLabel37";
            this.metroLabel37.Size = new System.Drawing.Size(79, 20);
            this.metroLabel37.TabIndex = 124;
            this.metroLabel37.Text = "整单折扣：";
            this.metroLabel37.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroLabel38
            // 
            this.metroLabel38.AutoSize = true;
            this.metroLabel38.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel38.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel38.FontSize = 10;
            this.metroLabel38.ForeColor = System.Drawing.Color.White;
            this.metroLabel38.IsBold = false;
            this.metroLabel38.IsThemeTxt = true;
            this.metroLabel38.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel38.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel38.Location = new System.Drawing.Point(28, 159);
            this.metroLabel38.Name = "metroLabel38";
            this.metroLabel38.Size = new System.Drawing.Size(79, 20);
            this.metroLabel38.TabIndex = 123;
            this.metroLabel38.Text = "整单优惠：";
            this.metroLabel38.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Default;
            // 
            // metroLabel45
            // 
            this.metroLabel45.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel45.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel45.FontSize = 12;
            this.metroLabel45.ForeColor = System.Drawing.Color.White;
            this.metroLabel45.IsBold = false;
            this.metroLabel45.IsThemeTxt = true;
            this.metroLabel45.LabelFont = new System.Drawing.Font("微软雅黑", 12F);
            this.metroLabel45.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel45.Location = new System.Drawing.Point(12, 124);
            this.metroLabel45.Name = "metroLabel45";
            this.metroLabel45.Size = new System.Drawing.Size(242, 20);
            this.metroLabel45.TabIndex = 122;
        }

    }
}
