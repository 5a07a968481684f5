/*
 * Base class for a module that declares the features it depends on and those it excludes, kept in
 * sets sorted by CompareTo. Ordering is by Name with ordinal comparison, then by Version parsed as
 * System.Version, falling back to ordinal string comparison when either version fails to parse.
 * Two features with equal name and version compare as 0, so a SortedSet holds only one of them.
 */
using System;
using System.Collections.Generic;

namespace belbebex.core.modular
{
    /// <summary>
    /// 特征，以一个自包含的模块形式提供服务或这些服务的组合
    /// </summary>
    public abstract class Feature : IModule, IComparable<Feature>
    {
        public SortedSet<Feature> Dependencies { get; } = new SortedSet<Feature>();

        public SortedSet<Feature> Exclusive { get; } = new SortedSet<Feature>();

        protected Feature(params Feature[] dependencies) : this(null, dependencies) { }

        protected Feature(IModule owner, params Feature[] dependencies)
        {
            Owner = owner;
            // Passing an explicit null array makes UnionWith throw ArgumentNullException, while
            // passing no arguments gives an empty array.
            Dependencies?.UnionWith(dependencies);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// 模块名称
        /// </summary>
        public virtual string Name => GetType().Name;

        public virtual string DisplayName => Name;

        /// <summary>
        /// 模块版本
        /// </summary>
        public virtual string Version => utils.VersionInfo.ProductVersionOfExecuting;

        /// <summary>
        /// 所属模块
        /// </summary>
        public IModule Owner { get; }

        /// <summary>
        /// 启动方法
        /// </summary>
        /// <param name="e"><see cref="ModuleStartEventArgs"/></param>
        public virtual void OnLoad(ModuleStartEventArgs e)
        {

        }

        /// <summary>
        /// 卸载方法
        /// </summary>
        /// <param name="e"><see cref="ModuleExitEventArgs"/></param>
        public virtual void OnUnload(ModuleExitEventArgs e)
        {

        }


        /// <summary>
        /// Adds to Exclusive and returns this, so calls can be chained.
        /// </summary>
        public virtual Feature Exclude(params Feature[] features)
        {
            Exclusive?.UnionWith(features);
            return this;
        }

        public int CompareTo(Feature other)
        {
            // Returning -1 places this before a null argument.
            if (other == null) return -1;
            if (ReferenceEquals(this, other)) return 0;

            var compared = string.Compare(Name, other.Name, StringComparison.Ordinal);
            if (compared != 0) return compared;

            try
            {
                // new Version throws on strings such as "1.0-beta" or an empty string, and the
                // catch then compares the raw strings.
                var thisVersion = new Version(Version);
                var otherVersion = new Version(other.Version);
                compared = thisVersion.CompareTo(otherVersion);
            }
            catch (Exception)
            {
                compared = string.Compare(Version, other.Version, StringComparison.Ordinal);
            }

            return compared;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
