namespace belbebex.wpos.App.Components.PosLogin.Model
{
    /// <summary>
    /// 行业（业态下的一项）：由行业接口 children 中的一项按属性名（不区分大小写）填充
    /// </summary>
    public class BusinessInfo
    {
        public string Name { get; set; }

        /// <summary>
        /// 行业值（注册时的 industry）
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 业态
        /// </summary>
        public int Business { get; set; }

        /// <summary>
        /// 所属业态的值（注册时的 business）
        /// </summary>
        public string ParentValue { get; set; }
    }
}
