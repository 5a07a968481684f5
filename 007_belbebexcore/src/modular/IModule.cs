using System;

namespace belbebex.core.modular
{
    /// <summary>
    /// 模块（底层服务）接口，服务的核心。用以确定开发人员、服务或实体公共标识。
    /// </summary>
    public interface IModule : IDisposable
    {
        /// <summary>
        /// 模块名称
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Human-readable name; Feature defaults it to Name.
        /// </summary>
        string DisplayName { get; }
        /// <summary>
        /// 模块版本
        /// </summary>
        string Version { get; }
    }
}
