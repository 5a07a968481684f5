/*
 * One video entry: a number, a file name and a full name.
 */
namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil.DoubleScreenModel
{
    public  class VideoInfo
    {
        public int No { get; set; }

        public string FileName { get; set; }

        public string  FullName{ get; set; }
    }
}
