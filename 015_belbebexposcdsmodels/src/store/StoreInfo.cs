/*
 * Implements IStoreInfo as plain storage for the store details that ScreenConfig.Store exposes.
 * Each accessor reads or writes a field, with no change tracking.
 */
namespace belbebex.pos.cds.models.store
{
    public class StoreInfo : IStoreInfo
    {

        /// <summary>
        /// The string fields start empty rather than null, so a fresh instance yields an empty QR
        /// path, store name and employee name.
        /// </summary>
        private string _ratingQrCodeImgPath = string.Empty;
        private string _storeName = string.Empty;
        private string _empName = string.Empty;

        /// <summary>
        /// IsUpdate starts false, and this class never sets it itself, so it changes only when a
        /// caller assigns it.
        /// </summary>
        private bool _isUpdate = false;

        /// <summary>
        /// 是否已被更新过
        /// </summary>
        public bool IsUpdate
        {
            get { return _isUpdate; }
            set { _isUpdate = value; }
        }
        /// <summary>
        /// 评分
        /// </summary>
        public float Rating { get; set; }
        /// <summary>
        /// 评分二维码图片地址
        /// </summary>
        public string RatingQRCodeImagePath
        {
            get { return _ratingQrCodeImgPath; }
            set { _ratingQrCodeImgPath = value; }

        }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string StoreName
        {
            get { return _storeName; }
            set { _storeName = value; }
        }
        /// <summary>
        /// 收银员名称
        /// </summary>
        public string EmployeeName
        {
            get { return _empName; }
            set { _empName = value; }
        }
    }
}
