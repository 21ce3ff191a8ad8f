/*
 * Request bodies for the distribution requisition screens, the store delivery screens and several
 * customised endpoints. Requisition and store delivery each follow the same list, head and body
 * pattern. The list request takes personid with a date range, while the head and body requests
 * take personid with one BillID. Only the batch cost price request and the accessory edit request
 * carry lists.
 */
using System.Collections.Generic;

namespace Model.JsonClass
{
    #region 配送及门店配送要货申请

    /// <summary>
    /// 配送要货申请：单据列表
    /// </summary>
    public class GetStoreDeliveryApplyOfBillListModel
    {
        /// <summary>
        /// BeginDate and EndDate are plain strings; no format, and no order between the two, is
        /// enforced here.
        /// </summary>
        public string personid { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
    }

    /// <summary>
    /// 配送要货申请：单据表头
    /// </summary>
    public class GetStoreDeliveryApplyOfBillHeadModel
    {
        public string personid { get; set; }
        public string BillID { get; set; }
    }

    /// <summary>
    /// 配送要货申请：单据表身
    /// </summary>
    public class GetStoreDeliveryApplyOfBillBodyModel
    {
        public string personid { get; set; }
        public string BillID { get; set; }
    }

    #endregion

    #region 门店配送

    /// <summary>
    /// 门店配送：单据列表
    /// </summary>
    public class GetStoreDeliveryOfBillList
    {
        public string personid { get; set; }
        public string BeginDate { get; set; }
        public string EndDate { get; set; }
    }

    /// <summary>
    /// 门店配送：单据表头
    /// </summary>
    public class GetStoreDeliveryOfBillHead
    {
        public string personid { get; set; }
        public string BillID { get; set; }
    }

    /// <summary>
    /// 门店配送：单据表身
    /// </summary>
    public class GetStoreDeliveryOfBillBody
    {
        public string personid { get; set; }
        public string BillID { get; set; }
    }

    /// <summary>
    /// 门店配送：提交门店配送验收单据
    /// </summary>
    public class SubmitStoreDeliveryBillCheck
    {
        /// <summary>
        /// Identifies the bill by the same BillID field as the store delivery head and body
        /// requests.
        /// </summary>
        public string personid { get; set; }
        public string BillID { get; set; }
        /// <summary>
        /// 验收说明
        /// </summary>
        public string CheckComment { get; set; }
    }

    #endregion

    #region 批定制同步棣士康数据、成都索嘉_康乐糖果定制

    /// <summary>
    /// 获取商品成本价（支持批量）
    /// </summary>
    public class PGetPTypeStockCostPrice
    {
        /// <summary>
        /// PTypeIDList allows several products in one request. An absent JSON array leaves it null,
        /// while an empty array gives a list with no items, so consumers should handle both.
        /// </summary>
        public string personid { get; set; }
        /// <summary>
        /// 商品ID集合
        /// </summary>
        public List<string> PTypeIDList { get; set; }
    }

    /// <summary>
    /// 提交编辑经营历程单据表头摘要和附加说明
    /// </summary>
    public class EditBillSummaryByAccountBill
    {
        public string personid { get; set; }
        /// <summary>
        /// 单据编号ID
        /// </summary>
        public string BillID { get; set; }
        /// <summary>
        /// 摘要
        /// </summary>
        public string Summary { get; set; }
        /// <summary>
        /// 附加说明
        /// </summary>
        public string Comment { get; set; }
    }

    /// <summary>
    /// 提交编辑经营历程单据附件
    /// </summary>
    public class EditBillAccessoryByAccountBill
    {
        public string personid { get; set; }
        /// <summary>
        /// 单据编号ID
        /// </summary>
        public string BillID { get; set; }
        /// <summary>
        /// 附件集合
        /// </summary>
        public List<Web_Query.AccessoryListModel> AccessoryList { get; set; }
    }

    #endregion
}
