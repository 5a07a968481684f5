// Plain stand-in for the HS cash drawer port (HSCashDrawer, a device): there is no drawer here, so
// initialising and opening do nothing.
namespace belbebex.wpos.App.Components.PosPrintUtil
{
    public static class HSCashDrawer
    {
        /// <summary>初始化钱箱端口：没有钱箱</summary>
        public static void HSInitCashDrawer(int port)
        {
        }

        /// <summary>打开钱箱：没有钱箱</summary>
        public static void HSOpenCashDrawer(int port)
        {
        }
    }
}
