/*
 * Pins PosCustomizePrintCommonUtil's column counting and its choice of scale command from
 * PrinterCmdUtils.
 */
using belbebex.wpos.App.Components.PosPrintUtil.CustomizePrintUtil;
using Xunit;

namespace belbebex.tests.Types
{
    /// <summary>
    /// The layout rules of the customizable receipts (PosCustomizePrintCommonUtil): how wide a text
    /// counts and which size command a printed scale sends.
    /// </summary>
    public class CustomizePrintCommonUtilTests
    {
        [Fact]
        public void TextLengthCountsEachChineseCharacterAsTwoColumnsTimesTheScale()
        {
            var util = new PosCustomizePrintCommonUtil();

            // Spaces at the ends don't count: 可乐 gives 2+2, and the inner space, x and 2 give 3,
            // so 7.
            Assert.Equal(7f, util.GetStringLength(" 可乐 x2 "));
            // The same seven columns times scale 2 give 14; a text of spaces only gives 0.
            Assert.Equal(14f, util.GetStringLength("可乐 x2", 2));
            Assert.Equal(0f, util.GetStringLength("   "));
        }

        [Fact]
        public void CombinedScaleCommandWinsOverSingleDirectionScale()
        {
            var util = new PosCustomizePrintCommonUtil();
            var cmd = new PrinterCmdUtils();

            // A third argument above 1 picks HW2 or HW3 whatever the first two are; otherwise a
            // first 2 picks W2 even when the second is also 2, a second 2 picks H2, and 1,1,1
            // gives HW.
            Assert.Equal(cmd.HW3, util.GetScaleCmdBuffer(2, 2, 3, cmd));
            Assert.Equal(cmd.HW2, util.GetScaleCmdBuffer(2, 1, 2, cmd));
            Assert.Equal(cmd.W2, util.GetScaleCmdBuffer(2, 2, 1, cmd));
            Assert.Equal(cmd.H2, util.GetScaleCmdBuffer(1, 2, 1, cmd));
            Assert.Equal(cmd.HW, util.GetScaleCmdBuffer(1, 1, 1, cmd));
        }
    }
}
