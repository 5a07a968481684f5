/*
 * Formats an exception into a multi-line text block for logging: a timestamp line, then the type
 * chain from outer to innermost, the outer message and the stack trace, each after a label from
 * the Resources class. GetExParaText wraps GetExText and adds a closing separator; GetExText calls
 * GetExChain for the type line. A null exception yields only the timestamp and the fallback
 * message.
 */
using System;
using System.Globalization;
using System.Text;
using belbebex.core.Properties;

namespace belbebex.core.exception
{
    /// <summary>
    /// 异常转换
    /// </summary>
    public class ExceptionTranslator
    {
        /// <summary>
        /// 获取异常的详细信息
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="fallbackMessage"></param>
        /// <returns></returns>
        public static string GetExParaText(Exception ex, string fallbackMessage = "")
        {
            var msg = new StringBuilder();
            // AppendLine puts the separator on its own line after the block, and no newline
            // follows the separator.
            msg.AppendLine(GetExText(ex, fallbackMessage));
            msg.Append("   *************");
            return msg.ToString();
        }

        /// <summary>
        /// 获取异常的详细信息
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="fallbackMessage"></param>
        /// <returns></returns>
        public static string GetExText(Exception ex, string fallbackMessage = "")
        {
            var msg = new StringBuilder();
            msg.AppendLine(Resources.Exception_label_occurrence_time + DateTime.Now.ToString(CultureInfo.CurrentCulture));
            if (ex != null)
            {
                msg.AppendLine(Resources.Exception_label_exception_type + GetExChain(ex));
                msg.AppendLine(Resources.Exception_label_exception_message + ex.Message);
                // StackTrace is null for an exception that was never thrown, which leaves nothing
                // after the label.
                msg.Append(Resources.Exception_label_stacktrace + Environment.NewLine + ex.StackTrace);
            }
            else
            {
                msg.Append(Resources.Exception_label_exception_message + fallbackMessage);
            }
            return msg.ToString();
        }

        /// <summary>
        /// 获取异常的异常链
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static string GetExChain(Exception ex)
        {
            var chain = new StringBuilder();
            // Needs a non-null ex, since a null one throws here. Names are joined with ", " outer
            // first, so a TargetInvocationException wrapping a FormatException gives
            // "TargetInvocationException, FormatException".
            chain.Append(ex.GetType().Name);
            ex = ex.InnerException;
            while (ex != null)
            {
                chain.Append(", ").Append(ex.GetType().Name);
                ex = ex.InnerException;
            }
            return chain.ToString();
        }
    }
}
