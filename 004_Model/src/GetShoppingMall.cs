/*
 * Declares two PubInterModel request shapes with string properties only. KHTGetPTypeBarCodeList
 * pairs a PTypeID with a UnitID, alongside WeChatID and KHTUserID.
 */
namespace Model
{
    public class KHTGetBrandOrLableInfoListModel : PubInterModel
    {
        public string KHTUserID { set; get; }
        public string CountNub { set; get; }
    }
    public class KHTGetPTypeBarCodeList: PubInterModel
    {
        public string WeChatID { set; get; }
        public string KHTUserID { set; get; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string PTypeID { set; get; }
        public string UnitID { set; get; }        
    }
}
