/*
 * Holds the filter values for a bill query as plain string properties nested in the partial
 * Web_Query class. It has no logic and checks nothing it holds.
 */
namespace Model
{
    public partial class Web_Query
    {
        #region 查询单据
        /// <summary>
        /// 进销存单据查询实体
        /// </summary>
        public class Query_BillCheck
        {
            public Query_BillCheck()
            {
            }
            /// <summary>
            /// Bill date and update time each come as a separate begin and end string, and nothing
            /// here compares or parses them.
            /// </summary>
            public string BillDate_Begin { get; set; }
            public string BillDate_End { get; set; }
            public string Update_Begin { get; set; }
            public string Update_End { get; set; }
            public string BillState { get; set; }
            public string Btypeid { get; set; }
            public string KtypeID { get; set; }
            public string ETypeID { get; set; }
            public string BillCode { get; set; }
            public string BillType { get; set; }
        }
        #endregion
    }
}
