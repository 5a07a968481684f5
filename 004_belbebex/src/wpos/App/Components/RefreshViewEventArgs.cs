/*
 * Event arguments that carry one arbitrary object, given at construction. RefreshObject has no
 * setter, so the payload can't be replaced after the arguments are created.
 */
using System;

namespace belbebex.wpos.App.Components
{
    /// <summary>
    /// 为部分组设置改变提供参数
    /// 参见的PosPrint的UpdateHeadnPrint()方法
    /// </summary>
    public class RefreshViewEventArgs : EventArgs
    {
        private object refreshObject;
        /// <summary>
        /// 获取组件名称
        /// </summary>
        public object RefreshObject
        {
            get
            {
                return refreshObject;
            }
        }
        /// <summary>
        /// 这是一个不安全的参数，可以也可能会更重改设置
        /// 后使用
        /// </summary>
       public RefreshViewEventArgs(object refreshObj)
        {
           // Stored exactly as passed, and may be null.
           refreshObject = refreshObj;
        }


    }
}
