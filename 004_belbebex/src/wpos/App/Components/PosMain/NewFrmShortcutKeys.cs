/*
 * Declares the fields and constructor of a partial Windows Forms dialog derived from
 * BaseCornerDialog. The dialog is built from many RadiusTextBoxEx entry boxes with LabelEx
 * captions, laid out on two body panels that each have their own page-up and page-down buttons.
 * Besides the controls, the class keeps working state: a PosConfigBC instance, a list of accepted
 * key characters, a page number, a paging flag, a table of function-key names, a KeyboardHook and
 * a reference to one text box. The constructor builds the controls, turns on the process-wide
 * cross-thread check, loads the key characters and logs.
 */
using belbebex.pos.ui.Controls;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.ui.metro.Controls;
using belbebex.wpos.App;
using belbebex.wpos.App.Common;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosPayOut.Controller;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewFrmShortcutKeys : BaseCornerDialog
    {
        /// <summary>
        /// Field initializers run before the BaseCornerDialog constructor and before
        /// InitializeComponent, so this instance already exists when construction starts; each
        /// dialog gets its own.
        /// </summary>
        private PosConfigBC _posConfigBc = new PosConfigBC();
        /// <summary>
        /// Starts as an empty list so it is never null during construction; the constructor then
        /// replaces it with the result of GetCorrectKeyChars.
        /// </summary>
        private List<char> correctKeyChars = new List<char>();
        /// <summary>
        /// Starts at 1 for every newly created dialog.
        /// </summary>
        private int page = 1;
        /// <summary>
        /// Starts true; the constructor leaves it unchanged.
        /// </summary>
        private bool isAllowTurnPage = true;
        /// <summary>
        /// Index 0 holds the bare "F" and indexes 1 to 12 hold "F1" to "F12", so a function-key
        /// number can be used directly as the index: Fstr[5] is "F5". Indexing with 13 or more
        /// throws IndexOutOfRangeException.
        /// </summary>
        private string[] Fstr = { "F", "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12" };
        private bool isSpecialLegal = false;
        KeyboardHook kh = new KeyboardHook();
        /// <summary>
        /// Holds no text box after construction, so anything reading it must allow for null.
        /// </summary>
        RadiusTextBoxEx txt = null;

        /// <summary>
        /// No initializer here, so it stays null unless assigned.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// These two labels are the only public controls, so code outside the dialog can set them
        /// directly; every other control field is private.
        /// </summary>
        public LabelEx lbltitile;
        public LabelEx lbltext;
        private Label label_Notice;
        private Panel pnlBodyPage2;
        private Panel shortcut_left_next;
        private Panel pnlBodyPage1;
        private Panel shortcut_right;
        private LabelEx metroLabel46;
        private LabelEx metroLabel5;
        private Panel panel_page;
        private BtnEx btnpagedown;
        private BtnEx btnpageup;
        private Label label_page;
        private LabelEx metroLabel22;
        private LabelEx metroLabel41;
        private LabelEx metroLabel40;
        private LabelEx metroLabel39;
        private Panel shortcut_center;
        private LabelEx metroLabel23;
        private LabelEx metroLabel24;
        private LabelEx metroLabel25;
        private LabelEx metroLabel26;
        private LabelEx metroLabel27;
        private LabelEx metroLabel28;
        private LabelEx metroLabel29;
        private LabelEx metroLabel30;
        private LabelEx metroLabel31;
        private LabelEx metroLabel32;
        private LabelEx metroLabel42;
        private LabelEx metroLabel43;
        private LabelEx metroLabel2;
        private Panel shortcut_left;
        private LabelEx metroLabel19;
        private LabelEx label3;
        private LabelEx label2;
        private LabelEx label1;
        private LabelEx metroLabel20;
        private LabelEx metroLabel18;
        private LabelEx metroLabel17;
        private LabelEx metroLabel16;
        private LabelEx metroLabel15;
        private LabelEx metroLabel14;
        private LabelEx metroLabel13;
        private LabelEx metroLabel12;
        private LabelEx metroLabel11;
        private LabelEx metroLabel10;
        private LabelEx metroLabel9;
        private LabelEx metroLabel1;
        private Label label4;
        /// <summary>
        /// Each RadiusTextBoxEx field is a separate entry box with no shared collection, so code
        /// that must visit every box has to name each field.
        /// </summary>
        private RadiusTextBoxEx diancanshuliangjian;
        private RadiusTextBoxEx diancanshuliangjia;
        private RadiusTextBoxEx caipinzengsong;
        private RadiusTextBoxEx caipinshanchu;
        private RadiusTextBoxEx zhengdanbeizhu;
        private RadiusTextBoxEx shujugengxin;
        private RadiusTextBoxEx kaiqianxiang;
        private RadiusTextBoxEx tuihuo;
        private RadiusTextBoxEx jiezhang;
        private RadiusTextBoxEx maluru;
        private RadiusTextBoxEx guadanqudan;
        private RadiusTextBoxEx qingkong;
        private RadiusTextBoxEx qiehuandaokawu;
        private RadiusTextBoxEx qiehuanzhiguqing;
        private RadiusTextBoxEx qiehuanzhibaobiao;
        private RadiusTextBoxEx qiehuanzhishezhi;
        private RadiusTextBoxEx qiehuanzhizhangdan;
        private RadiusTextBoxEx qiehuandaodingdan;
        private RadiusTextBoxEx jiaoban;
        private RadiusTextBoxEx suoping;
        private RadiusTextBoxEx qiehuanshouyin;
        private RadiusTextBoxEx qudan;
        private RadiusTextBoxEx dianjiluruhuiyuan;
        private RadiusTextBoxEx huiyuantuika;
        private RadiusTextBoxEx danpinzhekou;
        private RadiusTextBoxEx gaijia;
        private RadiusTextBoxEx luruxiugaishuliang;
        private BtnEx btnEdit;
        private MetroCheckBox checkBoxOpenShortKeyShow;
        private LabelEx labelEx1;
        private RadiusTextBoxEx UnCodeGood;
        private RadiusTextBoxEx zhifubao;
        private RadiusTextBoxEx chuzhizhifu;
        private RadiusTextBoxEx xianjinzhifu;
        private RadiusTextBoxEx zhengdanzhekou;
        private RadiusTextBoxEx zhengdanyouhui;
        private LabelEx metroLabel33;
        private LabelEx metroLabel34;
        private LabelEx metroLabel35;
        private LabelEx metroLabel37;
        private LabelEx metroLabel38;
        private LabelEx metroLabel45;
        private RadiusTextBoxEx LastPrint;
        private LabelEx labelEx2;
        private RadiusTextBoxEx kuaijiezhifu2;
        private RadiusTextBoxEx kuaijiezhifu1;
        private LabelEx metroLabel6;
        private LabelEx metroLabel7;
        private LabelEx metroLabel8;
        private RadiusTextBoxEx AutomationPrintSatement;
        private RadiusTextBoxEx jifenzhifu;
        private RadiusTextBoxEx huizhifu;
        private LabelEx metroLabel36;
        private RadiusTextBoxEx weixinzhifu;
        private LabelEx metroLabel21;
        private LabelEx metroLabel59;
        private LabelEx metroLabel4;
        private LabelEx metroLabel44;
        private LabelEx label5;
        private RadiusTextBoxEx KuaiSuJianDang;
        private RadiusTextBoxEx KouWei;
        private RadiusTextBoxEx DaoGouYuan;
        private RadiusTextBoxEx LuRuXuHao;
        private RadiusTextBoxEx DianHuaWaiMai;
        private RadiusTextBoxEx ShouQuan;
        private LabelEx labelEx3;
        private LabelEx labelEx4;
        private LabelEx labelEx5;
        private LabelEx labelEx6;
        private LabelEx labelEx7;
        private LabelEx labelEx8;
        private RadiusTextBoxEx GuiGe;
        private LabelEx labelEx9;
        private Panel metroPanel3;
        private RadiusTextBoxEx PiLiangWanCheng;
        private RadiusTextBoxEx JieShouDingDan;
        private LabelEx labelEx20;
        private RadiusTextBoxEx kawuchuzhichaxun;
        private LabelEx label6;
        private LabelEx labelEx18;
        private LabelEx label7;
        private RadiusTextBoxEx kawujifentiaozheng;
        private LabelEx label8;
        private RadiusTextBoxEx kawuhuiyuantingyong;
        private LabelEx metroLabel58;
        private LabelEx metroLabel56;
        private RadiusTextBoxEx kawuxinzenghuiyuan;
        private LabelEx metroLabel57;
        private Panel panel38;
        private BtnEx btnpagedown_next;
        private BtnEx btnpageup_next;
        private Label label9;
        private LabelEx metroLabel48;
        private LabelEx metroLabel52;
        private LabelEx metroLabel51;
        private LabelEx metroLabel49;
        private LabelEx metroLabel50;
        private Panel metroPanel4;
        private RadiusTextBoxEx CrossPosReturn;
        private LabelEx labelEx19;
        private RadiusTextBoxEx ChongDaChuDa;
        private LabelEx labelEx15;
        private RadiusTextBoxEx TuiCiDan;
        private RadiusTextBoxEx ChongDaDanJu;
        private RadiusTextBoxEx TongBuShangChuan;
        private RadiusTextBoxEx TuiKuanTuiHuo;
        private LabelEx labelEx10;
        private LabelEx labelEx11;
        private LabelEx labelEx12;
        private LabelEx labelEx13;
        private LabelEx labelEx14;
        private RadiusTextBoxEx ZDYPayment5;
        /// <summary>
        /// The five combo boxes mcbZDYPayment1 to mcbZDYPayment5 carry the same numbers as the text
        /// boxes ZDYPayment1 to ZDYPayment5; they are declared out of numeric order.
        /// </summary>
        private MetroComboBox mcbZDYPayment5;
        private LabelEx metroLabel63;
        private RadiusTextBoxEx ZDYPayment4;
        private RadiusTextBoxEx ZDYPayment3;
        private RadiusTextBoxEx ZDYPayment2;
        private MetroComboBox mcbZDYPayment3;
        private LabelEx metroLabel54;
        private LabelEx metroLabel62;
        private LabelEx metroLabel61;
        private MetroComboBox mcbZDYPayment2;
        private MetroComboBox mcbZDYPayment4;
        private RadiusTextBoxEx ShuaXin;
        private LabelEx labelEx16;
        private LabelEx labelEx17;
        private RadiusTextBoxEx AntiCheckout;
        private LabelEx labelEx21;
        private RadiusTextBoxEx BillWriteOff;
        private LabelEx labelEx22;
        private RadiusTextBoxEx barcodedownload;
        private LabelEx labelEx23;
        private RadiusTextBoxEx ZDYPayment1;
        private LabelEx metroLabel47;
        private MetroComboBox mcbZDYPayment1;
        private RadiusTextBoxEx ModifyChange;
        private RadiusTextBoxEx AllChangeStored;
        private LabelEx labelEx24;
        private LabelEx labelEx25;
        private RadiusTextBoxEx AreaQryStock;
        private LabelEx labelEx26;
        private RadiusTextBoxEx TGCheck;
        private LabelEx labelEx27;
        private RadiusTextBoxEx jhtg;
        private LabelEx labelEx28;
        private RadiusTextBoxEx yhq;
        private LabelEx labelEx29;
        private RadiusTextBoxEx pricetagprint;
        private LabelEx labelEx30;
        private RadiusTextBoxEx MZKQry;
        private LabelEx labelEx31;

        /// <summary>
        /// The order of construction matters. The field initializers run first, then
        /// InitializeComponent, then the static flag is set, then the key-character list is loaded,
        /// and the log entry comes last.
        /// </summary>
        public NewFrmShortcutKeys()
        {
            // Has to come first because it creates the controls declared above; any of them
            // touched before this call would still be null.
            InitializeComponent();
            // CheckForIllegalCrossThreadCalls is static on Control, so this affects every control
            // in the process, not only this dialog. While it is true, accessing a control from a
            // thread other than its creator throws InvalidOperationException, so background work
            // must marshal back with Invoke or BeginInvoke.
            CheckForIllegalCrossThreadCalls = true;
            // Computed once per dialog instance here and stored, replacing the empty list from the
            // field initializer.
            this.correctKeyChars = GetCorrectKeyChars();
            // Reached only after InitializeComponent and GetCorrectKeyChars have both returned
            // without throwing.
            _log.Debug($"快捷键设置页面构造函数方法");
        }
    }
}
