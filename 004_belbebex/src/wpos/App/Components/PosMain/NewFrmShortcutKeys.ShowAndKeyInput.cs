/*
 * Fills the shortcut-key dialog from the logged-in user's shortcut settings and captures new key
 * strokes typed into its boxes. On load, the form may hide the qudan row and move the rows below
 * it up, then ShowInfo writes each shortcut's key string into the text box of the same name and
 * binds the five custom payment pickers. For each key, textBox_KeyDown runs before
 * textBox_KeyPress. KeyDown records the focused box in txt, resets or sets isSpecialLegal, and
 * writes modifier or function-key text, while KeyPress filters which characters reach the box.
 * button_ok_Click checks the box last recorded in txt before closing.
 */
using log4net;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.UserControls;
using belbebex.wpos.App.Components.PosTrade;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace belbebex.wpos.App.Components.PosMain
{
    public partial class NewFrmShortcutKeys : belbebex.pos.ui.Forms.BaseCornerDialog
    {
        // 显示快捷键信息
        private void ShowInfo()
        {
            // All UI updates live in one delegate so they can be marshalled to the UI thread as a
            // unit; each text box gets the KeyString of the shortcut whose name matches the box's
            // own name.
            Action UpdateUiAction = () =>
            {
                qiehuanshouyin.Text = CurrUserLogin.GetShortCutByName("qiehuanshouyin").KeyString;      // 切换收银员
                suoping.Text = CurrUserLogin.GetShortCutByName("suoping").KeyString;         // 锁屏
                jiaoban.Text = CurrUserLogin.GetShortCutByName("jiaoban").KeyString;         // 交班
                qiehuandaodingdan.Text = CurrUserLogin.GetShortCutByName("qiehuandaodingdan").KeyString;      // 切换订单界面
                qiehuanzhizhangdan.Text = CurrUserLogin.GetShortCutByName("qiehuanzhizhangdan").KeyString;      // 切换至账单
                qiehuanzhishezhi.Text = CurrUserLogin.GetShortCutByName("qiehuanzhishezhi").KeyString;      // 切换至设置
                qiehuanzhibaobiao.Text = CurrUserLogin.GetShortCutByName("qiehuanzhibaobiao").KeyString;      // 切换至报表
                qiehuanzhiguqing.Text = CurrUserLogin.GetShortCutByName("qiehuanzhiguqing").KeyString;      // 切换至估清
                qingkong.Text = CurrUserLogin.GetShortCutByName("qingkong").KeyString;   // 清空
                guadanqudan.Text = CurrUserLogin.GetShortCutByName("guadanqudan").KeyString;         // 挂单/取单
                maluru.Text = CurrUserLogin.GetShortCutByName("maluru").KeyString;         // 码录入
                ShouQuan.Text = CurrUserLogin.GetShortCutByName("ShouQuan").KeyString;      // 手选
                DianHuaWaiMai.Text = CurrUserLogin.GetShortCutByName("DianHuaWaiMai").KeyString;      // 电话外卖
                LuRuXuHao.Text = CurrUserLogin.GetShortCutByName("LuRuXuHao").KeyString;      // 输入序号
                DaoGouYuan.Text = CurrUserLogin.GetShortCutByName("DaoGouYuan").KeyString;      // 导购员
                KouWei.Text = CurrUserLogin.GetShortCutByName("KouWei").KeyString;      // 口味
                KuaiSuJianDang.Text = CurrUserLogin.GetShortCutByName("KuaiSuJianDang").KeyString;
                GuiGe.Text = CurrUserLogin.GetShortCutByName("GuiGe").KeyString;
                LastPrint.Text = CurrUserLogin.GetShortCutByName("LastPrint").KeyString;
                AreaQryStock.Text = CurrUserLogin.GetShortCutByName("AreaQryStock").KeyString;
                TGCheck.Text = CurrUserLogin.GetShortCutByName("TGCheck").KeyString;
                MZKQry.Text = CurrUserLogin.GetShortCutByName("MZKQry").KeyString;
                AntiCheckout.Text = CurrUserLogin.GetShortCutByName("AntiCheckout").KeyString;      // 反结账
                zhengdanbeizhu.Text = CurrUserLogin.GetShortCutByName("zhengdanbeizhu").KeyString;     // 整单备注
                tuihuo.Text = CurrUserLogin.GetShortCutByName("tuihuo").KeyString;     // 退货
                kaiqianxiang.Text = CurrUserLogin.GetShortCutByName("kaiqianxiang").KeyString;     // 开钱箱
                shujugengxin.Text = CurrUserLogin.GetShortCutByName("shujugengxin").KeyString;   // 数据更新
                caipinshanchu.Text = CurrUserLogin.GetShortCutByName("caipinshanchu").KeyString;   // 菜品删除
                caipinzengsong.Text = CurrUserLogin.GetShortCutByName("caipinzengsong").KeyString;   // 菜品赠送
                huiyuantuika.Text = CurrUserLogin.GetShortCutByName("huiyuantuika").KeyString;     // 会员退卡
                diancanshuliangjia.Text = CurrUserLogin.GetShortCutByName("diancanshuliangjia").KeyString;    // 点菜数量加
                diancanshuliangjian.Text = CurrUserLogin.GetShortCutByName("diancanshuliangjian").KeyString;       // 点菜数量减
                luruxiugaishuliang.Text = CurrUserLogin.GetShortCutByName("luruxiugaishuliang").KeyString;     // 录入/修改数量
                gaijia.Text = CurrUserLogin.GetShortCutByName("gaijia").KeyString;     // 改价
                danpinzhekou.Text = CurrUserLogin.GetShortCutByName("danpinzhekou").KeyString;     // 单品折扣
                dianjiluruhuiyuan.Text = CurrUserLogin.GetShortCutByName("dianjiluruhuiyuan").KeyString;     // 点击录入会员
                qudan.Text = CurrUserLogin.GetShortCutByName("qudan").KeyString;    //  取单
                UnCodeGood.Text = CurrUserLogin.GetShortCutByName("UnCodeGood").KeyString;  // 无码点菜按钮
                jiezhang.Text = CurrUserLogin.GetShortCutByName("jiezhang").KeyString;     // 结账
                zhengdanyouhui.Text = CurrUserLogin.GetShortCutByName("zhengdanyouhui").KeyString;     // 整单优惠
                zhengdanzhekou.Text = CurrUserLogin.GetShortCutByName("zhengdanzhekou").KeyString;     // 整单折扣
                xianjinzhifu.Text = CurrUserLogin.GetShortCutByName("xianjinzhifu").KeyString;     // 现金支付
                chuzhizhifu.Text = CurrUserLogin.GetShortCutByName("chuzhizhifu").KeyString;     // 储值支付
                zhifubao.Text = CurrUserLogin.GetShortCutByName("zhifubao").KeyString;     // 支付宝
                weixinzhifu.Text = CurrUserLogin.GetShortCutByName("weixinzhifu").KeyString;     // 微信支付
                qiehuandaokawu.Text = CurrUserLogin.GetShortCutByName("qiehuandaokawu").KeyString;   // 切换到卡务
                barcodedownload.Text = CurrUserLogin.GetShortCutByName("barcodedownload").KeyString;       // 下载条码
                pricetagprint.Text = CurrUserLogin.GetShortCutByName("pricetagprint").KeyString;       // 价签打印
                kawuxinzenghuiyuan.Text = CurrUserLogin.GetShortCutByName("kawuxinzenghuiyuan").KeyString;     // 卡务新增会员
                kawuhuiyuantingyong.Text = CurrUserLogin.GetShortCutByName("kawuhuiyuantingyong").KeyString;     // 卡务会员停用
                kawujifentiaozheng.Text = CurrUserLogin.GetShortCutByName("kawujifentiaozheng").KeyString;     // 卡务会员积分调整
                kawuchuzhichaxun.Text = CurrUserLogin.GetShortCutByName("kawuchuzhichaxun").KeyString;        // 卡务会员储值查询
                huizhifu.Text = CurrUserLogin.GetShortCutByName("huizhifu").KeyString;        // 汇旺支付
                jifenzhifu.Text = CurrUserLogin.GetShortCutByName("jifenzhifu").KeyString;        // 积分抵现

                // These two rows read through PosTrade.CurrUserLogin rather than the CurrUserLogin
                // used by every other row.
                jhtg.Text = PosTrade.CurrUserLogin.GetShortCutByName("jhtg").KeyString;        // 卡劵
                yhq.Text = PosTrade.CurrUserLogin.GetShortCutByName("yhq").KeyString;        // 优惠券
                AllChangeStored.Text = CurrUserLogin.GetShortCutByName("AllChangeStored").KeyString;        // 全部找零存储
                ModifyChange.Text = CurrUserLogin.GetShortCutByName("ModifyChange").KeyString;        // 修改找零
                kuaijiezhifu1.Text = CurrUserLogin.GetShortCutByName("kuaijiezhifu1").KeyString;        // 快捷付款1
                kuaijiezhifu2.Text = CurrUserLogin.GetShortCutByName("kuaijiezhifu2").KeyString;        // 快捷付款2
                AutomationPrintSatement.Text = CurrUserLogin.GetShortCutByName("AutomationPrintSatement").KeyString;        // 自动打印账单

                ZDYPayment1.Text = CurrUserLogin.GetShortCutByName("ZDYPayment1").KeyString;        // 自定义支付1
                ZDYPayment2.Text = CurrUserLogin.GetShortCutByName("ZDYPayment2").KeyString;        // 自定义支付2
                ZDYPayment3.Text = CurrUserLogin.GetShortCutByName("ZDYPayment3").KeyString;        // 自定义支付3
                ZDYPayment4.Text = CurrUserLogin.GetShortCutByName("ZDYPayment4").KeyString;        // 自定义支付4
                ZDYPayment5.Text = CurrUserLogin.GetShortCutByName("ZDYPayment5").KeyString;        // 自定义支付5
                TuiKuanTuiHuo.Text = CurrUserLogin.GetShortCutByName("TuiKuanTuiHuo").KeyString;        // 退款退货
                TongBuShangChuan.Text = CurrUserLogin.GetShortCutByName("TongBuShangChuan").KeyString;        // 同步会员
                ChongDaDanJu.Text = CurrUserLogin.GetShortCutByName("ChongDaDanJu").KeyString;        // 重打单据
                TuiCiDan.Text = CurrUserLogin.GetShortCutByName("TuiCiDan").KeyString;        // 退次单
                ChongDaChuDa.Text = CurrUserLogin.GetShortCutByName("ChongDaChuDa").KeyString;        // 重打厨打
                CrossPosReturn.Text = CurrUserLogin.GetShortCutByName("CrossPosReturn").KeyString;
                ShuaXin.Text = CurrUserLogin.GetShortCutByName("ShuaXin").KeyString;              // 刷新
                PiLiangWanCheng.Text = CurrUserLogin.GetShortCutByName("PiLiangWanCheng").KeyString;        // 批量完成
                JieShouDingDan.Text = CurrUserLogin.GetShortCutByName("JieShouDingDan").KeyString;        // 接受订单
                BillWriteOff.Text = CurrUserLogin.GetShortCutByName("BillWriteOff").KeyString;        // 单据销账
                // Shows the notice and starts on the first page by hiding the second page panel.
                label_Notice.Visible = true;
                label4.Visible = false;
                pnlBodyPage2.Visible = false;
                // 显示快捷键
                checkBoxOpenShortKeyShow.Checked = CurrUserLogin.CurrReadAllOpt.PosOptPrm.IsShowShortKeyValue;

                // Only custom payments are offered: paymentstatus 0 and a paymentcode containing
                // "ZDY".
                var PosPayments = CurrUserLogin.CurrReadAllOpt.PayInfoList.FindAll(p => p.paymentstatus == 0 && p.paymentcode.Contains("ZDY")).ToList();
                List<string> lists = new List<string> { };
                List<string> lists2 = new List<string> { };
                List<string> lists3 = new List<string> { };
                List<string> lists4 = new List<string> { };
                List<string> lists5 = new List<string> { };
                // Entry 0 is always the "未定义" placeholder, so SelectedIndex = 0 below means no
                // payment is assigned; each payment shows as name, two spaces, code, e.g. "Card
                // ZDY01".
                lists.Add("未定义");
                foreach (PosPayment posPayment in PosPayments)
                {
                    lists.Add(posPayment.paymentname + "  " + posPayment.paymentcode);
                }
                mcbZDYPayment1.DataSource = lists;
                // Each picker gets its own copy of the same entries, so each box binds to a
                // separate list object and its selection does not follow another box bound to the
                // same list.
                foreach (var item in lists)
                {
                    lists2.Add(item);
                    lists3.Add(item);
                    lists4.Add(item);
                    lists5.Add(item);
                }
                mcbZDYPayment2.DataSource = lists2;
                mcbZDYPayment3.DataSource = lists3;
                mcbZDYPayment4.DataSource = lists4;
                mcbZDYPayment5.DataSource = lists5;
                // 判断是否存在
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment1))
                {
                    // A saved value is shown only when it equals the display text of a current
                    // custom payment; a saved "Card  ZDY01" whose payment no longer has status 0
                    // finds no match and the picker falls back to the placeholder.
                    if (PosPayments.Where(p => p.paymentname + "  " + p.paymentcode == CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment1).ToList().Count > 0)
                    {
                        mcbZDYPayment1.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment1.ToString();
                    }
                    else
                    {
                        mcbZDYPayment1.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Nothing saved for this picker, so the placeholder is shown.
                    mcbZDYPayment1.SelectedIndex = 0;
                }

                // Pickers 2 to 5 repeat the same match-or-placeholder rule against their own saved
                // setting.
                if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment2))
                {
                    if (PosPayments.Where(p => p.paymentname + "  " + p.paymentcode == CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment2).ToList().Count > 0)
                    {
                        mcbZDYPayment2.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment2.ToString();
                    }
                    else
                    {
                        mcbZDYPayment2.SelectedIndex = 0;
                    }
                }
                else
                {
                    mcbZDYPayment2.SelectedIndex = 0;
                }

                if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment3))
                {
                    if (PosPayments.Where(p => p.paymentname + "  " + p.paymentcode == CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment3).ToList().Count > 0)
                    {
                        mcbZDYPayment3.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment3.ToString();
                    }
                    else
                    {
                        mcbZDYPayment3.SelectedIndex = 0;
                    }
                }
                else
                {
                    mcbZDYPayment3.SelectedIndex = 0;
                }

                if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment4))
                {
                    if (PosPayments.Where(p => p.paymentname + "  " + p.paymentcode == CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment4).ToList().Count > 0)
                    {
                        mcbZDYPayment4.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment4.ToString();
                    }
                    else
                    {
                        mcbZDYPayment4.SelectedIndex = 0;
                    }
                }
                else
                {
                    mcbZDYPayment4.SelectedIndex = 0;
                }

                if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment5))
                {
                    if (PosPayments.Where(p => p.paymentname + "  " + p.paymentcode == CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment5).ToList().Count > 0)
                    {
                        mcbZDYPayment5.Text = CurrUserLogin.CurrReadAllOpt.PosOptPrm.ZDYPayment5.ToString();
                    }
                    else
                    {
                        mcbZDYPayment5.SelectedIndex = 0;
                    }
                }
                else
                {
                    mcbZDYPayment5.SelectedIndex = 0;
                }

                // Puts the caret at the end with an empty selection, so a read-only first box does
                // not show its value highlighted.
                if (qiehuanshouyin.ReadOnly) // 没有打开修改快捷键权限
                {
                    qiehuanshouyin.Select(qiehuanshouyin.Text.Length, 0); // 有值，光标到最后
                }
            };

            // 判断当前方法在那个线程 跳转线程
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the update and returns at once, so when called from a worker
                // thread the boxes are filled after ShowInfo returns; on the UI thread the update
                // runs inline.
                this.BeginInvoke(UpdateUiAction);
            }
            else
            {
                UpdateUiAction();
            }
        }

        /// <summary>
        /// 对点菜数量加快捷修改的快捷键的限制
        /// 包括数字、字母、对十进制数字和+-*/进行除外
        /// </summary>
        private List<char> GetCorrectKeyChars()
        {
            // Builds a list of 71 characters: ten digits, 26 upper-case and 26 lower-case letters,
            // four operators, space, three control characters and backspace.
            var listChar = new List<char>();
            for (int i = 48; i <= 57; i++)
            {
                listChar.Add((char)i);
            }
            for (int i = 65; i <= 90; i++)//大写字母
            {
                listChar.Add((char)i);
            }
            for (int i = 97; i <= 122; i++)//小写字母
            {
                listChar.Add((char)i);
            }
            listChar.AddRange(new List<char> { '+', '-', '*', '/' });
            listChar.Add(' ');
            // Characters 16, 17 and 18 are added as they stand.
            listChar.AddRange(new List<char> { (char)16, (char)17, (char)18 });
            // Char 8 is backspace, kept so a character filter built from this list does not block
            // deleting.
            listChar.Add((char)8);

            return listChar;
        }

        private void FrmShortcutKeys_Load(object sender, EventArgs e)
        {
            // Logs the load time, window handle and owner type, writing "NULL" when the form has
            // no owner.
            _log.DebugFormat("{0:yyyy-MM-dd HH:mm:ss.fff} Load Event, Handle={1}, Owner={2}", DateTime.Now, this.Handle.ToString(), this.Owner == null ? "NULL" : this.Owner.GetType().ToString());
            if (metroLabel46.Visible)
            {
                // When no shortcut is named "qudan", its row is hidden and the guadanqudan label
                // is renamed; the rows below move up by 38 pixels for labels and 37 for text boxes
                // to close the gap.
                var queryResultShortCut = CurrUserLogin.ShortCuts.FindAll(x => x.Name == "qudan").FirstOrDefault();
                if (queryResultShortCut == null)
                {
                    metroLabel46.Visible = false;
                    qudan.Visible = false;
                    metroLabel31.Text = "挂单/取单：";
                    labelEx6.Top -= 38;
                    ShouQuan.Top -= 37;
                    labelEx5.Top -= 38;
                    DianHuaWaiMai.Top -= 37;
                    labelEx4.Top -= 38;
                    LuRuXuHao.Top -= 37;
                    labelEx3.Top -= 38;
                    DaoGouYuan.Top -= 37;
                    labelEx8.Top -= 38;
                    KouWei.Top -= 37;
                    labelEx7.Top -= 38;
                    KuaiSuJianDang.Top -= 37;
                    labelEx9.Top -= 38;
                    GuiGe.Top -= 37;
                    labelEx31.Top -= 38;
                    MZKQry.Top -= 37;
                }
            }
            btnOK.Location = new Point(737, 6);

            // Load runs on the UI thread, so ShowInfo fills the boxes inline before the next line.
            ShowInfo();

            // Starts txt at the first box so OK has something to check even if no key was pressed.
            txt = qiehuanshouyin;
        }

        private void FrmShortcutKeys_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog without running the CheckShortCut check that OK performs.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

            else if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus the way Tab does, by sending a Tab key stroke.
                SendKeys.Send("{tab}");
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // With no recorded box there is nothing to validate; otherwise the dialog stays open
            // while CheckShortCut returns false for the recorded box.
            if (txt == null)
            {
                this.Close();
            }
            else if (CheckShortCut(txt))
            {
                this.Close();
            }
        }

        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A character passes when it is in correctKeyChars, or when the KeyDown just before it
            // set isSpecialLegal for a keypad operator; otherwise Handled drops it.
            if (!correctKeyChars.Contains(e.KeyChar) && !isSpecialLegal)
            {
                e.Handled = true;
            }
            else
            {
                var txtInput = sender as RadiusTextBoxEx;
                int asciiCode = e.KeyChar;
                // A digit is kept only when IsCombineKey accepts the current box text; otherwise
                // the bare digit is dropped.
                if (asciiCode >= 48 && asciiCode <= 57)
                {
                    if (!IsCombineKey(txtInput.Text))
                    {
                        e.Handled = true;
                    }
                }
                else if (asciiCode == 42)
                {
                    // '*' empties the box first, so a pending prefix such as "Shift+" is dropped
                    // and the '*' inserted after this handler stands alone.
                    txtInput.Text = "";
                }
            }
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Cleared on every key so only a keypad operator pressed just now lets its character
            // through KeyPress.
            isSpecialLegal = false;
            // The box that received the key becomes txt, which OK validates later.
            txt = sender as RadiusTextBoxEx;
            if (txt.Name == "GuiGe")
            {
                // Tab or Enter in GuiGe turns to the next page through the page-down handler and
                // returns before anything is recorded.
                if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                {
                    btnPageDown_Click(btnpagedown, null);
                    return;
                }
            }
            else if (txt.Name == "kawuchuzhichaxun")
            {
                if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)
                {
                    // Tab or Enter in kawuchuzhichaxun goes through the page-up handler with
                    // btnpageup_next as sender, again recording nothing.
                    btnpageup_Click(btnpageup_next, null);
                    return;
                }
            }
            // The read-only state of the first box gates editing for every box; without it the key
            // is not recorded.
            if (qiehuanshouyin.ReadOnly) // 没有打开修改快捷键权限
            {
                return;
            }

            // 记录文本
            if (e.KeyCode == Keys.Back)
            {
                // Selecting everything first makes backspace clear the whole shortcut rather than
                // one character.
                txt.SelectAll();
            }
            // F1 and Delete pressed alone record nothing; Shift+F1 still passes because KeyData
            // includes the modifier.
            if (e.KeyData != Keys.F1 && e.KeyData != Keys.Delete)
            {
                if (e.KeyData == Keys.Back)/*backspace按键*/
                { }
                else if (e.KeyValue == 32)
                {
                    txt.SelectAll();
                    // Space is written as the word "空格" and returns before the modifier logic, so
                    // it never forms a combination.
                    txt.Text = "空格";
                    return;
                }
                else if ((e.KeyValue >= 65 && e.KeyValue <= 90) ||
                         (e.KeyValue >= 48 && e.KeyValue <= 57) ||
                         (e.KeyValue >= 96 && e.KeyValue <= 105) ||
                         (e.KeyValue >= 112 && e.KeyValue <= 123) ||
                         (e.KeyValue == 107 || e.KeyValue == 109 || e.KeyValue == 111 || e.KeyValue == 106))
                {
                    // The range test above uses Keys values: 48–57 top-row digits, 65–90 letters,
                    // 96–105 keypad digits, 112–123 F1–F12, 106/107/109/111 keypad *, +, - and /.
                    // When IsCombineKey rejects the current text, selecting all lets the next
                    // typed character replace the old shortcut instead of appending to it.
                    if (e.KeyValue >= 48 && e.KeyValue <= 57)
                    {
                        if (!IsCombineKey(txt.Text))
                        {
                            txt.SelectAll();
                        }
                    }
                    else if ((e.KeyValue >= 65 && e.KeyValue <= 90) || (e.KeyValue >= 96 && e.KeyValue <= 105))
                    {
                        if (!IsCombineKey(txt.Text))
                        {
                            txt.SelectAll();
                        }
                    }
                    else if (new List<int> { 106, 107, 109, 111 }.Contains(e.KeyValue))
                    {
                        // Keypad operators set isSpecialLegal so their character also passes
                        // KeyPress.
                        isSpecialLegal = true;
                        txt.SelectAll();
                    }
                }
                else if (e.Modifiers != Keys.Alt
                    && e.Modifiers != Keys.Shift
                    && e.Modifiers != Keys.Control)
                {
                    // Any other key without exactly one of Alt, Shift or Control is ignored;
                    // Modifiers is compared for equality, so the same key under two modifiers also
                    // stops here.
                    return;
                }

                if (e.Modifiers == Keys.Alt
                    || e.Modifiers == Keys.Shift
                    || e.Modifiers == Keys.Control)
                {
                    // A modifier pressed alone writes its name and a plus, e.g. "Control+" or
                    // "Alt+" for the Menu key, and leaves the caret after it for the next key.
                    if (e.KeyCode == Keys.ControlKey
                         || e.KeyCode == Keys.ShiftKey || e.KeyCode == Keys.Menu)
                    {
                        txt.Text = e.Modifiers + "+";
                        txt.SelectionStart = txt.Text.Length;
                    }
                    else if (e.Modifiers == Keys.Shift)
                    {
                        // Only Shift+F1–F12 is written in full, for example "Shift+F5". Other
                        // Shift keys leave "Shift+" for KeyPress to complete with the typed
                        // character. The key code is read without the modifiers (Mono's KeyValue
                        // carries them).
                        if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12)
                        {
                            txt.Text = e.Modifiers + "+" + e.KeyCode.ToString();
                            txt.SelectionStart = txt.Text.Length;
                        }
                        else
                        {
                            txt.Text = e.Modifiers + "+";
                            txt.SelectionStart = txt.Text.Length;
                        }
                    }
                    else
                    {
                        // Alt or Control with another key writes the whole combination from the
                        // key name, e.g. Control and K give "Control+K".
                        txt.Text = e.Modifiers + "+" + e.KeyCode.ToString();
                        txt.SelectionStart = txt.Text.Length;

                    }
                }
                else
                {
                    // Without a modifier only F2–F12 are written here, e.g. "F5"; letters and
                    // digits reach the box through KeyPress instead.
                    if (e.KeyValue >= 112 && e.KeyValue <= 123)
                    {
                        txt.Text = e.KeyCode.ToString();
                    }
                }
            }
        }
    }
}
