using System;
namespace Model
{
    /// <summary>
    /// 未回单
    /// </summary>
    public partial class Web_Query
    {
        #region 查询单据
        /// <summary>
        /// 工作台-未回单表查询实体
        /// </summary>
        public class WorkBenchUnfinishedIndex
        {
            /// <summary>
            /// Parameterless constructor for binding; all filters start as null.
            /// </summary>
            public WorkBenchUnfinishedIndex()
            {
            }
            /// <summary>
            /// 开始日期
            /// </summary>
            public String BeginDate { get; set; }
            /// <summary>
            /// 结束时间
            /// </summary>
            public String EndDate { get; set; }
            /// <summary>
            /// 分组ID
            /// </summary>
            public String TeamID { get; set; }
            /// <summary>
            /// 登录用户
            /// </summary>
            public String LoginID { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public String BTypeID { get; set; }
            /// <summary>
            /// 未回单原因
            /// </summary>
            public String Reason { get; set; }
        }
        /// <summary>
        /// 未回单表查询实体
        /// </summary>
        public class WorkBenchUnfinishedBody
        {
            /// <summary>
            /// Parameterless constructor for binding. BillDate is text, so its format is set by the
            /// caller.
            /// </summary>
            public WorkBenchUnfinishedBody()
            {
            }
            /// <summary>
            /// 分组ID
            /// </summary>
            public String TeamID { get; set; }
            /// <summary>
            /// 人员用户ID
            /// </summary>
            public String UserID { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public String BTypeID { get; set; }
            /// <summary>
            /// 下单日期
            /// </summary>
            public String BillDate { get; set; }
        }
        #endregion
    }
}
