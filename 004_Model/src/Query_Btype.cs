/*
 * Carries the filter fields for one query as string properties nested in Web_Query, with no
 * behaviour of its own.
 */
namespace Model
{
    public partial class Web_Query
    {
        #region 查询单据
        /// <summary>
        /// 往来单位查询实体
        /// </summary>
        public class Query_Btype
        {
            public Query_Btype()
            {
            }
            public string BtypeID { get; set; }
            public string UserCode { get; set; }
            public string FullName { get; set; }
            public string Tel { get; set; }
            public string Mobile { get; set; }
            public string Address { get; set; }
            /// <summary>
            /// ParID, Sonnum and Leveal are plain strings like the rest, so no conversion or range
            /// check is applied to them here.
            /// </summary>
            public string ParID { get; set; }
            public string Sonnum { get; set; }
            public string Leveal { get; set; }
        }
        #endregion
    }
}
