/*
 * When shown, the dialog opens the default browser on a signed store-mapping page built from the
 * logged-in tenant, the branch and a timestamp. When it closes, it asks whether binding succeeded.
 * On success it downloads Branch data and takes the meituantoken and meituanbusiness of the branch
 * whose code matches the current login. It saves them through PosConfigBC and CurrUserLogin, then
 * shows NewFrmMeiTuanOpen. Otherwise it shows a support message.
 */
using belbebex.core.tts;
using belbebex.pos.constant;
using belbebex.pos.context;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.model.orderdb.table;
using belbebex.pos.ui;
using belbebex.pos.ui.Forms;
using belbebex.pos.ui.UserControls;
using belbebex.pos.utils;
using belbebex.wpos.App.Components.PosConfig;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using belbebex.wpos.App.Components.PosWeb.Util;
using belbebex.wpos.App.POS.PosLogin;
using belbebex.wpos.App.POS.PosTrade;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;





namespace belbebex.wpos.App.POS.PosConfig
{
    public partial class FrmMeiTuanUrl : BaseCornerDialog
    {
        PosConfigBC posConfigBc;
        public FrmMeiTuanUrl()
        {
            InitializeComponent();

            // This is a static Control flag, so it applies to every control in the process:
            // accessing a control from a non-UI thread throws instead of going unnoticed.
            CheckForIllegalCrossThreadCalls = true;
        }

        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which runs the result dialogs and the data download.
            this.Close();
        }

      

        private void FrmMeiTuanUrl_Shown(object sender, EventArgs e)
        {

            // Milliseconds since 1970-01-01, from UTC time; 621355968000000000 is the tick count
            // of that date and 10000 ticks make one millisecond.
            long timestamp = (DateTime.UtcNow.Ticks - 621355968000000000) / 10000;
            string signMethod = SecuritySign.Sha1Sign(System.Web.HttpUtility.UrlDecode("YOUR_MEITUAN_SIGN_KEYbusinessId1callbackUrlhttp%3A%2F%2F" + PosServiceConfig.PosPicHome.Substring(0, PosServiceConfig.PosPicHome.Length - "/upload".Length)
                  + "%2Fta1%2Fo2o%2FmeiTuan%2FbranchCallbackdeveloperIdYOUR_DEVELOPER_IDePoiId" + CurrUserLogin.PosTenantId + "Z" + CurrUserLogin.BranchId + "ePoiName" + CurrUserLogin.BranchName + "timestamp" + timestamp), Encoding.UTF8);
            // Every value here must match the one signed above, so a change to one string needs
            // the same change in the other.
            Process.Start("https://open-erp.meituan.com/storemap?developerId=YOUR_DEVELOPER_ID&businessId=1&ePoiId=" + CurrUserLogin.PosTenantId + "Z" + CurrUserLogin.BranchId + "&ePoiName=" + CurrUserLogin.BranchName + "&timestamp=" + timestamp + "&sign=" + signMethod + "&callbackUrl=http%3A%2F%2F" + PosServiceConfig.PosPicHome.Substring(0, PosServiceConfig.PosPicHome.Length - "/upload".Length) + "%2Fta1%2Fo2o%2FmeiTuan%2FbranchCallback");
        }
        private void FrmMeiTuanUrl_FormClosed(object sender, FormClosedEventArgs e)
        {
            FrmNewConfirmDialog f = new FrmNewConfirmDialog(true, true, false);
            f.SetInit("是否绑定成功？", "门店绑定", "绑定成功", "绑定失败",true,false,false,false,10);
             // Only DialogResult.OK counts as success; dismissing the dialog any other way leads
             // to the support message.
             var result = f.ShowDialog(this);
            if (result != DialogResult.OK)
            {
               FrmNewConfirmDialog  frmYesOrNo = new FrmNewConfirmDialog(true, true, false);
                frmYesOrNo.SetInit("请拨打我们的客服电话400-000-0000获得技术支持", "门店绑定", "确定", "取消",true,false,false,false, 10);
                frmYesOrNo.ShowDialog(this);
            }
            else
            {
                string meiTuanBusiness = null;
                string meiTuanToken = null;
                List<object> newData = DowloadBaseData.GetNewData("Branch", true);
                if (newData != null && newData.Count > 0)
                {
                    // Every branch is scanned and the last one with a matching branchcode wins.
                    // With no match or no data, both values stay null and those nulls are still
                    // saved below.
                    for (int k = 0; k < newData.Count; k++)
                    {
                        Branch branch = (Branch)newData[k];
                        if (branch.branchcode.Equals(CurrUserLogin.BranchCode))
                        {
                            meiTuanBusiness = branch.meituanbusiness;
                            meiTuanToken = branch.meituantoken;
                        }
                    }
                }
                // The stored config and the in-memory login state both receive the same pair of
                // values.
                this.posConfigBc = new PosConfigBC();
                this.posConfigBc.UpdateMeiTuanToken(meiTuanToken);
                this.posConfigBc.UpdateMeiTuanBusiness(meiTuanBusiness);
                CurrUserLogin.MeiTuanToken = meiTuanToken;
                CurrUserLogin.MeiTuanBusiness = meiTuanBusiness;
                NewFrmMeiTuanOpen f1 = new NewFrmMeiTuanOpen();
                f1.ShowDialog(this);
                
            }

            // The form is disposed only after the follow-up dialogs, which use it as owner, have
            // closed.
            Dispose();
            return;

        }
    }
}
