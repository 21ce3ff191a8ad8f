/*
 * Declares one PubInterModel request with only string properties. The type requires none of them,
 * so any left unset arrive as null.
 */
namespace Model
{
    public class KHTGetPTypeListBySearchDataReqData : PubInterModel
    {
        public string KHTUserID { set; get; }
        public string BTypeID { set; get; }
        public string CountNub { set; get; }

        public string PriceRule { get; set; }
        public string PriceType { get; set; }
        /// <summary>
        /// 仓库
        /// </summary>
        public string GraspKTypeID { get; set; }
        public string BrandID { get; set; }
        public string LableID { get; set; }
        /// <summary>
        /// SortParam, SortType, SearchType and SearchValue are free strings, and the type enforces
        /// no allowed set of values for them.
        /// </summary>
        public string SortParam { get; set; }
        public string SortType { get; set; }
        public string SearchType { get; set; }
        public string SearchValue { get; set; }
    }
}
