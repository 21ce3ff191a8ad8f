/*
 * Declares two PubInterModel requests with string-only properties. KHTSubmitPTypeFavoriteModel
 * carries a DataMode plus PRecs as a single string, while KHTGetUserPTypeFavoriteModel carries
 * pricing values and CountNub.
 */
namespace Model
{
    public class KHTSubmitPTypeFavoriteModel : PubInterModel
    {
        public string KHTUserID { set; get; }
        public string DataMode { set; get; }
        public string PRecs { set; get; }
    }
    
    public class KHTGetUserPTypeFavoriteModel : PubInterModel
    {
        public string KHTUserID { set; get; }
        public string BTypeID { set; get; }
        public string PriceRule { set; get; }
        public string PriceType { set; get; }
        public string GraspKTypeID { set; get; }
        public string CountNub { set; get; }
    }
}
