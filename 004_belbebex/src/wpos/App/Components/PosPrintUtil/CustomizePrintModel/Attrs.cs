/*
 * Holds the layout attributes of one print-template item (alignment, fonts, bottom lines, top
 * spacing, width, table column name and merge flag). It fills them from two strings, from a JSON
 * attribute object, or with plain defaults. The JSON constructor starts from the same defaults as
 * the parameterless one and overrides only the keys that are present and non-empty.
 */
using Newtonsoft.Json.Linq;
using System;

namespace belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel
{
    /// <summary>
    /// 结账中间版
    /// </summary>
    public class Attrs
    {
        public string align { get; set; }

        public string font { get; set; }

        public string font1 { get; set; }

        public bool lineBottom { get; set; }

        public bool lineBottom1 { get; set; }

        public int spaceTop { get; set; }

        public int spaceTop1 { get; set; }

        public string width { get; set; }

        /// <summary>
        /// 对这个属性赋值的是一个表格列表，只有表格列表有这个属性
        /// 标明表格列表中某一列的名称，这个名称依照xml模板而定（xml模板中可查找）
        /// </summary>
        public string nameText { get; set; }
        /// <summary>
        /// isMerge 用来标识连续多张表表格是否合并打印,true为合并，false不合并
        /// 关于表中表自定义模板xml中的合并打印问题，
        /// 需求变动要求合并打印连续的表格，开始可以配合不合并，但是之后不允许分开打印连续的表格，
        /// 解决原方案效率较低不宜修改，采用此方案
        /// </summary>
        public bool isMerge { get; set; }

        /// <summary>
        /// Used when a template item has no JSON attributes. Width becomes "1" here, while the
        /// other two constructors leave it empty; lineBottom, spaceTop and isMerge keep their type
        /// defaults.
        /// </summary>
        public Attrs(string font, string align)
        {
            this.align = align;
            this.font = font;
            font1 = "";
            width = "1";
        }

        public Attrs(JObject jobj)
        {
            // Defaults come first because lineBottom, lineBottom1, nameText and isMerge are only
            // overwritten when their keys are present, and width is never read from the JSON.
            this.align = "left";
            this.font = "";
            this.font1 = "";
            this.lineBottom = false;
            this.lineBottom1 = this.lineBottom;
            this.spaceTop = this.spaceTop1 = 0;
            width = "";
            nameText = null;
            isMerge = false;

            string align = (string)jobj["align"];
            this.align = string.IsNullOrEmpty(align) ? "left" : align;

            string font = (string)jobj["font"];
            this.font = string.IsNullOrEmpty(font) ? "" : font;

            string font1 = (string)jobj["font1"];
            this.font1 = string.IsNullOrEmpty(font1) ? "" : font1;

            string lineBottom = (string)jobj["lineBottom"];
            if (!string.IsNullOrEmpty(lineBottom))
            {
                // Only the text "True" counts as true. A JSON boolean true casts to "True", but a
                // string such as "true" or "1" gives false.
                this.lineBottom = lineBottom == "True" ? true : false;
            }

            string lineBottom1 = (string)jobj["lineBottom1"];

            if (!string.IsNullOrEmpty(lineBottom1))
            {
                this.lineBottom1 = lineBottom1 == "True" ? true : false;
            }

            string spaceTop = (string)jobj["spaceTop"];
            // A non-numeric value makes Convert.ToInt32 throw, so the constructor fails instead of
            // falling back to 0.
            this.spaceTop = string.IsNullOrEmpty(spaceTop) ? 0 : Convert.ToInt32(spaceTop);

            string spaceTop1 = (string)jobj["spaceTop1"];
            this.spaceTop1 = string.IsNullOrEmpty(spaceTop1) ? 0 : Convert.ToInt32(spaceTop1);

            if (jobj.ContainsKey("nameText") && jobj["nameText"].Type != JTokenType.Null)
            {
                nameText = (string)jobj["nameText"];
            }
            if (jobj.ContainsKey("isMerge") && jobj["isMerge"].Type != JTokenType.Null)
            {
                isMerge = (bool)jobj["isMerge"];
            }
        }

        public Attrs()
        {
            align = "left";
            font = "";
            font1 = "";
            lineBottom = false;
            lineBottom1 = lineBottom;
            spaceTop = spaceTop1 = 0;
            width = "";


            nameText = null;
            isMerge = false;
        }
    }
}
