/*
 * Represents one node of a print template, built by hand from text and value or recursively from a
 * JSON object, with titles and childs holding nested nodes of the same type. ColumnCount,
 * AllowedColSpan and IsPlaceholder are not read from JSON; callers assign them after parsing, as
 * CustomizePrint does for ColumnCount.
 */
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel
{
    /// <summary>
    /// 结账模板单项
    /// </summary>
    public class CustomizeSettlementTemplate
    {
        private int _columnCount;//列数由模板设置
        private bool _allowedColSpan;//添加菜品原因（由解读计划确定[]）{是当前层级列数与计划匹配的长的结待并的层级}
        private bool _isPlaceholder;//占位符（由解读计划确定[]）

        public CustomizeSettlementTemplate()
        { }

        public string name { get; set; }

        public string id { get; set; }

        /// <summary>
        /// Initialised per instance, so every template gets a distinct identifier, even two parsed
        /// from the same JSON.
        /// </summary>
        public string GUID = System.Guid.NewGuid().ToString();

        public int orderId { get; set; }

        public Attrs attrs { get; set; }

        public string text { get; set; }

        public bool show { get; set; } = true;

        public bool showNumber { get; set; }

        public string value { get; set; }

        public string tag { get; set; }

        /// <summary>
        /// 模板项的类型（取值见 EnumSettlementTemplateType）
        /// </summary>
        public string type { get; set; }

        public string idInfo { get; set; } //用来判断是否是退款单

        public List<CustomizeSettlementTemplate> titles { get; set; }

        public List<CustomizeSettlementTemplate> childs { get; set; }

        public int proportion { get; set; }

        public bool isOneLine { get; set; }

        /// <summary>
        /// Leaves titles null and builds attrs with width "1"; show starts true from its
        /// initialiser.
        /// </summary>
        public CustomizeSettlementTemplate(string text, string value, string font = "", string align = "left")
        {
            this.text = text;
            this.value = value;
            attrs = new Attrs(font, align);
            childs = null;
        }

        /// <summary>
        /// 由打印方案 json 中的一个模板节点生成模板项：text 数组里的 {"text":..} 依次拼成 text，
        /// {"value":..} 依次拼成 value；titles、childs 递归生成。缺少的键保持默认值。
        /// </summary>
        public CustomizeSettlementTemplate(JObject jobj)
        {
            name = (string)jobj["name"];
            id = (string)jobj["id"];
            // A missing key gives 0 here, while a present non-numeric value makes Convert.ToInt32
            // throw.
            orderId = jobj["orderId"] == null ? 0 : Convert.ToInt32(jobj["orderId"]);
            // Any attrs value that is not a JSON object, including a missing one, falls back to
            // Attrs("", "left").
            attrs = jobj["attrs"] is JObject jAttrs ? new Attrs(jAttrs) : new Attrs("", "left");
            // A missing show key means shown; showNumber and isOneLine below default to false when
            // missing.
            show = jobj["show"] == null || Convert.ToBoolean(jobj["show"]);
            showNumber = jobj["showNumber"] != null && Convert.ToBoolean(jobj["showNumber"]);
            tag = (string)jobj["tag"];
            type = (string)jobj["type"];
            idInfo = (string)jobj["idInfo"];
            proportion = jobj["proportion"] == null ? 0 : Convert.ToInt32(jobj["proportion"]);
            isOneLine = jobj["isOneLine"] != null && Convert.ToBoolean(jobj["isOneLine"]);

            JToken jText = jobj["text"];
            // Example: [{"text":"A"},{"value":"1"},{"text":"B"}] gives text "AB" and value "1".
            // Concatenation starts from null, so text stays null when no part has a text key;
            // non-object parts are skipped.
            if (jText is JArray parts)
            {
                foreach (JObject part in parts.OfType<JObject>())
                {
                    if (part["text"] != null)
                    {
                        text += (string)part["text"];
                    }
                    if (part["value"] != null)
                    {
                        value += (string)part["value"];
                    }
                }
            }
            else if (jText != null)
            {
                text = (string)jText;
            }
            // A scalar top-level value is appended after any values gathered from the text array;
            // an object or array value is ignored.
            if (jobj["value"] != null && !(jobj["value"] is JContainer))
            {
                value += (string)jobj["value"];
            }

            titles = ChildrenOf(jobj["titles"]);
            childs = ChildrenOf(jobj["childs"]);
        }

        private static List<CustomizeSettlementTemplate> ChildrenOf(JToken token)
        {
            // Returns null, not an empty list, when the key is missing or not an array, and skips
            // array elements that are not objects.
            JArray array = token as JArray;
            return array?.OfType<JObject>().Select(x => new CustomizeSettlementTemplate(x)).ToList();
        }

        public int ColumnCount
        {
            get { return _columnCount; }
            set { _columnCount = value; }
        }

        public bool AllowedColSpan
        {
            get { return _allowedColSpan; }
            set { _allowedColSpan = value; }
        }

        public bool IsPlaceholder
        {
            get { return _isPlaceholder; }
            set { _isPlaceholder = value; }
        }
    }
}
