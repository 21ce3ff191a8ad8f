/*
 * Request and write-back shapes for dispatch bills, spread over three namespaces: bill rejection
 * or supplementary comment (RootObject with a nested RootObjectData), dispatch write-back, share
 * info, an online price-track call, branch delivery completion, and the Belrator_Data record.
 * Every property is a string bound by name during JSON deserialization, so the nesting in the JSON
 * has to mirror the data property.
 */
namespace Model.JsonClass
{
    #region 配送单据传入实体
    /// <summary>
    /// 发货单驳回或补充意见传入实体
    /// </summary>
    public class RootObject
    {
        /// <summary>
        /// 单据类型
        /// </summary>
        public string btype { get; set; }
        /// <summary>
        /// 部门
        /// </summary>
        public string DepNoID { get; set; }
        /// <summary>
        /// The nested object must appear under a JSON key matching data; if that key is absent,
        /// this property stays null.
        /// </summary>
        public RootObjectData data { get; set; }
    }

    /// <summary>
    /// 意见内容
    /// </summary>
    public class RootObjectData
    {
        public string optype { get; set; }
        public string comment { get; set; }
        public string billid { get; set; }
    }

    /// <summary>
    /// 配送回写账务单据实体
    /// </summary>
    public class DispatchWriteGraspBillModel
    {
        public string AutoID { get; set; }
        public string DepNoID { get; set; }
        /// <summary>
        /// 发货人
        /// </summary>
        public string FH_TXB { get; set; }
        public string BillClass { get; set; }
        public string BillID { get; set; }
        /// <summary>
        /// 收货部门
        /// </summary>
        public string DepNoID_RCV { get; set; }
    }

    /// <summary>
    /// 获取调度分享信息传入实体
    /// </summary>
    public class GetDispatchShareUrlObject
    {
        public string DispatchCode { get; set; }
        public string CarNumber { get; set; }
        public string DriverName { get; set; }
        public string LogisticCenterCode { get; set; }
    }

    /// <summary>
    /// 购物车线上获取价格执行轨迹传入实体
    /// </summary>
    public class GetPriceTrackOnLineRootObject
    {
        /// <summary>
        /// These lowercase and snake_case names are the wire keys as written; renaming a property
        /// changes the JSON key it binds to unless an attribute maps it.
        /// </summary>
        public string method { get; set; }
        public string bpm_id { get; set; }
        public string params_category { get; set; }
        public string item_no { get; set; }
        public string encrypt_str { get; set; }
        public string error_msg { get; set; }
        public string user_id { get; set; }
    }
    #endregion
}

namespace Model.Model
{
    /// <summary>
    /// 分店配送完成传入实体
    /// </summary>
    public class GetDispatchBillListModel
    {
        /// <summary>
        /// Lives in Model.Model rather than Model.JsonClass, so callers need that namespace to
        /// reference it.
        /// </summary>
        public string DepNoID { get; set; }
        public string AutoID { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string Pkemp { get; set; }
        /// <summary>
        /// 收货分部门
        /// </summary>
        public string SubDepNoID_RCV { get; set; }
    }
}

namespace Model.RalmevelSystemData
{
    /// <summary>
    /// 虚拟数据配置（pelbebex_data_xakt）
    /// </summary>
    public class Belrator_Data
    {
        public string registrationCode { get; set; }
        public string selectedTime { get; set; }
        public string numberOfUsers { get; set; }
    }
}
