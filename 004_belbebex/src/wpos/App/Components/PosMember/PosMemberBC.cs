/*
 * Handles member work at the till. It turns JSON replies from PosApi calls into member, grade,
 * stored-value rule and tag objects. It writes members, member trade records and shift totals to
 * the local database through CashierDataContext. It also keeps the member fields of
 * CurrUserLogin.CurrSaleTradeInfo in step with the chosen member. Most reads test a status field
 * ("result" must be "SUCCESS", "success" must be "0", or "isSuccess" must read TRUE) and return
 * null, an empty list or an empty holder otherwise. The three database writes share
 * ReadAllOpt._dbLock and open a new connection each time. A lookup such as
 * GetPosMembersByVipIdText yields a PosMemberUtil that SetSaleVipInfo copies into the sale and
 * GetBtnVipName formats for display.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Text;
using System.Threading;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using belbebex.pos.extension;
using belbebex.pos.model.cashierdb;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using belbebex.wpos.App.Common.PosPublic;
using belbebex.wpos.App.Components.PosMember.Until;
using belbebex.wpos.App.Components.PosPayOut.Info;
using belbebex.wpos.App.Components.PosPayOut.View;
using belbebex.wpos.App.Components.PosTrade;
using belbebex.wpos.App.Components.PosTrade.Info;
using belbebex.wpos.App.Components.PosTrade.View;
using belbebex.wpos.App.Components.PosWeb;
using belbebex.wpos.App.Components.PosWeb.Util.DownloadData;
using log4net.Filter;

namespace belbebex.wpos.App.Components.PosMember
{
    /// <summary>
    /// Holds no per-instance state; only the static logger is shared, so each caller can create its
    /// own instance.
    /// </summary>
    public class PosMemberBC
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(PosMemberBC));

        /// <summary>
        /// The member is parsed only when "result" is exactly "SUCCESS", compared case-sensitively.
        /// A missing "result" casts to a null string, which fails the test, so the method returns
        /// null.
        /// </summary>
        public pos.model.cashierdb.table.PosMember CheckVipExists(string vipCode)
        {
            JObject retObj = JsonUtil.JsonToJObject(PosApi.FindVipByCondition(vipCode));
            if ("SUCCESS".Equals((string)retObj["result"]))
            {
                return DowloadBaseData.JsonToPosMember((JObject)retObj["data"]);
            }
            return null;
        }

        /// <summary>
        /// 获取会员等级
        /// </summary>
        /// <param name="gradeId"></param>
        /// <returns></returns>
        public pos.model.cashierdb.table.PosMemberGrade GetPosMemberGrade(int gradeId)
        {
            // The request is sent at most twice. If the first reply's "success" text is not "0",
            // it is repeated once, and a second non-"0" reply returns null.
            string returnJson = PosApi.checkVipType(gradeId);
            _log.Debug(returnJson);
            JObject retObj = JsonUtil.JsonToJObject(returnJson);
            if (!"0".Equals((string)retObj["success"]))
            {
                returnJson = PosApi.checkVipType(gradeId);
                _log.Debug(returnJson);
                retObj = JsonUtil.JsonToJObject(returnJson);
                if (!"0".Equals((string)retObj["success"]))
                {
                    return null;
                }
            }

            // An "object" token that is missing or whose text is empty counts as absent and gives
            // null instead of a grade.
            JObject data = retObj["object"] != null && retObj["object"].ToString() != "" ? (JObject)retObj["object"] : null;
            if (data == null)
            {
                return null;
            }
            else
            {
                // Each numeric field falls back to 0 and each date to DateTime.Now when its token
                // is missing or empty. isdeleted and isonlinedefault are set only when the token
                // text equals "true" exactly. "pointsFactor" feeds both scorerate (as a decimal)
                // and pointsfactor (through an int cast). memo holds the "deposit" text, or "0"
                // when it is missing or empty.
                return new pos.model.cashierdb.table.PosMemberGrade
                {
                    id = data["id"] != null && data["id"].ToString() != "" ? Convert.ToInt32(data["id"].ToString()) : 0,
                    gradename = data["typeName"]?.ToString(),
                    preferentialpolicy = data["preferentialPolicy"] != null && data["preferentialPolicy"].ToString() != "" ? (int)data["preferentialPolicy"] : 0,
                    scorerate = data["pointsFactor"] != null && data["pointsFactor"].ToString() != "" ? Convert.ToDecimal(data["pointsFactor"].ToString()) : 0,
                    tosavepoints = data["toSavePoints"] != null && data["toSavePoints"].ToString() != "" ? (int)data["toSavePoints"] : 0,
                    ispackagedisc = data["isPackageDisc"] != null && data["isPackageDisc"].ToString() != "" ? (int)data["isPackageDisc"] : 0,
                    ispromotiondisc = data["isPromotionDisc"] != null && data["isPromotionDisc"].ToString() != "" ? (int)data["isPromotionDisc"] : 0,
                    discountrate = data["discountRate"] != null && data["discountRate"].ToString() != "" ? (int)data["discountRate"] : 0,
                    createat = data["createAt"] != null && data["createAt"].ToString() != "" ? Convert.ToDateTime(data["createAt"].ToString()) : DateTime.Now,
                    createby = data["createBy"]?.ToString(),
                    lastupdateat = data["lastUpdateAt"] != null && data["lastUpdateAt"].ToString() != "" ? Convert.ToDateTime(data["lastUpdateAt"].ToString()) : DateTime.Now,
                    lastupdateby = data["lastUpdateBy"]?.ToString(),
                    isdeleted = data["isDeleted"] != null ? data["isDeleted"].ToString().Equals("true") : false,
                    usevipprice = data["memPriceUsed"] != null && data["memPriceUsed"].ToString() != "" ? (int)data["memPriceUsed"] : 0,
                    isonlinedefault = data["isOnlineDefault"] != null ? data["isOnlineDefault"].ToString().Equals("true") : false,
                    pointsfactor = data["pointsFactor"] != null && data["pointsFactor"].ToString() != "" ? (int)data["pointsFactor"] : 0,
                    scoreusage = data["scoreUsage"] != null && data["scoreUsage"].ToString() != "" ? (int)data["scoreUsage"] : 0,
                    memo = data["deposit"] != null && data["deposit"].ToString() != "" ? data["deposit"].ToString() : "0"

                };
            }
        }

        /// <summary>
        /// Reports the raw "off" and "fixedStore" texts through the ref parameters, with "" when a
        /// token is absent. Rule rows are returned only while "off" reads FALSE. There is no status
        /// check; any exception is logged, and the ref values and the list keep whatever was set
        /// before it.
        /// </summary>
        public List<StoreRuleDetail> GetStoreRule(long vipId, int gradeId, ref string isoff, ref string isfixedStore)
        {
            List<StoreRuleDetail> retList = new List<StoreRuleDetail>();
            JObject retObj = JsonUtil.JsonToJObject(PosApi.storeRule(vipId.ToString(), gradeId.ToString()));
            try
            {
                JObject rowData = (JObject)retObj["data"];
                isoff = rowData["vipStoreRule"]["off"] != null ? rowData["vipStoreRule"]["off"].ToString() : "";
                // The test is case-insensitive, so "false" and "False" both pass. An empty isoff
                // from a missing token skips the rows but still leaves the list empty.
                if (isoff.ToUpper().Equals("FALSE"))
                {
                    JArray dataArr = new JArray();
                    dataArr = (JArray)rowData["rows"];
                    if (dataArr != null && dataArr.Count > 0)
                    {
                        foreach (JObject retData in dataArr)
                        {
                            StoreRuleDetail storeRuleDetail = new StoreRuleDetail();
                            storeRuleDetail.id = PosConvert.GetValueByObj(retData, "id");
                            storeRuleDetail.payLimit = PosConvert.GetValueByObjDec(retData, "payLimit");
                            storeRuleDetail.presentLimit = PosConvert.GetValueByObjDec(retData, "presentLimit");
                            // These reads have no null guards. A row missing giftCouponsNames,
                            // pointedVipType or afterStoreType throws, and the catch below returns
                            // only the rows added before it.
                            storeRuleDetail.giftScore = retData["giftScore"].Obj2Decimal();
                            storeRuleDetail.giftCouponsNames = retData["giftCouponsNames"].ToString();
                            storeRuleDetail.pointedVipType = retData["pointedVipType"].ToString();
                            storeRuleDetail.startTime = retData["startTime"] != null && retData["startTime"].ToString() != "" ? Convert.ToDateTime(retData["startTime"].ToString()) : DateTime.MinValue;
                            storeRuleDetail.endTime = retData["endTime"] != null && retData["endTime"].ToString() != "" ? Convert.ToDateTime(retData["endTime"].ToString()) : DateTime.MinValue;
                            // afterStoreType picks the gift text. "0" gives none, "1" appends
                            // points from afterStoreData, and "2" appends the coupon name from
                            // afterStoreDataName. For example, afterStoreData "50" gives " + 50
                            // 积分". Any other value leaves giveMessage at the StoreRuleDetail
                            // default.
                            string isPresent = retData["afterStoreType"].ToString();
                            if (isPresent.Equals("0"))
                            {
                                storeRuleDetail.giveMessage = "";
                            }
                            else if (isPresent.Equals("1"))
                            {
                                storeRuleDetail.giveMessage = " + " + retData["afterStoreData"].ToString() + " 积分";
                            }
                            else if (isPresent.Equals("2"))
                            {
                                storeRuleDetail.giveMessage = " + " + retData["afterStoreDataName"].ToString() + " 优惠券";
                            }
                            retList.Add(storeRuleDetail);
                        }
                    }
                    else
                    {
                        _log.Info("未获取到可用储值规则");
                    }
                }
                // Read whether or not stored value is off, but only when nothing above threw.
                isfixedStore = rowData["vipStoreRule"]["fixedStore"] != null ? rowData["vipStoreRule"]["fixedStore"].ToString() : "";
            }
            catch (Exception ex)
            {
                _log.Error("储值规则获取失败", ex);
            }
            return retList;
        }

        /// <summary>
        /// Inserts under the shared database lock. Failures are logged and swallowed, so a caller
        /// cannot tell whether the member was saved.
        /// </summary>
        public void InsertMember(pos.model.cashierdb.table.PosMember posMember)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (CashierDataContext context = new CashierDataContext(connection))
                        {
                            // The connection is opened only when closed, so SubmitChanges runs on
                            // an open connection whatever state GetConnectionNew returned it in.
                            if (context.Connection.State == ConnectionState.Closed)
                            {
                                context.Connection.Open();
                            }
                            context.PosMember.InsertOnSubmit(posMember);
                            context.SubmitChanges();
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("保存新增会员失败", ex);
                }
            }
        }

        /// <summary>
        /// 获取会员等级基础数据
        /// </summary>
        /// <returns></returns>
        public List<PosMemberGrade> GetPosMemberGrades()
        {
            // Returns an empty list for a non-"SUCCESS" result or a missing or empty "data" array.
            // If an element fails to map partway through, the catch returns the grades added up to
            // that point.
            List<PosMemberGrade> retList = new List<PosMemberGrade>();
            try
            {
                JObject retObj = JsonUtil.JsonToJObject(PosApi.QueryVipTypeList());
                if (!"SUCCESS".Equals((string)retObj["result"])) { return retList; }
                JArray data = (JArray)retObj["data"];
                if (data == null || data.Count <= 0) { return retList; }
                foreach (JObject jData in data)
                {
                    retList.Add(DowloadBaseData.JsonToType(jData));
                }
                return retList;
            }
            catch (Exception ex)
            {
                _log.Error("会员等级获取失败", ex);
                return retList;
            }
        }

        /// <summary>
        /// 获取会员等级基础数据
        /// </summary>
        /// <returns></returns>
        public List<PosMemberGrade> GetPosMemberGradesFromLocal()
        {
            // Delegates straight to GetPosMemberGrades, so it makes the same
            // PosApi.QueryVipTypeList call and returns the same list.
            return GetPosMemberGrades();
        }

        /// <summary>
        /// 根据vipId或手机号查询会员等级及会员信息
        /// </summary>
        public PosMemberUtil GetPosMembersByVipIdText(string text)
        {
            // On any failure this returns a new PosMemberUtil with its members unset rather than
            // null, so callers test posMember instead of the result.
            PosMemberUtil posMemberUtil = new PosMemberUtil();
            JObject retObj = JsonUtil.JsonToJObject(PosApi.QryVipById(text));
            if (!"SUCCESS".Equals((string)retObj["result"])) { return posMemberUtil; }
            JObject data = (JObject)retObj["data"];
            if (data == null) { return posMemberUtil; }
            posMemberUtil.posMember = DowloadBaseData.JsonToPosMember(data);
            posMemberUtil.posMemberGrade = DowloadBaseData.JsonToMemberType(data);
            // Comma-separated labels are joined with "、". For example, "a,b,c" becomes "a、b、c".
            // Leading empty parts are dropped because tagNames is still empty, but later ones are
            // kept: ",a,,b" gives "a、、b". A missing labelName leaves posMemberLable unset.
            var labelNames = data["labelName"]?.ToString().Split(',');
            if (labelNames == null) { return posMemberUtil; }
            string tagNames = "";
            foreach (var labelName in labelNames)
            {
                if (string.IsNullOrEmpty(tagNames))
                {
                    tagNames = labelName;
                }
                else
                {
                    tagNames += "、" + labelName;
                }
            }
            posMemberUtil.posMemberLable = tagNames;
            return posMemberUtil;
        }

        /// <summary>
        /// 保存会员交易记录
        /// </summary>
        /// <returns></returns>
        public bool InsertVipTrade(VipTradeHistory vipTrade)
        {
            // Same locked insert pattern as InsertMember, except the outcome is reported: true
            // after SubmitChanges, false after a logged exception.
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (CashierDataContext context = new CashierDataContext(connection))
                        {
                            if (context.Connection.State == ConnectionState.Closed)
                            {
                                context.Connection.Open();
                            }
                            context.VipTradeHistory.InsertOnSubmit(vipTrade);
                            context.SubmitChanges();
                        }
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    _log.Error("保存会员交易记录失败", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// Finds the shift row by employee code and an exact loginAt match, then adds the amounts
        /// onto its running totals, treating null totals as 0. Unlike the other fields, chuzhicount
        /// is overwritten with count. Returns false when no row matches or on an exception.
        /// </summary>
        public bool AddChuZhiTotal(string empCode, DateTime loginAt, decimal prepaidAmount = 0, decimal count = 0, decimal refundAmount = 0, decimal actualRefundAmount = 0, decimal zengSongTotal = 0, decimal ciKaTotal = 0)
        {
            lock (ReadAllOpt._dbLock)
            {
                try
                {
                    using (IDbConnection connection = ReadAllOpt.GetConnectionNew(0))
                    {
                        using (CashierDataContext context = new CashierDataContext(connection))
                        {
                            if (context.Connection.State == ConnectionState.Closed)
                            {
                                context.Connection.Open();
                            }
                            var currShiftInfo = context.PosCashierWork.Where(cw => cw.empcode == empCode && cw.loginat == loginAt).FirstOrDefault();
                            if (currShiftInfo == null)
                            {
                                _log.ErrorFormat("未找到班次记录：{0} {1}", empCode, loginAt);
                                return false;
                            }
                            // Example: a null chuzhitotal with prepaidAmount 100 becomes 100, and
                            // a later call with 50 makes it 150. Amounts left at their default of
                            // 0 leave their totals unchanged.
                            currShiftInfo.chuzhitotal = (currShiftInfo.chuzhitotal ?? 0) + prepaidAmount;
                            currShiftInfo.chuzhicount = count;
                            currShiftInfo.ZengsongTotal = (currShiftInfo.ZengsongTotal ?? 0) + zengSongTotal;
                            currShiftInfo.CiKaTotal = (currShiftInfo.CiKaTotal ?? 0) + ciKaTotal;
                            currShiftInfo.refundAmount = (currShiftInfo.refundAmount ?? 0) + refundAmount;
                            currShiftInfo.realityRefundAmount = (currShiftInfo.realityRefundAmount ?? 0) + actualRefundAmount;
                            context.SubmitChanges();

                            return true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    _log.Error("保存会员交易记录到班次表失败", ex);
                    return false;
                }
            }
        }

        /// <summary>
        /// 获取会员储值规则优惠包
        /// </summary>
        /// <param name="vipGrade">会员等级</param>
        /// <returns></returns>
        public PrepaidRulesConfig GetPrepaidRules(string vipGrade)
        {
            // The starting values are returned when "data" is missing or an exception occurs: an
            // empty RuleList, IsOff false and IsFixedStore true. The reply's status is not
            // checked.
            PrepaidRulesConfig cf = new PrepaidRulesConfig
            {
                VipGrade = vipGrade,
                RuleList = new List<StoreRuleDetail>()
            };

            // An empty vip id is sent, so the rules depend only on the grade.
            JObject retObj = JsonUtil.JsonToJObject(PosApi.storeRule("", vipGrade));
            try
            {
                JObject rowData = (JObject)retObj["data"];
                if (rowData == null)
                {
                    return cf;
                }
                // IsOff is true only when the "off" token is present and its text is not "FALSE"
                // in any letter case; the rule rows are read only while IsOff stays false.
                cf.IsOff = rowData["vipStoreRule"]?["off"] != null && !"FALSE".Equals(rowData["vipStoreRule"]?["off"]?.ToString().ToUpper());
                if (!cf.IsOff)
                {
                    JArray dataArr = (JArray)rowData["rows"];
                    if (dataArr != null && dataArr.Count > 0)
                    {
                        foreach (JObject retData in dataArr)
                        {
                            StoreRuleDetail storeRuleDetail = new StoreRuleDetail
                            {
                                id = PosConvert.GetValueByObj(retData, "id"),
                                payLimit = PosConvert.GetValueByObjDec(retData, "payLimit"),
                                presentLimit = PosConvert.GetValueByObjDec(retData, "presentLimit"),
                                pointedVipType = retData?["pointedVipType"]?.ToString(),
                                giftScore = retData["giftScore"].Obj2Decimal(),
                                giftCouponsNames = retData["giftCouponsNames"]?.ToString()
                            };
                            // A pointedVipType of "0" is stored as an empty string.
                            if (storeRuleDetail.pointedVipType == "0")
                            {
                                storeRuleDetail.pointedVipType = "";
                            }
                            storeRuleDetail.startTime = retData["startTime"] != null && retData["startTime"].ToString() != "" ? Convert.ToDateTime(retData["startTime"].ToString()) : DateTime.MinValue;
                            storeRuleDetail.endTime = retData["endTime"] != null && retData["endTime"].ToString() != "" ? Convert.ToDateTime(retData["endTime"].ToString()) : DateTime.MinValue;
                            // Same gift-text mapping as GetStoreRule, but null-safe. A missing
                            // afterStoreType leaves giveMessage unset instead of throwing.
                            string isPresent = retData["afterStoreType"]?.ToString();
                            if (isPresent != null && isPresent.Equals("0"))
                            {
                                storeRuleDetail.giveMessage = "";
                            }
                            else if (isPresent != null && isPresent.Equals("1"))
                            {
                                storeRuleDetail.giveMessage = " + " + retData["afterStoreData"]?.ToString() + " 积分";
                            }
                            else if (isPresent != null && isPresent.Equals("2"))
                            {
                                storeRuleDetail.giveMessage = " + " + retData["afterStoreDataName"]?.ToString() + " 优惠券";
                            }
                            cf.RuleList.Add(storeRuleDetail);
                        }
                        // Sorted by payLimit from highest to lowest. For example, limits 100, 500
                        // and 200 end up as 500, 200, 100.
                        cf.RuleList = cf.RuleList.OrderByDescending(p => p.payLimit).ToList();
                    }
                    else
                    {
                        _log.Info("未获取到可用储值规则");
                    }
                }
                // The default here is the reverse of IsOff. A missing "fixedStore" makes
                // IsFixedStore true, and only text reading FALSE in any case makes it false.
                cf.IsFixedStore = rowData["vipStoreRule"]?["fixedStore"] == null || !"FALSE".Equals(rowData["vipStoreRule"]["fixedStore"].ToString().ToUpper());
            }
            catch (Exception ex)
            {
                _log.Error("储值规则获取失败", ex);
            }
            return cf;
        }

        /// <summary>
        /// 获取会员标签数据
        /// </summary>
        /// <returns></returns>
        public List<MemberTagGroup> GetMemberTagGroups()
        {
            // Success requires "isSuccess" whose text reads TRUE in any case. Any other status, or
            // a missing or empty "data", returns an empty list.
            List<MemberTagGroup> memberInfo = new List<MemberTagGroup>();
            try
            {
                JObject retObj = JsonUtil.JsonToJObject(PosApi.qryMemberLabel());
                if (retObj["isSuccess"] == null || !retObj["isSuccess"].ToString().ToUpper().Equals("TRUE"))
                {
                    return memberInfo;
                }
                if (retObj["data"] == null)
                {
                    return memberInfo;
                }
                JArray data = (JArray)retObj["data"];
                if (data.Count <= 0)
                {
                    return memberInfo;
                }
                foreach (var jToken in data)
                {
                    var memberTagGroup = new MemberTagGroup
                    {
                        GroupId = jToken["groupId"]?.ToString(),
                        GroupName = jToken["groupName"]?.ToString(),
                    };
                    // A missing or blank "label" gives the group an empty TagList instead of
                    // skipping it.
                    var labelInfos = jToken["label"] == null || string.IsNullOrWhiteSpace(jToken["label"].ToString()) ? new JArray() : (JArray)jToken["label"];
                    var tagInfoList = new List<MemberTag>();
                    tagInfoList.AddRange(labelInfos.Select(labelInfo => new MemberTag
                    {
                        TagId = labelInfo["labelId"] == null ? 0 : Convert.ToInt16(labelInfo["labelId"].ToString()),
                        TagName = labelInfo["labelName"]?.ToString()
                    }));
                    // Tags are sorted by id ascending within each group; the groups keep the order
                    // of the reply.
                    tagInfoList = tagInfoList.OrderBy(tagInfo => tagInfo.TagId).ToList();
                    memberTagGroup.TagList = tagInfoList;
                    memberInfo.Add(memberTagGroup);
                }
            }
            catch (Exception ex)
            {
                _log.Error("会员标签获取失败", ex);
            }
            return memberInfo;
        }

        /// <summary>
        /// 会员储值失败惠支付异常支付记录开始上传
        /// </summary>
        /// <param name="tmpPayInfo">支付信息</param>
        /// <param name="txtgive">赠送金额</param>
        /// <param name="timerCardId">次卡Id</param>
        public void MemberStoredFailedUpload(HistLsPayDetailEntityInfo tmpPayInfo, string txtgive, string timerCardId)
        {
            // Wraps the single payment in a list, so the count check below always passes. The
            // upload itself runs on a background thread.
            try
            {
                List<HistLsPayDetailEntityInfo> histLsPayDetail = new List<HistLsPayDetailEntityInfo> { tmpPayInfo };
                if (histLsPayDetail.Count > 0)
                {
                    _log.Info("会员储值失败惠支付异常支付记录开始上传");
                    // The fields below are set on the object returned by JsonUtil.DeepCopy, not on
                    // CurrUserLogin.CurrSaleTradeInfo.
                    var tmpCurrSaleTradeInfo = JsonUtil.DeepCopy(CurrUserLogin.CurrSaleTradeInfo);
                    // Blank or whitespace-only txtgive counts as 0. Any other text goes through
                    // Convert.ToDecimal, and a FormatException from it is not caught by the
                    // AggregateException handler at the end.
                    tmpCurrSaleTradeInfo.FreeTotal = Convert.ToDecimal(string.IsNullOrEmpty(txtgive.Trim()) ? "0" : txtgive.Trim());
                    tmpCurrSaleTradeInfo.TotalPay = tmpPayInfo.PayTotal;
                    // Example: 20 given plus 100 paid gives a Total of 120.
                    tmpCurrSaleTradeInfo.Total = tmpCurrSaleTradeInfo.FreeTotal + tmpCurrSaleTradeInfo.TotalPay;
                    //模拟一个名称，然后传入当前订单信息
                    var str = string.Concat("CZ", CurrUserLogin.PosTenantId, CurrUserLogin.PosCode + DateTime.UtcNow.Ticks);
                    tmpCurrSaleTradeInfo.LsNo = str;
                    // The description is read here, on the calling thread, so the upload uses its
                    // value at the time of the call.
                    var remark = CurrUserLogin.Description;
                    // Runs as a background thread, so it neither blocks the caller nor keeps the
                    // process alive. Exceptions inside are logged and never reach the caller. The
                    // fifth upload argument is 1 when timerCardId is empty and 2 otherwise.
                    Thread thread = new Thread(() =>
                    {
                        _log.DebugFormat("Thread start: '{0}'", "SaveHZFAbnormalPaymentRecords");
                        try
                        {
                            HZFupLoad hzfUpload = new HZFupLoad();
                            hzfUpload.SaveHZFAbnormalPaymentRecords(tmpCurrSaleTradeInfo, null, histLsPayDetail, 0, string.IsNullOrEmpty(timerCardId) ? 1 : 2, 1, remark);
                        }
                        catch (Exception ex)
                        {
                            _log.Error(ex.ToString());
                        }
                        _log.DebugFormat("Thread end: '{0}'", "SaveHZFAbnormalPaymentRecords");
                    })
                    {
                        IsBackground = true,
                    };
                    thread.Start();

                }
            }
            catch (AggregateException ex)
            {
                _log.Error("惠支付异常支付记录上传请求失败", ex);
            }
        }

        /// <summary>
        /// 分解会员名称
        /// </summary>
        public static string GetVipName(string vipName, int charCount = 6)
        {
            // Null or empty input is returned unchanged. Otherwise the trimmed name is measured
            // with characters in U+4E00 to U+9FA5 counting 2 and all others 1. Once the running
            // width passes charCount, "..." is appended and the loop stops.
            if (string.IsNullOrEmpty(vipName))
            {
                return vipName;
            }

            int digitCount = 0;
            var bdr = new StringBuilder();
            foreach (var chr in vipName.Trim().ToCharArray())
            {
                // Example with charCount 6: "会员名称" reaches widths 2, 4, 6 and then 8, giving
                // "会员名..."; "abcdefg" gives "abcdef...".
                digitCount += chr >= '\u4E00' && chr <= '\u9FA5' ? 2 : 1;
                if (digitCount > charCount)
                {
                    bdr.Append("...");
                    break;
                }

                bdr.Append(chr);
            }

            return bdr.ToString();
        }

        /// <summary>
        /// Builds a two-line label. The first line is the shortened name plus the masked phone,
        /// falling back to idcode and then vipcode. The second line shows balance and points.
        /// Without a member it returns "录入会员", and after a logged exception it returns an empty
        /// string.
        /// </summary>
        public static string GetBtnVipName(PosMemberUtil posMemberUtil)
        {
            var btnVipName = string.Empty;
            try
            {
                if (posMemberUtil != null && posMemberUtil.posMember != null)
                {
                    var m = GetVipName(posMemberUtil.posMember.vipname) + "  " +
                            (!string.IsNullOrEmpty(posMemberUtil.posMember.phone1)
                                ? PosFuncPub.GetVipEncryptPhone(posMemberUtil.posMember.phone1)
                                : string.IsNullOrEmpty(posMemberUtil.posMember.idcode) ? posMemberUtil.posMember.vipcode : posMemberUtil.posMember.idcode) + Environment.NewLine;
                    var n = "余额:" + (!posMemberUtil.posMember.vipstore.HasValue ? "0" : posMemberUtil.posMember.vipstore.ToString()) + " 积分:" + posMemberUtil.posMember.remainingscore;
                    // A second line longer than 20 characters keeps its first 19 plus "..". For
                    // example, 25 characters become 21.
                    if (n.Length > 20)
                    {
                        n = n.Substring(0, 19) + "..";
                    }
                    btnVipName = m + n;
                }
                else
                {
                    btnVipName = "录入会员";
                }
            }
            catch (Exception ex)
            {
                _log.Error("获取会员信息异常", ex);
            }
            return btnVipName;
        }

        /// <summary>
        /// 查询会员等级及会员信息（云端）
        /// </summary>
        public PosMemberUtil QryVipInYun(long vipId)
        {
            // Queries only when vipId is positive and IsYunConnect is set; otherwise it returns an
            // empty PosMemberUtil. Unlike GetPosMembersByVipIdText, "data" is not null-checked and
            // labels are not filled.
            PosMemberUtil posMemberUtil = new PosMemberUtil();
            if (vipId > 0 && CurrUserLogin.CurrReadAllOpt.ConnectConfig.IsYunConnect)
            {
                JObject retObj = JsonUtil.JsonToJObject(PosApi.QryVipById(vipId.ToString()));
                if ("SUCCESS".Equals((string)retObj["result"]))
                {
                    JObject data = (JObject)retObj["data"];
                    posMemberUtil.posMember = DowloadBaseData.JsonToPosMember(data);
                    posMemberUtil.posMemberGrade = DowloadBaseData.JsonToMemberType(data);
                }
            }
            return posMemberUtil;
        }

        /// <summary>
        /// Resets the shared sale to no member, with CustType "0". VipType gets an empty grade
        /// object rather than null.
        /// </summary>
        public static void InitCurrSaleVipInfo()
        {
            CurrUserLogin.CurrSaleTradeInfo.CustType = "0";
            CurrUserLogin.CurrSaleTradeInfo.VipID = 0;
            CurrUserLogin.CurrSaleTradeInfo.VipCode = "";
            CurrUserLogin.CurrSaleTradeInfo.VipName = "";
            CurrUserLogin.CurrSaleTradeInfo.Address = "";
            CurrUserLogin.CurrSaleTradeInfo.MobilePhone = "";
            CurrUserLogin.CurrSaleTradeInfo.PhoneNo = "";
            CurrUserLogin.CurrSaleTradeInfo.VipType = new PosMemberGrade();
        }

        /// <summary>
        /// Copies only id, code, name, phone and grade. Address, PhoneNo and CustType keep their
        /// earlier values. A null posMemberGrade makes VipType null, unlike the reset below.
        /// </summary>
        public void SetSaleVipInfo(PosMemberUtil posMemberUtil)
        {
            if (posMemberUtil != null && posMemberUtil.posMember != null)
            {
                CurrUserLogin.CurrSaleTradeInfo.VipID = posMemberUtil.posMember.id;
                CurrUserLogin.CurrSaleTradeInfo.VipCode = posMemberUtil.posMember.vipcode;
                CurrUserLogin.CurrSaleTradeInfo.VipName = posMemberUtil.posMember.vipname;
                CurrUserLogin.CurrSaleTradeInfo.MobilePhone = posMemberUtil.posMember.phone1;
                CurrUserLogin.CurrSaleTradeInfo.VipType = posMemberUtil.posMemberGrade;
            }
            else
            {
                InitCurrSaleVipInfo(); //清除会员信息
            }
        }

    }

    /// <summary>
    /// 会员储值规则配置
    /// </summary>
    public class PrepaidRulesConfig
    {
        /// <summary>
        /// 会员等级Id
        /// </summary>
        public string VipGrade { get; set; }

        /// <summary>
        /// 储值规则列表
        /// </summary>
        public List<StoreRuleDetail> RuleList { get; set; }

        /// <summary>
        /// 储值是否关闭
        /// </summary>
        public bool IsOff { get; set; }

        /// <summary>
        /// 储值是否为固定规则
        /// </summary>
        public bool IsFixedStore { get; set; } = true;
    }

    //会员标签信息
    public class MemberTagGroup
    {
        /// <summary>
        /// 标签组ID
        /// </summary>
        public string GroupId { get; set; }

        /// <summary>
        /// 标签组名称
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// 标签集合
        /// </summary>
        public List<MemberTag> TagList { get; set; } = new List<MemberTag>();
    }

    /// <summary>
    /// Filled by GetMemberTagGroups. TagId is 0 when "labelId" is missing, and TagName is null when
    /// "labelName" is missing.
    /// </summary>
    public class MemberTag
    {
        /// <summary>
        /// 标签ID
        /// </summary>
        public int TagId { get; set; }

        /// <summary>
        /// 标签名
        /// </summary>
        public string TagName { get; set; }
    }
}
