namespace belbebex.pos.cds.models.store
{
    /// <summary>
    /// 门店信息
    /// </summary>
    public interface IStoreInfo
    {
        /// <summary>
        /// 是否已被更新过
        /// </summary>
        bool IsUpdate { get; set; }
        /// <summary>
        /// 评分
        /// </summary>
        float Rating { get; set; }
        /// <summary>
        /// 评分二维码图片地址
        /// </summary>
        string RatingQRCodeImagePath { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        string StoreName { get; set; }
        /// <summary>
        /// 收银员名称
        /// </summary>
        string EmployeeName { get; set; }
    }
}
