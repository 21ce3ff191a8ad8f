/*
 * Holds the string filter fields for a query nested in Web_Query. It has no behaviour, and every
 * field is null until a caller assigns it.
 */
namespace Model
{
    public partial class Web_Query
    {
        #region 查询单据
        /// <summary>
        /// 仓库查询实体
        /// </summary>
        public class Query_Ktype
        {
            public Query_Ktype()
            {
            }
            public string KtypeID { get; set; }
            public string UserCode { get; set; }
            public string FullName { get; set; }
            public string ParID { get; set; }
            public string Sonnum { get; set; }
            public string Leveal { get; set; }
        }
        #endregion
    }
}
