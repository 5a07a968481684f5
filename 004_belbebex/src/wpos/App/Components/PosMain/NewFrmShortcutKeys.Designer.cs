using System.Windows.Forms;
using belbebex.pos.ui;
using belbebex.pos.ui.Controls;

namespace belbebex.wpos.App.Components.PosMain
{
  partial class NewFrmShortcutKeys
  {
    private void InitializeComponentPart4()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFrmShortcutKeys));

            this.metroLabel45.Text = "结账界面快捷键(非全局)";
            this.metroLabel45.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;

            //
            // pnlBodyPage1
            //
            this.pnlBodyPage1.BackColor = System.Drawing.Color.Transparent;
            this.pnlBodyPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBodyPage1.Controls.Add(this.shortcut_right);
            this.pnlBodyPage1.Controls.Add(this.shortcut_center);
            this.pnlBodyPage1.Controls.Add(this.shortcut_left);
            this.pnlBodyPage1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBodyPage1.Location = new System.Drawing.Point(0, 0);
            this.pnlBodyPage1.Name = "pnlBodyPage1";
            this.pnlBodyPage1.Size = new System.Drawing.Size(861, 659);
            this.pnlBodyPage1.TabIndex = 85;
            //
            // shortcut_right
            //
            this.shortcut_right.BackColor = System.Drawing.Color.Transparent;
            this.shortcut_right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.shortcut_right.Controls.Add(this.MZKQry);
            this.shortcut_right.Controls.Add(this.labelEx31);
            this.shortcut_right.Controls.Add(this.GuiGe);
            this.shortcut_right.Controls.Add(this.labelEx9);
            this.shortcut_right.Controls.Add(this.KuaiSuJianDang);
            this.shortcut_right.Controls.Add(this.KouWei);
            this.shortcut_right.Controls.Add(this.DaoGouYuan);
            this.shortcut_right.Controls.Add(this.LuRuXuHao);
            this.shortcut_right.Controls.Add(this.DianHuaWaiMai);
            this.shortcut_right.Controls.Add(this.ShouQuan);
            this.shortcut_right.Controls.Add(this.labelEx3);
            this.shortcut_right.Controls.Add(this.labelEx4);
            this.shortcut_right.Controls.Add(this.labelEx5);
            this.shortcut_right.Controls.Add(this.labelEx6);
            this.shortcut_right.Controls.Add(this.labelEx7);
            this.shortcut_right.Controls.Add(this.labelEx8);
            this.shortcut_right.Controls.Add(this.qudan);
            this.shortcut_right.Controls.Add(this.dianjiluruhuiyuan);
            this.shortcut_right.Controls.Add(this.huiyuantuika);
            this.shortcut_right.Controls.Add(this.danpinzhekou);
            this.shortcut_right.Controls.Add(this.gaijia);
            this.shortcut_right.Controls.Add(this.luruxiugaishuliang);
            this.shortcut_right.Controls.Add(this.metroLabel46);
            this.shortcut_right.Controls.Add(this.metroLabel5);
            this.shortcut_right.Controls.Add(this.panel_page);
            this.shortcut_right.Controls.Add(this.metroLabel22);
            this.shortcut_right.Controls.Add(this.metroLabel41);
            this.shortcut_right.Controls.Add(this.metroLabel40);
            this.shortcut_right.Controls.Add(this.metroLabel39);
            this.shortcut_right.Dock = System.Windows.Forms.DockStyle.Left;
            this.shortcut_right.Location = new System.Drawing.Point(570, 0);
            this.shortcut_right.Name = "shortcut_right";
            this.shortcut_right.Size = new System.Drawing.Size(297, 657);
            this.shortcut_right.TabIndex = 4;
            //
            // GuiGe
            //
            this.GuiGe.BackColor = System.Drawing.Color.Transparent;
            this.GuiGe.ConerRadius = 10;
            this.GuiGe.DecimalPlaces = 2;
            this.GuiGe.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.GuiGe.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.GuiGe.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.GuiGe.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.GuiGe.IconText = null;
            this.GuiGe.IsAllowShowRect = true;
            this.GuiGe.IsGoodSearch = false;
            this.GuiGe.IsNegatice = false;
            this.GuiGe.IsRadius = true;
            this.GuiGe.IsShowIcon = false;
            this.GuiGe.IsShowRect = true;
            this.GuiGe.IsThemeTxt = true;
            this.GuiGe.Location = new System.Drawing.Point(143, 460);
            this.GuiGe.Margin = new System.Windows.Forms.Padding(4);
            this.GuiGe.MaxLength = 32767;
            this.GuiGe.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.GuiGe.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.GuiGe.Name = "GuiGe";
            this.GuiGe.Padding = new System.Windows.Forms.Padding(7);
            this.GuiGe.PasswordChar = '\0';
            this.GuiGe.PromptColor = System.Drawing.Color.Gray;
            this.GuiGe.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.GuiGe.PromptText = "";
            this.GuiGe.ReadOnly = true;
            this.GuiGe.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.GuiGe.RectWidth = 1;
            this.GuiGe.SelectionStart = 0;
            this.GuiGe.Size = new System.Drawing.Size(100, 35);
            this.GuiGe.TabIndex = 131;
            this.GuiGe.ThemeColor = ThemeColorEnum.Green;
            this.GuiGe.TxtContent = "";
            this.GuiGe.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.GuiGe.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.GuiGe.TxtType = TxtInputType.Normal;
            this.GuiGe.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.GuiGe.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.GuiGe.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // labelEx9
            //
            this.labelEx9.AutoSize = true;
            this.labelEx9.BackColor = System.Drawing.Color.Transparent;
            this.labelEx9.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx9.FontSize = 10;
            this.labelEx9.ForeColor = System.Drawing.Color.White;
            this.labelEx9.IsBold = false;
            this.labelEx9.IsThemeTxt = true;
            this.labelEx9.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx9.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx9.Location = new System.Drawing.Point(14, 468);
            this.labelEx9.Name = "labelEx9";
            this.labelEx9.Size = new System.Drawing.Size(51, 20);
            this.labelEx9.TabIndex = 130;
            this.labelEx9.Text = "规格：";
            this.labelEx9.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // KuaiSuJianDang
            //
            this.KuaiSuJianDang.BackColor = System.Drawing.Color.Transparent;
            this.KuaiSuJianDang.ConerRadius = 10;
            this.KuaiSuJianDang.DecimalPlaces = 2;
            this.KuaiSuJianDang.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.KuaiSuJianDang.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.KuaiSuJianDang.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.KuaiSuJianDang.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.KuaiSuJianDang.IconText = null;
            this.KuaiSuJianDang.IsAllowShowRect = true;
            this.KuaiSuJianDang.IsGoodSearch = false;
            this.KuaiSuJianDang.IsNegatice = false;
            this.KuaiSuJianDang.IsRadius = true;
            this.KuaiSuJianDang.IsShowIcon = false;
            this.KuaiSuJianDang.IsShowRect = true;
            this.KuaiSuJianDang.IsThemeTxt = true;
            this.KuaiSuJianDang.Location = new System.Drawing.Point(143, 422);
            this.KuaiSuJianDang.Margin = new System.Windows.Forms.Padding(4);
            this.KuaiSuJianDang.MaxLength = 32767;
            this.KuaiSuJianDang.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.KuaiSuJianDang.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.KuaiSuJianDang.Name = "KuaiSuJianDang";
            this.KuaiSuJianDang.Padding = new System.Windows.Forms.Padding(7);
            this.KuaiSuJianDang.PasswordChar = '\0';
            this.KuaiSuJianDang.PromptColor = System.Drawing.Color.Gray;
            this.KuaiSuJianDang.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KuaiSuJianDang.PromptText = "";
            this.KuaiSuJianDang.ReadOnly = true;
            this.KuaiSuJianDang.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.KuaiSuJianDang.RectWidth = 1;
            this.KuaiSuJianDang.SelectionStart = 0;
            this.KuaiSuJianDang.Size = new System.Drawing.Size(100, 35);
            this.KuaiSuJianDang.TabIndex = 129;
            this.KuaiSuJianDang.ThemeColor = ThemeColorEnum.Green;
            this.KuaiSuJianDang.TxtContent = "";
            this.KuaiSuJianDang.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.KuaiSuJianDang.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.KuaiSuJianDang.TxtType = TxtInputType.Normal;
            this.KuaiSuJianDang.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.KuaiSuJianDang.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.KuaiSuJianDang.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // KouWei
            //
            this.KouWei.BackColor = System.Drawing.Color.Transparent;
            this.KouWei.ConerRadius = 10;
            this.KouWei.DecimalPlaces = 2;
            this.KouWei.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.KouWei.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.KouWei.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.KouWei.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.KouWei.IconText = null;
            this.KouWei.IsAllowShowRect = true;
            this.KouWei.IsGoodSearch = false;
            this.KouWei.IsNegatice = false;
            this.KouWei.IsRadius = true;
            this.KouWei.IsShowIcon = false;
            this.KouWei.IsShowRect = true;
            this.KouWei.IsThemeTxt = true;
            this.KouWei.Location = new System.Drawing.Point(143, 384);
            this.KouWei.Margin = new System.Windows.Forms.Padding(4);
            this.KouWei.MaxLength = 32767;
            this.KouWei.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.KouWei.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.KouWei.Name = "KouWei";
            this.KouWei.Padding = new System.Windows.Forms.Padding(7);
            this.KouWei.PasswordChar = '\0';
            this.KouWei.PromptColor = System.Drawing.Color.Gray;
            this.KouWei.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.KouWei.PromptText = "";
            this.KouWei.ReadOnly = true;
            this.KouWei.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.KouWei.RectWidth = 1;
            this.KouWei.SelectionStart = 0;
            this.KouWei.Size = new System.Drawing.Size(100, 35);
            this.KouWei.TabIndex = 128;
            this.KouWei.ThemeColor = ThemeColorEnum.Green;
            this.KouWei.TxtContent = "";
            this.KouWei.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.KouWei.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.KouWei.TxtType = TxtInputType.Normal;
            this.KouWei.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.KouWei.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.KouWei.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // DaoGouYuan
            //
            this.DaoGouYuan.BackColor = System.Drawing.Color.Transparent;
            this.DaoGouYuan.ConerRadius = 10;
            this.DaoGouYuan.DecimalPlaces = 2;
            this.DaoGouYuan.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.DaoGouYuan.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.DaoGouYuan.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.DaoGouYuan.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.DaoGouYuan.IconText = null;
            this.DaoGouYuan.IsAllowShowRect = true;
            this.DaoGouYuan.IsGoodSearch = false;
            this.DaoGouYuan.IsNegatice = false;
            this.DaoGouYuan.IsRadius = true;
            this.DaoGouYuan.IsShowIcon = false;
            this.DaoGouYuan.IsShowRect = true;
            this.DaoGouYuan.IsThemeTxt = true;
            this.DaoGouYuan.Location = new System.Drawing.Point(143, 346);
            this.DaoGouYuan.Margin = new System.Windows.Forms.Padding(4);
            this.DaoGouYuan.MaxLength = 32767;
            this.DaoGouYuan.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DaoGouYuan.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.DaoGouYuan.Name = "DaoGouYuan";
            this.DaoGouYuan.Padding = new System.Windows.Forms.Padding(7);
            this.DaoGouYuan.PasswordChar = '\0';
            this.DaoGouYuan.PromptColor = System.Drawing.Color.Gray;
            this.DaoGouYuan.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DaoGouYuan.PromptText = "";
            this.DaoGouYuan.ReadOnly = true;
            this.DaoGouYuan.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.DaoGouYuan.RectWidth = 1;
            this.DaoGouYuan.SelectionStart = 0;
            this.DaoGouYuan.Size = new System.Drawing.Size(100, 35);
            this.DaoGouYuan.TabIndex = 127;
            this.DaoGouYuan.ThemeColor = ThemeColorEnum.Green;
            this.DaoGouYuan.TxtContent = "";
            this.DaoGouYuan.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.DaoGouYuan.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.DaoGouYuan.TxtType = TxtInputType.Normal;
            this.DaoGouYuan.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.DaoGouYuan.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.DaoGouYuan.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // LuRuXuHao
            //
            this.LuRuXuHao.BackColor = System.Drawing.Color.Transparent;
            this.LuRuXuHao.ConerRadius = 10;
            this.LuRuXuHao.DecimalPlaces = 2;
            this.LuRuXuHao.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.LuRuXuHao.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.LuRuXuHao.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.LuRuXuHao.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.LuRuXuHao.IconText = null;
            this.LuRuXuHao.IsAllowShowRect = true;
            this.LuRuXuHao.IsGoodSearch = false;
            this.LuRuXuHao.IsNegatice = false;
            this.LuRuXuHao.IsRadius = true;
            this.LuRuXuHao.IsShowIcon = false;
            this.LuRuXuHao.IsShowRect = true;
            this.LuRuXuHao.IsThemeTxt = true;
            this.LuRuXuHao.Location = new System.Drawing.Point(143, 308);
            this.LuRuXuHao.Margin = new System.Windows.Forms.Padding(4);
            this.LuRuXuHao.MaxLength = 32767;
            this.LuRuXuHao.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LuRuXuHao.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.LuRuXuHao.Name = "LuRuXuHao";
            this.LuRuXuHao.Padding = new System.Windows.Forms.Padding(7);
            this.LuRuXuHao.PasswordChar = '\0';
            this.LuRuXuHao.PromptColor = System.Drawing.Color.Gray;
            this.LuRuXuHao.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LuRuXuHao.PromptText = "";
            this.LuRuXuHao.ReadOnly = true;
            this.LuRuXuHao.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.LuRuXuHao.RectWidth = 1;
            this.LuRuXuHao.SelectionStart = 0;
            this.LuRuXuHao.Size = new System.Drawing.Size(100, 35);
            this.LuRuXuHao.TabIndex = 126;
            this.LuRuXuHao.ThemeColor = ThemeColorEnum.Green;
            this.LuRuXuHao.TxtContent = "";
            this.LuRuXuHao.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.LuRuXuHao.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.LuRuXuHao.TxtType = TxtInputType.Normal;
            this.LuRuXuHao.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.LuRuXuHao.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.LuRuXuHao.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // DianHuaWaiMai
            //
            this.DianHuaWaiMai.BackColor = System.Drawing.Color.Transparent;
            this.DianHuaWaiMai.ConerRadius = 10;
            this.DianHuaWaiMai.DecimalPlaces = 2;
            this.DianHuaWaiMai.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.DianHuaWaiMai.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.DianHuaWaiMai.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.DianHuaWaiMai.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.DianHuaWaiMai.IconText = null;
            this.DianHuaWaiMai.IsAllowShowRect = true;
            this.DianHuaWaiMai.IsGoodSearch = false;
            this.DianHuaWaiMai.IsNegatice = false;
            this.DianHuaWaiMai.IsRadius = true;
            this.DianHuaWaiMai.IsShowIcon = false;
            this.DianHuaWaiMai.IsShowRect = true;
            this.DianHuaWaiMai.IsThemeTxt = true;
            this.DianHuaWaiMai.Location = new System.Drawing.Point(143, 270);
            this.DianHuaWaiMai.Margin = new System.Windows.Forms.Padding(4);
            this.DianHuaWaiMai.MaxLength = 32767;
            this.DianHuaWaiMai.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.DianHuaWaiMai.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.DianHuaWaiMai.Name = "DianHuaWaiMai";
            this.DianHuaWaiMai.Padding = new System.Windows.Forms.Padding(7);
            this.DianHuaWaiMai.PasswordChar = '\0';
            this.DianHuaWaiMai.PromptColor = System.Drawing.Color.Gray;
            this.DianHuaWaiMai.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.DianHuaWaiMai.PromptText = "";
            this.DianHuaWaiMai.ReadOnly = true;
            this.DianHuaWaiMai.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.DianHuaWaiMai.RectWidth = 1;
            this.DianHuaWaiMai.SelectionStart = 0;
            this.DianHuaWaiMai.Size = new System.Drawing.Size(100, 35);
            this.DianHuaWaiMai.TabIndex = 125;
            this.DianHuaWaiMai.ThemeColor = ThemeColorEnum.Green;
            this.DianHuaWaiMai.TxtContent = "";
            this.DianHuaWaiMai.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.DianHuaWaiMai.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.DianHuaWaiMai.TxtType = TxtInputType.Normal;
            this.DianHuaWaiMai.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.DianHuaWaiMai.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.DianHuaWaiMai.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // ShouQuan
            //
            this.ShouQuan.BackColor = System.Drawing.Color.Transparent;
            this.ShouQuan.ConerRadius = 10;
            this.ShouQuan.DecimalPlaces = 2;
            this.ShouQuan.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.ShouQuan.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ShouQuan.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.ShouQuan.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.ShouQuan.IconText = null;
            this.ShouQuan.IsAllowShowRect = true;
            this.ShouQuan.IsGoodSearch = false;
            this.ShouQuan.IsNegatice = false;
            this.ShouQuan.IsRadius = true;
            this.ShouQuan.IsShowIcon = false;
            this.ShouQuan.IsShowRect = true;
            this.ShouQuan.IsThemeTxt = true;
            this.ShouQuan.Location = new System.Drawing.Point(143, 232);
            this.ShouQuan.Margin = new System.Windows.Forms.Padding(4);
            this.ShouQuan.MaxLength = 32767;
            this.ShouQuan.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ShouQuan.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.ShouQuan.Name = "ShouQuan";
            this.ShouQuan.Padding = new System.Windows.Forms.Padding(7);
            this.ShouQuan.PasswordChar = '\0';
            this.ShouQuan.PromptColor = System.Drawing.Color.Gray;
            this.ShouQuan.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ShouQuan.PromptText = "";
            this.ShouQuan.ReadOnly = true;
            this.ShouQuan.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.ShouQuan.RectWidth = 1;
            this.ShouQuan.SelectionStart = 0;
            this.ShouQuan.Size = new System.Drawing.Size(100, 35);
            this.ShouQuan.TabIndex = 124;
            this.ShouQuan.ThemeColor = ThemeColorEnum.Green;
            this.ShouQuan.TxtContent = "";
            this.ShouQuan.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.ShouQuan.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.ShouQuan.TxtType = TxtInputType.Normal;
            this.ShouQuan.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.ShouQuan.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.ShouQuan.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // labelEx3
            //
            this.labelEx3.AutoSize = true;
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx3.FontSize = 10;
            this.labelEx3.ForeColor = System.Drawing.Color.White;
            this.labelEx3.IsBold = false;
            this.labelEx3.IsThemeTxt = true;
            this.labelEx3.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx3.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx3.Location = new System.Drawing.Point(12, 356);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(65, 20);
            this.labelEx3.TabIndex = 123;
            this.labelEx3.Text = "导购员：";
            this.labelEx3.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // labelEx4
            //
            this.labelEx4.AutoSize = true;
            this.labelEx4.BackColor = System.Drawing.Color.Transparent;
            this.labelEx4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx4.FontSize = 10;
            this.labelEx4.ForeColor = System.Drawing.Color.White;
            this.labelEx4.IsBold = false;
            this.labelEx4.IsThemeTxt = true;
            this.labelEx4.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx4.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx4.Location = new System.Drawing.Point(12, 320);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Size = new System.Drawing.Size(79, 20);
            this.labelEx4.TabIndex = 122;
            this.labelEx4.Text = "录入序号：";
            this.labelEx4.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // labelEx5
            //
            this.labelEx5.AutoSize = true;
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx5.FontSize = 10;
            this.labelEx5.ForeColor = System.Drawing.Color.White;
            this.labelEx5.IsBold = false;
            this.labelEx5.IsThemeTxt = true;
            this.labelEx5.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx5.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx5.Location = new System.Drawing.Point(12, 282);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Size = new System.Drawing.Size(79, 20);
            this.labelEx5.TabIndex = 121;
            this.labelEx5.Text = "电话外卖：";
            this.labelEx5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // labelEx6
            //
            this.labelEx6.AutoSize = true;
            this.labelEx6.BackColor = System.Drawing.Color.Transparent;
            this.labelEx6.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx6.FontSize = 10;
            this.labelEx6.ForeColor = System.Drawing.Color.White;
            this.labelEx6.IsBold = false;
            this.labelEx6.IsThemeTxt = true;
            this.labelEx6.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx6.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx6.Location = new System.Drawing.Point(12, 242);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Size = new System.Drawing.Size(51, 20);
            this.labelEx6.TabIndex = 120;
            this.labelEx6.Text = "授权：";
            this.labelEx6.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // labelEx7
            //
            this.labelEx7.AutoSize = true;
            this.labelEx7.BackColor = System.Drawing.Color.Transparent;
            this.labelEx7.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx7.FontSize = 10;
            this.labelEx7.ForeColor = System.Drawing.Color.White;
            this.labelEx7.IsBold = false;
            this.labelEx7.IsThemeTxt = true;
            this.labelEx7.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx7.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx7.Location = new System.Drawing.Point(14, 430);
            this.labelEx7.Name = "labelEx7";
            this.labelEx7.Size = new System.Drawing.Size(79, 20);
            this.labelEx7.TabIndex = 119;
            this.labelEx7.Text = "快速建档：";
            this.labelEx7.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // labelEx8
            //
            this.labelEx8.AutoSize = true;
            this.labelEx8.BackColor = System.Drawing.Color.Transparent;
            this.labelEx8.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx8.FontSize = 10;
            this.labelEx8.ForeColor = System.Drawing.Color.White;
            this.labelEx8.IsBold = false;
            this.labelEx8.IsThemeTxt = true;
            this.labelEx8.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.labelEx8.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.labelEx8.Location = new System.Drawing.Point(14, 392);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Size = new System.Drawing.Size(51, 20);
            this.labelEx8.TabIndex = 118;
            this.labelEx8.Text = "口味：";
            this.labelEx8.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // qudan
            //
            this.qudan.BackColor = System.Drawing.Color.Transparent;
            this.qudan.ConerRadius = 10;
            this.qudan.DecimalPlaces = 2;
            this.qudan.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.qudan.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.qudan.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.qudan.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.qudan.IconText = null;
            this.qudan.IsAllowShowRect = true;
            this.qudan.IsGoodSearch = false;
            this.qudan.IsNegatice = false;
            this.qudan.IsRadius = true;
            this.qudan.IsShowIcon = false;
            this.qudan.IsShowRect = true;
            this.qudan.IsThemeTxt = true;
            this.qudan.Location = new System.Drawing.Point(144, 195);
            this.qudan.Margin = new System.Windows.Forms.Padding(4);
            this.qudan.MaxLength = 32767;
            this.qudan.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.qudan.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.qudan.Name = "qudan";
            this.qudan.Padding = new System.Windows.Forms.Padding(7);
            this.qudan.PasswordChar = '\0';
            this.qudan.PromptColor = System.Drawing.Color.Gray;
            this.qudan.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.qudan.PromptText = "";
            this.qudan.ReadOnly = true;
            this.qudan.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.qudan.RectWidth = 1;
            this.qudan.SelectionStart = 0;
            this.qudan.Size = new System.Drawing.Size(100, 35);
            this.qudan.TabIndex = 117;
            this.qudan.ThemeColor = ThemeColorEnum.Green;
            this.qudan.TxtContent = "";
            this.qudan.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.qudan.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.qudan.TxtType = TxtInputType.Normal;
            this.qudan.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.qudan.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.qudan.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // dianjiluruhuiyuan
            //
            this.dianjiluruhuiyuan.BackColor = System.Drawing.Color.Transparent;
            this.dianjiluruhuiyuan.ConerRadius = 10;
            this.dianjiluruhuiyuan.DecimalPlaces = 2;
            this.dianjiluruhuiyuan.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.dianjiluruhuiyuan.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.dianjiluruhuiyuan.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.dianjiluruhuiyuan.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.dianjiluruhuiyuan.IconText = null;
            this.dianjiluruhuiyuan.IsAllowShowRect = true;
            this.dianjiluruhuiyuan.IsGoodSearch = false;
            this.dianjiluruhuiyuan.IsNegatice = false;
            this.dianjiluruhuiyuan.IsRadius = true;
            this.dianjiluruhuiyuan.IsShowIcon = false;
            this.dianjiluruhuiyuan.IsShowRect = true;
            this.dianjiluruhuiyuan.IsThemeTxt = true;
            this.dianjiluruhuiyuan.Location = new System.Drawing.Point(144, 158);
            this.dianjiluruhuiyuan.Margin = new System.Windows.Forms.Padding(4);
            this.dianjiluruhuiyuan.MaxLength = 32767;
            this.dianjiluruhuiyuan.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.dianjiluruhuiyuan.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.dianjiluruhuiyuan.Name = "dianjiluruhuiyuan";
            this.dianjiluruhuiyuan.Padding = new System.Windows.Forms.Padding(7);
            this.dianjiluruhuiyuan.PasswordChar = '\0';
            this.dianjiluruhuiyuan.PromptColor = System.Drawing.Color.Gray;
            this.dianjiluruhuiyuan.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dianjiluruhuiyuan.PromptText = "";
            this.dianjiluruhuiyuan.ReadOnly = true;
            this.dianjiluruhuiyuan.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.dianjiluruhuiyuan.RectWidth = 1;
            this.dianjiluruhuiyuan.SelectionStart = 0;
            this.dianjiluruhuiyuan.Size = new System.Drawing.Size(100, 35);
            this.dianjiluruhuiyuan.TabIndex = 116;
            this.dianjiluruhuiyuan.ThemeColor = ThemeColorEnum.Green;
            this.dianjiluruhuiyuan.TxtContent = "";
            this.dianjiluruhuiyuan.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.dianjiluruhuiyuan.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.dianjiluruhuiyuan.TxtType = TxtInputType.Normal;
            this.dianjiluruhuiyuan.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.dianjiluruhuiyuan.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.dianjiluruhuiyuan.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // huiyuantuika
            //
            this.huiyuantuika.BackColor = System.Drawing.Color.Transparent;
            this.huiyuantuika.ConerRadius = 10;
            this.huiyuantuika.DecimalPlaces = 2;
            this.huiyuantuika.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.huiyuantuika.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.huiyuantuika.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.huiyuantuika.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.huiyuantuika.IconText = null;
            this.huiyuantuika.IsAllowShowRect = true;
            this.huiyuantuika.IsGoodSearch = false;
            this.huiyuantuika.IsNegatice = false;
            this.huiyuantuika.IsRadius = true;
            this.huiyuantuika.IsShowIcon = false;
            this.huiyuantuika.IsShowRect = true;
            this.huiyuantuika.IsThemeTxt = true;
            this.huiyuantuika.Location = new System.Drawing.Point(144, 121);
            this.huiyuantuika.Margin = new System.Windows.Forms.Padding(4);
            this.huiyuantuika.MaxLength = 32767;
            this.huiyuantuika.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.huiyuantuika.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.huiyuantuika.Name = "huiyuantuika";
            this.huiyuantuika.Padding = new System.Windows.Forms.Padding(7);
            this.huiyuantuika.PasswordChar = '\0';
            this.huiyuantuika.PromptColor = System.Drawing.Color.Gray;
            this.huiyuantuika.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.huiyuantuika.PromptText = "";
            this.huiyuantuika.ReadOnly = true;
            this.huiyuantuika.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.huiyuantuika.RectWidth = 1;
            this.huiyuantuika.SelectionStart = 0;
            this.huiyuantuika.Size = new System.Drawing.Size(100, 35);
            this.huiyuantuika.TabIndex = 115;
            this.huiyuantuika.ThemeColor = ThemeColorEnum.Green;
            this.huiyuantuika.TxtContent = "";
            this.huiyuantuika.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.huiyuantuika.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.huiyuantuika.TxtType = TxtInputType.Normal;
            this.huiyuantuika.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.huiyuantuika.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.huiyuantuika.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // danpinzhekou
            //
            this.danpinzhekou.BackColor = System.Drawing.Color.Transparent;
            this.danpinzhekou.ConerRadius = 10;
            this.danpinzhekou.DecimalPlaces = 2;
            this.danpinzhekou.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.danpinzhekou.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.danpinzhekou.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.danpinzhekou.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.danpinzhekou.IconText = null;
            this.danpinzhekou.IsAllowShowRect = true;
            this.danpinzhekou.IsGoodSearch = false;
            this.danpinzhekou.IsNegatice = false;
            this.danpinzhekou.IsRadius = true;
            this.danpinzhekou.IsShowIcon = false;
            this.danpinzhekou.IsShowRect = true;
            this.danpinzhekou.IsThemeTxt = true;
            this.danpinzhekou.Location = new System.Drawing.Point(144, 84);
            this.danpinzhekou.Margin = new System.Windows.Forms.Padding(4);
            this.danpinzhekou.MaxLength = 32767;
            this.danpinzhekou.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.danpinzhekou.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.danpinzhekou.Name = "danpinzhekou";
            this.danpinzhekou.Padding = new System.Windows.Forms.Padding(7);
            this.danpinzhekou.PasswordChar = '\0';
            this.danpinzhekou.PromptColor = System.Drawing.Color.Gray;
            this.danpinzhekou.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.danpinzhekou.PromptText = "";
            this.danpinzhekou.ReadOnly = true;
            this.danpinzhekou.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.danpinzhekou.RectWidth = 1;
            this.danpinzhekou.SelectionStart = 0;
            this.danpinzhekou.Size = new System.Drawing.Size(100, 35);
            this.danpinzhekou.TabIndex = 114;
            this.danpinzhekou.ThemeColor = ThemeColorEnum.Green;
            this.danpinzhekou.TxtContent = "";
            this.danpinzhekou.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.danpinzhekou.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.danpinzhekou.TxtType = TxtInputType.Normal;
            this.danpinzhekou.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.danpinzhekou.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.danpinzhekou.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // gaijia
            //
            this.gaijia.BackColor = System.Drawing.Color.Transparent;
            this.gaijia.ConerRadius = 10;
            this.gaijia.DecimalPlaces = 2;
            this.gaijia.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.gaijia.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.gaijia.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.gaijia.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.gaijia.IconText = null;
            this.gaijia.IsAllowShowRect = true;
            this.gaijia.IsGoodSearch = false;
            this.gaijia.IsNegatice = false;
            this.gaijia.IsRadius = true;
            this.gaijia.IsShowIcon = false;
            this.gaijia.IsShowRect = true;
            this.gaijia.IsThemeTxt = true;
            this.gaijia.Location = new System.Drawing.Point(144, 47);
            this.gaijia.Margin = new System.Windows.Forms.Padding(4);
            this.gaijia.MaxLength = 32767;
            this.gaijia.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.gaijia.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.gaijia.Name = "gaijia";
            this.gaijia.Padding = new System.Windows.Forms.Padding(7);
            this.gaijia.PasswordChar = '\0';
            this.gaijia.PromptColor = System.Drawing.Color.Gray;
            this.gaijia.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gaijia.PromptText = "";
            this.gaijia.ReadOnly = true;
            this.gaijia.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.gaijia.RectWidth = 1;
            this.gaijia.SelectionStart = 0;
            this.gaijia.Size = new System.Drawing.Size(100, 35);
            this.gaijia.TabIndex = 113;
            this.gaijia.ThemeColor = ThemeColorEnum.Green;
            this.gaijia.TxtContent = "";
            this.gaijia.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.gaijia.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.gaijia.TxtType = TxtInputType.Normal;
            this.gaijia.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.gaijia.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.gaijia.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // luruxiugaishuliang
            //
            this.luruxiugaishuliang.BackColor = System.Drawing.Color.Transparent;
            this.luruxiugaishuliang.ConerRadius = 10;
            this.luruxiugaishuliang.DecimalPlaces = 2;
            this.luruxiugaishuliang.FillColor = System.Drawing.Color.FromArgb(51, 61, 75);
            this.luruxiugaishuliang.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.luruxiugaishuliang.IconFont = new System.Drawing.Font("微软雅黑", 10F);
            this.luruxiugaishuliang.IconForeColor = System.Drawing.Color.FromArgb(2, 190, 187);
            this.luruxiugaishuliang.IconText = null;
            this.luruxiugaishuliang.IsAllowShowRect = true;
            this.luruxiugaishuliang.IsGoodSearch = false;
            this.luruxiugaishuliang.IsNegatice = false;
            this.luruxiugaishuliang.IsRadius = true;
            this.luruxiugaishuliang.IsShowIcon = false;
            this.luruxiugaishuliang.IsShowRect = true;
            this.luruxiugaishuliang.IsThemeTxt = true;
            this.luruxiugaishuliang.Location = new System.Drawing.Point(144, 10);
            this.luruxiugaishuliang.Margin = new System.Windows.Forms.Padding(4);
            this.luruxiugaishuliang.MaxLength = 32767;
            this.luruxiugaishuliang.MaxValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.luruxiugaishuliang.MinValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
            this.luruxiugaishuliang.Name = "luruxiugaishuliang";
            this.luruxiugaishuliang.Padding = new System.Windows.Forms.Padding(7);
            this.luruxiugaishuliang.PasswordChar = '\0';
            this.luruxiugaishuliang.PromptColor = System.Drawing.Color.Gray;
            this.luruxiugaishuliang.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.luruxiugaishuliang.PromptText = "";
            this.luruxiugaishuliang.ReadOnly = true;
            this.luruxiugaishuliang.RectColor = System.Drawing.Color.FromArgb(68, 80, 95);
            this.luruxiugaishuliang.RectWidth = 1;
            this.luruxiugaishuliang.SelectionStart = 0;
            this.luruxiugaishuliang.Size = new System.Drawing.Size(100, 35);
            this.luruxiugaishuliang.TabIndex = 112;
            this.luruxiugaishuliang.ThemeColor = ThemeColorEnum.Green;
            this.luruxiugaishuliang.TxtContent = "";
            this.luruxiugaishuliang.TxtFillColor = System.Drawing.Color.FromArgb(61, 67, 71);
            this.luruxiugaishuliang.TxtFont = new System.Drawing.Font("微软雅黑", 12F);
            this.luruxiugaishuliang.TxtType = TxtInputType.Normal;
            this.luruxiugaishuliang.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.luruxiugaishuliang.TextBoxLeave += new System.EventHandler(this.RadiusTextBoxEx_Leave);
            this.luruxiugaishuliang.TextBoxKeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            //
            // metroLabel46
            //
            this.metroLabel46.AutoSize = true;
            this.metroLabel46.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel46.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel46.FontSize = 10;
            this.metroLabel46.ForeColor = System.Drawing.Color.White;
            this.metroLabel46.IsBold = false;
            this.metroLabel46.IsThemeTxt = true;
            this.metroLabel46.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel46.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel46.Location = new System.Drawing.Point(12, 204);
            this.metroLabel46.Name = "metroLabel46";
            this.metroLabel46.Size = new System.Drawing.Size(51, 20);
            this.metroLabel46.TabIndex = 110;
            this.metroLabel46.Text = "取单：";
            this.metroLabel46.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // metroLabel5
            //
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel5.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel5.FontSize = 10;
            this.metroLabel5.ForeColor = System.Drawing.Color.White;
            this.metroLabel5.IsBold = false;
            this.metroLabel5.IsThemeTxt = true;
            this.metroLabel5.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel5.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel5.Location = new System.Drawing.Point(12, 167);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(79, 20);
            this.metroLabel5.TabIndex = 102;
            this.metroLabel5.Text = "录入会员：";
            this.metroLabel5.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // panel_page
            //
            this.panel_page.Controls.Add(this.btnpagedown);
            this.panel_page.Controls.Add(this.btnpageup);
            this.panel_page.Controls.Add(this.label_page);
            this.panel_page.Location = new System.Drawing.Point(18, 549);
            this.panel_page.Name = "panel_page";
            this.panel_page.Size = new System.Drawing.Size(253, 47);
            this.panel_page.TabIndex = 85;
            //
            // btnpagedown
            //
            this.btnpagedown.BackColor = System.Drawing.Color.Transparent;
            this.btnpagedown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnpagedown.BackgroundImage")));
            this.btnpagedown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpagedown.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnpagedown.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnpagedown.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnpagedown.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PageNext_Big;
            this.btnpagedown.BtnText = "";
            this.btnpagedown.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnpagedown.ConerRadius = 10;
            this.btnpagedown.CtlName = null;
            this.btnpagedown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnpagedown.FillColor = System.Drawing.Color.Transparent;
            this.btnpagedown.ImgBtn_TransFillColor = true;
            this.btnpagedown.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpagedown.IsAllowCheckd = false;
            this.btnpagedown.IsAllowShowRect = true;
            this.btnpagedown.IsChecked = false;
            this.btnpagedown.IsChecked_Tips = false;
            this.btnpagedown.IsClickCancel = true;
            this.btnpagedown.IsRadioButton = false;
            this.btnpagedown.IsRadius = false;
            this.btnpagedown.IsShowRect = false;
            this.btnpagedown.IsShowTips = false;
            this.btnpagedown.IsThemeButton = true;
            this.btnpagedown.Location = new System.Drawing.Point(157, 1);
            this.btnpagedown.Name = "btnpagedown";
            this.btnpagedown.RadioButtonGroup = "";
            this.btnpagedown.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnpagedown.RectWidth = 1;
            this.btnpagedown.Size = new System.Drawing.Size(65, 45);
            this.btnpagedown.TabIndex = 28;
            this.btnpagedown.TabStop = false;
            this.btnpagedown.Tag = "firstdown";
            this.btnpagedown.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.btnpagedown.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnpagedown.TipsForeColor = System.Drawing.Color.White;
            this.btnpagedown.TipsText = "";
            this.btnpagedown.BtnClick += new System.EventHandler(this.btnPageDown_Click);
            //
            // btnpageup
            //
            this.btnpageup.BackColor = System.Drawing.Color.Transparent;
            this.btnpageup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnpageup.BackgroundImage")));
            this.btnpageup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpageup.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnpageup.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnpageup.BtnForeColor = System.Drawing.Color.FromArgb(0, 192, 188);
            this.btnpageup.BtnImgType = belbebex.pos.ui.themes.BtnImgType.PagePre_Big;
            this.btnpageup.BtnText = "";
            this.btnpageup.BtnType = belbebex.pos.ui.themes.BtnType.Img;
            this.btnpageup.ConerRadius = 10;
            this.btnpageup.CtlName = null;
            this.btnpageup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnpageup.FillColor = System.Drawing.Color.Transparent;
            this.btnpageup.ImgBtn_TransFillColor = true;
            this.btnpageup.ImgLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnpageup.IsAllowCheckd = false;
            this.btnpageup.IsAllowShowRect = true;
            this.btnpageup.IsChecked = false;
            this.btnpageup.IsChecked_Tips = false;
            this.btnpageup.IsClickCancel = true;
            this.btnpageup.IsRadioButton = false;
            this.btnpageup.IsRadius = false;
            this.btnpageup.IsShowRect = false;
            this.btnpageup.IsShowTips = false;
            this.btnpageup.IsThemeButton = true;
            this.btnpageup.Location = new System.Drawing.Point(29, 1);
            this.btnpageup.Name = "btnpageup";
            this.btnpageup.RadioButtonGroup = "";
            this.btnpageup.RectColor = System.Drawing.Color.FromArgb(56, 206, 203);
            this.btnpageup.RectWidth = 1;
            this.btnpageup.Size = new System.Drawing.Size(68, 45);
            this.btnpageup.TabIndex = 28;
            this.btnpageup.TabStop = false;
            this.btnpageup.Tag = "firstup";
            this.btnpageup.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            this.btnpageup.TipsBackColor = System.Drawing.Color.Transparent;
            this.btnpageup.TipsForeColor = System.Drawing.Color.White;
            this.btnpageup.TipsText = "";
            //
            // label_page
            //
            this.label_page.AutoSize = true;
            this.label_page.BackColor = System.Drawing.Color.Transparent;
            this.label_page.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_page.ForeColor = System.Drawing.Color.White;
            this.label_page.Location = new System.Drawing.Point(110, 18);
            this.label_page.Name = "label_page";
            this.label_page.Size = new System.Drawing.Size(31, 16);
            this.label_page.TabIndex = 84;
            this.label_page.Text = "1/2";
            //
            // metroLabel22
            //
            this.metroLabel22.AutoSize = true;
            this.metroLabel22.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel22.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel22.FontSize = 10;
            this.metroLabel22.ForeColor = System.Drawing.Color.White;
            this.metroLabel22.IsBold = false;
            this.metroLabel22.IsThemeTxt = true;
            this.metroLabel22.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel22.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel22.Location = new System.Drawing.Point(12, 131);
            this.metroLabel22.Name = "metroLabel22";
            this.metroLabel22.Size = new System.Drawing.Size(79, 20);
            this.metroLabel22.TabIndex = 30;
            this.metroLabel22.Text = "会员退卡：";
            this.metroLabel22.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // metroLabel41
            //
            this.metroLabel41.AutoSize = true;
            this.metroLabel41.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel41.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel41.FontSize = 10;
            this.metroLabel41.ForeColor = System.Drawing.Color.White;
            this.metroLabel41.IsBold = false;
            this.metroLabel41.IsThemeTxt = true;
            this.metroLabel41.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel41.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel41.Location = new System.Drawing.Point(12, 20);
            this.metroLabel41.Name = "metroLabel41";
            this.metroLabel41.Size = new System.Drawing.Size(107, 20);
            this.metroLabel41.TabIndex = 22;
            this.metroLabel41.Text = "录入修改数量：";
            this.metroLabel41.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // metroLabel40
            //
            this.metroLabel40.AutoSize = true;
            this.metroLabel40.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel40.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel40.FontSize = 10;
            this.metroLabel40.ForeColor = System.Drawing.Color.White;
            this.metroLabel40.IsBold = false;
            this.metroLabel40.IsThemeTxt = true;
            this.metroLabel40.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel40.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel40.Location = new System.Drawing.Point(12, 57);
            this.metroLabel40.Name = "metroLabel40";
            this.metroLabel40.Size = new System.Drawing.Size(51, 20);
            this.metroLabel40.TabIndex = 23;
            this.metroLabel40.Text = "改价：";
            this.metroLabel40.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // metroLabel39
            //
            this.metroLabel39.AutoSize = true;
            this.metroLabel39.BackColor = System.Drawing.Color.Transparent;
            this.metroLabel39.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel39.FontSize = 10;
            this.metroLabel39.ForeColor = System.Drawing.Color.White;
            this.metroLabel39.IsBold = false;
            this.metroLabel39.IsThemeTxt = true;
            this.metroLabel39.LabelFont = new System.Drawing.Font("微软雅黑", 10F);
            this.metroLabel39.LabelType = belbebex.pos.ui.themes.LabelType.Label_1;
            this.metroLabel39.Location = new System.Drawing.Point(12, 97);
            this.metroLabel39.Name = "metroLabel39";
            this.metroLabel39.Size = new System.Drawing.Size(79, 20);
            this.metroLabel39.TabIndex = 24;
            this.metroLabel39.Text = "单品折扣：";
            this.metroLabel39.ThemeColor = belbebex.pos.ui.ThemeColorEnum.Green;
            //
            // shortcut_center
            //
            this.shortcut_center.BackColor = System.Drawing.Color.Transparent;
            this.shortcut_center.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.shortcut_center.Controls.Add(this.TGCheck);
            this.shortcut_center.Controls.Add(this.labelEx27);
            this.shortcut_center.Controls.Add(this.AreaQryStock);
            this.shortcut_center.Controls.Add(this.labelEx26);
            this.shortcut_center.Controls.Add(this.LastPrint);
            this.shortcut_center.Controls.Add(this.UnCodeGood);
            this.shortcut_center.Controls.Add(this.labelEx2);
            this.shortcut_center.Controls.Add(this.labelEx1);
            this.shortcut_center.Controls.Add(this.diancanshuliangjian);
            this.shortcut_center.Controls.Add(this.diancanshuliangjia);
            this.shortcut_center.Controls.Add(this.caipinzengsong);
            this.shortcut_center.Controls.Add(this.caipinshanchu);
            this.shortcut_center.Controls.Add(this.zhengdanbeizhu);
            this.shortcut_center.Controls.Add(this.shujugengxin);
            this.shortcut_center.Controls.Add(this.kaiqianxiang);
            this.shortcut_center.Controls.Add(this.tuihuo);
            this.shortcut_center.Controls.Add(this.jiezhang);
            this.shortcut_center.Controls.Add(this.maluru);
            this.shortcut_center.Controls.Add(this.guadanqudan);
            this.shortcut_center.Controls.Add(this.qingkong);
            this.shortcut_center.Controls.Add(this.metroLabel23);
            this.shortcut_center.Controls.Add(this.metroLabel24);
            this.shortcut_center.Controls.Add(this.metroLabel25);
            this.shortcut_center.Controls.Add(this.metroLabel26);
            this.shortcut_center.Controls.Add(this.metroLabel27);
            this.shortcut_center.Controls.Add(this.metroLabel28);
            this.shortcut_center.Controls.Add(this.metroLabel29);
            this.shortcut_center.Controls.Add(this.metroLabel30);
            this.shortcut_center.Controls.Add(this.metroLabel31);
            this.shortcut_center.Controls.Add(this.metroLabel32);
            this.shortcut_center.Controls.Add(this.metroLabel42);
            this.shortcut_center.Controls.Add(this.metroLabel43);
            this.shortcut_center.Controls.Add(this.metroLabel2);
            this.shortcut_center.Dock = System.Windows.Forms.DockStyle.Left;
            this.shortcut_center.Location = new System.Drawing.Point(290, 0);
            this.shortcut_center.Name = "shortcut_center";
            this.shortcut_center.Size = new System.Drawing.Size(280, 657);
            this.shortcut_center.TabIndex = 3;
        }
  }
}
