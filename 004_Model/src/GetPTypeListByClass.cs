/*
 * Declares request shapes that all derive from PubInterModel and hold nothing but settable
 * properties: every property is a string except one int. No type here has behavior, so values pass
 * through exactly as set, and any string left unset stays null.
 */
namespace Model
{
    public class GetPTypeClassLeftModel : PubInterModel
    {
        public string ParID { set; get; }
        public string KHTUserID { set; get; }
        public string BTypeID { set; get; }
    }

    public class GetPTypeClassTopModel : PubInterModel
    {
        public string KHTUserID { set; get; }
        public string ParID { set; get; }
        public string BTypeID { set; get; }
        /// <summary>
        /// CountNub is a string here, but GetPTypeListByClassModel declares it as int, so a missing
        /// value is null in this type and 0 in that one.
        /// </summary>
        public string CountNub { set; get; }
    }


    public class GetPTypeListByClassModel : PubInterModel
    {
        public string KHTUserID { set; get; }
        public string BTypeID { set; get; }
        public string GraspKTypeID { set; get; }
        public int CountNub { set; get; }
        public string ParID { set; get; }
        public string OtherClass { set; get; }
        public string PriceRule { set; get; }
        public string PriceType { set; get; }
    }

    /// <summary>
    /// 获取指定商品信息
    /// </summary>
    public class KHTGetPTypeDetailInfoByIDModel: PubInterModel
    {
        /// <summary>
        /// 查询模式：P=商品编码，R=商品记录号
        /// </summary>
        public string QueryMode { set; get; }
        /// <summary>
        /// Nothing in this class ties QueryMode to PTypeID or PTypeRecID; both remain independent
        /// settable strings whatever mode is given.
        /// </summary>
        public string KHTUserID { set; get; }
        public string BTypeID { set; get; }
        public string GraspKTypeID { set; get; }
        public string PriceRule { set; get; }
        public string PriceType { set; get; }
        public string PTypeID { get; set; }
        public string PTypeRecID { get; set; }
    }
    public class KHTGetPTypeImageListModel: PubInterModel
    {
        public string KHTUserID { set; get; }
        public string PTypeID { get; set; }
    }
}
