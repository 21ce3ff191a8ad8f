using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace Model
{
    public partial class Web_Query
    {
        #region 查询单据
        /// <summary>
        /// Base filter for car-load summaries. GetNoLngLatBillListModel inherits it, so any field
        /// added here also appears in that request.
        /// </summary>
        public class Query_CarLoadBtypeSummary
        {
            /// <summary>
            /// Parameterless constructor for binding; the initializers below still run.
            /// </summary>
            public Query_CarLoadBtypeSummary()
            {
            }
            public String BillBeginDate { get; set; }
            public String BillEndDate { get; set; }
            /// <summary>
            /// Defaults to empty rather than null, so string building or comparison on LodeID never
            /// meets null when the client omits it.
            /// </summary>
            public string LodeID { get; set; } = "";
            public string STypeID { get; set; }
            /// <summary>
            /// Empty by default for the same reason as LodeID. STypeID and BillStatus have no
            /// default and can be null.
            /// </summary>
            public string KTypeID { get; set; } = "";
            public string BillStatus { get; set; }
        }
        /// <summary>
        /// 考勤审核报表查询实体
        /// </summary>
        public class Query_AttenceAuditReport
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public Query_AttenceAuditReport()
            {
            }
            public string SysID { get; set; }
            public string BillID { get; set; }
            public string BillCode { get; set; }
            public string TeamID { get; set; }
            public string TitleName { get; set; }
            public string BillDate_Begin { get; set; }
            public string BillDate_End { get; set; }
            public string BeginDate { get; set; }
            public string EndDate { get; set; }
            public string BeginTime { get; set; }
            public string EndTime { get; set; }
            /// <summary>
            /// BeginDay, IntervalDay and EndDay are strings even though they look numeric. Any
            /// parsing and range check happens downstream.
            /// </summary>
            public string BeginDay { get; set; }
            public string IntervalDay { get; set; }
            public string EndDay { get; set; }
            public string LoginID { get; set; }
            public string StartOff { get; set; }
            public string Destination { get; set; }
            public string VehicleID { get; set; }
            public string Content { get; set; }
            public string State { get; set; }
            public string Deleted { get; set; }
            public string Explain { get; set; }
            public string Comment { get; set; }
        }
        /// <summary>
        /// 考勤审核类型查询实体
        /// </summary>
        public class Query_UserKaoQinAuditType
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public Query_UserKaoQinAuditType()
            {
            }
            public string SysID { get; set; }
            public string TeamID { get; set; }
            public string ParID { get; set; }
            /// <summary>
            /// SonCount and SortNum are text here, so ordering by them is textual unless the
            /// consumer converts them.
            /// </summary>
            public string SonCount { get; set; }
            public string TeamCode { get; set; }
            public string TeamName { get; set; }
            public string SortNum { get; set; }
            public string Deleted { get; set; }
            /// <summary>
            /// XiWaMaxTime is carried through as text without validation.
            /// </summary>
            public string XiWaMaxTime { get; set; }
            public string Explain { get; set; }
            public string Comment { get; set; }
        }
        /// <summary>
        /// 考勤审核设置查询实体
        /// </summary>
        public class Query_UserKaoQinAuditSet
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public Query_UserKaoQinAuditSet()
            {
            }
            public string SysID { get; set; }
            public string TeamID { get; set; }
            public string AuditUseID { get; set; }
            public string SortNum { get; set; }
            public string Deleted { get; set; }
            public string XiWaMaxTime { get; set; }
            public string Explain { get; set; }
            public string Comment { get; set; }
        }
        /// <summary>
        /// 考勤统计查询实体
        /// </summary>
        public class Query_NewKaoQianCount
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public Query_NewKaoQianCount()
            {
            }
            /// <summary>
            /// A two-date window plus a login; either bound may be absent.
            /// </summary>
            public string BeginDate { get; set; }
            public string EndDate { get; set; }
            public string LoginID { get; set; }
        }
        /// <summary>
        /// 上传图片查询实体
        /// </summary>
        public class Query_UploadImages
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public Query_UploadImages()
            {
            }
            public string BeginDate { get; set; }
            public string EndDate { get; set; }
            public string BtypeID { get; set; }
            public string LoginID { get; set; }
            public string Deleted { get; set; }
            /// <summary>
            /// BtypeTotal is a string even though it sits among filters; it is passed on unchanged.
            /// </summary>
            public string BtypeTotal { get; set; }
        }
        /// <summary>
        /// 任务进度查询实体
        /// </summary>
        public class Query_TaskSchedule
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public Query_TaskSchedule()
            {
            }
            public string TaskName { get; set; }
            public string YearID { get; set; }
            public string STypeID { get; set; }
        }
        /// <summary>
        /// 赠品兑换送还报表查询实体
        /// </summary>
        public class Query_SaleGiftExchangeGiveBackReport
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public Query_SaleGiftExchangeGiveBackReport()
            {
            }
            public string BeginDate { get; set; }
            public string EndDate { get; set; }
            public string ETypeID { get; set; }
            public string PtypeID { get; set; }
        }
        /// <summary>
        /// 用户权限查询实体
        /// </summary>
        public class Query_BelratorUserLimitMain
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public Query_BelratorUserLimitMain()
            {
            }
            public string LoginID { get; set; }
            public string TeamID { get; set; }
            public string TeamName { get; set; }
        }
        /// <summary>
        /// 装车单来源单据查询实体
        /// </summary>
        public class Query_CarLoadSourceBillLoading
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public Query_CarLoadSourceBillLoading()
            {
            }
            public string BeginDate { get; set; }
            public string EndDate { get; set; }
            public string BillCode { get; set; }
            public string STypeID { get; set; }
            public string KTypeID { get; set; }
            public string BTypeID { get; set; }
            public string ETypeID { get; set; }
            public string LodeID { get; set; }
            public string BillState { get; set; }
            public string BillType { get; set; }
        }
        /// <summary>
        /// 装车单查询实体
        /// </summary>
        public class Query_CarLoadBillIndex
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public Query_CarLoadBillIndex()
            {
            }
            public string BeginDate { get; set; }
            public string EndDate { get; set; }
            public string KTypeID { get; set; }
            public string BillCode { get; set; }
            public string LodeID { get; set; }
            public string DistributeState { get; set; }
            public string DispatchState { get; set; }
            public string CarID { get; set; }
            public string DispatchUserID { get; set; }
            /// <summary>
            /// DischargerUserIDs is one string. Its plural name suggests several IDs in one value,
            /// and any splitting happens downstream.
            /// </summary>
            public string DischargerUserIDs { get; set; }
            public string DispatchBeginDate { get; set; }
            public string DispatchEndDate { get; set; }
            public string IsGraspSameMove { get; set; }
        }
        #endregion

        #region 请求方式
        /// <summary>
        /// Generic paged selector request shared by lookup dialogs.
        /// </summary>
        public class BelratorSelector
        {
            /// <summary>
            /// Parameterless constructor for binding; the OnlyShowLimit initializer still runs.
            /// </summary>
            public BelratorSelector()
            {
            }
            /// <summary>
            /// PageSize and Page are ints, so a missing value binds as 0 rather than null.
            /// Consumers need to handle 0 before computing offsets.
            /// </summary>
            public int PageSize { get; set; }
            public int Page { get; set; }
            public string ParID { get; set; }
            public string SearchStr { get; set; }
            /// <summary>
            /// IsOnlyData is a string flag, not a bool, so its true and false spellings are defined
            /// by the consumer.
            /// </summary>
            public string IsOnlyData { get; set; }
            /// <summary>
            /// Defaults to empty so an omitted flag is an empty string, never null. Here it is a
            /// string, while several other models use a bool of the same name.
            /// </summary>
            public string OnlyShowLimit { get; set; } = "";
        }
        #endregion

        #region 调度设置
        #region 获取调度单
        /// <summary>
        /// 获取调度单设置数据
        /// </summary>
        public class GetDispatchBillSetDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding. The arrays below stay null when not sent, not
            /// empty.
            /// </summary>
            public GetDispatchBillSetDataModel()
            {
            }
            /// <summary>
            /// 调度单类型
            /// </summary>
            public string DispatchBillType { get; set; }
            /// <summary>
            /// 抓取开始日期
            /// </summary>
            public string DispatchGraspBeginDate { get; set; }
            /// <summary>
            /// 单据开始日期
            /// </summary>
            public string BillDate_Begin { get; set; }
            /// <summary>
            /// 单据结束日期
            /// </summary>
            public string BillDate_End { get; set; }
            /// <summary>
            /// 调度开始日期
            /// </summary>
            public string DispatchDate_Begin { get; set; }
            /// <summary>
            /// 调度结束时间
            /// </summary>
            public string DispatchDate_End { get; set; }
            /// <summary>
            /// 逾期天数
            /// </summary>
            public string OverdueDay { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string[] BtypeID { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string[] EtypeID { get; set; }
            /// <summary>
            /// 仓库ID
            /// </summary>
            public string[] KtypeID { get; set; }
            /// <summary>
            ///总调度人ID
            /// </summary>
            public string DispatchUserID { get; set; }
            /// <summary>
            ///单号
            /// </summary>
            public string BillCode { get; set; }

            /// <summary>
            /// These three state filters are ints, so an omitted value binds as 0. Zero therefore
            /// cannot be told apart from not sent.
            /// </summary>
            public int DistributionState { get; set; }
            public int DispathState { get; set; }
            public int OverdueState { get; set; }
            /// <summary>
            /// Paging ints also bind as 0 when missing. For example, PageSize 0 would give zero
            /// rows per page unless the consumer supplies a default.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }

        /// <summary>
        /// Newer dispatch query with string states, array filters and text-match options; it
        /// replaces the int states of the older model.
        /// </summary>
        public class GetDispatchBillSetDataModelN
        {
            /// <summary>
            /// Parameterless constructor for binding; the CarLoadState initializer still runs.
            /// </summary>
            public GetDispatchBillSetDataModelN()
            {
            }
            /// <summary>
            /// Defaults to empty, so the car-load state filter is never null even when omitted.
            /// </summary>
            public string CarLoadState { get; set; } = "";//装车单状态
            /// <summary>
            /// 单据开始日期
            /// </summary>
            public string BillDate_Begin { get; set; }
            /// <summary>
            /// 单据结束日期
            /// </summary>
            public string BillDate_End { get; set; }
            /// <summary>
            /// 调度状态
            /// </summary>
            public string DispathState { get; set; }
            /// <summary>
            /// 配送线路
            /// </summary>
            public string LodeID { get; set; }
            /// <summary>
            /// 调度开始日期
            /// </summary>
            public string DispatchDate_Begin { get; set; }
            /// <summary>
            /// 调度结束时间
            /// </summary>
            public string DispatchDate_End { get; set; }
            /// <summary>
            /// 送还货状态
            /// </summary>
            public string GiveBackState { get; set; }
            /// <summary>
            /// 逾期状态
            /// </summary>
            public string OverdueState { get; set; }
            /// <summary>
            /// 逾期天数
            /// </summary>
            public string OverdueDay { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string[] BtypeID { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string[] EtypeID { get; set; }
            /// <summary>
            /// 客户区域
            /// </summary>
            public string BtypeArea { get; set; }
            /// <summary>
            /// 仓库ID
            /// </summary>
            public string[] KtypeID { get; set; }
            /// <summary>
            ///总调度人ID
            /// </summary>
            public string DispatchUserID { get; set; }
            /// <summary>
            ///单号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string[] BillType { get; set; }
            /// <summary>
            /// 摘要
            /// </summary>
            public string Abstract { get; set; }
            /// <summary>
            /// 摘要类型
            /// </summary>
            public string AbstractState { get; set; }
            /// <summary>
            /// 概况
            /// </summary>
            public string Summary { get; set; }
            /// <summary>
            /// 概况类型
            /// </summary>
            public string SummaryState { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string Comment { get; set; }
            /// <summary>
            /// 备注类型
            /// </summary>
            public string CommentState { get; set; }
            /// <summary>
            /// 列显示
            /// </summary>
            public string colshow { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 调度生成调度单
        /// <summary>
        /// 检查选中调度单据信息
        /// </summary>
        public class CheckDispatchBillInfo
        {
            /// <summary>
            /// Parameterless constructor for binding; the three DisplayFormat properties start as
            /// empty strings.
            /// </summary>
            public CheckDispatchBillInfo()
            {
            }
            /// <summary>
            /// 当前登录用户vch码
            /// </summary>
            public string Vchcode { get; set; }
            /// <summary>
            /// 装车单ID
            /// </summary>
            public string CarLoadBillID { get; set; }
            /// <summary>
            /// 带的来源单据类型ID
            /// </summary>
            public string BillTypeID { get; set; }
            /// <summary>
            /// 来源单据类型
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 主单
            /// </summary>
            public string AccountBill { get; set; }
            /// <summary>
            /// 单号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 优先级
            /// </summary>
            public string Priority { get; set; }
            /// <summary>
            /// 方数
            /// </summary>
            public string Volume { get; set; }
            /// <summary>
            /// 重量
            /// </summary>
            public string Weight { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string EtypeID { get; set; } = "";
            /// <summary>
            /// 店铺分类ID
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string StypeID { get; set; } = "";
            /// <summary>
            /// 仓库ID
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string KtypeID { get; set; } = "";
        }
        /// <summary>
        /// 保存单据调度
        /// </summary>
        public class SetDispatchInfo
        {
            /// <summary>
            /// Parameterless constructor for binding. CheckData stays null if no list is posted, so
            /// callers must check for null before iterating.
            /// </summary>
            public SetDispatchInfo()
            {
            }
            /// <summary>
            /// 调度单据列表
            /// </summary>
            public List<CheckDispatchBillInfo> CheckData { get; set; }
            /// <summary>
            /// 调度日期
            /// </summary>
            public string DispatchDate { get; set; }
            /// <summary>
            /// 调度用户
            /// </summary>
            public string DispatchUserID { get; set; }
            /// <summary>
            /// 类型
            /// </summary>
            public string Type { get; set; }
        }
        #endregion
        #region 获取销售单产品
        /// <summary>
        /// 获取销售单产品
        /// </summary>
        public class GetPtypeSaleDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public GetPtypeSaleDataModel()
            {
            }
            /// <summary>
            /// 0:装车单;1:城配下单
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 产品分类id
            /// </summary>
            public string ParID { get; set; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string Date_Begin { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string Date_End { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BtypeID { get; set; }
            /// <summary>
            /// 用户ID
            /// </summary>
            public string UserID { get; set; }
            /// <summary>
            /// 点单员ID
            /// </summary>
            public string ClickUserID { get; set; }
            /// <summary>
            /// 线路
            /// </summary>
            public string LodeID { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 自由调度-业务员列表
        public class GetSalesmanListModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetSalesmanListModel()
            {
            }
            /// <summary>
            /// 业务员名称
            /// </summary>
            public string SalesmanName { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 自由调度-配送线路列表
        public class GetLineListModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetLineListModel()
            {
            }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string ETypeID { get; set; }
            /// <summary>
            /// 线路编号
            /// </summary>
            public string LineCode { get; set; }
            /// <summary>
            /// 线路名称
            /// </summary>
            public string LineName { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 自由调度-新增线路
        public class HandleLineInfoModel
        {
            /// <summary>
            /// Parameterless constructor for binding. Num is text even though it is described as
            /// purely numeric, so nothing here rejects non-digits.
            /// </summary>
            public HandleLineInfoModel()
            {
            }
            /// <summary>
            /// 线路纯数值编号
            /// </summary>
            public string Num { get; set; }
            /// <summary>
            /// 线路代码
            /// </summary>
            public string LineCode { get; set; }
            /// <summary>
            /// 线路名称
            /// </summary>
            public string LineName { get; set; }
            /// <summary>
            /// 线路颜色
            /// </summary>
            public string LineColor { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string LineComment { get; set; }
        }
        #endregion

        #region 自由调度-获取线路下客户数据
        public class GetLineBtypeDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetLineBtypeDataModel()
            {
            }
            /// <summary>
            /// 线路id
            /// </summary>
            public string LodeID { get; set; }
            /// <summary>
            /// 搜索关键字
            /// </summary>
            public string Search { get; set; }
        }
        #endregion
        #region 自由调度-保存线路客户排序
        public class SaveBtypeUnderLine
        {
            /// <summary>
            /// Parameterless constructor for binding. BtypeList stays null if not posted.
            /// </summary>
            public SaveBtypeUnderLine()
            {
            }
            /// <summary>
            /// 线路ID
            /// </summary>
            public string LodeID { get; set; }
            /// <summary>
            /// 索引数据
            /// </summary>
            public List<BtypeUnderLine> BtypeList { get; set; }
        }
        /// <summary>
        /// 索引数据
        /// </summary>
        public class BtypeUnderLine
        {
            /// <summary>
            /// Parameterless constructor for binding. Index is an int, so a missing index binds as
            /// 0 and can collide with a real first position.
            /// </summary>
            public BtypeUnderLine()
            {
            }
            /// <summary>
            /// 索引
            /// </summary>
            public int Index { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BtypeID { get; set; }
        }
        #endregion
        #region 自由调度-导入线路客户信息
        public class LodeTemplateImportExcelModel
        {
            /// <summary>
            /// Initialized to an empty list, so import results can be appended straight away and an
            /// import with no rows serializes as an empty array, not null.
            /// </summary>
            public List<LodeResultModel> result { get; set; } = new List<LodeResultModel>();
        }
        public class LodeResultModel
        {
            /// <summary>
            /// Parameterless constructor for binding. Num is the source row number for error
            /// reporting, and it is 0 when unset.
            /// </summary>
            public LodeResultModel()
            {
            }
            /// <summary>
            /// 行数编号
            /// </summary>
            public int Num { get; set; }
            /// <summary>
            /// 线路编号
            /// </summary>
            public string LodeCode { get; set; }
            /// <summary>
            /// 线路名称
            /// </summary>
            public string LodeName { get; set; }
            /// <summary>
            /// 客户编号
            /// </summary>
            public string BtypeCode { get; set; }
            /// <summary>
            /// 客户名称
            /// </summary>
            public string BtypeName { get; set; }
        }
        #endregion
        #region 自由调度-获取线路客户
        public class BTypeByLineModel
        {
            /// <summary>
            /// Parameterless constructor for binding; all filters start as null.
            /// </summary>
            public BTypeByLineModel()
            {
            }
            /// <summary>
            /// 线路id
            /// </summary>
            public string LodeID { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string ETypeID { get; set; }
            /// <summary>
            /// 搜索
            /// </summary>
            public string Search { get; set; }
            /// <summary>
            /// 客户账号
            /// </summary>
            public string BUserCode { get; set; }
            /// <summary>
            /// 客户姓名
            /// </summary>
            public string BFullName { get; set; }
            /// <summary>
            /// 地址
            /// </summary>
            public string Address { get; set; }
        }
        #endregion

        #endregion

        #region 新客通授权方
        #region 初始化客户通授权
        public class InitKHTBaseInfoRightModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public InitKHTBaseInfoRightModel()
            {
            }
            /// <summary>
            /// 客户通账号
            /// </summary>
            public string KHTUserID { get; set; }
            /// <summary>
            /// 从哪儿点过来的
            /// </summary>
            public string From { get; set; }
        }
        #endregion
        #region 查询人员审核类型
        public class GetRightInfoSelectListModel
        {
            /// <summary>
            /// Parameterless constructor for binding. OnlyShowLimit is a bool, so omitted means
            /// false.
            /// </summary>
            public GetRightInfoSelectListModel()
            {
            }
            /// <summary>
            /// 计划录入员、审核员、复读员、核查员
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 父部门ID、小组类型ID
            /// </summary>
            public string ParID { get; set; }
            /// <summary>
            /// 只显示授权的
            /// </summary>
            public bool OnlyShowLimit { get; set; }
            /// <summary>
            /// 部门ID
            /// </summary>
            public string Etypeid { get; set; }
            /// <summary>
            /// 模糊搜索
            /// </summary>
            public string SearchValue { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 查询人员审核类型
        public class GetBelratorUserRightPathModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetBelratorUserRightPathModel()
            {
            }
            /// <summary>
            /// 登录账号
            /// </summary>
            public string LoginID { get; set; }
            /// <summary>
            /// Type carries the same role text as the other right models, with no doc of its own.
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 审核员名称
            /// </summary>
            public string CodeName { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 处理授权
        public class HandleUserRightModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public HandleUserRightModel()
            {
            }
            /// <summary>
            /// 计划录入员、审核员、复读员、核查员
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 登录用户
            /// </summary>
            public string LoginID { get; set; }
            /// <summary>
            /// 用户ID
            /// </summary>
            public string TypeID { get; set; }
            /// <summary>
            /// 1:添加员工：2删除员工；3：修改员工。
            /// </summary>
            public string RState { get; set; }
        }
        #endregion

        #region 客户通-选择线路导向-不需要传 IsKHTUserLimit 工分

        #region 查询店铺线路
        public class GetKtypeInfoListModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetKtypeInfoListModel()
            {
            }
            /// <summary>
            /// 店铺分类
            /// </summary>
            public string StypeID { get; set; }
            /// <summary>
            /// 搜索
            /// </summary>
            public string Ktype { get; set; }
            /// <summary>
            /// 进行中和已完成
            /// </summary>
            public string StateID { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion

        #region 设置店铺经纬度
        public class SetBelrator_StockExtendInfoModel
        {
            /// <summary>
            /// Parameterless constructor for binding. Coordinates are strings here, unlike the
            /// decimal coordinates in UpdateBelratorLatitudeModel, so parsing happens downstream.
            /// </summary>
            public SetBelrator_StockExtendInfoModel()
            {
            }
            /// <summary>
            /// 仓库ID
            /// </summary>
            public string KtypeID { get; set; }
            /// <summary>
            /// 经度
            /// </summary>
            public string Longitude { get; set; }
            /// <summary>
            /// 纬度
            /// </summary>
            public string Latitude { get; set; }
        }
        #endregion

        #region 获取没有经纬度的送货单
        /// <summary>
        /// Inherits the car-load summary filters, including the empty-string defaults for LodeID
        /// and KTypeID.
        /// </summary>
        public class GetNoLngLatBillListModel : Query_CarLoadBtypeSummary
        {
            /// <summary>
            /// Parameterless constructor for binding; the base initializers also run.
            /// </summary>
            public GetNoLngLatBillListModel()
            {
            }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string DispatchBillType { get; set; }
            /// <summary>
            /// 选中单据
            /// </summary>
            public string[] CheckedVchcode { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion

        #region 修改客户经纬度
        public class UpdateBelratorLatitudeModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public UpdateBelratorLatitudeModel()
            {
            }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BTypeID { get; set; }
            /// <summary>
            /// 经度
            /// </summary>
            public decimal Longitude { get; set; }
            /// <summary>
            /// 纬度
            /// </summary>
            public decimal Latitude { get; set; }
        }
        #endregion

        #region 获取可调度的配送队
        public class GetDispatchTeamModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetDispatchTeamModel()
            {
            }
            /// <summary>
            /// 分组ID
            /// </summary>
            public string TeamID { get; set; }
            /// <summary>
            /// 调度人
            /// </summary>
            public string DispatchUser { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 查询添加调度员列表
        public class GetAddDispatchUserListModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetAddDispatchUserListModel()
            {
            }
            /// <summary>
            /// 搜索
            /// </summary>
            public string SearchValue { get; set; }
            /// <summary>
            /// 分组ID
            /// </summary>
            public string TeamID { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 保存选择人员
        public class SaveDispatchUserModel
        {
            /// <summary>
            /// Parameterless constructor for binding. UserID stays null, not empty, when no
            /// selection is posted.
            /// </summary>
            public SaveDispatchUserModel()
            {
            }
            /// <summary>
            /// 用户ID
            /// </summary>
            public string[] UserID { get; set; }
            /// <summary>
            /// 分组ID
            /// </summary>
            public string TeamID { get; set; }
        }
        #endregion

        #region 停止调度功能
        /// <summary>
        /// 获取停止调度的原因
        /// </summary>
        public class GetDispatchStopReason
        {
            /// <summary>
            /// Parameterless constructor for binding. Type is "1" for a list and "2" for a single
            /// record, both as strings.
            /// </summary>
            public GetDispatchStopReason()
            {
            }
            /// <summary>
            /// 获取方式：1、列表展示；2、指定一条数据
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 实体ID
            /// </summary>
            public string SysID { get; set; }
            /// <summary>
            /// 原因标题
            /// </summary>
            public string ReasonTitle { get; set; }
            /// <summary>
            /// 必须输入
            /// </summary>
            public string MustInput { get; set; }
        }
        /// <summary>
        /// 停止调度的原因-列表
        /// </summary>
        public class DispatchStopReason
        {
            /// <summary>
            /// Parameterless constructor for binding; ReasonTitle starts empty, never null.
            /// </summary>
            public DispatchStopReason()
            {
            }
            /// <summary>
            /// 原因
            /// </summary>
            public string ReasonTitle { get; set; } = "";

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 终止调度-勾选单据
        /// </summary>
        public class CheckedDispatchBillModel
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public CheckedDispatchBillModel()
            {
            }
            /// <summary>
            /// Vchcode号
            /// </summary>
            public string Vchcode { get; set; }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 单据类型ID
            /// </summary>
            public string BillTypeID { get; set; }
            /// <summary>
            /// 单号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string EtypeID { get; set; }
        }
        /// <summary>
        /// One bill being completed in dispatch. The dispatcher and car-load fields keep empty
        /// strings rather than nulls.
        /// </summary>
        public class CompleteDispatchBillModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public CompleteDispatchBillModel()
            {
            }
            /// <summary>
            /// 调度用户ID
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string DispatchUserID { get; set; }
            /// <summary>
            /// 调度用户名称
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string DispatchUserName { get; set; }
            /// <summary>
            /// 装车单ID
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string CarLoadBillID { get; set; }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 单据类型ID
            /// </summary>
            public string BillTypeID { get; set; }
            /// <summary>
            /// Vchcode号
            /// </summary>
            public string Vchcode { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public int BTypeRecID { get; set; }
            /// <summary>
            /// 单据日期
            /// </summary>
            public string BillDate { get; set; }
            /// <summary>
            /// 单据号
            /// </summary>
            public string BillCode { get; set; }
        }
        /// <summary>
        /// 保存终止调度
        /// </summary>
        public class SaveStopDispatchModel
        {
            /// <summary>
            /// Parameterless constructor for binding. CheckData stays null if not posted.
            /// </summary>
            public SaveStopDispatchModel()
            {
            }
            /// <summary>
            /// 调度单据
            /// </summary>
            public List<CheckedDispatchBillModel> CheckData { get; set; }
            /// <summary>
            /// 终止调度原因
            /// </summary>
            public string Reason { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string Comment { get; set; }
        }
        #endregion
        #region 新增装车单
        /// <summary>
        /// 新增装车单
        /// </summary>
        public class CreateCarLoadBillIndexModel
        {
            /// <summary>
            /// Parameterless constructor for binding. The coordinates are strings, so their format
            /// is not checked here.
            /// </summary>
            public CreateCarLoadBillIndexModel()
            {
            }
            /// <summary>
            /// 选择要生成装车单的单据
            /// </summary>
            public List<CheckDispatchBillInfo> CheckData { get; set; }
            /// <summary>
            /// 客户地址数据
            /// </summary>
            public string AddressName { get; set; }
            /// <summary>
            /// 客户地址
            /// </summary>
            public string Address { get; set; }
            /// <summary>
            /// 客户经度
            /// </summary>
            public string Longitude { get; set; }
            /// <summary>
            /// 客户纬度
            /// </summary>
            public string Latitude { get; set; }
        }
        /// <summary>
        /// 新建装车实体
        /// </summary>
        public class CreateCarLoad
        {
            /// <summary>
            /// Parameterless constructor for binding. StypeID starts empty; BillInfo stays null
            /// until assigned.
            /// </summary>
            public CreateCarLoad()
            {
            }
            /// <summary>
            /// 来源单据类型
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 来源单据类型ID
            /// </summary>
            public string BillTypeID { get; set; }
            /// <summary>
            /// 带的来源单据类型ID
            /// </summary>
            public string AccountBill { get; set; }
            /// <summary>
            /// 仓库ID
            /// </summary>
            public string KtypeID { get; set; }
            /// <summary>
            /// 变量字典对象
            /// </summary>
            public List<CreateCarLoadPriority> BillInfo { get; set; }
            /// <summary>
            /// 优先级
            /// </summary>
            public string Priority { get; set; }
            /// <summary>
            /// 店铺分类ID
            /// </summary>
            public string StypeID { get; set; } = "";
        }
        /// <summary>
        /// 优先级数据
        /// </summary>
        public class CreateCarLoadPriority
        {
            /// <summary>
            /// Parameterless constructor for binding. Priority, Volume and Weight are text, so any
            /// arithmetic needs conversion first.
            /// </summary>
            public CreateCarLoadPriority()
            {
            }
            /// <summary>
            /// Vchcode码
            /// </summary>
            public string Vchcode { get; set; }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 单据类型ID
            /// </summary>
            public string BillTypeID { get; set; }
            /// <summary>
            /// 优先级
            /// </summary>
            public string Priority { get; set; }
            /// <summary>
            /// 方数
            /// </summary>
            public string Volume { get; set; }
            /// <summary>
            /// 重量
            /// </summary>
            public string Weight { get; set; }
            /// <summary>
            /// 主单
            /// </summary>
            public string AccountBill { get; set; }
        }
        #endregion
        #region 提交调度车辆-用于派车·
        /// <summary>
        /// 提交调度车辆
        /// </summary>
        public class SaveDispatchCarModel
        {
            /// <summary>
            /// Parameterless constructor for binding. CheckData reuses CheckDispatchBillInfo, so
            /// its empty-string defaults apply per item.
            /// </summary>
            public SaveDispatchCarModel()
            {
            }
            /// <summary>
            /// 选择要生成装车单的单据
            /// </summary>
            public List<Web_Query.CheckDispatchBillInfo> CheckData { get; set; }
            /// <summary>
            /// 车辆ID
            /// </summary>
            public string CheckedCarID { get; set; }
        }
        /// <summary>
        /// 修改装车单实体
        /// </summary>
        public class EditBelratorCarLoadBillDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public EditBelratorCarLoadBillDataModel()
            {
            }
            /// <summary>
            /// Vchcode
            /// </summary>
            public string Vchcode { get; set; }
            /// <summary>
            /// 来源单据类型
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 单据类型ID
            /// </summary>
            public string BillTypeID { get; set; }
            /// <summary>
            /// 优先级
            /// </summary>
            public string Priority { get; set; }
            /// <summary>
            /// 单号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 单据日期
            /// </summary>
            public string BillDate { get; set; }
            /// <summary>
            /// 仓库ID
            /// </summary>
            public string KtypeID { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string EtypeID { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BtypeID { get; set; }
            /// <summary>
            /// 送货地址
            /// </summary>
            public string Address { get; set; }
            /// <summary>
            /// 方数
            /// </summary>
            public string Volume { get; set; }
            /// <summary>
            /// 重量
            /// </summary>
            public string Weight { get; set; }
            /// <summary>
            /// 说明
            /// </summary>
            public string Explain { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string Comment { get; set; }
            /// <summary>
            /// 主单
            /// </summary>
            public string AccountBill { get; set; }
        }
        #endregion
        #region 提交完成装车单
        /// <summary>
        /// 完成装车单
        /// </summary>
        public class CompleteDispatchCarLoadModel
        {
            /// <summary>
            /// Parameterless constructor for binding. The ID array is null when nothing is posted.
            /// </summary>
            public CompleteDispatchCarLoadModel()
            {
            }
            /// <summary>
            /// 装车单ID
            /// </summary>
            public string[] CarLoadBillID { get; set; }
        }
        #endregion
        #region 获取车辆数据用与调度
        public class GetCarInfoForDispatchModel
        {
            /// <summary>
            /// Parameterless constructor for binding. Volume and Weight start empty; SelectQty
            /// binds as 0 when missing.
            /// </summary>
            public GetCarInfoForDispatchModel()
            {
            }
            /// <summary>
            /// 方数
            /// </summary>
            public string Volume { get; set; } = "";
            /// <summary>
            /// 重量
            /// </summary>
            public string Weight { get; set; } = "";
            /// <summary>
            /// 选择数量
            /// </summary>
            public int SelectQty { get; set; }
        }
        #endregion
        #region 导出单据
        /// <summary>
        /// 获取装车单单据数据
        /// </summary>
        public class CarLoadBillIndexExcel
        {
            /// <summary>
            /// Parameterless constructor for binding. The lower-case names mirror the camel-case
            /// fields of Query_CarLoadBillIndex, and binding usually matches them without regard to
            /// case.
            /// </summary>
            public CarLoadBillIndexExcel()
            {
            }
            /// <summary>
            /// 开始日期
            /// </summary>
            public String begindate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public String enddate { get; set; }
            /// <summary>
            /// 仓库ID
            /// </summary>
            public String ktypeid { get; set; }
            /// <summary>
            /// 单号
            /// </summary>
            public String billcode { get; set; }
            /// <summary>
            /// 配送线路
            /// </summary>
            public String lodeid { get; set; }
            /// <summary>
            /// 分配状态
            /// </summary>
            public String distributestate { get; set; }
            /// <summary>
            /// 调度状态
            /// </summary>
            public String dispatchstate { get; set; }
            /// <summary>
            /// 车辆ID
            /// </summary>
            public String carid { get; set; }
            /// <summary>
            /// 调度人
            /// </summary>
            public String dispatchuserid { get; set; }
            /// <summary>
            /// 卸货人员ID
            /// </summary>
            public String dischargeruserids { get; set; }
            /// <summary>
            /// 调度开始日期
            /// </summary>
            public String dispatchbegindate { get; set; }
            /// <summary>
            /// 调度结束日期
            /// </summary>
            public String dispatchenddate { get; set; }
            /// <summary>
            /// 自动得到当前及用户的负责线路
            /// </summary>
            public String isgraspsamemove { get; set; }
            /// <summary>
            /// 列显示
            /// </summary>
            public string colshow { get; set; }
            /// <summary>
            /// Lower-case paging ints also bind as 0 when missing.
            /// </summary>
            public int page { get; set; }
            public int pageSize { get; set; }
        }
        #endregion
        #region 线路客户
        /// <summary>
        /// 获取调度数据
        /// </summary>
        public class DispatchPercentageList
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public DispatchPercentageList()
            {
            }
            /// <summary>
            /// 开始日期
            /// </summary>
            public String DispatchDate_Begin { get; set; }
            /// <summary>
            /// 结束时间
            /// </summary>
            public String DispatchDate_End { get; set; }
            /// <summary>
            /// 调度人ID
            /// </summary>
            public String DispatchUserID { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 获取派车专用数据看板-发货数据 实体
        /// </summary>
        public class GetWltDataBoardByDeliveryReportModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetWltDataBoardByDeliveryReportModel()
            {
            }
            /// <summary>
            /// 开始单据日期
            /// </summary>
            public string BillDate_Begin { get; set; }
            /// <summary>
            /// 结束单据日期
            /// </summary>
            public string BillDate_End { get; set; }
            /// <summary>
            /// 开始配送日期
            /// </summary>
            public string DeliveryDate_Begin { get; set; }
            /// <summary>
            /// 结束配送日期
            /// </summary>
            public string DeliveryDate_End { get; set; }
            /// <summary>
            /// 配送员ID
            /// </summary>
            public string DeliveryUserID { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string[] BtypeID { get; set; }
            /// <summary>
            /// 产品分类ID
            /// </summary>
            public string PtypeID { get; set; }
            /// <summary>
            /// 单号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 店铺分类ID
            /// </summary>
            public string StypeID { get; set; }
            /// <summary>
            /// 用什么数量来判断
            /// </summary>
            public int QtyPoint { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 获取派车专用数据看板-调度数据 实体
        /// </summary>
        public class GetWltDataBoardByDispatchReportModel
        {
            /// <summary>
            /// Parameterless constructor for binding. This model has the same shape as the delivery
            /// board model, with dispatch dates and user in place of delivery ones.
            /// </summary>
            public GetWltDataBoardByDispatchReportModel()
            {
            }
            /// <summary>
            /// 开始单据日期
            /// </summary>
            public string BillDate_Begin { get; set; }
            /// <summary>
            /// 结束单据日期
            /// </summary>
            public string BillDate_End { get; set; }
            /// <summary>
            /// 开始调度日期
            /// </summary>
            public string DispatchDate_Begin { get; set; }
            /// <summary>
            /// 结束调度日期
            /// </summary>
            public string DispatchDate_End { get; set; }
            /// <summary>
            /// 调度员ID
            /// </summary>
            public string DispatchUserID { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string[] BtypeID { get; set; }
            /// <summary>
            /// 产品分类ID
            /// </summary>
            public string PtypeID { get; set; }
            /// <summary>
            /// 单号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 店铺分类ID
            /// </summary>
            public string StypeID { get; set; }
            /// <summary>
            /// 用什么数量来判断
            /// </summary>
            public int QtyPoint { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }


        #endregion
        #endregion
        #region 网址来源
        #region 提交注册信息
        /// <summary>
        /// 提交网站注册者的信息到系统
        /// </summary>
        public class RegisterInfoModel
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null and none is
            /// validated here.
            /// </summary>
            public RegisterInfoModel()
            {
            }
            /// <summary>
            /// 版本代码
            /// </summary>
            public string EditionCode { get; set; }
            /// <summary>
            /// 注册类型ID
            /// </summary>
            public string RegTypeID { get; set; }
            /// <summary>
            /// 客户代码
            /// </summary>
            public string DesCode { get; set; }
            /// <summary>
            /// 公司名称
            /// </summary>
            public string Company { get; set; }
            /// <summary>
            /// 联系人
            /// </summary>
            public string Person { get; set; }
            /// <summary>
            /// 联系电话
            /// </summary>
            public string Mobile { get; set; }
            /// <summary>
            /// 省
            /// </summary>
            public string ProName { get; set; }
            /// <summary>
            /// 市
            /// </summary>
            public string CityName { get; set; }
            /// <summary>
            /// 付款类型
            /// </summary>
            public string PayType { get; set; }
        }
        #endregion
        #region 提交返还保留单
        /// <summary>
        /// 系统反馈保留单
        /// </summary>
        public class SubmitBSBillBackModel
        {
            /// <summary>
            /// Parameterless constructor for binding; all fields start as null.
            /// </summary>
            public SubmitBSBillBackModel()
            {
            }
            /// <summary>
            /// 保留单号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 保留单ID
            /// </summary>
            public string BillID { get; set; }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 登录人
            /// </summary>
            public string LoginID { get; set; }
            /// <summary>
            /// 数据库名称
            /// </summary>
            public string DBName { get; set; }
            /// <summary>
            /// 版本名称
            /// </summary>
            public string EditionName { get; set; }
        }
        #endregion
        #endregion

        #region 获取产品标签列表
        /// <summary>
        /// 获取产品标签列表 实体
        /// </summary>
        public class GetPtypeTagListModel
        {
            /// <summary>
            /// Parameterless constructor for binding; TagType starts empty, never null.
            /// </summary>
            public GetPtypeTagListModel()
            {
            }
            /// <summary>
            /// 标签类型
            /// </summary>
            public string TagType { get; set; } = "";
            /// <summary>
            /// 搜索框
            /// </summary>
            public string SearchValue { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 保存产品标签设置
        /// <summary>
        /// 保存产品标签设置-Model
        /// </summary>
        public class SaveTagSettingModel
        {
            /// <summary>
            /// Parameterless constructor for binding. PtypeIDs is one string, so several IDs must
            /// be packed and split by the consumer.
            /// </summary>
            public SaveTagSettingModel()
            {
            }
            /// <summary>
            /// 产品ID
            /// </summary>
            public string PtypeIDs { get; set; }
            /// <summary>
            /// 物流通标签ID
            /// </summary>
            public string WltTagID { get; set; }
            /// <summary>
            /// 客户通标签ID
            /// </summary>
            public string KhtTagID { get; set; }
            /// <summary>
            /// 物流通Key
            /// </summary>
            public string DBName { get; set; }
        }
        #endregion
        #region 客户通授权
        #region 查询人员审核类型
        public class GetKHTRightInfoSelectListModel
        {
            /// <summary>
            /// Parameterless constructor for binding. OnlyShowLimit is a bool, so omitted means
            /// false.
            /// </summary>
            public GetKHTRightInfoSelectListModel()
            {
            }

            /// <summary>
            /// 父部门ID、小组类型ID
            /// </summary>
            public string ParID { get; set; }
            /// <summary>
            /// 只显示授权的
            /// </summary>
            public bool OnlyShowLimit { get; set; }
            /// <summary>
            /// Guid_客户通账号
            /// </summary>
            public string KHTUserID { get; set; }
            /// <summary>
            /// 模糊搜索
            /// </summary>
            public string SearchValue { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 处理授权
        /// <summary>
        /// No explicit constructor. The implicit parameterless one still runs the From and
        /// IsKHTUserLimit initializers.
        /// </summary>
        public class HandleKhtRightModel
        {
            /// <summary>
            /// 1:添加；2删除
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// PtypeID
            /// </summary>
            public string PtypeID { get; set; }
            /// <summary>
            /// 客户通账号
            /// </summary>
            public string KHTUserID { get; set; }
            /// <summary>
            /// From defaults to empty, so an omitted origin never reaches the consumer as null.
            /// </summary>
            public string From { get; set; } = "";
            /// <summary>
            /// 只做添加-传递true
            /// </summary>
            public string IsKHTUserLimit { get; set; } = "";
        }
        #endregion
        #region 获取客户通-人员权限
        public class GetBelratorKhtRightListModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetBelratorKhtRightListModel()
            {
            }
            /// <summary>
            /// 登录账号
            /// </summary>
            public string KHTUserID { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 查询可选产品
        public class GetKhtPtypeStockStandardModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetKhtPtypeStockStandardModel()
            {
            }
            /// <summary>
            /// 产品或者分类搜索
            /// </summary>
            public string SearchValue { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 查询库存对比标准
        public class GetKhtStockSelectListModel
        {
            /// <summary>
            /// Parameterless constructor for binding. OnlyShowLimit false means by current product
            /// and true means the intersection of the selected products.
            /// </summary>
            public GetKhtStockSelectListModel()
            {
            }
            /// <summary>
            /// 店铺分类分类，没有时传递空
            /// </summary>
            public string ParID { get; set; }
            /// <summary>
            /// 按当前产品查询 false、按已选产品交集 true
            /// </summary>
            public bool OnlyShowLimit { get; set; }
            /// <summary>
            /// 模糊搜索
            /// </summary>
            public string SearchValue { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #endregion
        #region 提交库存对比标准数据
        /// <summary>
        /// 提交库存对比标准数据
        /// </summary>
        public class SaveStockSituationDataPtypeModel
        {
            /// <summary>
            /// 类型
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 从系统中获取到的h5数据
            /// </summary>
            public string Rec { get; set; }
            /// <summary>
            /// 值
            /// </summary>
            public string Value { get; set; }
        }
        #endregion
        /// <summary>
        /// 客户通回传给图片数据
        /// </summary>
        public class FileData
        {
            /// <summary>
            /// 类型
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 系统对应ID
            /// </summary>
            public string SysID { get; set; }
            /// <summary>
            /// 客户通产品ID
            /// </summary>
            public string PtypeID { get; set; }
            /// <summary>
            /// 图片路径
            /// </summary>
            public string File { get; set; }
            /// <summary>
            /// 图片路径-这个返回空
            /// </summary>
            public string ImageUrl { get; set; }
            /// <summary>
            /// 图片排号
            /// </summary>
            public int SortNum { get; set; }
        }
        /// <summary>
        /// 返回产品URL
        /// </summary>
        public class ReturnKhtPtypeUrl
        {
            /// <summary>
            /// GUID-库存ID
            /// </summary>
            public string SysID { get; set; }
            /// <summary>
            /// 客户通产品ID
            /// </summary>
            public string PtypeID { get; set; }
            /// <summary>
            /// 图片路径
            /// </summary>
            public string ImageUrl { get; set; }
            /// <summary>
            /// 图片排号
            /// </summary>
            public int SortNum { get; set; }

        }
        /// <summary>
        /// 查询客户授权业务员-Model
        /// </summary>
        public class CustomerLineUser
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public CustomerLineUser()
            {
            }
            /// <summary>
            /// 搜索
            /// </summary>
            public string Search { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 查询线路Model
        /// </summary>
        public class CustomerLineLode
        {
            /// <summary>
            /// Parameterless constructor for binding; Search starts empty so an omitted term reads
            /// as no filter text rather than null.
            /// </summary>
            public CustomerLineLode()
            {
            }
            /// <summary>
            /// 业务员ID
            /// </summary>
            public string UserID { get; set; }
            /// <summary>
            /// 线路名称或单位名称
            /// </summary>
            public string Search { get; set; } = "";

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 查询线路客户
        /// </summary>
        public class CustomerLineBtype
        {
            /// <summary>
            /// Parameterless constructor for binding; Search starts empty.
            /// </summary>
            public CustomerLineBtype()
            {
            }
            /// <summary>
            /// 线路ID
            /// </summary>
            public string LodeID { get; set; }
            /// <summary>
            /// 模糊搜索
            /// </summary>
            public string Search { get; set; } = "";

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 返回客户线路数据实体
        /// </summary>
        public class ReturnCustomerLineData
        {
            /// <summary>
            /// Parameterless constructor. The counts start at 0 and the DataTable fields at null
            /// until the handler fills them.
            /// </summary>
            public ReturnCustomerLineData()
            {
            }
            /// <summary>
            /// 错误码
            /// </summary>
            public int errorcode { get; set; }
            /// <summary>
            /// 业务员数量
            /// </summary>
            public int usertotal { get; set; }
            /// <summary>
            /// 业务员数据
            /// </summary>
            public DataTable userdata { get; set; }
            /// <summary>
            /// 线路数量
            /// </summary>
            public int lodetotal { get; set; }
            /// <summary>
            /// 线路数据
            /// </summary>
            public DataTable lodedata { get; set; }
            /// <summary>
            /// 客户数据
            /// </summary>
            public DataTable btypedata { get; set; }
            /// <summary>
            /// 错误
            /// </summary>
            public string error { get; set; }
        }
        /// <summary>
        /// 删除线路Model
        /// </summary>
        public class DeleteCustomerLineLodeModel
        {
            /// <summary>
            /// Parameterless constructor for binding. LodeIDs is null when nothing is posted.
            /// </summary>
            public DeleteCustomerLineLodeModel()
            {
            }
            /// <summary>
            /// 线路ID组
            /// </summary>
            public string[] LodeIDs { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string EtypeID { get; set; }
        }
        /// <summary>
        /// 获取拜访计划查询条件数据
        /// </summary>
        public class GetCallPlanningDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetCallPlanningDataModel()
            {
            }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string EtypeID { get; set; }
            /// <summary>
            /// 线路ID
            /// </summary>
            public string LodeID { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BtypeID { get; set; }

            /// <summary>
            /// Page and PageSize page the lines, while BtypePageSize separately limits the
            /// customers. All three bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
            public int BtypePageSize { get; set; }
        }
        /// <summary>
        /// 获取拜访计划查询返回数据实体
        /// </summary>
        public class GetCallPlanningDataReturnModel
        {
            /// <summary>
            /// Parameterless constructor. Counts start at 0 and tables at null.
            /// </summary>
            public GetCallPlanningDataReturnModel()
            {
            }
            /// <summary>
            /// 错误码
            /// </summary>
            public int errorcode { get; set; }
            /// <summary>
            /// 错误代码
            /// </summary>
            public string error { get; set; }
            /// <summary>
            /// 线路数量
            /// </summary>
            public int lodetotal { get; set; }
            /// <summary>
            /// 线路数据
            /// </summary>
            public DataTable lodedata { get; set; }
            /// <summary>
            /// 线路客户数量
            /// </summary>
            public int btypetotal { get; set; }
            /// <summary>
            /// 线路客户数据
            /// </summary>
            public DataTable btypedata { get; set; }
        }
        /// <summary>
        /// 获取拜访线路-Model
        /// </summary>
        public class GetLodeDataForCallPlanningModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetLodeDataForCallPlanningModel()
            {
            }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string EtypeID { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 获取线路下客户-Model
        /// </summary>
        public class GetBtypeDataForCallPlanningModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetBtypeDataForCallPlanningModel()
            {
            }
            /// <summary>
            /// 线路ID
            /// </summary>
            public string LodeID { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 单据ID查询拜访计划客户-Model
        /// </summary>
        public class GetCallPlanningByBillIDModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetCallPlanningByBillIDModel()
            {
            }
            /// <summary>
            /// 单据ID
            /// </summary>
            public string BillID { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 处理拜访计划-Model
        /// </summary>
        public class SaveCallPlanningModel
        {
            /// <summary>
            /// Parameterless constructor for binding. VisitMode and Monthly are ints and bind as 0
            /// when missing; 0 matches neither documented mode 1 or 2.
            /// </summary>
            public SaveCallPlanningModel()
            {
            }
            /// <summary>
            /// 单据ID
            /// </summary>
            public string BillID { get; set; }
            /// <summary>
            /// 计划名称
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string EtypeID { get; set; }
            /// <summary>
            /// 计划单据日期
            /// </summary>
            public string BillDate { get; set; }
            /// <summary>
            /// 计划结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 拜访方式1：按月循环添加，2：按天循环添加
            /// </summary>
            public int VisitMode { get; set; }
            /// <summary>
            /// 周期，即几个月生成，或者几天后生成
            /// </summary>
            public int Monthly { get; set; }
            /// <summary>
            /// 客户拜访数据
            /// </summary>
            public List<EmBaiCusPlanListModel> CusPlanData { get; set; }
        }
        /// <summary>
        /// 拜访计划拜访客户-Model
        /// </summary>
        public class EmBaiCusPlanListModel
        {
            /// <summary>
            /// Parameterless constructor for binding. Sort is an int and binds as 0 when missing.
            /// </summary>
            public EmBaiCusPlanListModel()
            {
            }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BtypeID { get; set; }
            /// <summary>
            /// 客户名称
            /// </summary>
            public string BtypeName { get; set; }
            /// <summary>
            /// 拜访顺序
            /// </summary>
            public int Sort { get; set; }
            /// <summary>
            /// 线路ID
            /// </summary>
            public string LodeID { get; set; }
        }
        /// <summary>
        /// 获取循环表格数据-Model
        /// </summary>
        public class GetCycleCallPlanningModel
        {
            /// <summary>
            /// Parameterless constructor for binding. Days and Monthly are ints and bind as 0 when
            /// omitted.
            /// </summary>
            public GetCycleCallPlanningModel()
            {
            }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 几天时间
            /// </summary>
            public int Days { get; set; }
            /// <summary>
            /// 几个月时间
            /// </summary>
            public int Monthly { get; set; }
        }
        /// <summary>
        /// 拜访计划暂存数据回巡-Model
        /// </summary>
        public class SaveRecalCallPlanningModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public SaveRecalCallPlanningModel()
            {
            }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string EtypeID { get; set; }
            /// <summary>
            /// 计划拜访客户单据日期
            /// </summary>
            public string PlanDate { get; set; }
            /// <summary>
            /// 实际拜访客户单据日期
            /// </summary>
            public string ActutalDate { get; set; }
        }
        /// <summary>
        /// 拜访计划订阅-Model
        /// </summary>
        public class SaveCallPlanningCycleModel
        {
            /// <summary>
            /// Parameterless constructor for binding. Unlike SaveCallPlanningModel, the mode and
            /// period are strings here, so they need parsing.
            /// </summary>
            public SaveCallPlanningCycleModel()
            {
            }
            /// <summary>
            /// 拜访方式
            /// </summary>
            public string VisitMode { get; set; }
            /// <summary>
            /// 拜访计划单据ID
            /// </summary>
            public string BillID { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 月份数
            /// </summary>
            public string Monthly { get; set; }
            /// <summary>
            /// 天数
            /// </summary>
            public string Days { get; set; }
        }
        /// <summary>
        /// 根据拜访计划单据ID组查询拜访计划-Model
        /// </summary>
        public class CallPlanningExcelDataModel
        {
            /// <summary>
            /// Parameterless constructor; a flat row shape for the export.
            /// </summary>
            public CallPlanningExcelDataModel()
            {
            }
            /// <summary>
            /// 计划拜访日期
            /// </summary>
            public string CusPlanDate { get; set; }
            /// <summary>
            /// 往来单位编号
            /// </summary>
            public string UserCode { get; set; }
            /// <summary>
            /// 往来单位名称
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 客户编号
            /// </summary>
            public string BtypeCode { get; set; }
            /// <summary>
            /// 客户名称
            /// </summary>
            public string BtypeName { get; set; }
            /// <summary>
            /// 线路名称
            /// </summary>
            public string LodeName { get; set; }
        }
        /// <summary>
        /// 签到核查-Model
        /// </summary>
        public class GetCheckTableDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding. AllShow binds as 0 when missing, which is
            /// neither 1 nor 2.
            /// </summary>
            public GetCheckTableDataModel()
            {
            }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string Date { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string EtypeID { get; set; }
            /// <summary>
            /// 客户ID-客户树形
            /// </summary>
            public string BtypeID { get; set; }
            /// <summary>
            /// 客户ID-客户单选
            /// </summary>
            public string BtypeID_ { get; set; }
            /// <summary>
            /// 仓库ID
            /// </summary>
            public string KtypeID { get; set; }
            /// <summary>
            /// 1:不显示完成；2：显示完成
            /// </summary>
            public int AllShow { get; set; }
        }
        /// <summary>
        /// 核查检查计算结果-Model
        /// </summary>
        public class CheckAccountDataModel
        {
            /// <summary>
            /// Parameterless constructor. CalculateTotal is text, so results are compared or
            /// formatted as strings.
            /// </summary>
            public CheckAccountDataModel()
            {
            }
            /// <summary>
            /// 核查类型（发货过账，回单过账）
            /// </summary>
            public string BillDataSource { get; set; }
            /// <summary>
            /// 系统单据类型（送货类型、回单类型）
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 抓取类型（对账单类型）
            /// </summary>
            public string GraspBillTypeID { get; set; }
            /// <summary>
            /// 单据ID
            /// </summary>
            public string BillID { get; set; }
            /// <summary>
            /// 单据号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 核查结果
            /// </summary>
            public string CalculateTotal { get; set; }
        }
        /// <summary>
        /// 提交核查-Model
        /// </summary>
        public class SubmitAccountDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public SubmitAccountDataModel()
            {
            }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string EtypeID { get; set; }
            /// <summary>
            /// 核查日期
            /// </summary>
            public string Date { get; set; }
        }
        /// <summary>
        /// 获取产品终端情况数据-Model
        /// </summary>
        public class GetPtypeFinishDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetPtypeFinishDataModel()
            {
            }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 用户ID
            /// </summary>
            public string UserID { get; set; }
            /// <summary>
            /// 线路ID
            /// </summary>
            public string LodeID { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 检查审核表数据-Model
        /// </summary>
        public class GetAttenceAuditReportDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding. SelectTeamID and TeamID are separate filters.
            /// </summary>
            public GetAttenceAuditReportDataModel()
            {
            }
            /// <summary>
            /// 选择的分组ID
            /// </summary>
            public string SelectTeamID { get; set; }
            /// <summary>
            /// 开始提交日期
            /// </summary>
            public string SubmitBeginDate { get; set; }
            /// <summary>
            /// 结束提交日期
            /// </summary>
            public string SubmitEndDate { get; set; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 用户ID
            /// </summary>
            public string UserID { get; set; }
            /// <summary>
            /// 审核流程ID
            /// </summary>
            public string TeamID { get; set; }

            /// <summary>
            /// State and Content have no doc and are passed through as text filters.
            /// </summary>
            public string State { get; set; }
            public string Content { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 修改客户信息-Model
        /// </summary>
        public class UpdateCustomerModel
        {
            /// <summary>
            /// Parameterless constructor for binding. DisplayFormat keeps posted empty strings as
            /// empty so clearing a field is distinguishable from leaving it unchanged; unposted
            /// fields, except UserCode, stay null.
            /// </summary>
            public UpdateCustomerModel()
            {
            }
            /// <summary>
            /// 修改类型
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string DataType { get; set; }
            /// <summary>
            /// 核查状态
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string Checkzt { get; set; }
            /// <summary>
            /// 上传状态
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string Uploadzt { get; set; }
            /// <summary>
            /// 旧账号
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string OldUserCode { get; set; }
            /// <summary>
            /// 店铺名称
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string BFullName { get; set; }
            /// <summary>
            /// 客户类型
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string BtypeName { get; set; }
            /// <summary>
            /// 单据ID
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string BillID { get; set; }
            /// <summary>
            /// 序号
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string Nub { get; set; }
            /// <summary>
            /// 客户新增时绑定的价格类型
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string PriceType { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string Btypeid { get; set; }
            /// <summary>
            /// 归属人员
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string UserID { get; set; }
            /// <summary>
            /// 客户分类
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string ParID { get; set; }
            /// <summary>
            /// 是否客户
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string isclient { get; set; }
            /// <summary>
            /// 联系方式
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string Phone { get; set; }
            /// <summary>
            /// 联系地址
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string Address { get; set; }
            /// <summary>
            /// 联系人
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string Person { get; set; }
            /// <summary>
            /// 开户银行
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string BankName { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string Comment { get; set; }
            /// <summary>
            /// 收款客户
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string GatherBTypeID { get; set; }
            /// <summary>
            /// 额定信用
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string ARCredit { get; set; }
            /// <summary>
            /// 业务员
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string ETypeID { get; set; }
            /// <summary>
            /// 手机
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string Mobile { get; set; }
            /// <summary>
            /// 经度
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string Longitude { get; set; }
            /// <summary>
            /// 纬度
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string Latitude { get; set; }
            /// <summary>
            /// 客户类型ID
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string ClassID { get; set; }
            /// <summary>
            /// 区域设置ID
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string AreaID { get; set; }
            /// <summary>
            /// 客户拜访日
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string VisitDay { get; set; }
            /// <summary>
            /// 客户等级
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string LevelID { get; set; }
            /// <summary>
            /// 配送线路
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string LineID { get; set; }
            /// <summary>
            /// 登录账号
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string LoginID { get; set; }
            /// <summary>
            /// 客户编号
            /// </summary>
            [DisplayFormat(ConvertEmptyStringToNull = false)]
            public string UserCode { get; set; } = "";
        }
        #endregion
        #region 根据价格体系查询产品价格
        /// <summary>
        /// 根据价格体系查询产品价格-Model
        /// </summary>
        public class GetPtypePriceByPriceTypeModel
        {
            /// <summary>
            /// Parameterless constructor for binding. PtypeInfo stays null if not posted.
            /// </summary>
            public GetPtypePriceByPriceTypeModel()
            {
            }
            /// <summary>
            /// 价格类型
            /// </summary>
            public string PriceType { get; set; }
            /// <summary>
            /// 产品信息
            /// </summary>
            public List<PtypeInfoByPriceType> PtypeInfo { get; set; }
        }
        /// <summary>
        /// 产品信息 -Model
        /// </summary>
        public class PtypeInfoByPriceType
        {
            /// <summary>
            /// Parameterless constructor for binding. The upper-case names usually still bind to
            /// mixed-case keys because binding ignores case.
            /// </summary>
            public PtypeInfoByPriceType()
            {
            }
            /// <summary>
            /// GUID
            /// </summary>
            public string GUID { get; set; }
            /// <summary>
            /// 产品ID
            /// </summary>
            public string PTYPEID { get; set; }
            /// <summary>
            /// 单位
            /// </summary>
            public string UNITNUM { get; set; }

        }
        #endregion
        #region 绩效量表报表
        /// <summary>
        /// 绩效量表报表查询条件-Model
        /// </summary>
        public class GetPerformanceReportDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetPerformanceReportDataModel()
            {
            }
            /// <summary>
            /// 送货开始日期
            /// </summary>
            public string DeliveryBeginDate { get; set; }
            /// <summary>
            /// 送货结束日期
            /// </summary>
            public string DeliveryEndDate { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BTypeID { get; set; }
            /// <summary>
            /// 下单开始日期
            /// </summary>
            public string BillBeginDate { get; set; }
            /// <summary>
            /// 下单结束日期
            /// </summary>
            public string BillEndDate { get; set; }
            /// <summary>
            /// 下单单号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 往来ID
            /// </summary>
            public string UserID { get; set; }

            /// <summary>
            /// SortKey and SortOrder are free text. Any check that restricts them to known columns
            /// and directions is up to the consumer.
            /// </summary>
            public string SortKey { get; set; }

            public string SortOrder { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
            /// <summary>
            /// 品牌，逗号分隔
            /// </summary>
            public string Brand { get; set; }
            /// <summary>
            /// 项目类别，逗号分隔
            /// </summary>
            public string Category { get; set; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string StartDate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 结算开始日期
            /// </summary>
            public string SettleStartDate { get; set; }
            /// <summary>
            /// 结算结束日期
            /// </summary>
            public string SettleEndDate { get; set; }
            /// <summary>
            /// 开始时间
            /// </summary>
            public string StartTime { get; set; }
            /// <summary>
            /// 结束时间
            /// </summary>
            public string EndTime { get; set; }
            /// <summary>
            /// 检定开始时间
            /// </summary>
            public string CheckStartTime { get; set; }
            /// <summary>
            /// 检定结束时间
            /// </summary>
            public string CheckEndTime { get; set; }
            /// <summary>
            /// 关键字
            /// </summary>
            public string KeyWord { get; set; }
            /// <summary>
            /// 型号
            /// </summary>
            public string Model { get; set; }
            /// <summary>
            /// 机构，逗号分隔
            /// </summary>
            public string OrganizationIds { get; set; }
            /// <summary>
            /// 部门，逗号分隔
            /// </summary>
            public string DepartID { get; set; }
            /// <summary>
            /// 销售区域，逗号分隔
            /// </summary>
            public string SalesRegionID { get; set; }
            /// <summary>
            /// 商品名称
            /// </summary>
            public string ProductName { get; set; }
            /// <summary>
            /// 会员账号
            /// </summary>
            public string Account { get; set; }
            /// <summary>
            /// 采集方式（体育接口名）
            /// </summary>
            public string CollectMode { get; set; }
            /// <summary>
            /// 体育类别
            /// </summary>
            public string SportKind { get; set; }
            /// <summary>
            /// 是否带风控（1 是）
            /// </summary>
            public int GetRiskValue { get; set; }
            /// <summary>
            /// 游戏类别
            /// </summary>
            public int GameKind { get; set; }
            /// <summary>
            /// 接口编号
            /// </summary>
            public int ApiId { get; set; }
        }
        #endregion
        #region 采购发票结算
        /// <summary>
        /// 预览产品体积重量Excel-Model
        /// </summary>
        public class VolumeWeightImportModel
        {
            /// <summary>
            /// Parameterless constructor. SortNum and Only are ints and default to 0.
            /// </summary>
            public VolumeWeightImportModel()
            {
            }
            /// <summary>
            /// 序号
            /// </summary>
            public int SortNum { get; set; }
            /// <summary>
            /// 产品编号
            /// </summary>
            public string PtypeCode { get; set; }
            /// <summary>
            /// 产品名称
            /// </summary>
            public string PtypeName { get; set; }
            /// <summary>
            /// 当前单位
            /// </summary>
            public string UnitName { get; set; }
            /// <summary>
            /// 重量转比
            /// </summary>
            public string Weight { get; set; }
            /// <summary>
            /// 重量单位
            /// </summary>
            public string WeightUnit { get; set; }
            /// <summary>
            /// 方数
            /// </summary>
            public string Volume { get; set; }
            /// <summary>
            /// 方数单位
            /// </summary>
            public string VolumeUnit { get; set; }
            /// <summary>
            /// 一对一匹配唯一标志
            /// </summary>
            public int Only { get; set; }
        }
        #endregion
        #region 销售代收款查询
        /// <summary>
        /// 查询销售代收款-Model
        /// </summary>
        public class GetUserDispatchAccountReportModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetUserDispatchAccountReportModel()
            {
            }
            /// <summary>
            /// 店铺分类
            /// </summary>
            public string STypeID { get; set; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 配送员
            /// </summary>
            public string DeliveryUserID { get; set; }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 收账类型
            /// </summary>
            public string ATypeID { get; set; }
            /// <summary>
            /// 收账状态
            /// </summary>
            public string BillGatheringStatus { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        #endregion
        #region 代配送
        /// <summary>
        /// 修改产品基础信息-Model
        /// </summary>
        public class UpdateVolumeWeightModel
        {
            /// <summary>
            /// Parameterless constructor for binding; every unit and field name is carried as text.
            /// </summary>
            public UpdateVolumeWeightModel()
            {
            }

            /// <summary>
            /// 体积单位
            /// </summary>
            public string VolumeMeasureUnit { get; set; }
            /// <summary>
            /// 体积Field
            /// </summary>
            public string VolumeField { get; set; }
            /// <summary>
            /// 重量单位
            /// </summary>
            public string WeightMeasureUnit { get; set; }
            /// <summary>
            /// 重量Field
            /// </summary>
            public string WeightField { get; set; }
            /// <summary>
            /// 重量\体积其他单位
            /// </summary>
            public string VolumeWeightOtherUnitFromBaseUnit { get; set; }
        }
        #endregion
        #region 客户通-产品上下架和客户拜访签到
        /// <summary>
        /// 客户通-产品签到-Model
        /// </summary>
        public class GetWltCusPhoneSignModel
        {
            /// <summary>
            /// 1、上架产品；2、下架产品；3、客户拜访签到
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 开始上架产品日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 结束上架产品日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BtypeID { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string UserID { get; set; }
            /// <summary>
            /// 显示0数据：False-不显示；True-显示
            /// </summary>
            public string ShowZero { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing. ShowZero is the string "False" or "True", not a
            /// bool.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 获取客户通-产品签到数据-Model
        /// </summary>
        public class GetCusSignDataModel
        {
            /// <summary>
            /// 1、上架产品；2、下架产品；3、客户拜访签到
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string UserID { get; set; }
            /// <summary>
            /// 客户ID（树形）
            /// </summary>
            public string BtypeID { get; set; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 客户ID -下拉单
            /// </summary>
            public string BtypeID_ { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing. BtypeID is the tree pick and BtypeID_ the single
            /// pick.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 获取客户通-产品签到数据单据-Model
        /// </summary>
        public class GetCusSignBillDataModel
        {
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string UserID { get; set; }
            /// <summary>
            /// 客户ID（树形）
            /// </summary>
            public string BtypeID { get; set; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 客户ID -下拉单
            /// </summary>
            public string BtypeID_ { get; set; }
        }
        /// <summary>
        /// 获取拜访看板图片数据-Model
        /// </summary>
        public class GetCusSignImageDataModel
        {
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string UserID { get; set; }
            /// <summary>
            /// 客户ID（树形）
            /// </summary>
            public string BtypeID { get; set; }
            /// <summary>
            /// 开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 客户ID -下拉单
            /// </summary>
            public string BtypeID_ { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }


        #endregion
        #region 商品陈列
        /// <summary>
        /// 查询商品陈列计划-Model
        /// </summary>
        public class GetCommodityDisplayPlanDataModel
        {
            /// <summary>
            /// 开始单据日期
            /// </summary>
            public string BeginBillDate { get; set; }
            /// <summary>
            /// 结束单据日期
            /// </summary>
            public string EndBillDate { get; set; }
            /// <summary>
            /// 计划开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 计划结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 陈列名称
            /// </summary>
            public string DisplayName { get; set; }
            /// <summary>
            /// 产品ID
            /// </summary>
            public string PtypeID { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BtypeID { get; set; }
            /// <summary>
            /// 业代员ID
            /// </summary>
            public string UserID { get; set; }
            /// <summary>
            /// 店铺分类ID
            /// </summary>
            public string StypeID { get; set; }
            /// <summary>
            /// 计费方式：1、总量 2、按月 3、单次排面价格
            /// </summary>
            public string ChargeType { get; set; }
            /// <summary>
            /// 稽核方式：1、总量 2、按月 3、按次数稽核
            /// </summary>
            public string InspectionType { get; set; }
            /// <summary>
            /// 陈列状态：1、上报中 2、已确定 3、已终止
            /// </summary>
            public string DisplayState { get; set; }
            /// <summary>
            /// 显示已终止 true、false
            /// </summary>
            public string ShowStop { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing. ShowStop is the string "true" or "false".
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 处理商品陈列计划-Model
        /// </summary>
        public class HandleDisplayPlanModel
        {
            /// <summary>
            /// Parameterless constructor for binding. HandleType is "1" to stop or "2" to confirm.
            /// </summary>
            public HandleDisplayPlanModel()
            {
            }
            /// <summary>
            /// 商品陈列单据ID
            /// </summary>
            public string DisplayBillID { get; set; }
            /// <summary>
            /// 要操作类型的值
            /// </summary>
            public string HandleValue { get; set; }
            /// <summary>
            /// 操作类型：1、终止；2、确定
            /// </summary>
            public string HandleType { get; set; }
        }
        /// <summary>
        /// 获取商品陈列业代员对应的商品Model
        /// </summary>
        public class GetDisplayPlanPtypeDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetDisplayPlanPtypeDataModel()
            {
            }
            /// <summary>
            /// 产品ID
            /// </summary>
            public string PtypeID { get; set; }
            /// <summary>
            /// 商品陈列计划ID
            /// </summary>
            public string DisplayBillID { get; set; }
        }
        /// <summary>
        /// 获取对应的商品Model
        /// </summary>
        public class GetDisplayPlanAtypePtypeDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetDisplayPlanAtypePtypeDataModel()
            {
            }
            /// <summary>
            /// 产品ID
            /// </summary>
            public string PtypeID { get; set; }
            /// <summary>
            /// 价格类型
            /// </summary>
            public string PriceType { get; set; }
            /// <summary>
            /// 商品陈列计划ID
            /// </summary>
            public string DisplayBillID { get; set; }
        }
        /// <summary>
        /// 修改商品陈列计划-Model
        /// </summary>
        public class UpdateCommodityDisplayPlanModel
        {
            /// <summary>
            /// Parameterless constructor for binding. The table fields are single strings,
            /// presumably serialized, and the row models below describe their rows.
            /// </summary>
            public UpdateCommodityDisplayPlanModel()
            {
            }
            /// <summary>
            /// 商品陈列ID
            /// </summary>
            public string DisplayBillID { get; set; }
            /// <summary>
            /// 编辑计划单据年月份
            /// </summary>
            public string BillDate { get; set; }
            /// <summary>
            /// 陈列代码
            /// </summary>
            public string DisplayCode { get; set; }
            /// <summary>
            /// 陈列名称
            /// </summary>
            public string DisplayName { get; set; }
            /// <summary>
            /// 计划开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 计划结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 计划店铺分类
            /// </summary>
            public string STypeRecID { get; set; }
            /// <summary>
            /// 范围类型：1、客户 2、客户分类
            /// </summary>
            public string BTypeScope { get; set; }
            /// <summary>
            /// 客户表格数据
            /// </summary>
            public string BTypeTableData { get; set; }
            /// <summary>
            /// 指定计划人员：1、本人 2、指定业代员 3、业代员类型
            /// </summary>
            public string UserScope { get; set; }
            /// <summary>
            /// 业代员表格数据
            /// </summary>
            public string UserTableData { get; set; }
            /// <summary>
            /// 计划说明
            /// </summary>
            public string DisplayExplain { get; set; }
            /// <summary>
            /// 文件类型：1、图片 2、PDF 3、视频
            /// </summary>
            public string FileType { get; set; }
            /// <summary>
            /// 文件名称
            /// </summary>
            public string FileName { get; set; }
            /// <summary>
            /// 本页面需要上传的图片固定变量
            /// </summary>
            public string File { get; set; }
            /// <summary>
            /// 图片url变量
            /// </summary>
            public string AccessoryUrl { get; set; }
            /// <summary>
            /// 是否编辑了图片
            /// </summary>
            public string HadEditFile { get; set; }
            /// <summary>
            /// 计划类型：1、商品陈列数量 2、商场促销活动费用
            /// </summary>
            public string DisplayPlanPtype { get; set; }
            /// <summary>
            /// 计划陈列月份
            /// </summary>
            public string DisplayMonths { get; set; }
            /// <summary>
            /// 包月次数
            /// </summary>
            public string ChargeTimesByMonthly { get; set; }
            /// <summary>
            /// 计费方式：1、总量 2、按月 3、单次排面价格
            /// </summary>
            public string ChargeType { get; set; }
            /// <summary>
            /// 费用合计条件ID
            /// </summary>
            public string ChargeCostATypeRecID { get; set; }
            /// <summary>
            /// 费用类型ID
            /// </summary>
            public string ChargeATypeRecID { get; set; }
            /// <summary>
            /// 费用合计
            /// </summary>
            public string ChargeATypeTotal { get; set; }
            /// <summary>
            /// 产品费用类型表格数据集合
            /// </summary>
            public string DisplayPlanChargeAType { get; set; }
            /// <summary>
            /// 计费参照价格类型
            /// </summary>
            public string ChargeReferPriceType { get; set; }
            /// <summary>
            /// 产品ID
            /// </summary>
            public string ChargePTypeItems { get; set; }
            /// <summary>
            /// 产品单价
            /// </summary>
            public string ChargePTypeUnitQty { get; set; }
            /// <summary>
            /// 系列合计
            /// </summary>
            public string ChargePTypeTotal { get; set; }
            /// <summary>
            /// 产品系列类型表格数据集合
            /// </summary>
            public string DisplayPlanChargePType { get; set; }
            /// <summary>
            /// 总计
            /// </summary>
            public string ChargeSumTotal { get; set; }
            /// <summary>
            /// 稽核方式：1、总量 2、按月 3、按次数稽核
            /// </summary>
            public string InspectionType { get; set; }
            /// <summary>
            /// 包月次数
            /// </summary>
            public string InspectionTimesByMonthly { get; set; }
            /// <summary>
            /// 计费管控额度
            /// </summary>
            public string ChargeControl { get; set; }
            /// <summary>
            /// 计费管控稽核值
            /// </summary>
            public string InspectionControl { get; set; }
            /// <summary>
            /// 按次数稽核定义总费用/稽核次数
            /// </summary>
            public string OneChargeByInspectionTimes { get; set; }
            /// <summary>
            /// 备注
            /// </summary>
            public string Comment { get; set; }
        }
        /// <summary>
        /// 客户数据
        /// </summary>
        public class DisplayPlanBtypeModel
        {
            /// <summary>
            /// Parameterless constructor. DataType "1", "2" or "3" marks a row as added, edited or
            /// deleted.
            /// </summary>
            public DisplayPlanBtypeModel()
            {
            }
            /// <summary>
            /// 数据类型：1、新增；2、编辑；3、删除
            /// </summary>
            public string DataType { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BtypeID { get; set; }
            /// <summary>
            /// 排号
            /// </summary>
            public string RowNum { get; set; }
        }
        /// <summary>
        /// 业代员数据
        /// </summary>
        public class DisplayPlanUserModel
        {
            /// <summary>
            /// Parameterless constructor; RowNum is the front-end row order as text.
            /// </summary>
            public DisplayPlanUserModel()
            {
            }
            /// <summary>
            /// 往来单位ID
            /// </summary>
            public string UserID { get; set; }
            /// <summary>
            /// 排号
            /// </summary>
            public string RowNum { get; set; }
        }
        /// <summary>
        /// 计划产品
        /// </summary>
        public class DisplayPlanPtypeBodyModel
        {
            /// <summary>
            /// Parameterless constructor. PtypeUnitQty stays null until assigned.
            /// </summary>
            public DisplayPlanPtypeBodyModel()
            {
            }
            /// <summary>
            /// 行ID
            /// </summary>
            public string PTypeRecID { get; set; }
            /// <summary>
            /// 表格前端排号
            /// </summary>
            public string RowNum { get; set; }
            /// <summary>
            /// 员工在手机上传的产品排面存放表ID
            /// </summary>
            public string ImageTypeID { get; set; }
            /// <summary>
            /// 计划产品单位数量
            /// </summary>
            public List<DisplayPlanPtypeUnitQtyModel> PtypeUnitQty { get; set; }
        }
        /// <summary>
        /// 计划产品_产品信息
        /// </summary>
        public class DisplayPlanPtypeUnitQtyModel
        {
            /// <summary>
            /// Parameterless constructor. Quantity, price and total are strings, so the total is
            /// computed elsewhere, for example 3 units at 2.5 give "7.5".
            /// </summary>
            public DisplayPlanPtypeUnitQtyModel()
            {
            }
            /// <summary>
            /// 产品排号
            /// </summary>
            public string RowNum { get; set; }
            /// <summary>
            /// 行ID
            /// </summary>
            public string PTypeRecID { get; set; }
            /// <summary>
            /// 单位ID
            /// </summary>
            public string UnitID { get; set; }
            /// <summary>
            /// 单位link
            /// </summary>
            public string UnitNum { get; set; }
            /// <summary>
            /// 有几数量
            /// </summary>
            public string UnitQty { get; set; }
            /// <summary>
            /// 每个单位的单价
            /// </summary>
            public string ChargePTypePrice { get; set; }
            /// <summary>
            /// 每个产品的合计
            /// </summary>
            public string ChargePTypeTotal { get; set; }
        }

        /// <summary>
        /// 计划费用
        /// </summary>
        public class DisplayPlanChargeATypeModel
        {
            /// <summary>
            /// Parameterless constructor. ChargeAtypeMonth stays null until assigned.
            /// </summary>
            public DisplayPlanChargeATypeModel()
            {
            }
            /// <summary>
            /// 费用ID
            /// </summary>
            public string ATypeRecID { get; set; }
            /// <summary>
            /// 排号
            /// </summary>
            public string RowNum { get; set; }
            /// <summary>
            /// 总价
            /// </summary>
            public string ChargeATypeTotal { get; set; }
            /// <summary>
            /// 每月数据
            /// </summary>
            public List<DisplayPlanChargeATypeMonthStageModel> ChargeAtypeMonth { get; set; }
        }
        /// <summary>
        /// 每月数据
        /// </summary>
        public class DisplayPlanChargeATypeMonthStageModel
        {
            /// <summary>
            /// Parameterless constructor. MonthNum, ChargeTimes and ChargeTotal are text.
            /// </summary>
            public DisplayPlanChargeATypeMonthStageModel()
            {
            }
            /// <summary>
            /// 费用唯一ID
            /// </summary>
            public string ATypeRecID { get; set; }
            /// <summary>
            /// 排号
            /// </summary>
            public string RowNum { get; set; }
            /// <summary>
            /// 月份
            /// </summary>
            public string MonthNum { get; set; }
            /// <summary>
            /// 次数
            /// </summary>
            public string ChargeTimes { get; set; }
            /// <summary>
            /// 合计
            /// </summary>
            public string ChargeTotal { get; set; }
        }

        /// <summary>
        /// 计划费用
        /// </summary>
        public class DisplayPlanChargePTypeModel
        {
            /// <summary>
            /// Parameterless constructor. ChargePtypeMonth stays null until assigned.
            /// </summary>
            public DisplayPlanChargePTypeModel()
            {
            }
            /// <summary>
            /// 产品ID
            /// </summary>
            public string PTypeRecID { get; set; }
            /// <summary>
            /// 排号
            /// </summary>
            public string RowNum { get; set; }
            /// <summary>
            /// 数量
            /// </summary>
            public string ChargePTypeUnitQty { get; set; }
            /// <summary>
            /// 总价
            /// </summary>
            public string ChargePTypeTotal { get; set; }
            /// <summary>
            /// 计划每月的产品系列数量
            /// </summary>
            public List<DisplayPlanChargePTypeMonthStageModel> ChargePtypeMonth { get; set; }
        }
        /// <summary>
        /// 计划每月的产品系列数量
        /// </summary>
        public class DisplayPlanChargePTypeMonthStageModel
        {
            /// <summary>
            /// Parameterless constructor. UnitQty stays null until assigned.
            /// </summary>
            public DisplayPlanChargePTypeMonthStageModel()
            {
            }
            /// <summary>
            /// 产品唯一ID
            /// </summary>
            public string PTypeRecID { get; set; }
            /// <summary>
            /// 排号
            /// </summary>
            public string RowNum { get; set; }
            /// <summary>
            /// 月份
            /// </summary>
            public string MonthNum { get; set; }
            /// <summary>
            /// 次数
            /// </summary>
            public string ChargeTimes { get; set; }
            /// <summary>
            /// 每月的产品系列里面包含的产品分类
            /// </summary>
            public List<DisplayPlanPtypeUnitQtyModel> UnitQty { get; set; }
        }
        #endregion
        #region 商品陈列执行清单
        /// <summary>
        /// 查询商品陈列存量-Model
        /// </summary>
        public class GetCommodityDisplayAgreementListModel
        {
            /// <summary>
            /// 开始签订日期
            /// </summary>
            public string SignBeginDate { get; set; }
            /// <summary>
            /// 结束签订日期
            /// </summary>
            public string SignEndDate { get; set; }
            /// <summary>
            /// 计划开始生效日期
            /// </summary>
            public string DisplayBeginDate { get; set; }
            /// <summary>
            /// 计划结束生效日期
            /// </summary>
            public string DisplayEndDate { get; set; }
            /// <summary>
            /// 计划名称
            /// </summary>
            public string DisplayPlanName { get; set; }
            /// <summary>
            /// 支持的门店分类
            /// </summary>
            public string STypeID { get; set; }
            /// <summary>
            /// 支持的产品
            /// </summary>
            public string PTypeID { get; set; }
            /// <summary>
            /// 计划所属人
            /// </summary>
            public string UserID { get; set; }
            /// <summary>
            /// 签订状态：0、未签订 1、已签订
            /// </summary>
            public string AgreementState { get; set; }
            /// <summary>
            /// 完成状态：0、未完成 1、已完成
            /// </summary>
            public string ReturnState { get; set; }
            /// <summary>
            /// 显示过期陈列 true、false
            /// </summary>
            public string ShowStop { get; set; }
            /// <summary>
            /// 计划陈列ID
            /// </summary>
            public string DisplayPlanID { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BTypeID { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing. AgreementState and ReturnState take "0" or "1".
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// 图片数组model
        /// </summary>
        public class SubmitSignAnCommodityDisplayAgreementMoel
        {
            /// <summary>
            /// Parameterless constructor. Both lists stay null if not posted.
            /// </summary>
            public SubmitSignAnCommodityDisplayAgreementMoel()
            {
            }
            /// <summary>
            /// 商品陈列ID
            /// </summary>
            public string DisplayBillID { get; set; }
            /// <summary>
            /// 店铺分类recID
            /// </summary>
            public string STypeRecID { get; set; }
            /// <summary>
            /// 客户ID
            /// </summary>
            public string BTypeRecID { get; set; }
            /// <summary>
            /// 计划开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 计划结束日期
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 月份及月份开始结束日期
            /// </summary>
            public List<MonthStageListModel> MonthStageList { get; set; }
            /// <summary>
            /// 附件集合
            /// </summary>
            public List<AccessoryListModel> AccessoryList { get; set; }
        }
        /// <summary>
        /// 月份及月份开始结束日期
        /// </summary>
        public class MonthStageListModel
        {
            /// <summary>
            /// Parameterless constructor; one month with its own start and end dates.
            /// </summary>
            public MonthStageListModel()
            {
            }
            /// <summary>
            /// 月份
            /// </summary>
            public string MonthNum { get; set; }
            /// <summary>
            /// 月份开始日期
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 月份结束日期
            /// </summary>
            public string EndDate { get; set; }
        }
        /// <summary>
        /// 附件集合
        /// </summary>
        public class AccessoryListModel
        {
            /// <summary>
            /// Parameterless constructor. ImageBase64 carries the whole image inline, so request
            /// size grows with each attachment.
            /// </summary>
            public AccessoryListModel()
            {
            }
            /// <summary>
            /// 排号
            /// </summary>
            public string RowNum { get; set; }
            /// <summary>
            /// 附件名称
            /// </summary>
            public string FileName { get; set; }
            /// <summary>
            /// 图片Base64数据
            /// </summary>
            public string ImageBase64 { get; set; }
        }
        /// <summary>
        /// 导出图片数据-Model
        /// </summary>
        public class ExportImage
        {
            /// <summary>
            /// Parameterless constructor. AccessoryUrl holds a JSON list as one string.
            /// </summary>
            public ExportImage()
            {
            }
            /// <summary>
            /// 陈列名称
            /// </summary>
            public string DisplayName { get; set; }
            /// <summary>
            /// 月份开始时间
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 月份结束时间
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 客户名称
            /// </summary>
            public string BtypeName { get; set; }
            /// <summary>
            /// 附件集合JSON
            /// </summary>
            public string AccessoryUrl { get; set; }
            /// <summary>
            /// 图片路径（相对网站根目录）
            /// </summary>
            public string ImagePath { get; set; }
            /// <summary>
            /// 客户名称
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 协议编号
            /// </summary>
            public string Code { get; set; }
            /// <summary>
            /// 陈列类型
            /// </summary>
            public string Type { get; set; }
            /// <summary>
            /// 陈列名称
            /// </summary>
            public string Title { get; set; }
        }
        #endregion
        #region 商品陈列台账查询
        /// <summary>
        /// 查询商品陈列台账查询-Model
        /// </summary>
        public class DisplayAgreementBillDataModel
        {
            /// <summary>
            /// 计划名称
            /// </summary>
            public string DisplayName { get; set; }
            /// <summary>
            /// 计划开始时间
            /// </summary>
            public string BeginDate { get; set; }
            /// <summary>
            /// 计划结束时间
            /// </summary>
            public string EndDate { get; set; }
            /// <summary>
            /// 协议单据ID
            /// </summary>
            public string AgreementBillID { get; set; }
            /// <summary>
            /// 陈列ID
            /// </summary>
            public string DisplayBillID { get; set; }
            /// <summary>
            /// 单据所属人
            /// </summary>
            public string LoginName { get; set; }
            /// <summary>
            /// 客户名称
            /// </summary>
            public string BtypeName { get; set; }
            /// <summary>
            /// 单据日期
            /// </summary>
            public string BillDate { get; set; }
        }
        #endregion
        #region 客户退货单与送还货对账报表
        /// <summary>
        /// Per the docs, GiveBackType supports "1" and BackPTypeMode takes "1" for a difference
        /// summary or "2" for a detail list.
        /// </summary>
        public class GetDispatchGiveBackGoodsReportDataModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetDispatchGiveBackGoodsReportDataModel()
            {
            }
            /// <summary>
            /// 客户退货单开始日期
            /// </summary>
            public string GiveBackBeginDate { get; set; }
            /// <summary>
            /// 客户退货单结束日期
            /// </summary>
            public string GiveBackEndDate { get; set; }
            /// <summary>
            /// 配送员ID
            /// </summary>
            public string DeliveryUserID { get; set; }
            /// <summary>
            /// 查询类型：1、商品退换对账
            /// </summary>
            public string GiveBackType { get; set; }
            /// <summary>
            /// 查询模式：1、汇总退货与送换数量的差异 2、列示送换货清单
            /// </summary>
            public string BackPTypeMode { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }
        }
        /// <summary>
        /// Bill-detail drill-down. Paging sits between the key fields and the extra detail filters.
        /// </summary>
        public class GetDispatchGiveBackGoodsReportBillDetailModel
        {
            /// <summary>
            /// Parameterless constructor for binding.
            /// </summary>
            public GetDispatchGiveBackGoodsReportBillDetailModel()
            {
            }
            /// <summary>
            /// 单据类型
            /// </summary>
            public string BillType { get; set; }
            /// <summary>
            /// 单号
            /// </summary>
            public string BillCode { get; set; }
            /// <summary>
            /// 客户单位ID
            /// </summary>
            public string BTypeID { get; set; }

            /// <summary>
            /// Paging ints bind as 0 when missing.
            /// </summary>
            public int Page { get; set; }
            public int PageSize { get; set; }

            /// <summary>
            /// These trailing fields have no docs and are passed through as text filters.
            /// </summary>
            public string BillID { get; set; }
            public string UserName { get; set; }
            public string DeliverBillDate { get; set; }
            public string PTypeName { get; set; }
            public string PTypeID { get; set; }
        }
        #endregion

        #region 用户导入Excel
        /// <summary>
        /// Initialized to an empty list, so rows can be appended directly and no rows serializes as
        /// an empty array.
        /// </summary>
        public class UserTemplateImportExcelModel
        {
            public List<UserResultModel> result { get; set; } = new List<UserResultModel>();
        }
        /// <summary>
        /// One imported user row. Num is the source row number for reporting.
        /// </summary>
        public class UserResultModel
        {
            /// <summary>
            /// Parameterless constructor. PassWord arrives as plain text in this model.
            /// </summary>
            public UserResultModel()
            {
            }
            /// <summary>
            /// 行数编号
            /// </summary>
            public int Num { get; set; }
            /// <summary>
            /// 用户账号
            /// </summary>
            public string Mobile { get; set; }
            /// <summary>
            /// 姓名
            /// </summary>
            public string Person { get; set; }
            /// <summary>
            /// 密码
            /// </summary>
            public string PassWord { get; set; }
            /// <summary>
            /// 登录名
            /// </summary>
            public string LoginName { get; set; }
        }
        #endregion


        #region 卡车信号输入
        /// <summary>
        /// 查询卡车信号Model
        /// </summary>
        public class GetGPSAPIModel
        {
            /// <summary>
            /// IMEI号
            /// </summary>
            public string DeviceImei { get; set; }
            /// <summary>
            /// 开始时间
            /// </summary>
            public string BeginTime { get; set; }
            /// <summary>
            /// 结束时间
            /// </summary>
            public string EndTime { get; set; }
            /// <summary>
            /// 随机数
            /// </summary>
            public string RandamStr { get; set; }
        }
        #endregion

        /// <summary>
        /// A single-key request for endpoints that need only one identifier.
        /// </summary>
        public class OnlyKeyValue
        {
            /// <summary>
            /// Parameterless constructor for binding; Key is null if not sent.
            /// </summary>
            public OnlyKeyValue()
            {
            }
            public string Key { get; set; }
        }
    }
}
