/*
 * Declares the stdcall, ANSI-string import of optWeight from SCaleSet.dll; it takes scale
 * settings, product name and price and returns an int.
 */
using System.Runtime.InteropServices;
namespace belbebex.pos.driver
{
    public class GetWeightApi
    {
        [DllImport("SCaleSet.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "optWeight")]
        public static extern int optWeight(bool aBalance, string aBalanceType, string aBalanceBaud, string aBalancePort, int aChangeCount, bool aHaveAutoGetWeight, int aAutoTime, string aProdName, int aPrice);
    }
}
