/*
 * Three integer branch display settings: comment state, show time and show-time state.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel
{
    public class BranchSet
    {
        public int commentState { get; set; }
        public int showTime { get; set; }
        public int showTimeState { get; set; }
    }
}
