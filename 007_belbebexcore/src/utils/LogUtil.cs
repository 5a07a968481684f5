/*
 * Sets up log4net for the process and builds the text for method entry and exit log lines.
 * InitLog4Net takes a name from the main module's product name, then the entry assembly, then the
 * executing assembly. It publishes that name as a global log4net property and loads the first
 * config file it finds. The two message helpers take a MethodBase and format its name and, on
 * entry, its arguments.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using log4net;
using log4net.Config;

namespace belbebex.core.utils
{
    public static class LogUtil
    {
        public static void InitLog4Net()
        {
            string? m_name = null;
            ProcessModule? p = Process.GetCurrentProcess().MainModule;
            if (p != null)
            {
                m_name = p.FileVersionInfo.ProductName;
            }
            
            if (string.IsNullOrEmpty(m_name))
            {
                m_name = Assembly.GetEntryAssembly()?.GetName().Name;
            }
            
            if (string.IsNullOrEmpty(m_name))
            {
                m_name = Assembly.GetExecutingAssembly().GetName().Name;
            }
            
            if (m_name == null)
            {
                return;
            }
            
            // This is set before configuring, so the config loaded below can already refer to the
            // value.
            log4net.GlobalContext.Properties["LogFileName"] = m_name;

            const string m_configName = "log4net.config";
            // conf/{m_name}.log4net.config
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"conf\" + m_name + "." + m_configName);
            if (!File.Exists(filePath))
            {
                // conf/log4net.config
                filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "conf", m_configName);
                if (!File.Exists(filePath))
                {
                    // {m_name}.log4net.config
                    filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_name + "." + m_configName);
                    if (!File.Exists(filePath))
                    {
                        filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, m_configName);
                    }
                }
            }
            
            if (!File.Exists(filePath))
            {
                // With no config file, log4net stays unconfigured and the method returns without
                // an error.
                return;
            }
            
            FileInfo info = new(filePath);
            // ConfigureAndWatch also reloads the settings whenever the file changes.
            XmlConfigurator.ConfigureAndWatch(info);
        }

        /// <summary>
        /// key method begin of call function
        /// </summary>
        /// <param name="methodBase"></param>
        /// <param name="paramValues"></param>
        public static string MethodInvokeMsg(MethodBase methodBase, params object[] paramValues)
        {
            var sbBeginOfCall = new StringBuilder();

            sbBeginOfCall.Append("==> Begin of");
            // Reflection names constructors ".ctor", so the declaring type's name is shown
            // instead.
            string? name = methodBase.Name.IndexOf(".ctor", StringComparison.Ordinal) == 0
                ? methodBase.DeclaringType?.Name
                : methodBase.Name;
            sbBeginOfCall.Append(" ").Append(name).Append("(");
            ParameterInfo[] paramInfos = methodBase.GetParameters();
            for (int i = 0; i < paramInfos.Length; i++)
            {
                if (i > 0)
                {
                    sbBeginOfCall.Append(", ");
                }

                sbBeginOfCall.Append(paramInfos[i].IsOut ? "out " : "");
                sbBeginOfCall.Append(paramInfos[i].ParameterType.Name + " {");
                // Values pair with parameters by position: for Foo(int a, out string b) called
                // with only 5, the text is "==> Begin of Foo(Int32 {5}, out String& {null})",
                // while a null value that is passed in prints as "{}".
                sbBeginOfCall.Append(paramValues.Length > i ? paramValues[i] : "null");
                sbBeginOfCall.Append("}");
            }

            sbBeginOfCall.Append(")");

            return sbBeginOfCall.ToString();
        }
        
        /// <summary>
        /// key method end of call function
        /// </summary>
        /// <param name="methodBase"></param>
        public static string MethodEndMsg(MethodBase methodBase)
        {
           string ret = "==> End of ";
           string? name = methodBase.Name.IndexOf(".ctor", StringComparison.Ordinal) == 0
               ? methodBase.DeclaringType?.Name
               : methodBase.Name;
           return ret + name;
        }
    }
}
