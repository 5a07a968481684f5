/*
 * Exception that carries a MessageBoxCodes value and an optional array of string parameters
 * alongside the usual message and inner exception. Each constructor fills some subset of these,
 * and any field it doesn't set keeps its default. The Codes and Paras properties expose the two
 * extra fields read-only. GetObjectData writes both fields into the serialization data ahead of
 * the base exception's own data.
 */
using System;
using System.Runtime.Serialization;
using belbebex.pos.ui.MessageBox;
using System.Security.Permissions;

namespace belbebex.wpos.App.Components
{
    /// <summary>
    /// 提供系统定制的组件异常信息
    /// </summary>
    [Serializable]
    public class ComponentException : System.Exception,
            System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Set only by constructors that take a MessageBoxCodes. Otherwise it keeps the enum's
        /// default value.
        /// </summary>
        private MessageBoxCodes codes;
        /// <summary>
        /// May be null. For example, ComponentException(MessageBoxCodes) passes a null array, and
        /// the constructors without a para argument never set it.
        /// </summary>
        private string[] paras;

        /// <summary>
        /// Callers of GetObjectData must hold the serialization-formatter permission.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Stored boxed under the keys "codes" and "paras", next to the base exception's
            // entries.
            info.AddValue("codes", (Object)codes);
            info.AddValue("paras", (Object)paras);
            base.GetObjectData(info, context);
        }
        protected ComponentException(SerializationInfo se, StreamingContext sc)
            : base(se, sc)
        {
        }
        /// <summary>
        /// 获取异常代码配置
        /// </summary>
        public MessageBoxCodes Codes
        {
            get
            {
                return this.codes;
            }
        }

        /// <summary>
        /// 得到异常参数.
        /// 用于构造异常消息文本
        /// </summary>
        public string[] Paras
        {
            get
            {
                return this.paras;
            }
        }
        /// <summary>
        /// 使用指定的异常代码展示和返回异常
        /// </summary>
        /// <param name="msgCode"></param>
        public ComponentException(MessageBoxCodes msgCode)
        {
            // The literal null binds to the params array itself, so Paras is null rather than a
            // one-element array.
            AddMessageCode(msgCode, null);
        }

        /// <summary>
        /// 初始化异常.
        /// </summary>
        public ComponentException()
        {
        }

        /// <summary>
        /// 用一个指定的错误消息初始化ComponentsException类的实例.
        /// </summary>
        /// <param name="msg">描述错误的消息</param>
        public ComponentException(string msg)
            : base(msg)
        {
        }

        /// <summary>
        /// 用指定的错误消息和对作为此异常
        /// 原因的内部异常的引用初始化ComponentsException类的实例.
        /// </summary>
        /// <param name="message">解释异常原因的错误消息.</param>
        /// <param name="inner">导致当前异常的异常
        /// 如果 innerException 参数不为空引用，则在处理内部异常的 
        /// catch 块中引发当前异常.</param>
        public ComponentException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// 基于指定的异常消息代码参数进行等价的组件异常进行初始化
        /// </summary>
        /// <param name="code">异常代码</param>
        /// <param name="ex">异常信息对象</param>
        public ComponentException(MessageBoxCodes code, params string[] para)
        {
            // A call such as ComponentException(code, "a", "b") gives Paras {"a","b"}. The base
            // message stays the default text because no message is passed on.
            this.codes = code;
            this.paras = para;
        }


        /// <summary>
        /// 基于指定的异常消息代码参数进行等价的组件异常进行初始化
        /// </summary>
        /// <param name="code">异常代码</param>
        /// <param name="ex">异常信息对象</param>
        public ComponentException(string message, MessageBoxCodes code, Exception inner)
            : base(message, inner)
        {
            // Paras stays null with this overload.
            this.codes = code;
        }

        /// <summary>
        /// 基于指定的异常消息代码参数进行等价的组件异常进行初始化
        /// </summary>
        /// <param name="code">异常代码</param>
        /// <param name="ex">异常信息对象</param>
        public ComponentException(string message, MessageBoxCodes code, string[] para, Exception inner)
            : base(message, inner)
        {
            this.codes = code;
            this.paras = para;
        }


        /// <summary>
        /// 初始化系统的异常信息.这些信息将收集两种相关的信息
        /// 第一是相关的描述信息用于初始化父类:System.Exception,
        /// 描述信息即是系统的默认不可显示的原因消息
        /// 同时异常信息将通过代码结合这个消息进行配置匹配
        /// 然后找到可显示给用户的错误消息
        /// 同时根据异常处理的规则框架，对这些参数进行定义和
        /// 第二个是初始化codes的异常代码
        /// </summary>
        /// <param name="code">异常代码</param>
        /// <param name="paras">异常的参数</param>
        private void AddMessageCode(MessageBoxCodes code, params string[] para)
        {
            this.codes = code;
            this.paras = para;
        }

        /// <summary>
        /// inner must not be null: inner.Message is evaluated before the base constructor runs, so
        /// a null inner throws NullReferenceException.
        /// </summary>
        public ComponentException(MessageBoxCodes code, Exception inner)
            : base(inner.Message, inner)
        {
            this.codes = code;
        }

    }
}
