/*
 * Holds the string filter fields for a query, nested in Web_Query. It has no logic and no
 * defaults, so unset values stay null.
 */
namespace Model
{
    public partial class Web_Query
    {
        #region 查询单据
        /// <summary>
        /// 人员查询实体
        /// </summary>
        public class Query_Etype
        {
            /// <summary>
            /// The empty constructor leaves every property null.
            /// </summary>
            public Query_Etype()
            {
            }
            public string EtypeID { get; set; }
            public string UserCode { get; set; }
            public string FullName { get; set; }
            public string Department { get; set; }
            public string ParID { get; set; }
            public string Sonnum { get; set; }
            public string Leveal { get; set; }
        }
        #endregion
    }
}
