/*
 * Runs a member-list screen: it loads pages of member records from the remote API into a grid and
 * handles paging, searching, adding and editing members, binding or reissuing physical cards, and
 * entering card face numbers. ShowResult is the central path. It calls QryVipByText with either
 * the current search text or an empty text, plus the current page number and page size. It then
 * updates the total count, which is also pushed to the pager, parses each row into a
 * Vipinformation, and hands the list to RefreshVipInfo to rebuild the grid. The search text,
 * search flags and paging numbers are shared instance fields that every handler reads or changes.
 * SetOnClick must run first, because it sets the page size and attaches the pager events. The
 * edit, card and card-face handlers read the selected row's "id" cell and fetch that member again
 * by id before acting.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.@extension;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosMain;
using belbebex.wpos.App.Components.PosMember;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosMember.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;

namespace belbebex.wpos.App.POS.PosMember.Controller
{
    /// <summary>
    /// State is kept per instance and only the logger is static, so each member list screen needs
    /// its own controller built with its view, top view and member BC.
    /// </summary>
    class NewFrmMemberListViewController
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmMemberListViewController));

        private readonly NewMemberListView _memberListView; //会员列表显示
        private readonly NewPosTopView _posTopView; //页面菜单
        private readonly PosMemberBC _posMemberBc;
        /// <summary>
        /// Stays 0 until SetOnClick sets it to 25. ShowResult sends it as the page size and
        /// GetCurrPageData divides by it, so SetOnClick must run before any load.
        /// </summary>
        private int nCurrPageCount;//每页显示数量初始设为0
        /// <summary>
        /// Upper bound checked when the user changes page. It is the ceiling of total divided by
        /// page size, with a floor of 1. For example, 101 members at 25 per page gives ceil(4.04) =
        /// 5. Until a page with rows has loaded it stays 0, so every page change before then is
        /// rejected.
        /// </summary>
        private int nMaxPageNum;//PAGE为1的时候最大页数
        private int allCount;//总数
        /// <summary>
        /// The setter also writes the total to paging1.TotalRows, so the pager always shows the
        /// total from the last successful query.
        /// </summary>
        private int nALLCount
        {
            get
            {
                return allCount;
            }
            set
            {
                allCount = value;
                _memberListView.paging1.TotalRows = value;
            }
        }
        private readonly List<belbebex.pos.model.cashierdb.table.PosMember> _lastPosMembers = new List<belbebex.pos.model.cashierdb.table.PosMember>();
        /// <summary>
        /// Set true whenever RefreshVipInfo rebuilds the grid and cleared when the search text
        /// changes. ReFreshClick uses it to decide whether a refresh should repeat the search.
        /// </summary>
        private bool _isSearch;//搜索标记
        private int nCurrPageNum = 1;//当前页号初始设为1
        /// <summary>
        /// Holds the trimmed search box text. It is updated on every text change, not only on
        /// search.
        /// </summary>
        private string _currCode = string.Empty;//当前搜索单号
        private PosConfigBC _posConfigBc;
        /// <summary>
        /// Replaced with an empty list at the start of Search and ShowResult, then filled by
        /// ShowResult from the current page of results.
        /// </summary>
        private List<Vipinformation> _listVipInformation;
        /// <summary>
        /// Chooses whether ShowResult sends _currCode as the query text or an empty string for the
        /// unfiltered list.
        /// </summary>
        private bool _isFuzzySearch;//是否模糊查询（条件是手机号）


        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="memberListView"></param>
        /// <param name="posTopView"></param>
        /// <param name="psPosMemberBc"></param>
        public NewFrmMemberListViewController(NewMemberListView memberListView, NewPosTopView posTopView, PosMemberBC psPosMemberBc)
        {
            this._memberListView = memberListView;
            this._posTopView = posTopView;
            this._posMemberBc = psPosMemberBc;
        }
        #endregion

        /// <summary>
        /// 事件绑定
        /// </summary>
        public void SetOnClick()
        {
            //每页显示多少条记录
            _memberListView.paging1.cobCurrPageCount.Items.AddRange(new object[] { 25, 50, 100, 200, 500 });
            // The combo text and nCurrPageCount are set together so the displayed page size
            // matches the one sent to the server.
            _memberListView.paging1.cobCurrPageCount.Text = "25";
            nCurrPageNum = 1;
            this.nCurrPageCount = 25;
            // The first load runs before the pager handlers are attached. Setting the combo text
            // above therefore does not trigger Paging_cobCurrPageCountChanged and cause a second
            // load.
            this.ShowResult();
            //每页显示几条，如果点击某页就会跳转到固定页面
            _memberListView.paging1.PageChanged += Paging_tbCurrPageNumChanged;
            _memberListView.paging1.cobCurrPageCount.TextChanged += Paging_cobCurrPageCountChanged;
        }

        /// <summary>
        /// 输入框内容改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void txtnum_TextChanged(object sender, EventArgs e)
        {
            // Only RadiusTextBoxEx senders are handled. Text from any other sender is ignored and
            // _currCode keeps its previous value.
            if (sender is RadiusTextBoxEx posText)
            {
                // Any edit that makes the text differ from the last code clears _isSearch. The
                // next refresh then reloads the full list instead of repeating a search whose text
                // no longer matches.
                if (!posText.Text.Trim().Equals(_currCode))
                {
                    _isSearch = false;
                }
                _currCode = posText.Text.Trim();
            }
        }

        /// <summary>
        /// 页面所有数据刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ReFreshClick(object sender, EventArgs e)
        {

            // A refresh repeats the search only if the text has at least 11 characters and the
            // grid has been rebuilt since the text last changed. For example, "138" reloads the
            // unfiltered list at the current page. An unchanged 11-character number runs Search,
            // which resets to page 1.
            if (string.IsNullOrEmpty(_currCode) || _currCode.Length < 11 || !_isSearch)
            {
                _isFuzzySearch = false;
                this.ShowResult();
            }
            else
            {
                _isFuzzySearch = true;
                Search();
            }
        }

        /// <summary>
        /// 输入框回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TxtKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same Search as the search button.
            if (e.KeyCode == Keys.Enter)
            {
                this.Search();
            }
        }

        /// <summary>
        /// 重置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SearchInitClick(object sender, EventArgs e)
        {
            // Reloads using the current _isFuzzySearch flag and page. It does not clear the search
            // text or the flag itself.
            this.ShowResult();
        }

        /// <summary>
        /// 搜索按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SearchClick(object sender, EventArgs e)
        {
            this.Search();
        }

        /// <summary>
        /// 搜索
        /// </summary>
        private void Search()
        {
            _listVipInformation = new List<Vipinformation>();
            // With no text, the unfiltered list is reloaded and the current page number is kept
            // rather than reset.
            if (string.IsNullOrEmpty(_currCode))//没有输入完整的手机号
            {
                _isFuzzySearch = false;
                this.ShowResult();
            }
            else
            {
                // Set before ShowResult so that it sends _currCode as the filter.
                _isFuzzySearch = true;
                // A new search starts at page 1 and keeps the current page size.
                nCurrPageNum = 1;
                _memberListView.paging1.CurrPage = 1;
                this.ShowResult();//显示所有信息并搜索获取手机号信息并显示
            }
        }

        /// <summary>
        /// 显示搜索的会员信息
        /// </summary>
        private void RefreshVipInfo()
        {
            if (_listVipInformation != null)
            {
                // Marks the grid as reflecting the current search text, which ReFreshClick checks.
                _isSearch = true;
                //清除列表
                _memberListView.metroGrid1.Rows.Clear();
                // The grid is filled with Rows.Add. WinForms does not allow that while a
                // DataSource is bound, so the binding is cleared first.
                _memberListView.metroGrid1.DataSource = null;
                foreach (Vipinformation info in _listVipInformation)
                {
                    // Birthdays that are empty or "0" are shown as 1900-01-01, and earlier dates
                    // are raised to that floor. For example, "1899-12-31" is displayed as
                    // 1900-01-01. An unparseable value throws here, and ShowResult's catch logs
                    // it, leaving the rows added so far in the grid.
                    DateTime birthday = Convert.ToDateTime("1900-01-01 00:00:00");
                    if (!string.IsNullOrEmpty(info.birthday) && !info.birthday.Equals("0"))
                    {
                        birthday = Convert.ToDateTime(info.birthday);
                        if (birthday < Convert.ToDateTime("1900-01-01 00:00:00"))
                        {
                            birthday = Convert.ToDateTime("1900-01-01 00:00:00");
                        }
                    }
                    // The value order must match the grid's column order. id fills the last two
                    // cells, and the lookup helpers read the selected row's "id" cell. The phone
                    // goes through PosFuncPub.GetVipEncryptPhone rather than being shown as
                    // stored, and null store values display as "0".
                    object[] vipInfo = new object[]
                    {
                        info.vipCode, info.vipName, birthday.ToString("yyyy-MM-dd"), info.typeName,
                        PosFuncPub.GetVipEncryptPhone(info.phone), info.vipStore ?? "0", info.vipStoreTotal ?? "0", info.id, info.id
                    };
                    _memberListView.metroGrid1.Rows.Add(vipInfo);
                }
            }
            else
            {
                string a = "当前没有查询到相关会员信息";
                using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                {
                    confirmDialog.SetInit(a, false, false);
                    confirmDialog.ShowDialog(this.FindForm());
                }
            }
        }

        /// <summary>
        /// 获取当前管理页面的窗体
        /// </summary>
        /// <returns></returns>
        private Form FindForm()
        {
            // Returns null if the top view is missing, has no handle yet or is disposed. Dialogs
            // are then shown with no owner form.
            if (_posTopView != null && _posTopView.IsHandleCreated && !_posTopView.IsDisposed)
            {
                return _posTopView.FindForm();
            }
            return null;
        }

        /// <summary>
        /// 编辑按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void EditClick(object sender, EventArgs e)
        {
            try
            {
                // The checks run in this order: empty grid, then authorization through
                // GetSecretKey, then member status. Each check shows its own message and stops.
                if (_memberListView.metroGrid1.RowCount == 0)
                {
                    string msg = "目前暂无相关会员信息！";
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.SetInit(msg, false, false);
                        confirmDialog.ShowDialog(this.FindForm());
                    }
                    return;
                }
                if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, this.FindForm()))
                {
                    string msg = "请先获得授权后再操作！";
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.SetInit(msg, false, false);
                        confirmDialog.ShowDialog(this.FindForm());
                    }
                    return;
                }
                // Fetches the selected member again from the server by the row's id. The result is
                // null if there is no current row or the lookup fails.
                PosMemberUtil posMemberUtil = GetPosMemberUtil();
                //冻结的会员不允许编辑
                if (posMemberUtil != null && posMemberUtil.posMember != null && posMemberUtil.posMember.status != 0)
                {
                    string msg = "会员已停用，请前往后台编辑！";
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.SetInit(msg, false, false);
                        confirmDialog.ShowDialog(this.FindForm());
                    }
                    return;
                }
                // If the lookup returned null, this form is created and disposed without being
                // shown, so the click ends with no message.
                using (FrmNewMemberShow memberShow = new FrmNewMemberShow(false))
                {
                    if (posMemberUtil != null)
                    {
                        // Asks for the member's times cards using the member id and three empty
                        // strings.
                        JObject jsonResult =
                            JsonUtil.JsonToJObject(PosApi.FromVipCheckTimesCard(posMemberUtil.posMember.id.ToString(), "",
                                "", ""));
                        // The rows are attached only when isSuccess reads "TRUE" in any letter
                        // case and data is present. Otherwise the form opens without them.
                        if (jsonResult != null && jsonResult["isSuccess"] != null &&
                            jsonResult["isSuccess"].ToString().ToUpper().Equals("TRUE") && jsonResult["data"] != null)
                        {
                            JArray jsonArray = (JArray)jsonResult["data"]["rows"];
                            memberShow.pp = jsonArray;
                        }
                        // The form receives the fetched member through Tag.
                        memberShow.Tag = posMemberUtil;
                        //生成会员codebar
                        memberShow.GetPosMember(posMemberUtil.posMember.id.ToString());

                        // The list is reloaded only when the edit form closes with OK.
                        if (memberShow.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            this.ShowResult();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in this handler, including API or parse errors, is only logged and
                // no dialog is shown.
                _log.Error("点击了【编辑】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// 新卡补办
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RepairClick(object sender, EventArgs e)
        {
            try
            {
                //无权限
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.huiyuanbuka, true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作！");
                    return;
                }

                if (_memberListView.metroGrid1.RowCount == 0)
                {
                    string msg = "目前暂无相关会员信息！";
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.SetInit(msg, false, false);
                        confirmDialog.ShowDialog(this.FindForm());
                    }
                    return;
                }
                if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, this.FindForm()))
                {
                    string msg = "请先获得授权后再操作！";
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.SetInit(msg, false, false);
                        confirmDialog.ShowDialog(this.FindForm());
                    }
                    return;
                }
                belbebex.pos.model.cashierdb.table.PosMember vip = GetCurrentPosMember();
                //调用远程check会员的卡
                _posConfigBc = new PosConfigBC();
                // A SUCCESS value under either "Result" or "result" leads to the reissue path,
                // which replaces an existing card. Any other result leads to the path that binds a
                // first card.
                JObject json = JsonUtil.JsonToJObject(PosApi.checkCard(vip.id, CurrUserLogin.SecretKey));
                if ("SUCCESS".Equals((string)json["Result"]) || "SUCCESS".Equals((string)json["result"]))
                {
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.StartPosition = FormStartPosition.CenterScreen;
                        confirmDialog.SetInit("是否确认为该会员补办新卡，补办后原卡将无法使用，是否补办？", "提示", "确定", "取消", true, false, false, false, 10);
                        if (confirmDialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            using (NewCardNoPutIn cardNoInput = new NewCardNoPutIn())
                            {
                                // The entered card number comes back in the input form's Tag.
                                // Cancel gives null, and then nothing further happens.
                                string newVipCardNo = cardNoInput.ShowDialog(this.FindForm()) == DialogResult.OK ? cardNoInput.Tag.ToString() : null;
                                if (!string.IsNullOrEmpty(newVipCardNo))
                                {
                                    // The order matters. The old card code is read from the nested
                                    // "Card" JSON and deleted on the server before the new card is
                                    // bound. Local card status is saved only when binding succeeds.
                                    string code = (string)JsonUtil.JsonToJObject((string)json["Card"])["code"];
                                    PosApi.DeleCard(code, CurrUserLogin.AuthCard, CurrUserLogin.SecretKey);
                                    // Binding goes through HandleExistAndUserCardVip, which shows
                                    // its own success or failure dialog. On success, the old code
                                    // is saved with status 0 and the new one with status 1 against
                                    // phone1. On failure, the old code is bound to the member
                                    // again, passing the member's card face number.
                                    if (this.HandleExistAndUserCardVip(vip, newVipCardNo))
                                    {
                                        _posConfigBc.SaveCardInfo(code, vip.phone1, 0);
                                        _posConfigBc.SaveCardInfo(newVipCardNo, vip.phone1, 1);
                                    }
                                    else
                                    {
                                        // 新卡绑定失败时重新关联原卡
                                        PosApi.InitUserCard(code, CurrUserLogin.AuthCard, vip.id.ToString(), CurrUserLogin.SecretKey, vip.cardFaceNum ?? "");
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.StartPosition = FormStartPosition.CenterScreen;
                        // This path deletes nothing. The new card is bound, and status 1 is saved
                        // locally only if binding succeeds.
                        confirmDialog.SetInit("该会员尚未关联实体卡，是否现在关联？", "提示", "确定", "取消", true, false, false, false, 10);
                        if (confirmDialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                        {
                            //弹出输入卡号框进行绑卡
                            using (NewCardNoPutIn cardNoInput = new NewCardNoPutIn())
                            {
                                string cardCode = cardNoInput.ShowDialog(this.FindForm()) == DialogResult.OK ? cardNoInput.Tag.ToString() : null;
                                if (!string.IsNullOrEmpty(cardCode))
                                {
                                    if (this.HandleExistAndUserCardVip(vip, cardCode))
                                        _posConfigBc.SaveCardInfo(cardCode, vip.phone1, 1);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing "Card" value or a null member, is only logged.
                _log.Error("点击了【卡补办】按钮后发生异常", ex);
            }
        }

        /// <summary>
        /// 已存在卡绑定会员
        /// </summary>
        /// <param name="posmember">会员</param>
        /// <param name="cardId">卡Id</param>
        /// <returns>绑卡是否成功</returns>
        public bool HandleExistAndUserCardVip(belbebex.pos.model.cashierdb.table.PosMember posmember, string cardId)
        {
            try
            {
                // Binds cardId to the member through InitUserCard, passing an empty string as the
                // last argument.
                JObject retObj = JsonUtil.JsonToJObject(PosApi.InitUserCard(cardId, CurrUserLogin.AuthCard, posmember.id.ToString(), CurrUserLogin.SecretKey, ""));
                // Only an exact "SUCCESS" under "Result" counts. Unlike the checkCard test, a
                // lowercase "result" key is not accepted here.
                if ((string)retObj["Result"] != "SUCCESS")
                {
                    string message = (string)retObj["Message"];
                    string msg = "会员卡补卡失败:" + message;
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.SetInit(msg, false, false);
                        confirmDialog.ShowDialog(this.FindForm());
                    }

                }
                else
                {
                    string a = "会员卡补卡成功";
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.SetInit(a, false, false);
                        confirmDialog.ShowDialog(this.FindForm());
                    }
                    // true is returned only from this branch. Every failure path, including
                    // exceptions, shows a dialog and falls through to return false.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The raw exception message is shown to the user.
                string msg = ex.Message;
                using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                {
                    confirmDialog.SetInit(msg, false, false);
                    confirmDialog.ShowDialog(this.FindForm());
                }
            }
            return false;
        }

        /// <summary>
        /// 新增按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void AddClick(object sender, EventArgs e)
        {
            try
            {
                // The xinzenghuiyuan cashier right is checked before authorization, and each check
                // shows its own message.
                if (!CurrUserLogin.CurrentUserRight.GetCashierRight(AuthorityRight.xinzenghuiyuan, true, this.FindForm()))
                {
                    WindowsControl.ShowTextWindows(this.FindForm(), "无此权限无法进行操作");
                    return;
                }
                if (!CurrUserLogin.CurrentUserRight.GetSecretKey(false, this.FindForm()))
                {
                    string msg = "请先获得授权后再操作！";
                    using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                    {
                        confirmDialog.SetInit(msg, false, false);
                        confirmDialog.ShowDialog(this.FindForm());
                    }
                    return;
                }
                //新增会员
                using (FrmNewMemberCreate memberCreate = new FrmNewMemberCreate(null))
                {
                    if (memberCreate.ShowDialog(this.FindForm()) == DialogResult.OK)
                    {
                        // The create form passes the new member back through Tag. A missing Tag or
                        // member is skipped with no message.
                        PosMemberUtil pmUtil = memberCreate.Tag as PosMemberUtil;
                        if (pmUtil != null && pmUtil.posMember != null)
                        {
                            // The member is handed to _posMemberBc.InsertMember, and the list is
                            // then reloaded from the server.
                            _posMemberBc.InsertMember(pmUtil.posMember);
                            this.ShowResult();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _log.Error("AddClick 发生错误", ex);
            }
        }

        /// <summary>
        /// 获取当前选中的会员
        /// </summary>
        /// <returns></returns>
        private belbebex.pos.model.cashierdb.table.PosMember GetCurrentPosMember()
        {
            if (_memberListView.metroGrid1.CurrentRow != null)
            {
                // Reads the "id" cell of the current row, not vipCode, even though the variable
                // name suggests otherwise.
                string sVipcode = _memberListView.metroGrid1.Rows[_memberListView.metroGrid1.CurrentRow.Index].Cells["id"].Value.ToString();
                return this.CheckVipExist(sVipcode);
            }
            return null;
        }

        /// <summary>
        /// 根据Id查询一个会员
        /// </summary>
        /// <param name="sVipCode"></param>
        /// <returns></returns>
        private belbebex.pos.model.cashierdb.table.PosMember CheckVipExist(string sVipCode)
        {
            // Has no try block, so API or parse exceptions reach the caller. RepairClick catches
            // them, but CardFaceNumClick does not.
            JObject json = JsonUtil.JsonToJObject(PosApi.QryVipById(sVipCode));
            // Success is read from the lowercase "result" key. Any other value returns null.
            if ("SUCCESS".Equals((string)json["result"]))
            {
                return DowloadBaseData.JsonToPosMember((JObject)json["data"]);
            }
            return null;
        }

        /// <summary>
        /// 获取当前选中的会员
        /// </summary>
        /// <returns></returns>
        private PosMemberUtil GetPosMemberUtil()
        {
            if (_memberListView.metroGrid1.CurrentRow != null)
            {
                string sVipcode = _memberListView.metroGrid1.Rows[_memberListView.metroGrid1.CurrentRow.Index].Cells["id"].Value.ToString();
                return this.GetVip(sVipcode);
            }
            return null;
        }

        /// <summary>
        /// 根据Id查询一个会员
        /// </summary>
        /// <param name="sVipCode"></param>
        /// <returns></returns>
        private PosMemberUtil GetVip(string sVipCode)
        {
            // Makes the same query as CheckVipExist, but logs failures and returns null instead of
            // throwing, and wraps the member in a PosMemberUtil.
            try
            {
                PosMemberUtil pmu = new PosMemberUtil();
                JObject json = JsonUtil.JsonToJObject(PosApi.QryVipById(sVipCode));
                if ("SUCCESS".Equals((string)json["result"]))
                {
                    JObject jmem = (JObject)json["data"];
                    pmu.posMember = DowloadBaseData.JsonToPosMember(jmem);
                    return pmu;
                }
            }
            catch (Exception ex)
            {
                _log.Error("GetVip 发生错误", ex);
            }
            return null;
        }

        /// <summary>
        /// 当前页面操作
        /// </summary>
        private void ShowResult()
        {
            try
            {
                // The list is cleared first so that a failed or empty response leaves no rows from
                // the previous page.
                _listVipInformation = new List<Vipinformation>();//每次刷新会员清空list
                JObject json;
                if (_isFuzzySearch)//按条件搜索联网
                {
                    // Page number and page size are sent as strings. The filtered and unfiltered
                    // calls differ only in the query text.
                    json = JsonUtil.JsonToJObject(PosApi.QryVipByText(_currCode, "0", nCurrPageNum.ToString(),
                         nCurrPageCount.ToString()));
                }
                else
                {
                    json = JsonUtil.JsonToJObject(PosApi.QryVipByText("", "0", nCurrPageNum.ToString(),
                        nCurrPageCount.ToString()));
                }
                // isSuccess must be exactly "True". Any other casing goes to the error branch.
                if ("True".Equals((string)json["isSuccess"]))
                {
                    // The null-conditional access gives a null array when "data" is missing, and
                    // the checks below then skip parsing.
                    JArray memberList = (JArray)json["data"]?["rows"];//存放会员list
                    if (json["data"] != null)
                    {
                        // Setting nALLCount also updates the pager's total rows, even when the
                        // page comes back empty.
                        int vipTotalCnt = json["data"]["total"].Obj2Int();//会员总数
                        nALLCount = vipTotalCnt;
                        // GetCurrPageData runs only when rows came back, so nMaxPageNum keeps its
                        // previous value when a page is empty.
                        if (memberList != null && vipTotalCnt > 0 && memberList.Count > 0)
                        {
                            this.GetCurrPageData(memberList);
                            for (int i = 0; i < memberList.Count; i++)
                            {
                                JObject jsonObject = (JObject)memberList[i];//一个会员
                                // Each row is parsed in its own try block, so one bad row is
                                // logged by its id while the remaining rows are still shown.
                                try
                                {
                                    //解析会员json串
                                    Vipinformation vipInformation =
                                        JsonConvert.DeserializeObject<Vipinformation>(jsonObject.ToString());

                                    _listVipInformation.Add(vipInformation);
                                }
                                catch (Exception exception)
                                {
                                    _log.Error(jsonObject["id"] + "json解析失败", exception);
                                }
                            }
                        }
                    }
                    //加载数据
                    this.RefreshVipInfo();
                }
                else
                {
                    // The error text comes from "message", falling back to "msg". If neither is
                    // present, nothing is shown.
                    string message = json["message"]?.ToString();
                    if (string.IsNullOrEmpty(message))
                    {
                        message = json["msg"]?.ToString();
                    }
                    if (!string.IsNullOrEmpty(message))
                    {
                        string msg = message;
                        using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                        {
                            confirmDialog.SetInit(msg, false, false);
                            confirmDialog.ShowDialog(this.FindForm());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions during loading are logged only, and the grid keeps whatever
                // RefreshVipInfo has already added.
                _log.Error("ShowResult", ex);
            }
        }

        /// <summary>
        /// 计算页数
        /// </summary>
        /// <param name="ja"></param>
        private void GetCurrPageData(JArray ja)
        {
            // The double division keeps the fraction for the ceiling. For example, 101 members at
            // 50 per page gives ceil(2.02) = 3, and a result of 0 is raised to 1.
            nMaxPageNum = Convert.ToInt32(Math.Ceiling((double)nALLCount / (double)nCurrPageCount));
            nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Paging_tbCurrPageNumChanged(object sender, EventArgs e)
        {
            int p = _memberListView.paging1.CurrPage;
            // The requested page is checked against the bound from the last load. For example,
            // with a maximum of 5 and a request for 7, a warning is shown, the pager is set back
            // to the previous page and no query runs.
            if (p > nMaxPageNum)//判断当前页码是否超过最大页码
            {
                string warning = "当前页号设置已超过当前最大页数：" + nMaxPageNum.ToString() + "，请重新设置！";
                using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                {
                    confirmDialog.SetInit(warning, false, false);
                    confirmDialog.ShowDialog(this.FindForm());
                }
                _memberListView.paging1.CurrPage = this.nCurrPageNum;
            }
            else//没有超过最大页码数
            {
                // Only an accepted page is stored and loaded.
                nCurrPageNum = p;
                this.ShowResult();
            }
        }

        /// <summary>
        /// 每页数量显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Paging_cobCurrPageCountChanged(object sender, EventArgs e)
        {
            // Returns to page 1 because the old page number may be beyond the last page for the
            // new size.
            this.nCurrPageNum = 1;//页码变成1
            _memberListView.paging1.CurrPage = 1;
            // The selected item is one of the sizes added in SetOnClick.
            this.nCurrPageCount =
                Convert.ToInt32(_memberListView.paging1.cobCurrPageCount.SelectedItem.ToString());//每页显示条数
            // This bound is provisional. ShowResult recomputes it from the server total through
            // GetCurrPageData when the first page has rows.
            nMaxPageNum = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(_lastPosMembers.Count) / Convert.ToDouble(nCurrPageCount)));
            nMaxPageNum = nMaxPageNum == 0 ? 1 : nMaxPageNum;
            this.ShowResult();
        }
        #region 录入卡面号
        /// <summary>
        /// 录入卡面号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CardFaceNumClick(object sender, EventArgs e)
        {
            // This handler has no try block, so an exception from the member lookup or the API
            // leaves the handler.
            if (_memberListView.metroGrid1.RowCount == 0)
            {
                string msg = "目前暂无相关会员信息！";
                using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                {
                    confirmDialog.SetInit(msg, false, false);
                    confirmDialog.ShowDialog(this.FindForm());
                }
                return;
            }
            belbebex.pos.model.cashierdb.table.PosMember vip = GetCurrentPosMember();
            // Stops with no message if the member cannot be fetched.
            if (vip == null) return;
            _posConfigBc = new PosConfigBC();
            // Confirmation is asked only when the member already has a face number, and cancelling
            // stops the handler.
            if (vip != null && !string.IsNullOrEmpty(vip.cardFaceNum))
            {
                using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                {
                    confirmDialog.SetInit("是否确认为该会员重新录入卡面号，录入后原卡面号将无法使用，是否录入？", "提示", "确定", "取消", true, false, false, false, 10);
                    if (confirmDialog.ShowDialog(this.FindForm()) != DialogResult.OK) return;
                }
            }

            using (NewCardNoPutIn cardNoInput = new NewCardNoPutIn())
            {
                // The shared card-number input form is reused here with a title asking for the
                // face number.
                cardNoInput.Text = @"请输入卡面号";
                if (cardNoInput.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    string cardFaceNum = cardNoInput.Tag.ToString();
                    // An empty value passes this check and is sent to the server. A non-empty
                    // value must be letters and digits only, so "A1b2" passes and "A-12" is
                    // rejected.
                    if (!string.IsNullOrEmpty(cardFaceNum) && !Regex.IsMatch(cardFaceNum, "^[0-9a-zA-Z]+$"))
                    {
                        string msg = "卡面号仅支持数字和字母";
                        using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                        {
                            confirmDialog.SetInit(msg, false, false);
                            confirmDialog.ShowDialog(this.FindForm());
                        }
                        return;
                    }
                    // Updates the face number on the server by member id.
                    JObject retObj = JsonUtil.JsonToJObject(PosApi.UpdateCardFaceNum(vip.id.ToString(), CurrUserLogin.SecretKey, cardFaceNum));
                    // Only an exact "SUCCESS" under "Result" counts. The member list is not
                    // reloaded afterwards.
                    if ((string)retObj["Result"] != "SUCCESS")
                    {
                        string message = (string)retObj["Message"];
                        string msg = "补录卡面:" + message;
                        using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                        {
                            confirmDialog.SetInit(msg, false, false);
                            confirmDialog.ShowDialog(this.FindForm());
                        }
                    }
                    else
                    {
                        string msg = "卡面号补录成功";
                        using (FrmNewConfirmDialog confirmDialog = new FrmNewConfirmDialog(true, true, false))
                        {
                            confirmDialog.SetInit(msg, false, false);
                            confirmDialog.ShowDialog(this.FindForm());
                        }
                    }
                }
            }
        }

        #endregion
    }
}
