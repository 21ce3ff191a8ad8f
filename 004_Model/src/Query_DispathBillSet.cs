/*
 * Bundles the string filter values for a dispatch-bill query, nested in Web_Query. It holds data
 * only and sets no defaults, so every field reads null until it is assigned.
 */
namespace Model
{
    public partial class Web_Query
    {
        #region
        /// <summary>
        /// 内勤配送单查询实体
        /// </summary>
        public class Query_DispathBillSet
        {
            public Query_DispathBillSet()
            {
            }
            public string DispatchBillType { get; set; }
            public string SysID { get; set; }
            public string DispatchType { get; set; }
            public string BillType { get; set; }
            public string BillID { get; set; }
            public string BillCode { get; set; }
            /// <summary>
            /// Dispatch date, creation time and bill date each arrive as separate begin and end
            /// strings, and the class neither compares nor parses them.
            /// </summary>
            public string DispatchDate_Begin { get; set; }
            public string DispatchDate_End { get; set; }
            public string UserID { get; set; }
            public string LoginID { get; set; }
            public string CreateTime_Begin { get; set; }
            public string CreateTime_End { get; set; }
            public string State { get; set; }
            public string BtypeID { get; set; }
            public string KtypeID { get; set; }
            public string EtypeID { get; set; }
            public string BillDate_Begin { get; set; }
            public string BillDate_End { get; set; }
            public string Delivery { get; set; }//是否下发配送
            public string Overdue { get; set; }//是否逾期
            /// <summary>
            /// This is a string like the other fields, so the day count is not checked as a number
            /// here.
            /// </summary>
            public string OverdueDay { get; set; }//逾期天数
        }
        #endregion
    }
}
