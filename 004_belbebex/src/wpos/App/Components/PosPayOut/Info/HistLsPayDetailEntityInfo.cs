using System;
using System.Collections.Generic;
using log4net;
using System.Xml.Serialization;
using System.Collections.Concurrent;

namespace belbebex.wpos.App.Components.PosPayOut.Info
{
    /// <summary>
    /// Marked Serializable so a payment line can be copied or stored whole; every property it holds
    /// has to stay serializable.
    /// </summary>
    [Serializable]
    public class HistLsPayDetailEntityInfo
    {
        public int RecOrder { get; set; }

        public int id { get; set; }

        public string PayType { get; set; }

        public string PayName { get; set; }

        public bool IsChange { get; set; }

        public string IsGetCode { get; set; }

        public decimal OldBalance { get; set; }

        public decimal ScoreBalance { get; set; }

        /// <summary>
        /// Points-to-money rate used with ScoreBalance when IsScore is set.
        /// </summary>
        public decimal PointsFactor { get; set; }     //汇率

        /// <summary>
        /// Equals OriginTotal converted by ExchgRate into the trade's currency, e.g. 10 at a rate
        /// of 7 gives 70.
        /// </summary>
        public decimal PayTotal { get; set; }        //币种转换后

        public decimal ExchgRate { get; set; }      //币种金额转换系数

        public decimal OriginTotal { get; set; }     //原币种金额

        public string PayID { get; set; }

        public string VipName { get; set; }

        public Int64 VipID { get; set; }

        public string NoDsc { get; set; }

        public string GWQKindCode { get; set; }

        public string Memo { get; set; }

        public DateTime LastUpdateAt { get; set; }

        public string OutTradeNo { get; set; }


        /// <summary>
        /// 是否需要保存
        /// </summary>
        public bool IsNeedInsert { get; set; }

        /// <summary>
        /// 是否储值
        /// </summary>
        public bool IsBalance { get; set; }
        /// <summary>
        /// 是否积分
        /// </summary>
        public bool IsScore { get; set; }

        #region 储赠支付

        /// <summary>
        /// 会员卡号
        /// </summary>
        public string vipCardNo { get; set; }

        /// <summary>
        /// 可使用的储赠卡Id
        /// </summary>
        public string vipCode { get; set; }

        /// <summary>
        /// 门店Id
        /// </summary>
        public string nLocadId { get; set; }

        /// <summary>
        /// 第三方编号
        /// </summary>
        public string otherCode { get; set; }

        #endregion


        #region 优惠券核销

        /// <summary>
        /// 是否线下优惠券
        /// </summary>
        public bool isvoucher { get; set; }

        /// <summary>
        /// 是否续费
        /// </summary>
        public string isRenew { get; set; }


        /// <summary>
        /// 优惠券编码
        /// </summary>
        public string YHQCode { get; set; }


        /// <summary>
        /// 优惠券类型
        /// </summary>
        public string YHQType { get; set; }


        /// <summary>
        /// No comment in the code states the meaning of this flag within the coupon settlement.
        /// </summary>
        public bool IsByHand { get; set; }

        #endregion

        #region 微信支付宝

        /// <summary>
        /// 本地订单号
        /// </summary>
        public string orderNo { get; set; }
        /// <summary>
        /// 渠道编码
        /// </summary>
        public string belbebexChannel { get; set; }
        /// <summary>
        /// 渠道码
        /// </summary>
        public string belbebexChannelCode { get; set; }

        /// <summary>
        /// 是否C扫B空码直接下单
        /// </summary>
        public bool isHzfCscanBPaymenCode { get; set; }
        #endregion


        #region 会员V2.0

        /// <summary>
        /// 实收金额
        /// </summary>
        public decimal ReceiptAmount { get; set; }


        /// <summary>
        /// 平台补贴金额
        /// </summary>
        public decimal PlatDiscountAmount { get; set; }


        /// <summary>
        /// 店铺补贴金额
        /// </summary>
        public decimal MerchantDiscountAmount { get; set; }

        /// <summary>
        /// 总优惠金额（兼容旧版）
        /// </summary>
        public decimal DiscountAmount { get; set; }

        #endregion

        #region 其他

        /// <summary>
        /// 支付完成标志
        /// 0-未完成 1-成功 2- 失败
        /// </summary>
        public int IsPay { get; set; }
        /// <summary>
        /// 会员手机号
        /// </summary>
        public string vipTel { get; set; }

        /// <summary>
        /// 对应的token记录
        /// </summary>
        public string TokenMemo { get; set; }
        /// <summary>
        /// 保存上传服务器的Json字符串
        /// </summary>
        public string uploadJson { get; set; }

        /// <summary>
        /// 一卡通产品券
        /// </summary>
        public bool isProdCoupon { get; set; }

        /// <summary>
        /// 一卡通产品附加产品数量
        /// </summary>
        public int jhtgProdCnt { get; set; }

        /// <summary>
        /// 一卡通产品附加商品
        /// </summary>
        public PosTrade.GoodTemp jhtgProd { get; set; }

        /// <summary>
        /// 优惠券码
        /// </summary>
        public List<string> listCoupunCode { get; set; }

        /// <summary>
        /// 是否用作预下单的 支付信息
        /// </summary>
        public bool isPreCheck { get; set; } = false;

        #endregion

    }
}
