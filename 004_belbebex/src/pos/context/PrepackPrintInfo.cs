/*
 * Plain data holder carrying the printer's name, print plan name, printer type and path as
 * independently settable properties.
 */
using System;

namespace belbebex.pos.context
{
    /// <summary>
    /// 打印上下文信息
    /// </summary>
    public class PrepackPrintInfo
    {
        public String PrinterName { get; set; }

        public String PrintPlanName { get; set; }

        public constant.PrinterType PrinterType { get; set; }

        public String PrinterPath { get; set; }
    }
}
