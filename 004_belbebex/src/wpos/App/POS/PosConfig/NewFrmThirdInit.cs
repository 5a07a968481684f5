/*
 * Lets the operator bind the store to Meituan takeout, Ele.me takeout and Meituan group buying,
 * and shows which takeout platforms are already bound. On load it queries both platforms, folds
 * the result into a status number (Meituan adds 1, Ele.me adds 2), stores it in the shared options
 * and in local config, and labels the buttons from it. A takeout click is refused while another
 * check is running or when that platform is already bound; otherwise it starts a thread that
 * queues the binding work back onto the UI thread. That work opens the platform's binding page,
 * then refreshes the status. The group-buying button reloads branch data and opens one of two
 * follow-up dialogs.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.themes;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.PosWeb.Util;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace belbebex.wpos.App.POS.PosConfig
{
    /// <summary>
    /// 外部系统接入选择
    /// </summary>
    public partial class NewFrmThirdInit : BaseForm
    {
        /// <summary>
        /// Shared by both takeout buttons: set when either binding starts and cleared by the
        /// already-bound path or at the end of RunMeiTuan/RunEleme, so a second click on either
        /// button only shows a wait message.
        /// </summary>
        private bool isChecking;
        private readonly PosConfigBC _posConfigBc = new PosConfigBC();
        private static readonly ILog _log = LogManager.GetLogger(typeof(NewFrmThirdInit));

        public NewFrmThirdInit()
        {
            InitializeComponent();
            // With this set, touching a control from a non-UI thread throws, which is why
            // RunMeiTuan and RunEleme do their control work inside BeginInvoke.
            CheckForIllegalCrossThreadCalls = true;
        }

        // WS_EX_COMPOSITED --> 控件双缓冲绘图,减少闪烁
        protected override CreateParams CreateParams
        {
            get
            {
                // The composited flag is ORed in so the styles from the base form are kept.
                CreateParams param = base.CreateParams;
                param.ExStyle |= 0x02000000; //WS_EX_COMPOSITED 
                return param;
            }
        }

        /// <summary>
        /// Decides the DialogResult in ReturnClick; nothing in this class sets it back to false
        /// once a binding has been started.
        /// </summary>
        private bool isExistBinding;

        #region 界面加载事件
        private void FrmThirdInit_Load(object sender, EventArgs e)
        {
            this.posTopView1.btnReturn.Click += new System.EventHandler(this.ReturnClick);
            this.posTopView1.btnReturn.BackgroundImage = global::Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageUp = global::Properties.Resources.新版报表返回;
            this.posTopView1.btnReturn.BackgroundImageDown = global::Properties.Resources.新版报表返回;
            // Business "1" selects the group-buying-only title; any other value gets the combined
            // takeout and group-buying title.
            this.posTopView1.toptitle.Text = CurrUserLogin.Business == "1" ? "美团团购" : "外送团购";
            posTopView1.HiddenControl();
            // Handlers are wired before the status query so the buttons respond as soon as the
            // form shows; the query below runs synchronously on the UI thread during Load.
            SetBind();
            SetWaiMaiStatus();
        }

        private void SetWaiMaiStatus()
        {
            // The status is a sum: 0 none, 1 Meituan only, 2 Ele.me only, 3 both; for example both
            // bound gives 1 + 2 = 3.
            var status = GetShopBindStatus();
            CurrUserLogin.CurrReadAllOpt.PosOptPrm.WaiMaiBindStatus = status;
            // The status is written both to the in-memory options, which the click handlers read,
            // and to local config under this key.
            _posConfigBc.SaveOpt("nBindStatus", status.ToString());
            // Status 0 matches no branch, so the button texts keep whatever they last held.
            if (status == 3)
            {
                this.btnMeiTuanWaiMai.Text = "美团外卖（已绑定）";
                this.btnEleMeWaiMai.Text = "饿了么（已绑定）";
            }
            else if (status == 2)
            {
                this.btnMeiTuanWaiMai.Text = "美团外卖";
                this.btnEleMeWaiMai.Text = "饿了么（已绑定）";
            }
            else if (status == 1)
            {
                this.btnMeiTuanWaiMai.Text = "美团外卖（已绑定）";
                this.btnEleMeWaiMai.Text = "饿了么";
            }
        }

        private void SetBind()
        {
            // Removing before adding keeps exactly one subscription per button even if SetBind
            // runs more than once.
            this.btnGroupbuying.BtnClick -= new System.EventHandler(this.btnGroupbuying_Click);
            this.btnGroupbuying.BtnClick += new System.EventHandler(this.btnGroupbuying_Click);
            this.btnMeiTuanWaiMai.BtnClick -= new System.EventHandler(this.btnMeiTuanWaiMai_Click);
            this.btnMeiTuanWaiMai.BtnClick += new System.EventHandler(this.btnMeiTuanWaiMai_Click);
            this.btnEleMeWaiMai.BtnClick -= new System.EventHandler(this.btnEleMeWaiMai_Click);
            this.btnEleMeWaiMai.BtnClick += new System.EventHandler(this.btnEleMeWaiMai_Click);
        }

        private void ReturnClick(object sender, EventArgs e)
        {
            // The caller gets OK once a takeout binding has been started here, otherwise No,
            // whether or not the binding actually finished.
            if (isExistBinding)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
            Close();
        }

        private void btnGroupbuying_Click(object sender, EventArgs e)
        {
            string meiTuanBusiness = null, meiTuanToken = null;
            // Pulls all Branch rows and takes the Meituan values from the row whose code matches
            // the logged-in branch; if several match the last wins, and if none match both values
            // stay null.
            List<object> dataTBList = DowloadBaseData.GetNewData("Branch", true);
            if (dataTBList != null && dataTBList.Count > 0)
            {
                for (int j = 0; j < dataTBList.Count; j++)
                {
                    Branch dataTB = (Branch)dataTBList[j];
                    if (dataTB.branchcode.Equals(CurrUserLogin.BranchCode))
                    {
                        meiTuanBusiness = dataTB.meituanbusiness;
                        meiTuanToken = dataTB.meituantoken;
                    }
                }
            }
            // The values, null included, overwrite the stored token and business and the session
            // copies before the dialog choice is made.
            _posConfigBc.UpdateMeiTuanToken(meiTuanToken);
            _posConfigBc.UpdateMeiTuanBusiness(meiTuanBusiness);
            CurrUserLogin.MeiTuanToken = meiTuanToken;
            CurrUserLogin.MeiTuanBusiness = meiTuanBusiness;
            // "1" and "3" open the enabled dialog; null or any other value opens the other one.
            // "3" also passes the "2"/"3" takeout test in GetShopBindStatus.
            switch (CurrUserLogin.MeiTuanBusiness)
            {
                case "1":
                case "3":
                    NewFrmMeiTuanOpen frmOpen = new NewFrmMeiTuanOpen();
                    frmOpen.ShowDialog(this);
                    break;
                default:
                    NewFrmMeiTuanClose frmClose = new NewFrmMeiTuanClose();
                    frmClose.ShowDialog(this);
                    break;
            }
        }

        private void btnMeiTuanWaiMai_Click(object sender, EventArgs e)
        {
            if (isChecking)
            {
                using (var frm = new FrmNewConfirmDialog(true,true,false))
                {
                    frm.SetInit("正在查询...当前门店外卖绑定情况；请稍后...", false, false);
                 
                    frm.ShowDialog(this);
                }
                return;
            }
            isChecking = true;
            this.btnMeiTuanWaiMai.Enabled = false;
            // Status 1 or 3 means Meituan is already bound, so the button and flag are restored
            // here because no worker thread will do it.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WaiMaiBindStatus == 1 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.WaiMaiBindStatus == 3)
            {
                using (var frm = new FrmNewConfirmDialog(true,true,false))
                {
                    frm.SetInit("当前门店已绑定美团，无需再次绑定。", false, false);

                    frm.ShowDialog(this);
                }
                this.btnMeiTuanWaiMai.Enabled = true;
                isChecking = false;
                return;
            }
            // Set before the thread runs, so returning counts as a binding attempt even if opening
            // the page fails.
            isExistBinding = true;
            // The thread only posts RunMeiTuan's body back to the UI thread; the button stays
            // disabled until that body finishes.
            Thread th = new Thread(RunMeiTuan);
            th.Start();
        }

        private void btnEleMeWaiMai_Click(object sender, EventArgs e)
        {
            if (isChecking)
            {
                using (var frm = new FrmNewConfirmDialog(true,true,false))
                {
                    frm.SetInit("正在查询...当前门店外卖绑定情况；请稍后...", false, false);
                 
                    frm.ShowDialog(this);
                }
                return;
            }
            isChecking = true;
            this.btnEleMeWaiMai.Enabled = false;
            // Status 2 or 3 means Ele.me is already bound; unlike the Meituan path, isExistBinding
            // is set only later, when the server returns a binding URL.
            if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.WaiMaiBindStatus == 2 || CurrUserLogin.CurrReadAllOpt.PosOptPrm.WaiMaiBindStatus == 3)
            {
                using (var frm = new FrmNewConfirmDialog(true,true,false))
                {
                    frm.SetInit("当前门店已绑定饿了么外卖，无需再次绑定。", false, false);

                    frm.ShowDialog(this);
                }
                this.btnEleMeWaiMai.Enabled = true;
                isChecking = false;
                return;
            }
            Thread th = new Thread(RunEleme);
            th.Start();
        }

        private int GetShopBindStatus()
        {
            var status = 0;
            var status2 = 0;
            // Meituan counts as bound only when GetNewData found a token or business and the
            // stored business is "2" or "3"; if GetNewData fails, any older stored value is
            // ignored and Meituan scores 0.
            if (GetNewData())
            {
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.MeiTuanBusiness == "2" ||
                    CurrUserLogin.CurrReadAllOpt.PosOptPrm.MeiTuanBusiness == "3")
                {
                    status = 1;
                    _log.Debug("查询当前美团绑定状态：绑定成功");
                }
                else
                {
                    status = 0;
                    _log.Debug("查询当前美团绑定状态：绑定失败");
                }
            }
            else
            {
                status = 0;
                _log.Debug("查询当前美团绑定状态：绑定失败");

            }
            var valTemp = JsonUtil.JsonToJObject(PosApi.CheckTenantBindElm());
            // 解析请求 数据
            if ("SUCCESS".Equals((string)valTemp["result"]))
            {
                // isBind is read as a string, so only "True" or "true" count; a missing data node
                // yields null and scores 0.
                var res = (string)valTemp["data"]?["isBind"];
                if (res != null && (res.Equals("True") || res.Equals("true")))
                {
                    status2 = 2;
                    _log.Debug("查询当前饿了么绑定状态，查询结果：绑定成功");
                }
                else
                {
                    status2 = 0;
                    _log.Debug("查询当前饿了么绑定状态，查询结果：绑定失败;当前返回SUCCESS");
                }
            }
            else
            {
                status2 = 0;
                _log.Debug("查询当前饿了么绑定状态，查询结果：绑定失败");

            }
            // Meituan contributes 0 or 1 and Ele.me 0 or 2, so the sum is always 0 to 3 and each
            // combination maps to one value.
            return status + status2;
        }

        private bool GetNewData()
        {
            bool flag = false;
            try
            {
                // The earliest possible date asks the server for every Branch row rather than only
                // changes since a last sync.
                string lastDate = "1900-01-01 00:00:00";
                var param = "{\"Branch\":\"" + lastDate + "\"}";

                // Every "null" substring in the raw response text becomes "0" before parsing.
                JObject valTemp = JsonUtil.JsonToJObject(PosApi.SimuDownloadData(param).Replace("null", "0"));
                // 解析请求 数据
                if ("SUCCESS".Equals((string)valTemp["Result"]) && "true".Equals((string)valTemp["NewData"]))
                {
                    // Without a table name the response is treated as unusable and the method
                    // returns false before touching stored options.
                    if (string.IsNullOrEmpty((string)valTemp["TableName"]))
                    {
                        _log.Info("未获取到表名，当前数据：" + param);
                        return false;
                    }

                    JArray list = (JArray)valTemp["Data"];
                    if (list != null && list.Count > 0)
                    {

                        // Only the first row is read; the camel-case keys are tried first and the
                        // underscore keys are the fallback when those are empty.
                        JObject data = (JObject)list[0];
                        var token = (string)data["meituanToken"];
                        var business = (string)data["meituanBusiness"];
                        if (string.IsNullOrEmpty(token))
                        {
                            token = (string)data["meituan_token"];
                        }
                        if (string.IsNullOrEmpty(business))
                        {
                            business = (string)data["meituan_business"];
                        }

                        if (!string.IsNullOrEmpty(token))
                        {
                            _posConfigBc.SaveOpt("meituan_token", token);
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.MeiTuanToken = token;
                            // The result is true if either value was found and saved, so a token
                            // alone or a business alone is enough.
                            flag = true;
                        }

                        if (!string.IsNullOrEmpty(business))
                        {
                            _posConfigBc.SaveOpt("meituanBusiness", (string)business);
                            CurrUserLogin.CurrReadAllOpt.PosOptPrm.MeiTuanBusiness = (string)business;
                            flag = true;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed cast of Data, is logged and the method returns
                // whatever flag held, so the caller sees false unless a value was already saved.
                _log.Error("获取branch数据时发生异常", ex);
            }

            return flag;
        }

        private void RunEleme()
        {
            // BeginInvoke queues this body on the UI thread, so the server call, the dialogs and
            // the button updates all run there.
            this.BeginInvoke(new ThreadStart(() =>
            {
                var url = string.Empty;
                _log.Debug("绑定url: " + CurrUserLogin.PosTenantId);
                var valTemp = JsonUtil.JsonToJObject(PosApi.ElmeUrl());
                // 解析请求 数据
                if ("SUCCESS".Equals((string)valTemp["result"]))
                {
                    isExistBinding = true;
                    url = (string)valTemp["data"];
                    _log.Debug("绑定url" + url);
                    if (url != null)
                    {
                        // Process.Start with a URL hands it to the system's default handler,
                        // normally the browser.
                        Process.Start(url);
                    }
                }
                else
                {
                    using (var frm = new FrmNewConfirmDialog(true,true,false))
                    {
                        var tip = "请检查商户是否过期或者网络异常，如寻求帮助请拨打我们的客服电话400-000-0000联系技术支持";
                        // A non-empty OEM mobile number replaces the default support number in the
                        // failure message.
                        if (!string.IsNullOrEmpty(CurrUserLogin.CurrReadAllOpt.PosOptPrm.OemMobile))
                        {
                            tip = "请检查商户是否过期或者网络异常，如寻求帮助请拨打我们的客服电话" + CurrUserLogin.CurrReadAllOpt.PosOptPrm.OemMobile + "联系技术支持";
                        }
                        frm.SetInit(tip, false, false);
                        frm.ShowDialog(this);
                    }
                }

                // Runs after success or failure, so the button and the shared flag are always
                // restored, then the status is queried again to relabel both buttons.
                this.btnEleMeWaiMai.Enabled = true;
                isChecking = false;
                SetWaiMaiStatus();
            }));
        }

        private void RunMeiTuan()
        {
            this.BeginInvoke(new ThreadStart(() =>
            {
                // Refreshes the stored Meituan token and business first; its return value is not
                // used here.
                GetNewData();
                // Milliseconds since 1970-01-01: 621355968000000000 is the tick count of that
                // date, and ticks are 100 ns, so dividing by 10000 gives ms. This uses
                // DateTime.UtcNow.
                long timeSpan = (DateTime.UtcNow.Ticks - 621355968000000000) / 10000;
                // The signed string is the secret followed by each parameter name and value in
                // alphabetical name order (businessId, developerId, ePoiId, ePoiName, timestamp,
                // waimaiDishMap); the store id is tenant id, "Z", branch id, and the URL carries
                // the same values.
                string sign = SecuritySign.Sha1Sign($"YOUR_SIGN_SECRETbusinessId2developerIdYOUR_DEVELOPER_IDePoiId{CurrUserLogin.PosTenantId}Z{CurrUserLogin.BranchId}ePoiName{CurrUserLogin.BranchName}timestamp{timeSpan}waimaiDishMap2", System.Text.Encoding.UTF8);
                string url = $"https://open-erp.meituan.com/storemap?developerId=YOUR_DEVELOPER_ID&businessId=2&ePoiId={CurrUserLogin.PosTenantId}Z{CurrUserLogin.BranchId}&ePoiName={CurrUserLogin.BranchName}&waimaiDishMap=2&sign={sign}&timestamp={timeSpan}";
                _log.Debug("美团绑定url: " + CurrUserLogin.PosTenantId);

                // For this one OEM number a second developer id and secret are used, and both sign
                // and URL are rebuilt so they stay consistent.
                if (CurrUserLogin.CurrReadAllOpt.PosOptPrm.OemMobile == "021-00000000")
                {
                    sign = SecuritySign.Sha1Sign($"YOUR_OEM_SIGN_SECRETbusinessId2developerIdYOUR_OEM_DEVELOPER_IDePoiId{CurrUserLogin.PosTenantId}Z{CurrUserLogin.BranchId}ePoiName{CurrUserLogin.BranchName}timestamp{timeSpan}waimaiDishMap2", System.Text.Encoding.UTF8);
                    url = $"https://open-erp.meituan.com/storemap?developerId=YOUR_OEM_DEVELOPER_ID&businessId=2&ePoiId={CurrUserLogin.PosTenantId}Z{CurrUserLogin.BranchId}&ePoiName={CurrUserLogin.BranchName}&waimaiDishMap=2&sign={sign}&timestamp={timeSpan}";
                }

                _log.Debug("美团绑定url" + url );
                Process.Start(url);
                // The page opens in the browser and the status is queried at once, so a binding
                // completed later shows only after the next refresh.
                this.btnMeiTuanWaiMai.Enabled = true;
                isChecking = false;
                SetWaiMaiStatus();
            }));
        }

        #endregion
    }
}
