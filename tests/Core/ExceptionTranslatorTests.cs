/*
 * Checks the text that ExceptionTranslator builds from an exception. It should hold a labelled
 * time line, the type names of the exception and its inner exception in order, the outer message,
 * and a closing run of asterisks.
 */
using System;
using belbebex.core.exception;
using Xunit;

namespace belbebex.tests.Core
{
    public class ExceptionTranslatorTests
    {
        [Fact]
        public void TextNamesTheExceptionChainAndMessage()
        {
            var ex = new InvalidOperationException("外层", new ArgumentException("内层"));

            var text = ExceptionTranslator.GetExParaText(ex);

            Assert.Contains("【发生时间】：", text);
            Assert.Contains("【异常类型】：InvalidOperationException, ArgumentException", text);
            Assert.Contains("【异常信息】：外层", text);
            Assert.EndsWith("*************", text);
            // With a null exception, the message line shows the text passed in.
            Assert.Contains("【异常信息】：无异常对象", ExceptionTranslator.GetExText(null, "无异常对象"));
        }
    }
}
