/*
 * Declares the pcboxdllv1.dll scale functions: open and close the port, tare, zero, reset, and
 * read the net and tare weights and the status flags as ints through ref parameters.
 */
using System;

using System.Runtime.InteropServices;

namespace belbebex.wpos.App.Components.ComSerialPort
{
    public class RongDa
    {
        [DllImport("pcboxdllv1.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pcbox_InitAndOpenComm(int comn);

        [DllImport("pcboxdllv1.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pcbox_OpenComm(int comn, int AbaundRate);

        [DllImport("pcboxdllv1.dll")]
        public static extern int pcbox_CloseComm();
        [DllImport("pcboxdllv1.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void pcbox_tare();
        [DllImport("pcboxdllv1.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void pcbox_zero();
        [DllImport("pcboxdllv1.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void pcbox_reset();

        [DllImport("pcboxdllv1.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int pcbox_GetWeight(ref int NetWeight, ref int TareWeight, ref int IsStable, ref int AtZero, ref int AtTare);

        /// <summary>
        /// Takes a raw function pointer, such as one from Marshal.GetFunctionPointerForDelegate;
        /// the delegate behind it must stay referenced for as long as native code may call it.
        /// </summary>
        [DllImport("pcboxdllv1.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void pcbox_GetWeightCallback(IntPtr p);
    }

}
