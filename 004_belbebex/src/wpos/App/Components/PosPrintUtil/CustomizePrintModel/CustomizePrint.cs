/*
 * Keeps the print plans of each bill kind and turns the default plan of a kind into a flat list of
 * template items. Each PrintTemplate property calls GetPrintTemplateByPrintPlan on its plan list,
 * which picks the plan marked default and hands its JSON to Json2CustomizeSettlementTemplates.
 * That method parses the JSON array, builds one CustomizeSettlementTemplate per element and
 * applies per-id adjustments before adding it. The template properties hold no state of their own:
 * every read parses again and returns new objects.
 */
using log4net;
using Newtonsoft.Json.Linq;
using belbebex.pos.model.cashierdb.table;
using belbebex.pos.utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel
{
    /// <summary>
    /// 结账中间版
    /// </summary>
    public class CustomizePrint
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(CustomizePrint));

        public CustomizePrint()
        {
        }

        public List<BillScheme> NewBillSchemes { get; set; }

        public List<BillSchemeAdvanceStatement> NewBillSchemeAdvanceStatement { get; set; }

        public List<BillSchemeClearGoods> NewBillSchemeClearGoods { get; set; }

        public List<BillSchemeDistribution> NewBillSchemeDistribution { get; set; }

        public List<BillSchemeExchangCheck> NewBillSchemeExchangCheck { get; set; }

        public List<BillSchemeProduce> NewBillSchemeProduce { get; set; }

        public List<BillSchemeProduceArea> NewBillSchemeProduceArea { get; set; }

        public List<BillSchemeProduceCategory> NewBillSchemeProduceCategory { get; set; }

        public List<BillSchemeProduceGoods> NewBillSchemeProduceGoods { get; set; }

        public List<BillSchemeRefund> NewBillSchemeRefund { get; set; }

        public List<BillSchemeSettlement> NewBillSchemeSettlement { get; set; }

        /// <summary>
        /// 结算打印计划
        /// </summary>
        public List<CustomizeBillPrint> SettlementPrintPlan { get; set; }

        /// <summary>
        /// 结账打印模板
        /// </summary>
        public List<CustomizeSettlementTemplate> SettlementPrintTemplate
        { get { return GetPrintTemplateByPrintPlan(SettlementPrintPlan); } }

        /// <summary>
        ///退单打印计划
        /// </summary>
        public List<CustomizeBillPrint> RefundPrintPlan { get; set; }

        /// <summary>
        /// 退单打印模板
        /// </summary>
        public List<CustomizeSettlementTemplate> RefundPrintTemplate
        { get { return GetPrintTemplateByPrintPlan(RefundPrintPlan); } }

        /// <summary>
        ///预结单打印计划
        /// </summary>
        public List<CustomizeBillPrint> AdvanceStatementPrintPlan { get; set; }

        /// <summary>
        /// 预结单打印模板
        /// </summary>
        public List<CustomizeSettlementTemplate> AdvanceStatementPrintTemplate
        { get { return GetPrintTemplateByPrintPlan(AdvanceStatementPrintPlan); } }

        /// <summary>
        ///清理菜品打印计划
        /// </summary>
        public List<CustomizeBillPrint> ClearFoodPrintPlan { get; set; }

        /// <summary>
        /// 清理菜品打印模板
        /// </summary>
        public List<CustomizeSettlementTemplate> ClearFoodPrintTemplate
        { get { return GetPrintTemplateByPrintPlan(ClearFoodPrintPlan); } }

        /// <summary>
        ///出品单打印计划
        /// </summary>
        public List<CustomizeBillPrint> ProducePrintPlan { get; set; }

        /// <summary>
        /// 出品单打印模板
        /// </summary>
        public List<CustomizeSettlementTemplate> ProducePrintTemplate
        { get { return GetPrintTemplateByPrintPlan(ProducePrintPlan); } }

        /// <summary>
        /// 派单打印计划
        /// </summary>
        public List<CustomizeBillPrint> DistributionPrintPlan { get; set; }

        /// <summary>
        /// 派单打印模板
        /// </summary>
        public List<CustomizeSettlementTemplate> DistributionPrintTemplate
        { get { return GetPrintTemplateByPrintPlan(DistributionPrintPlan); } }

        /// <summary>
        /// 换单打印计划
        /// </summary>
        public List<CustomizeBillPrint> ExchangCheckPrintPlan { get; set; }

        /// <summary>
        /// 换单打印模板
        /// </summary>
        public List<CustomizeSettlementTemplate> ExchangCheckPrintTemplate
        { get { return GetPrintTemplateByPrintPlan(ExchangCheckPrintPlan); } }

        /// <summary>
        /// 充值凭证打印计划
        /// </summary>
        public List<CustomizeBillPrint> RechargeCertificatePrintPlan { get; set; }

        /// <summary>
        /// 充值凭证打印模板
        /// </summary>
        public List<CustomizeSettlementTemplate> RechargeCertificatePrintTemplate
        { get { return GetPrintTemplateByPrintPlan(RechargeCertificatePrintPlan); } }

        /// <summary>
        /// 根据打印默认模板使用的主键查数据库对应的计划并自动转为打印模板（猎鹰从服务端查取影响到内存不采用这个方式）
        /// </summary>
        /// <param name="plan">结账打印计划</param>
        /// <returns></returns>
        public List<CustomizeSettlementTemplate> GetPrintTemplateByPrintPlan(List<CustomizeBillPrint> plan)
        {
            // Stays null unless a plan list is given, one of its plans has isDefault set, and its
            // JSON parses. List.Find takes the first default plan when several are marked.
            List<CustomizeSettlementTemplate> SettlementPrintTemplate = null;
            if (plan != null && plan.Count > 0)
            {
                CustomizeBillPrint printPlan = plan.Find(x => x.isDefault);
                if (printPlan != null)
                {
                    SettlementPrintTemplate = Json2CustomizeSettlementTemplates(printPlan.json);
                }
            }
            // Returns null for a null or empty list, for a list without a default plan, and for
            // empty or unparseable JSON. A JSON "[]" still yields an empty list, so callers must
            // handle both null and empty.
            if (SettlementPrintTemplate != null && plan != null && plan.Count > 0)
            {
                return SettlementPrintTemplate;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据打印默认模板使用的主键查数据库对应的计划并自动转为打印模板（猎鹰从服务端查取影响到内存不采用这个方式）
        /// </summary>
        /// <param name="json">存储模板的Json</param>
        /// <returns></returns>
        public List<CustomizeSettlementTemplate> Json2CustomizeSettlementTemplates(string json)
        {          
            // Null or empty JSON yields null, not an empty list.
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            try
            {
                List<CustomizeSettlementTemplate> printTemplates = new List<CustomizeSettlementTemplate>();
                // The replacement is plain text: every "null" in the string becomes "0", including
                // one inside a quoted value such as a template text. The constructors therefore
                // see 0 where the JSON had null.
                JArray templates = JsonUtil.JsonToObject<JArray>(json.Replace("null","0"));//遇到null会在那步报错
                // Elements are processed in array order and the output follows it, except that a
                // refund reason child is inserted right after its parent.
                for (int i = 0; i < templates.Count; i++)
                {
                    // The cast throws for a non-object element. Any exception in the loop,
                    // including a missing childs array on the ids that filter children, is logged
                    // and turns the whole result into null.
                    CustomizeSettlementTemplate template = new CustomizeSettlementTemplate((JObject)templates[i]);
                    // Example: a refund-dish item with orderId 5 and children [A,
                    // refund-dish-reason] becomes two top-level items. The first is refund-dish
                    // with children [A]; the second is the reason item, with its orderId set to 5.
                    if (template.id == "refund-dish")
                    {
                        // If no child has that id, nameChild is null and only the parent is added.
                        CustomizeSettlementTemplate nameChild = template.childs.Find((x) => { return x.id == "refund-dish-reason"; });
                        template.childs.Remove(nameChild);
                        printTemplates.Add(template);
                        if (nameChild != null)
                        {
                            nameChild.orderId = template.orderId;
                            printTemplates.Add(nameChild);
                        }
                    }
                    else if (template.id == "vip")
                    {
                        // Removes every child whose id is one of these six and leaves the other
                        // vip children in place. ColumnCount is not set on this branch and stays
                        // 0.
                        List<string> titleIdList = new List<string>();
                        titleIdList.Add("vip-card1");
                        titleIdList.Add("vip-name1");
                        titleIdList.Add("vip-phone1");
                        titleIdList.Add("vip-stored1");
                        titleIdList.Add("vip-points-change1");
                        titleIdList.Add("vip-points1");
                        template.childs.RemoveAll((x) => { return titleIdList.Contains(x.id); });
                        printTemplates.Add(template);
                    }
                    else if (template.id == "denomination")
                    {
                        // Same filtering as the vip branch, with two ids; ColumnCount also stays
                        // 0.
                        List<string> titleIdList = new List<string>();
                        titleIdList.Add("denomination-card1");
                        titleIdList.Add("denomination-name1");
                        template.childs.RemoveAll((x) => { return titleIdList.Contains(x.id); });
                        printTemplates.Add(template);

                    }
                    else if (template.id == "timesCard")
                    {
                        // Drops every child with this one id; ColumnCount stays 0.
                        template.childs.RemoveAll((x) => { return x.id == "times-card-name1"; });
                        printTemplates.Add(template);
                    }
                    else if (template.id == "footer-words")
                    {
                        // A footer whose text still equals the placeholder is left out of the
                        // result entirely.
                        if (template.text != "自定义文字")
                        {
                            printTemplates.Add(template);
                        }//else {打印文本没有维护默认打印空字符串}
                    }
                    else if (template.name == "自定义图片")
                    {
                        // This branch matches on name, not id, and is reached only when none of
                        // the earlier ids matched. The item is kept only when its text differs
                        // from the placeholder.
                        if (template.text != "自定义图片")
                        {
                            printTemplates.Add(template);
                        }//else {打印图片为陈列无需md5没有维护图片不打印}
                    }
                    else if (template.id == "cost-list")
                    {
                        // Added unchanged, so its ColumnCount stays 0, unlike the default branch.
                        printTemplates.Add(template);
                    }
                    else if (template.id == "other-order")
                    {
                        //原有菜品和加菜洗单 模板没有加菜，所以需要动态添加加单的表，添加的时候需要动态的更改表的层级  
                        template.ColumnCount = 1;//数据库里没有字段，处理之前不赋上值，赋值在解读计划之后赋值
                        printTemplates.Add(template);
                    }
                    else
                    {
                        // Every other item gets one column per child; for example, three children
                        // give ColumnCount 3. Without a childs array it keeps 0.
                        if (template.childs != null)
                        {
                            template.ColumnCount = template.childs.Count();
                        }
                        printTemplates.Add(template);
                    }

                }
                return printTemplates;
            }
            catch (Exception e)
            {
                _log.Error("反序列化自定义模板出错", e);
                return null;
            }
        }
    }
}
