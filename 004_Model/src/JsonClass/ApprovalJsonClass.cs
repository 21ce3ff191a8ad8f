/*
 * Request bodies for the cost-approval and workflow-approval lists and for reading one bill's
 * status; the two list requests carry the same three string fields, with the date bounds passed
 * through unparsed.
 */
namespace Model.JsonClass
{
    #region 费用审批表、流程管理

    /// <summary>
    /// 费用审批单据列表
    /// </summary>
    public class CostApprovalRequestModel
    {
        public string personid { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
    }

    /// <summary>
    /// 流程审批单据列表
    /// </summary>
    public class WorkflowRequestModel
    {
        public string personid { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
    }

    /// <summary>
    /// 费用审批、流程审批单据状态
    /// </summary>
    public class BillStatusRequestModel
    {
        public string personid { get; set; }
        public string BillID { get; set; }
    }

    #endregion
}
