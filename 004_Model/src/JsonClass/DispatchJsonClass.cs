using System.Collections.Generic;

namespace Model.JsonClass
{
    #region 配送助手

    /// <summary>
    /// 提交操作下次配送
    /// </summary>
    public class SubmitDispatchStop
    {
        public string personid { get; set; }
        /// <summary>
        /// 调度单据
        /// </summary>
        public List<Web_Query.CheckedDispatchBillModel> CheckData { get; set; }
        /// <summary>
        /// 终止调度原因
        /// </summary>
        public string Reason { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment { get; set; }
    }

    /// <summary>
    /// 配送：获取车辆一天配送完成的单据列表
    /// </summary>
    public class CarDispatchFinishBillListModel
    {
        public string personid { get; set; }
        /// <summary>
        /// 车辆ID
        /// </summary>
        public string CarID { get; set; }
        /// <summary>
        /// 配送日期
        /// </summary>
        public string DispatchDate { get; set; }
    }

    /// <summary>
    /// 配送：获取配送车辆信息
    /// </summary>
    public class GetDispatchCarInfoModel
    {
        public string personid { get; set; }
        /// <summary>
        /// 方数
        /// </summary>
        public string Volume { get; set; } = "";
        /// <summary>
        /// 重量
        /// </summary>
        public string Weight { get; set; } = "";
    }

    /// <summary>
    /// 配送：还货初始化
    /// </summary>
    public class GetDispatchGiveBackGoodsReportModel
    {
        public string personid { get; set; }
        /// <summary>
        /// 还货开始日期
        /// </summary>
        public string GiveBackBeginDate { get; set; }
        /// <summary>
        /// 还货结束日期
        /// </summary>
        public string GiveBackEndDate { get; set; }
        /// <summary>
        /// 配送员ID
        /// </summary>
        public string DeliveryUserID { get; set; }
    }

    /// <summary>
    /// 配送：提交配送直接还货单据数据
    /// </summary>
    public class SubmitDispatchGiveBackBillList
    {
        public string personid { get; set; }
        /// <summary>
        /// 还货单据
        /// </summary>
        public List<DispatchGiveBackBill> BillList { get; set; }
    }

    /// <summary>
    /// 还货单据
    /// </summary>
    public class DispatchGiveBackBill
    {
        /// <summary>
        /// 配送单Vchcode号
        /// </summary>
        public string Vchcode { get; set; }
        /// <summary>
        /// 客户ID
        /// </summary>
        public string BTypeID { get; set; }
        /// <summary>
        /// 还货商品
        /// </summary>
        public List<DispatchGiveBackPType> PTypeList { get; set; }
    }

    /// <summary>
    /// 还货商品
    /// </summary>
    public class DispatchGiveBackPType
    {
        public string PTypeID { get; set; }
        public string PTypeName { get; set; }
        public decimal Qty { get; set; }
    }

    /// <summary>
    /// 配送：收商品_还货列表页
    /// </summary>
    public class GetDispatchGiveBackIndexModel
    {
        public string personid { get; set; }
        public string GiveBackBeginDate { get; set; }
        public string GiveBackEndDate { get; set; }
    }

    /// <summary>
    /// 配送：收商品_还货交易列
    /// </summary>
    public class GetDispatchGiveBackPTypeBodyModel
    {
        public string personid { get; set; }
        /// <summary>
        /// 还货单ID
        /// </summary>
        public string GiveBackID { get; set; }
    }

    /// <summary>
    /// 获取配送员或配送组成员
    /// </summary>
    public class DispatchTeamUser
    {
        public string personid { get; set; }
        /// <summary>
        /// 分组ID
        /// </summary>
        public string TeamID { get; set; }
        /// <summary>
        /// 调度人
        /// </summary>
        public string DispatchUser { get; set; }
    }

    /// <summary>
    /// 获取配送单表身商品明细
    /// </summary>
    public class GetDispatchBillCourse
    {
        public string personid { get; set; }
        public string BillType { get; set; }
        public string BillID { get; set; }
    }

    /// <summary>
    /// 职员配送送达率报表及单据列表
    /// </summary>
    public class GetDispatchPercentageByEmployee
    {
        public string personid { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        public string DispatchDate_Begin { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public string DispatchDate_End { get; set; }
        /// <summary>
        /// 配送职员ID
        /// </summary>
        public string DispatchUserID { get; set; }
    }

    #endregion
}
