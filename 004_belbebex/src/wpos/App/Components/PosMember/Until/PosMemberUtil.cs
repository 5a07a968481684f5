/*
 * Declares three property bags with no logic: one pairs a cashier-database member record with its
 * grade, a password and a label; one carries member details entirely as strings; one describes a
 * rule with pay and present limits, a time window, a deletion flag, gift score and coupon names.
 */
using belbebex.pos.model.cashierdb.table;
using System;

namespace belbebex.wpos.App.Components.PosMember.Until
{
    public class PosMemberUtil
    {
        public string MemberPassword { get; set; }
        /// <summary>
        /// The global:: prefix is needed because inside this namespace the bare name PosMember
        /// resolves to the enclosing namespace segment, not the table type.
        /// </summary>
        public global::belbebex.pos.model.cashierdb.table.PosMember posMember { get; set; }
        public PosMemberGrade posMemberGrade { get; set; }
        public string posMemberLable { get; set; }
    }
    public class Vipinformation
    {
        public string vipName { get; set; }
        public string phone { get; set; }
        public string id { get; set; }
        public string vipStore { get; set; }
        public string vipCode { get; set; }
        /// <summary>
        /// Score and total are held as text, so callers must parse them before doing arithmetic.
        /// </summary>
        public string remainingScore { get; set; }
        public string birthday { get; set; }
        public string typeName { get; set; }
        public string vipStoreTotal { get; set; }
        
    }
    public class StoreRuleDetail
    {
        public int id { get; set; }
        public decimal payLimit { get; set; }
        public decimal presentLimit { get; set; }
        public bool isDeleted { get; set; }
        public string pointedVipType { get; set; }
        /// <summary>
        /// DateTime is non-nullable, so an unset start or end time reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime startTime { get; set; }
        public DateTime endTime { get; set; }
        public string effectTimes { get; set; }
        public string giveMessage { get; set; }
        public decimal giftScore { get; set; }
        public string giftCouponsNames { get; set; }

    }
}
