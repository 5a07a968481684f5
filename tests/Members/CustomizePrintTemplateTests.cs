/*
 * Checks how CustomizePrint.Json2CustomizeSettlementTemplates turns a stored plan into template
 * objects. The plan is a JSON array of sections with nested childs. The test pins down which
 * entries survive the conversion, which of them are moved up to the top level, and how a null show
 * flag is read.
 */
using System.Linq;
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintModel;
using Xunit;

namespace belbebex.tests.Members
{
    /// <summary>
    /// Turning a stored print plan (json) into the templates the customizable receipts print.
    /// </summary>
    public class CustomizePrintTemplateTests
    {
        [Fact]
        public void PlanJsonBecomesTemplatesWithTheRefundReasonLiftedOut()
        {
            // The reason entry sits inside the refund-dish section, and the count column's show is
            // null. The footer-words section is still a placeholder, and the assertions expect it
            // to be dropped.
            string json = "[{\"id\":\"refund-dish\",\"name\":\"已退名称\",\"orderId\":13,\"show\":true,\"childs\":["
                + "{\"id\":\"refund-list-name\",\"attrs\":{\"width\":28,\"align\":\"left\"},\"show\":true,\"text\":[{\"text\":\"已退名称\"}]},"
                + "{\"id\":\"refund-list-count-variable\",\"tag\":\"td\",\"attrs\":{\"width\":20,\"align\":\"right\"},\"show\":null,\"text\":[{\"value\":\"10\"}]},"
                + "{\"id\":\"refund-dish-reason\",\"show\":true,\"attrs\":{\"lineBottom\":true},\"text\":[{\"text\":\"退菜原因: \"},{\"value\":\"不好吃\"}]}]},"
                + "{\"id\":\"footer-words\",\"orderId\":30,\"show\":true,\"text\":[{\"text\":\"自定义文字\"}]}]";

            var templates = new CustomizePrint().Json2CustomizeSettlementTemplates(json);

            // The untouched footer placeholder is not printed.
            Assert.Equal(new[] { "refund-dish", "refund-dish-reason" }, templates.Select(t => t.id));
            var dish = templates[0];
            // Only two children remain because the reason entry has been taken out of the dish's
            // childs list.
            Assert.Equal(2, dish.childs.Count);
            Assert.Equal("已退名称", dish.childs[0].text);
            Assert.Equal("right", dish.childs[1].attrs.align);
            Assert.Equal("10", dish.childs[1].value);
            Assert.Equal("td", dish.childs[1].tag);
            // "null" is read as 0 before parsing, so the column is hidden.
            Assert.False(dish.childs[1].show);
            var reason = templates[1];
            // The lifted reason carries its parent section's orderId, 13, because it has no
            // orderId of its own in the JSON.
            Assert.Equal(13, reason.orderId);
            Assert.Equal("退菜原因: ", reason.text);
            Assert.Equal("不好吃", reason.value);
            Assert.True(reason.attrs.lineBottom);
        }
    }
}
