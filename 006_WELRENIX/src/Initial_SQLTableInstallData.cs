/*
 * Builds one object of install-time default settings, each held as a string, and exposes them
 * through read-only properties. The caller first assigns the public static fields, such as server,
 * edition, edition name, database name, hardware info, price type, dispatch-mode note, settlement
 * bill name and shared parameter, and then creates an instance. The constructor reads those
 * statics once and mixes them into a few values; the other settings are literal defaults. Changing
 * a static later does not alter instances already built. Var_EditionName needs at least two
 * characters before construction, because the constructor takes its first two with Substring.
 * Flags are stored as "True", "true", "False" or "false" text, numbers as decimal text, and a few
 * entries as JSON-like text, so callers parse them as needed.
 */
using System;
using DBUtility;

using System.Windows.Forms;

namespace WELRENIX
{
    public partial class Initial_SQLTableInstallData
    {

        //公共静态变量定义
        public static string UserProductName = "daldavio"; //会员编码登记信息 用内部键名
        /// <summary>
        /// The constructor appends a trailing semicolon to this value and stores it in both _SerVer
        /// and _SqlProcedureVer, so the two start with identical text. For example, "S1" gives
        /// "S1;" in each, and the empty default gives ";".
        /// </summary>
        public static string Var_SerVer = ""; //公司登记式名

        /// <summary>
        /// This value goes into _SerEdition and _SqlProcedureEdition with a semicolon appended, so
        /// both hold the same text. For example, "E2" gives "E2;" and an empty value gives ";".
        /// </summary>
        public static string Var_SerEdition = ""; //版本
        /// <summary>
        /// The constructor reads this value three times. It wraps it into the _EditionType record,
        /// and it compares its first two characters by ordinal equality to choose
        /// _AppCallBillScanBarType and _DispatchSaleBackStatisticalWay. With the empty default, or
        /// any value shorter than two characters, Substring(0, 2) throws
        /// ArgumentOutOfRangeException and no instance is produced. Set it before calling the
        /// constructor.
        /// </summary>
        public static string Var_EditionName = ""; //版本名
        /// <summary>
        /// The constructor reads this value only while it runs, placing it inside the _SqlDbs
        /// record. A value assigned afterwards leaves instances already built unchanged.
        /// </summary>
        public static string Var_SqlDbs = "";  //公司登记数据库名

        /// <summary>
        /// This value is copied into _RegisterHardWareInfo with a semicolon appended, so "ABC"
        /// becomes "ABC;" and an unset value becomes ";". A null value also gives ";", because C#
        /// string concatenation treats null as an empty string.
        /// </summary>
        public static string Var_RegisterHardWareInfo = "";
        /// <summary>
        /// This value is copied verbatim into _ReferencePriceType when an instance is built. A null
        /// value turns into an empty string through the concatenation with empty literals around
        /// it.
        /// </summary>
        public static string RefPriceType = "";//参照单价运算方式   //报表参考金额
        /// <summary>
        /// This value reaches an instance only through the BsDispatchModeSetComment property. The
        /// concatenation there turns null into an empty string.
        /// </summary>
        public static string BsDispatchModeSetCom = ""; //配送方式设置注释
        /// <summary>
        /// This value supplies _MoneyBill, so MoneyBill returns this text rather than a fixed
        /// "true" like the neighbouring money-bill settings. If it is left unset, MoneyBill returns
        /// an empty string.
        /// </summary>
        public static string MoneyBillName = "";//结算单
        /// <summary>
        /// This value is copied into _SetMeeting at construction and returned unchanged by
        /// SetMeeting.
        /// </summary>
        public static string Var_SetMeeting = ""; //公共登记参数
        /// <summary>
        /// This is read from BsDispatchModeSetCom each time, so a value assigned before an instance
        /// is constructed reaches _BsDispatchModeSet.
        /// </summary>
        private static string BsDispatchModeSetComment { get { return "" + BsDispatchModeSetCom + ""; } }


        //成员变量 字段内容定义

        private string _ZtUnique; //会员编码登记信息

        /// <summary>
        /// This field receives the same product key as _ZtUnique in the constructor, and nothing in
        /// this file later makes the two differ.
        /// </summary>
        private string _ZtUnique_Restore; //备份账套最后一次是哪个会员编码建的

        /// <summary>
        /// SqlDbs returns this field unchanged; its layout is the semicolon-delimited record built
        /// in the constructor.
        /// </summary>
        private string _SqlDbs;
        /// <summary>
        /// This field uses the same ";key*value;" layout as _SqlDbs but with the edition name in
        /// the value slot. For example, edition name "E" gives ";daldavio*E;".
        /// </summary>
        private string _EditionType;  //版本类型
        /// <summary>
        /// This field holds Var_SerVer plus a trailing semicolon, the same text that
        /// _SqlProcedureVer receives.
        /// </summary>
        private string _SerVer;
        /// <summary>
        /// This field holds Var_SerEdition plus a trailing semicolon, the same text that
        /// _SqlProcedureEdition receives.
        /// </summary>
        private string _SerEdition;

        /// <summary>
        /// Both procedure fields are built from the same statics as _SerVer and _SerEdition, so at
        /// construction each matches its counterpart character for character.
        /// </summary>
        private string _SqlProcedureVer;
        private string _SqlProcedureEdition;

        /// <summary>
        /// This field holds the bare product key, with no delimiters, the same as _ZtUnique.
        /// </summary>
        private string _CopyRightShow; //软件版权
        /// <summary>
        /// This field starts as an empty string, and nothing in this file fills it.
        /// </summary>
        private string _LastTime;

        /// <summary>
        /// _UserEditionType and _Zhekou both start as the digit text "1".
        /// </summary>
        private string _UserEditionType;             //会员版本
        private string _Zhekou;
        /// <summary>
        /// This field holds date-only text, while _TimeSpanSign and the four AutoTrack fields hold
        /// date plus time of day. A reader of all five must accept both layouts.
        /// </summary>
        private string _DbDateTimer;

        /// <summary>
        /// This field starts as an empty string, not null.
        /// </summary>
        private string _UploadMainImage;
        /// <summary>
        /// Because a semicolon is always appended, this field is never empty, even when
        /// Var_RegisterHardWareInfo is empty.
        /// </summary>
        private string _RegisterHardWareInfo;
        /// <summary>
        /// This field holds year-month-day hour:minute:second text, which DateTime.ParseExact reads
        /// with the pattern "yyyy-MM-dd HH:mm:ss" and CultureInfo.InvariantCulture.
        /// </summary>
        private string _TimeSpanSign;

        /// <summary>
        /// The four AutoTrack fields start from the same fixed date-time text as _TimeSpanSign, so
        /// at construction they compare equal to it and to each other.
        /// </summary>
        private string _AutoTrackB;
        private string _AutoTrackP;
        private string _AutoTrackK;
        private string _AutoTrackA;

        /// <summary>
        /// Both seeds start at "1" as text, so a caller needs int.Parse or a similar call before
        /// doing arithmetic with them.
        /// </summary>
        private string _AddBTypeAutoCodeOfSeed;
        private string _AddPTypeAutoCodeOfSeed;
        /// <summary>
        /// Unlike most flags in this class, _UseProduceDate and _UseValidDate default to "True".
        /// </summary>
        private string _UseProduceDate;
        private string _UseValidDate;
        /// <summary>
        /// This field holds the digit text "2" and is returned unchanged by GraspCostMode.
        /// </summary>
        private string _GraspCostMode;   //配送单单的成本价是2：配送单时抓取成本价

        /// <summary>
        /// The three location settings are whole-number text: 5, 300 and 10, in declaration order.
        /// </summary>
        private string _LocationInterval;
        private string _LocationStayMeter;
        private string _LocationOfflineMinute;

        /// <summary>
        /// This field holds the whole-number text "20".
        /// </summary>
        private string _SignStayMinute;

        /// <summary>
        /// Both credit-limit flags default to "False".
        /// </summary>
        private string _BillCreditLimitContainARAPTotal;
        private string _ARLimitControlIncludeDepositReceived;

        /// <summary>
        /// This field holds the whole-number text "32", which int.Parse turns into 32.
        /// </summary>
        private string _LogRetentionDays;

        /// <summary>
        /// This field holds a fixed Chinese literal rather than a code, so any comparison against
        /// it must match those exact characters.
        /// </summary>
        private string _DispatchPerformanceAllotWay;  //配送单绩效核算方式
        /// <summary>
        /// The driver share and the handler share both start at "50", so together they total 100 at
        /// construction.
        /// </summary>
        private string _DispatchPerformanceAllotDriverUserProRata;//配送单绩效司机配比
        private string _DispatchPerformanceAllotDischargerUserProRata;//配送单绩效装卸工配比

        /// <summary>
        /// This field starts as an empty string.
        /// </summary>
        private string _ProductCode;//产品码

        /// <summary>
        /// This field holds the unit text for the refresh interval, a single Chinese character, and
        /// is read together with _GraspPayBillIDAutoRefreshStatusTimeInterval.
        /// </summary>
        private string _GraspPayBillIDAutoRefreshStatusTimeBucket;  //抓取付款单单到整合线网在线地址时间单位
        /// <summary>
        /// This field holds the interval count "3", which is measured in the unit held by the
        /// previous field.
        /// </summary>
        private string _GraspPayBillIDAutoRefreshStatusTimeInterval;//抓取付款单单到整合线网在线地址间隔时间
        /// <summary>
        /// This field holds a fixed date-only string that marks where fetching starts, in the same
        /// year-month-day layout as _DbDateTimer.
        /// </summary>
        private string _GraspPayBillIDAutoRefreshBeginDate;//抓取付款单单到整合线网在线地址起始抓取日期
        /// <summary>
        /// This field holds the look-back count "7" as text.
        /// </summary>
        private string _GraspPayBillIDAutoRefreshNearlyDays;//抓取付款单单到整合线网在线地址抓取最近天数

        /// <summary>
        /// This field holds one JSON object. All four If... flags in it are false, so no default
        /// payer, department, salesperson or remark is switched on. The paired ID entries hold "1"
        /// or "0", and the name entries are empty or a literal.
        /// </summary>
        private string _DispatchToGenerateBillHeadSetDefault;//配送封装单头默认设置

        /// <summary>
        /// Both source-field settings hold the same Chinese literal, so by default volume and
        /// weight come from one field.
        /// </summary>
        private string _VolumeField;//配送点单封装单体积取值字段
        private string _WeightField;//配送点单封装单重量取值字段
        /// <summary>
        /// Both multipliers hold the text "0.1". Parse them with CultureInfo.InvariantCulture:
        /// under a culture that uses a comma as decimal separator, double.Parse does not read "0.1"
        /// as one tenth.
        /// </summary>
        private string _VolumeMeasureUnit;//体积计量单位 体积 = 配送点单体积字段值 * 体积计量单位
        private string _WeightMeasureUnit;//重量计量单位 重量 = 配送点单重量字段值 * 重量计量单位

        /// <summary>
        /// This field holds a settings record as text in a JSON-like layout. This class stores it
        /// verbatim and never parses it.
        /// </summary>
        private string _VolumeWeightOtherUnitFromBaseUnit;//体积重量单位来自一级基本单位与否

        /// <summary>
        /// This field defaults to "True".
        /// </summary>
        private string _BillHeadChoiceChangeRefreshPrice;


        /// <summary>
        /// _UserPowerSale, _UserPowerSaleTel, _IfNewDataUpdate and _UserPower all start as empty
        /// strings, not null.
        /// </summary>
        private string _UserPowerSale;
        private string _UserPowerSaleTel;
        private string _IfNewDataUpdate;
        private string _UserPower;
        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _UnifyBTypeInfo;
        private string _SetMeeting;  //此参数已用来读取Var_SetMeeting参数

        /// <summary>
        /// The price-per-warehouse flag starts at "False", and the ID list in the next field starts
        /// at the single value "0".
        /// </summary>
        private string _UseSTypePrice;
        private string _IndependentPriceSTypeIDs;

        /// <summary>
        /// All three auto-code flags default to "False".
        /// </summary>
        private string _AddBaseInfoAutoCode;  //手工自动录入商品时自动生成编码
        private string _AddBTypeAutoCodeByHead ;
        private string _AddPTypeAutoCodeByHead;

        /// <summary>
        /// This field holds the digit text "0", not a True/False flag.
        /// </summary>
        private string _CheckBillSource;
        private string _CheckBillMustCompleteToSubmit;  //必须审核整单才能提交单据
        private string _BillCheckAllowExcess;  //订单单据审核数大于单据数
        /// <summary>
        /// This field defaults to "True".
        /// </summary>
        private string _BillGatherWay;
        /// <summary>
        /// Both submit-time restrictions default to "True", unlike the surrounding bill flags.
        /// </summary>
        private string _SubmitBillMustLoginTime;
        private string _AfterBusinessAccountCannotSubmitBill;
        /// <summary>
        /// The draft-to-audit and audit-to-account flags both default to "False".
        /// </summary>
        private string _SubmitDraftBillGoAudit;
        private string _BillAuditGoAccount;

        /// <summary>
        /// This field is filled from the static RefPriceType, so it stays empty unless that static
        /// is set before construction.
        /// </summary>
        private string _ReferencePriceType;
        /// <summary>
        /// The login-validation and car-sales flags default to "False".
        /// </summary>
        private string _LoginValidate;
        private string _UseCarSales;

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _AppReportDisplayBigUnitPrice;

        /// <summary>
        /// This field holds a Chinese label ending in a digit, so comparisons must use the exact
        /// text.
        /// </summary>
        private string _ReceiptPattern;
        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _UseWltBillCode;

        /// <summary>
        /// All three stock flags default to "False".
        /// </summary>
        private string _MultStock;
        private string _UseCargo;
        private string _StockPermissionsFailure;

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _DeliveryChooseStockOutOfControl;

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _OrderQueryBaseInfoOutOfControl;

        /// <summary>
        /// This field holds the digit text "4".
        /// </summary>
        private string _GNumberPDate;
        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _UseBatchByOrderBill;

        //生成批次 开启配货软件中批次和序列设置中使用批次启用  生成批次则必须开启
        private string _UniqueIsUsed;
        /// <summary>
        /// This field holds the digit text "2", beside _UniqueIsUsed, which defaults to "False".
        /// </summary>
        private string _UseBatchSerialFillUpType;

        //日常单据单据类型默认
        private string _DefaultBillType;

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _SaleOrderCollectionToBill;//配货中客户订单，经过审核提交直接生成收款单

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _CollectionBillAutoAccount;//配货中收款单提交自动记账

        /// <summary>
        /// The five Point settings are digit text: 3, 3, 2, 2 and 0, in declaration order.
        /// </summary>
        private string _QtyPoint;
        private string _PricePoint;
        private string _DiscountPoint;
        private string _TotalPoint;
        private string _UnitRatePoint;

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _UseBrandArApTotal;
        /// <summary>
        /// This field starts as an empty string.
        /// </summary>
        private string _UsedSideUnit;

        /// <summary>
        /// This field defaults to "True".
        /// </summary>
        private string _GraspHHATypeAccountHasCostAType;   //抓现金流水单，其他账户有成本类型的账户
        /// <summary>
        /// This field defaults to "False", while the next one, _PermitCollectionExceedYSTotal,
        /// defaults to "True".
        /// </summary>
        private string _ATypeHasProfitAndLoss;

        private string _PermitCollectionExceedYSTotal;

        /// <summary>
        /// Both order-required flags default to "False".
        /// </summary>
        private string _BuyBillNeedOrderBill;
        private string _SaleBillNeedOrderBill;

        /// <summary>
        /// This field is the only one here whose value the edition name picks between two codes;
        /// the result is "1" or "0".
        /// </summary>
        private string _AppCallBillScanBarType;

        /// <summary>
        /// The three red-entry and explanation flags default to "False".
        /// </summary>
        private string _RedAccountMustTodayBill;
        private string _BillExplainAutoGenerate;
        private string _BillRedAccountWriteExplain;

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _SubmitBillSendMessageToAllUser;

        /// <summary>
        /// All three receivable-control flags default to "False".
        /// </summary>
        private string _SaleBillARTotalOverdueControl;
        private string _SaleBillARTotalLimitControl;
        private string _SaleOrderARTotalControlSameBySale;

        /// <summary>
        /// Inventory control is off ("False"), its type is "0" and its bill-type list is empty.
        /// </summary>
        private string _BillSubmitOfInventoryControl;
        private string _BillSubmitOfInventoryControlType;//单据提交库存控制类型
        private string _BillSubmitOfInventoryControlBillTypes;
        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _BillTypeDistinguishPriceType;     //单据类型区分批发零售价

        //单据税款 --单据税
        private string _UseBillTax;
        /// <summary>
        /// This field holds the digit text "0" and is paired with _UseBillTax, which defaults to
        /// "False".
        /// </summary>
        private string _BillTax;

        //单据打印次数
        private string _BillPrintCount;

        //允许提交未启用往来单位
        private string _AllowSubmitBillOfNotStartUsing;
        //单据详情显示价格
        private string _BillBodyDisplayPrice;


        //收款码支付宝图片
        private string _QrCodeAlipay;
        //收款码微信支付图片
        private string _QrCodeWeChat;
        //显示下签字框
        private string _UnLineQian;
        //高精度定位
        private string _isHighModle;
        //应用定位加强 _isSortModle 20221128添加
        private string _isSortModle;
        //提交自动签到
        private string _SubmitAutoSign;
        //拍照录单时自动签到
        private string _PhotoBillSubmitAutoSign;
        //打卡客户范围设置
        private string _RangeDifference;
        //签到服务最短分钟
        private string _SignServiceMiniMinute;
        //无目的拜访客户时服务最短分钟
        private string _UnplannedVisitOutOfControlServiceMiniMinute;

        //设置销售报表查询价格类
        private string _SaleReportPriceSet; 
        //设置销售查询次数 设置销售报表查询次数
        private string _SaleReportPriceType;

        //修改客户信息时，如传照片审核表审核通过后更新客户base和img
        private string _UpdateBtypeIfPhoto;
        //客户修改操作是否需要审核后操作
        private string _ModifyBTypeAudit;
        //单据客户、商品登记录时是否需要审核
        private string _AddBTypeInfoNeedAudit;
        //提交单据时自动更新客户GPS
        private string _AutoUpdateBTypeGps;


        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _DispatchBillAutoAllocate;//配送点单自动调度

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _BTypeSignOutNotControlDistance;

        /// <summary>
        /// This field holds the digit text "0".
        /// </summary>
        private string _DisplayChargePTypeGenerateBillType;
        /// <summary>
        /// This field holds a fixed Chinese label literal.
        /// </summary>
        private string _DispatchBillMode;
        /// <summary>
        /// This field is always an empty string, because the constructor trims an empty literal.
        /// </summary>
        private string _DispatchBillType;
        /// <summary>
        /// This field holds a JSON array with one object of named Boolean switches, and most of
        /// them are false.
        /// </summary>
        private string _DispatchWriteGraspBillField;
        /// <summary>
        /// This field defaults to "True".
        /// </summary>
        private string _DispatchBillShowTotal;

        //配送点单修改功能
        private string _DispatchBillModify; 

        /// <summary>
        /// This field holds a fixed date-only string in year-month-day layout.
        /// </summary>
        private string _DispatchGraspBeginDate;
        /// <summary>
        /// This field and _DispatchGenerateCollectionBillStatus hold Chinese literals rather than
        /// flags.
        /// </summary>
        private string _DispatchImageSetting;
        private string _DispatchGenerateCollectionBillStatus;
        /// <summary>
        /// The image and signature fields below come in display, must-input and upload triples.
        /// Display and upload default to "True", must-input to "False".
        /// </summary>
        private string _DispatchImageDisplay;
        private string _DispatchImageMustInput;
        private string _DispatchImageUploadToGrasp;
        private string _DispatchSignaturDisplay;
        private string _DispatchSignaturMustInput;
        private string _DispatchSignaturUploadToGrasp;
        /// <summary>
        /// This field defaults to "True".
        /// </summary>
        private string _DispatchDeliveryChooseCar;

        /// <summary>
        /// This field holds the digit text "0".
        /// </summary>
        private string _DispatchMode; //配送方式
        /// <summary>
        /// This field takes its text from BsDispatchModeSetCom when the constructor runs.
        /// </summary>
        private string _BsDispatchModeSet;
        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _DispatchWorkflow;
        /// <summary>
        /// This field holds a Chinese literal rather than a number of days, so a caller needing an
        /// integer has to map the text.
        /// </summary>
        private string _DispatchFunctionDefaultQueryDays;
        /// <summary>
        /// The constructor fills this field with one of two Chinese literals, chosen by the first
        /// two characters of Var_EditionName.
        /// </summary>
        private string _DispatchSaleBackStatisticalWay;

        /// <summary>
        /// This field holds a single Chinese literal.
        /// </summary>
        private string _UploadImageSeals;//配车回单图片封印抬头，最多3个

        /// <summary>
        /// This field starts as an empty string.
        /// </summary>
        private string _CarInventoryByBillTypes;//app内车单查询默认的单据类型

        /// <summary>
        /// This field starts as an empty string, and the next one holds the digit text "0".
        /// </summary>
        private string _BusinessReportByBillTypes;//客户报表查询默认单据类型
        private string _BusinessReportDataSource;//客户销售报表数据源

        /// <summary>
        /// This field starts as an empty string.
        /// </summary>
        private string _BtypeList;
        //拍照水印开关
        private string _PhotoWaterMarkOfBillImageAndSignature;//配送点单
        /// <summary>
        /// All eight watermark flags, including _PhotoWaterMarkOfBillImageAndSignature, default to
        /// "False".
        /// </summary>
        private string _PhotoWaterMarkOfProcessAudit;//客户审核
        private string _PhotoWaterMarkOfDispatchBill;//市场任务
        private string _PhotoWaterMarkOfMoneyApply;//盘点
        private string _PhotoWaterMarkOfBTypeAdd;//添加客户
        private string _PhotoWaterMarkOfPhotoManage;//图片管理
        private string _PhotoWaterMarkOfBaiduSign;//百度签到
        private string _PhotoWaterMarkOfAttence;//我要签到
        //配送点单占比计算的单据类型
        private string _PercentageBillTypes;
        //计算的数量字段
        private string _PercentageTotalField; 

        //app默认价格类型
        private string _DefPriceID;

        //单据中回款金额等于单据总额
        private string _PayMoneyisBillTota;


        //需求优化
        private string _BillCount;            //订货单可计数量 字段不要改
        /// <summary>
        /// All four of these flags default to "False".
        /// </summary>
        private string _BigDanwei;
        private string _GetBTypeETypeID; //获取客户的门店ID
        private string _AppUniqueIsUsedAuotoCheck;//app单据记录批次序列 根据箱数自动选中
        private string _BillMergeSamePType; //app开单相同商品合并

        /// <summary>
        /// This field defaults to "True", and _BtypePrice below defaults to "False".
        /// </summary>
        private string _Immediateprice;
        private string _BtypePrice;  //会员价格类型设置
        /// <summary>
        /// This field defaults to "True", and _VirtualStock defaults to "False".
        /// </summary>
        private string _ImmeDiateCount; //app开单 箱数回车联动数量自动回车
        private string _VirtualStock; //app订货单 查库存虚拟库存切换配送库存

        /// <summary>
        /// Both home-screen flags default to "True".
        /// </summary>
        private string _ClickToNewBill; //app首页 点击开单自动调用新单
        private string _SameHint; //app订货单商品重复时自动提示，是否参考该商品之前的最近一条数据

        /// <summary>
        /// This field defaults to "True".
        /// </summary>
        private string _CountPrice; //app拜访删除、替换，销售订单审核-->弹窗中的 替换价格类型 间接体现计数价格，


        /// <summary>
        /// All five selection and scan flags default to "False".
        /// </summary>
        private string _KeepSelect; //app开单数量回车换行时，单位自动切换到上一次商品的单位 app参数：切换单位商品保留Checkbox复选框选择状态
        private string _OrderByDesc; //app开单合并重行 开单界面，替换/删除，删除频率和替换频率排序
        private string _QieHuanUnit;//app选择商品弹窗选中后切换单位与否
        private string _ScanPTypeEdit;//扫描返回商品后弹窗修改编辑与否
        private string _ScanQuickQty;//扫描返回商品每次加两箱

        /// <summary>
        /// All three auto-load and car-stock flags default to "False".
        /// </summary>
        private string _AddPTypeByChoiceToBillBody; //新开购销售单时自动加载往来单位频率最高的10个商品
        private string _AddPTypeByScanToBillBody; //选中往来单位后自动加载最近往来的条形码
        private string _CarStockSubmit;

        /// <summary>
        /// This field holds the digit text "1".
        /// </summary>
        private string _LastNum;

        //App输入单位时自动生成编码 商品弹头自动生成编码参数
        private string _AppAddBaseInfoAutoCode;

        //由照片生成单据类型
        private string _PictureBillType;

        //由照片生成单据蓝补字母
        private string _PictureBillLande;

        //由照片生成单据行数
        private string _PictureBillLineNums;

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _CheckSameFrist;

        //检测订货单在线状态


        private string _BillCheckOnline;
        //键盘排版 添加疏密性 2022.7.29
        private string _KeyBoardShow;

        //单据平台
        private string _BuyOrder;//采购订货
        /// <summary>
        /// All of the order-platform bill flags, from _BuyOrder to _MoveApplyBill, default to
        /// "False".
        /// </summary>
        private string _SaleOrder;//销售订单
        private string _RequestBill;//要货申请

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _CombinationSaleOrder;//组合销售订单

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _QuotePriceBill;//报价单

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _MoveApplyBill;//调拨申请


        //销售管理
        private string _Buy;//购货
        /// <summary>
        /// The sales bill flags default to the lowercase text "true", except _Receive, which is
        /// "false".
        /// </summary>
        private string _BuyBack;//购货退货
        /// <summary>
        /// This field is read through the property GiveMeBill, not a property named after it.
        /// </summary>
        private string _Receive;//领用
        private string _Sale;//销售
        private string _SaleBack;//销货退回
        private string _SaleBackChange;//销货退货调价单
        /// <summary>
        /// This field is read through the property GiveBill.
        /// </summary>
        private string _Largess;//赠品
        private string _Retail;//零售
        private string _PosRetail;//pos机零售
        private string _RetailBack;//零售退回
        private string _CombinationSale;//组合销售
        private string _QuickSaleBill;//快速销售单
        /// <summary>
        /// This field defaults to "true".
        /// </summary>
        private string _ColligateSale;//销售单


        //盘点
        private string _SameMove;//同仓调拨

        /// <summary>
        /// The stock-count bill flags default to lowercase "true".
        /// </summary>
        private string _DistinctMove;//调拨单

        /// <summary>
        /// This field defaults to "true".
        /// </summary>
        private string _StockCheck;//仓库盘点

        /// <summary>
        /// This field defaults to "true".
        /// </summary>
        private string _CargoCheck;//货位盘点

        /// <summary>
        /// This field defaults to "true".
        /// </summary>
        private string _InstantStockCheck;//即时库存盘点

        //出入库
        private string _OtherInBill;//其他入库
        /// <summary>
        /// The in/out bill flags default to lowercase "true".
        /// </summary>
        private string _OtherOutBill;//其他出库
        private string _STypeSameMove;//仓间调拨 new
        /// <summary>
        /// This field defaults to "true".
        /// </summary>
        private string _BorrowBill;//借用

        /// <summary>
        /// This field defaults to "true".
        /// </summary>
        private string _BorrowReturn;//归还

        /// <summary>
        /// Both lend flags default to "true".
        /// </summary>
        private string _LendBill;//借出
        private string _LendReturn;//归还

        /// <summary>
        /// This field defaults to "true".
        /// </summary>
        private string _DisassembleBill;//拆分单
        private string _LoseBill;//报损
        private string _OverFlowBill; //报溢
        /// <summary>
        /// This field is read through STypeMoveOutBill, and _STypeMoveBillIn is read through
        /// STypeMoveInBill.
        /// </summary>
        private string _STypeMoveBillOut;//仓间调拨出库单
        private string _STypeMoveBillIn;//仓间调拨入库单
        //领货
        private string _ApplyGoodsBill;//领货申请单


        //配送
        private string _DeliveryBill;//配货点单
        /// <summary>
        /// The delivery bill flags default to capitalised "False".
        /// </summary>
        private string _DeliveryBackBill;//提货回款单

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _DeliveryCheckBill;//配送验车单

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _CusStockQty; //配送差异库存管理

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _CustomerBill;//理货单

        /// <summary>
        /// Both this field and _DispatchBill default to "False".
        /// </summary>
        private string _AgreementPriceBill;//协议价申请单
        private string _DispatchBill;//配货调度

        //审核记账
        private string _SaleOrderCheck;//销售订单审核 采购订单审核
        /// <summary>
        /// _SaleOrderCheck, _BuyOrderCheck, _SaleBackCheck, _BuyBackCheck and _RetailBackCheck
        /// default to lowercase "false", while the other check flags use "False".
        /// </summary>
        private string _BuyOrderCheck;
        private string _SaleCheck;//销售出库审核
        private string _SaleBackCheck;//销售退货审核
        private string _BuyCheck;//购货入库审核
        private string _BuyBackCheck;//购货退货出库审核

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _SameMoveCheck;//同仓调拨单审核
        private string _DistinctMoveCheck;// 分仓调拨单审核
        private string _GiveBillCheck;//赠品出库审核
        private string _RetailCheck;//零售出库审核
        private string _RetailBackCheck;//零售退货审核
        private string _OtherOutBillCheck;//其他出库审核
        private string _OtherInBillCheck;//其他入库审核



        /// <summary>
        /// All money-bill flags here default to "true", except _MoneyBill, which takes
        /// MoneyBillName.
        /// </summary>
        private string _CollectionBill;//采购预付 客户预收
        private string _PayBill;//开付款单
        /// <summary>
        /// This field is the one money-bill setting filled from a static rather than a literal.
        /// </summary>
        private string _MoneyBill;//开收款单
        private string _CashBill;//现金流水单

        /// <summary>
        /// This field defaults to "true".
        /// </summary>
        private string _YuPayBill;//预付款
        private string _AccountCredence;//供应商冲账单
        private string _LendMoneyBill;//借款单
        private string _MoneyRefundBill;//还款单
        private string _OtherIncomeBill;//其他收款单
        private string _OtherCollectionBill;//其他付款单
        private string _YuCollectionBill;//预收款 收预收款
        private string _MoveMoneyBill;//往来转账单
        /// <summary>
        /// The four receivable/payable adjustment flags default to "true".
        /// </summary>
        private string _ARAddBill;//应收增加单
        private string _ARReduceBill;//应收减少单
        private string _APAddBill;//应付增加单
        private string _APReduceBill;//应付减少单



        /// <summary>
        /// The four production flags default to lowercase "true".
        /// </summary>
        private string _ProductionBill;//生产计划
        private string _ManufactureBill;//组装单
        private string _PickBill;//领料
        private string _CompletionBill;//完工



        //app明细
        private string _SaleOrderFill;//明细类型
        /// <summary>
        /// All six detail-fill flags, from _SaleOrderFill to _STypeMoveOutBillFill, default to
        /// lowercase "false".
        /// </summary>
        private string _BuyOrderFill;
        private string _BuyFill;
        private string _SaleFill;
        private string _SameMoveFill;
        private string _STypeMoveOutBillFill;

        //2.1.5.3
        private string _WltMoneyBill;//车单结算单
        /// <summary>
        /// This field and _WltMoneyBill default to lowercase "true".
        /// </summary>
        private string _WltExchangePrizeBill;//车单换奖单
        /// <summary>
        /// This field and _MaintainBill default to capitalised "True".
        /// </summary>
        private string _WltCarLoadBill;//装车出库单
        /// <summary>
        /// This field defaults to "True".
        /// </summary>
        private string _MaintainBill;


        //2.1.5.0
        private string _PromoPrice;
        /// <summary>
        /// _PromoPrice and _AgreementPrice default to lowercase "true", and _PriceTrack defaults to
        /// "False".
        /// </summary>
        private string _AgreementPrice;
        private string _PriceTrack;//价格追踪

        /// <summary>
        /// This field is separate from _BtypePrice, since C# names are case-sensitive. Both default
        /// to "False".
        /// </summary>
        private string _BTypePrice;        //会员价格

        /// <summary>
        /// This field defaults to "False".
        /// </summary>
        private string _DefaultPrice; //商品默认价格类型        







        /// <summary>
        /// The constructor takes no arguments and writes a default into each field listed above,
        /// reading the public statics at this moment. Two assignments call Substring(0, 2) on
        /// Var_EditionName and throw when it has fewer than two characters. In that case the
        /// constructor does not finish and no instance is returned.
        /// </summary>
        public Initial_SQLTableInstallData()
        {


            // Both identity fields get the bare product key. The empty literals around it turn a
            // null static into an empty string.
            _ZtUnique 
                = "" + UserProductName + "";
            _ZtUnique_Restore
                = "" + UserProductName + "";
            // The result is a ";" + product key + "*" + database name + ";" record. For example,
            // with Var_SqlDbs = "DB1" the value becomes ";daldavio*DB1;". An empty Var_SqlDbs still
            // yields ";daldavio*;".
            _SqlDbs 
                = ";" + UserProductName + "*" + Var_SqlDbs + ";";
            // For example, an empty edition name still yields ";daldavio*;".
            _EditionType 
                = ";" + UserProductName + "*" + Var_EditionName + ";";
            // The semicolon is appended even when Var_SerVer is empty, giving ";".
            _SerVer 
                = "" + Var_SerVer + ";";
            _SerEdition 
                = "" + Var_SerEdition + ";";
            // These two procedure fields reuse the statics of _SerVer and _SerEdition, so they
            // match those fields exactly.
            _SqlProcedureVer 
                = "" + Var_SerVer + ";";
            _SqlProcedureEdition 
                = "" + Var_SerEdition + ";";

            // This field holds the same bare product key as _ZtUnique.
            _CopyRightShow = "" + UserProductName + "";

            _LastTime 
                = "";

            // These two fields hold the digit text "1", which callers parse when they need a
            // number.
            _UserEditionType 
                = "1";
            _Zhekou 
                = "1";
            // This assignment stores date-only text, while _TimeSpanSign below stores date plus
            // time of day.
            _DbDateTimer 
                = "1900-01-01";
            _UploadMainImage 
                = "";
            // This assignment always ends with a semicolon; for example, Var_RegisterHardWareInfo
            // "H" gives "H;".
            _RegisterHardWareInfo
                = "" + Var_RegisterHardWareInfo + ";";
            _TimeSpanSign
                = "1900-01-01 10:10:10";


            // The four AutoTrack assignments use the same text as _TimeSpanSign.
            _AutoTrackB 
                = "1900-01-01 10:10:10";
            _AutoTrackP 
                = "1900-01-01 10:10:10";
            _AutoTrackK 
                = "1900-01-01 10:10:10";
            _AutoTrackA 
                = "1900-01-01 10:10:10";

            _AddBTypeAutoCodeOfSeed 
                = "1";
            _AddPTypeAutoCodeOfSeed 
                = "1";
            // These two are among the few "True" defaults in the early block.
            _UseProduceDate 
                = "True";
            _UseValidDate 
                = "True";
            // The text "2" selects a mode by code, which callers compare as a string or parse.
            _GraspCostMode 
                = "2";


            // The three location values are 5, 300 and 10, as text.
            _LocationInterval 
                = "5";
            _LocationStayMeter 
                = "300";
            _LocationOfflineMinute 
                = "10";

            _SignStayMinute 
                = "20";

            _BillCreditLimitContainARAPTotal 
                = "False";
            _ARLimitControlIncludeDepositReceived 
                = "False";

            // This value is 32 as text.
            _LogRetentionDays 
                = "32";

            // The Chinese literal here has to be matched exactly by any code that compares it.
            _DispatchPerformanceAllotWay 
                = "按批次";
            // The two shares are 50 and 50, which sum to 100.
            _DispatchPerformanceAllotDriverUserProRata 
                = "50";
            _DispatchPerformanceAllotDischargerUserProRata 
                = "50";         

            _ProductCode 
                = "";

            // The unit literal and the interval "3" are read together: three of the named unit.
            _GraspPayBillIDAutoRefreshStatusTimeBucket 
                = "秒";
            _GraspPayBillIDAutoRefreshStatusTimeInterval 
                = "3";
            // This value is a fixed date-only string.
            _GraspPayBillIDAutoRefreshBeginDate
                = "2016-01-01";
            _GraspPayBillIDAutoRefreshNearlyDays
                = "7"; 

            // JSON deserializers read this object; for example, SetDefaultPayCustomerID comes back
            // as the string "1", not a number.
            _DispatchToGenerateBillHeadSetDefault 
                = "{\"IfSetDefaultPayCustomerIDForHead\":false, \"SetDefaultPayCustomerID\":\"1\", \"SetDefaultPayCustomerName\":\"不限\", \"IfSetDefaultDeptIDForHead\":false, \"SetDefaultDeptID\":\"0\", \"SetDefaultDeptName\":\"\", \"IfSetDefaultSaleManIDForHead\":false, \"SetDefaultSaleManID\":\"0\", \"SetDefaultSaleManName\":\"\", \"IfSetDefaultRemarkForHead\":false, \"SetDefaultRemark\":\"\"}";

            // Volume and weight read the same source field name.
            _VolumeField 
                = "用法";
            _WeightField 
                = "用法";
            // Both multipliers are "0.1" text, so parse them with the invariant culture.
            _VolumeMeasureUnit 
                = "0.1";
            _WeightMeasureUnit 
                = "0.1";

            // The constructor stores this text as given and never validates it.
            _VolumeWeightOtherUnitFromBaseUnit   
                = "{\"SetMeetingName\":\"数据初始化配送点单体积重量单位来自一级基本单位\", \"SystemEdition_Web_or_Standard\":全1, \"SystemEdition_Professional\":全1, \"SystemEdition_BusinessGo\":全1, \"集团 1\":全1, \"省公司 1\":全1, \"城市公司 1\":全1, \"分销商 1\":全1, \"终端 1\":全1, \"SetMeetingLabel\":\"\", \"CopyRightShow\":\"\", \"SetMeetingComment\":\"数据初始化配送点单体积重量单位来自一级基本单位\", \"SetMeeting\":全2}";

            _BillHeadChoiceChangeRefreshPrice
                = "True"; 
                 
            _UserPowerSale = "";
            _UserPowerSaleTel = "";
            _IfNewDataUpdate = "";
            _UserPower = "";
            _UnifyBTypeInfo 
                = "False";
            // This value is copied from Var_SetMeeting, so it is empty unless that static was set.
            _SetMeeting 
                = "" + Var_SetMeeting + "";

            _UseSTypePrice 
                = "False";
            // The ID list starts with the single entry "0".
            _IndependentPriceSTypeIDs 
                = "0";

            _AddBaseInfoAutoCode 
                = "False";
            _AddBTypeAutoCodeByHead 
                = "False";
            _AddPTypeAutoCodeByHead 
                = "False";

            _CheckBillSource 
                = "0";
            _CheckBillMustCompleteToSubmit 
                = "False";
            _BillCheckAllowExcess 
                = "False";
            _BillGatherWay 
                = "True";
            _SubmitBillMustLoginTime 
                = "True";
            _AfterBusinessAccountCannotSubmitBill 
                = "True";
            _SubmitDraftBillGoAudit 
                = "False";
            _BillAuditGoAccount 
                = "False";

            // This value is copied from RefPriceType, empty when that static is unset.
            _ReferencePriceType 
                = "" + RefPriceType + "";
            _LoginValidate 
                = "False";
            _UseCarSales 
                = "False";

            _AppReportDisplayBigUnitPrice 
                = "False";

            // This value is a Chinese label literal ending in "1".
            _ReceiptPattern 
                = "打印格式1";
            _UseWltBillCode 
                = "False";

            _MultStock 
                = "False";
            _UseCargo 
                = "False";
            _StockPermissionsFailure
                = "False";

            _DeliveryChooseStockOutOfControl
                = "False";

            _OrderQueryBaseInfoOutOfControl
                = "False";

            // This value is the digit text "4".
            _GNumberPDate
                = "4";

            _UseBatchByOrderBill
                = "False";
            _UniqueIsUsed
                = "False";
            _UseBatchSerialFillUpType
                = "2";

            // This value is a Chinese literal wrapped in double underscores, matched as exact
            // text.
            _DefaultBillType
                = "__所有单据__";

            _SaleOrderCollectionToBill
                = "False";

            _CollectionBillAutoAccount
                = "False";


            // The values assigned here are 3, 3, 2, 2 and 0.
            _QtyPoint
                = "3";
            _PricePoint
                = "3";
            _DiscountPoint
                = "2";
            _TotalPoint
                = "2";
			 _UnitRatePoint
                = "0";

            _UseBrandArApTotal
                = "False";

            _UsedSideUnit
                = "";

            _GraspHHATypeAccountHasCostAType
                 = "True";
            _ATypeHasProfitAndLoss
                = "False";
            _PermitCollectionExceedYSTotal
                = "True";

            _BuyBillNeedOrderBill
                = "False";
            _SaleBillNeedOrderBill
                = "False";
            // The first two characters of Var_EditionName are compared with "配送". For example,
            // "配送版" gives "1" and "标准版" gives "0"; a one-character or empty name throws here.
            _AppCallBillScanBarType
                = Var_EditionName.Substring(0, 2) == "配送" ? "1" : "0";

            _RedAccountMustTodayBill
                = "False";
            _BillExplainAutoGenerate
                = "False";
            _BillRedAccountWriteExplain
                = "False";

            _SubmitBillSendMessageToAllUser
                = "False";

            _SaleBillARTotalOverdueControl
                = "False";
            _SaleBillARTotalLimitControl
                = "False";
            _SaleOrderARTotalControlSameBySale
                 = "False";

            _BillSubmitOfInventoryControl
                = "False";

            // This value is "0", with an empty bill-type list after it.
            _BillSubmitOfInventoryControlType
                = "0";
            _BillSubmitOfInventoryControlBillTypes
                = "";

            _BillTypeDistinguishPriceType
                = "False";


            _UseBillTax
                = "False";
            _BillTax
                = "0";

            // This value is 20 as text.
            _BillPrintCount
                = "20";

            _AllowSubmitBillOfNotStartUsing
                = "False";

            _BillBodyDisplayPrice 
                = "True";

            _QrCodeAlipay 
                = "";
            _QrCodeWeChat 
                = "";

            // These three values use "0" rather than a True/False flag.
            _UnLineQian 
                = "0";
                  
            _isHighModle
                = "0";
            _isSortModle
                = "0";
            _SubmitAutoSign
                = "False";
            _PhotoBillSubmitAutoSign
                = "False";
            // The three sign-in values are 30, 10 and 30.
            _RangeDifference
                = "30";
            _SignServiceMiniMinute
                 = "10";
            _UnplannedVisitOutOfControlServiceMiniMinute
                 = "30";

            // Both report settings hold the digit text "1".
            _SaleReportPriceSet
                 = "1";
            _SaleReportPriceType
                 = "1";
            _UpdateBtypeIfPhoto
                = "False";
            _ModifyBTypeAudit
                = "False";
            _AddBTypeInfoNeedAudit
                = "False";
            _AutoUpdateBTypeGps
                = "False";

            _DispatchBillAutoAllocate
                = "False";

            _BTypeSignOutNotControlDistance
                = "False";

            _DisplayChargePTypeGenerateBillType
                = "0";
            _DispatchBillMode
                = "顺丰百城当日达";
            // Trimming an empty literal gives an empty string, so this value is always "".
            _DispatchBillType
                = "".TrimEnd();

            // This JSON array holds a single object. Only PayMode, IfUnLoadingWay, SignName,
            // SignIDCard, DiscountTotal and Remark are true.
            _DispatchWriteGraspBillField
                = "[{\"JYFY\": false, \"TZFY\": false, \"SHFY\": false, \"ZXFY\": false, \"OtherMoney\": false, \"PayMode\": true, \"ManualMoneyCode\": false, \"CollectionMoneyCode\": false, \"ManualNumber\": false, \"CustomerOrderNo\": false, \"SecretCode\": false, \"Warehouse\": false, \"VehicleNumber\": false, \"DriverName\": false, \"DriverTelephone\": false, \"OwnDrivingBeginDate\": false, \"WarehouseLocation\": false, \"Cellar\": false, \"Vehicle\": false, \"Driver\": false, \"BillTime\": false, \"BillTimeOfHHBackBill\": false, \"BillTimeOfSaleBill\": false, \"BillTimeOfDeliveryBackBill\": false, \"UnloadWayType\": false, \"IfUnLoadingWay\": true, \"StockOutWayType\": false, \"INResult\": false, \"OutResult\": false, \"Address\": false, \"BTypeTel\": false, \"BTypeLinkMan\": false, \"BTypeLinkTel\": false, \"SecondBusinessType\": false, \"SecondBusiness\": false, \"SecondBillNumber\": false, \"SecondBillMoney\": false, \"SecondBillGift\": false, \"BillStatus\": false, \"FilledPhoto\": false, \"SealPhoto\": false, \"OtherPhoto\": false, \"CaptionOfTaking\": false, \"CaptionOfSeal\": false, \"CaptionOfSign\": false, \"CaptionOfOther\": false, \"SignName\": true, \"ReceiveName\": false, \"ReceiveDate\": false, \"ReceiveTel\": false, \"ReturnReason\": false, \"SignIDCard\": true, \"IDCardPhoto\": false, \"RefStatus\": false, \"PostalCode\": false, \"WaybillNo\": false, \"ActualTotal\": false, \"BalMoney\": false, \"DiscountTotal\": true, \"BalMoney1\": false, \"CostTotal\": false, \"BuyTotal\": false, \"OrderTotal\": false, \"LossTotal\": false, \"WaitTotal\": false, \"Total\": false, \"PlanTotal\": false, \"PlanMoney\": false, \"ProTotal\": false, \"Memo\": false, \"IfSupplementaryDemolitionDelivery\": false, \"Remark\": true, \"FahuoMemo\": false, \"GaojianMemo\": false, \"FankuanMemo\": false, \"UnloadingWayName\": false, \"OutStockWayName\": false, \"SendName\": false, \"SendTel\": false}]";

            _DispatchBillShowTotal
                = "True";
            _DispatchBillModify  
                = "False";


            // This value is a fixed date-only string.
            _DispatchGraspBeginDate
                = "2016-01-01";
            // These two values are Chinese literals rather than flags.
            _DispatchImageSetting
                = "拍照上传";
            _DispatchGenerateCollectionBillStatus
                = "不生成";
            _DispatchImageDisplay
                = "True";
            _DispatchImageMustInput
                = "False";
            _DispatchImageUploadToGrasp
                = "True";
            _DispatchSignaturDisplay
                = "True";
            _DispatchSignaturMustInput
                = "False";
            _DispatchSignaturUploadToGrasp
                = "True";
            _DispatchDeliveryChooseCar
                = "True";

            // This value is the digit text "0".
            _DispatchMode
                = "0";
            // This takes the current value of BsDispatchModeSetCom through BsDispatchModeSetComment.
            _BsDispatchModeSet
                = "" + BsDispatchModeSetComment;
            _DispatchWorkflow
                = "False";
            // This value is a Chinese literal rather than a number of days.
            _DispatchFunctionDefaultQueryDays
                = "近3天";
            // The same two-character test on Var_EditionName used for _AppCallBillScanBarType
            // picks between two Chinese literals here, and it throws the same way on a short name.
            _DispatchSaleBackStatisticalWay
                = Var_EditionName.Substring(0, 2) == "配送"? "按退货单实退数量统计" : "按退货类型，两位数或一位数统计";
            // This value is a single Chinese literal.
            _UploadImageSeals
                = "多功能物流配送系统";
            _CarInventoryByBillTypes
                = "";

            _BusinessReportByBillTypes
                = "";
            _BusinessReportDataSource
                = "0";

            _BtypeList
                = "";
            // All eight watermark flags start at "False".
            _PhotoWaterMarkOfBillImageAndSignature
                = "False";
            _PhotoWaterMarkOfProcessAudit
                = "False";
            _PhotoWaterMarkOfMoneyApply
                = "False";
            _PhotoWaterMarkOfDispatchBill
                = "False";
            _PhotoWaterMarkOfBTypeAdd
                = "False";
            _PhotoWaterMarkOfPhotoManage
                = "False";
            _PhotoWaterMarkOfBaiduSign
                = "False";
            _PhotoWaterMarkOfAttence
                = "False";


            _PercentageBillTypes
                = "";
            // This value is a Chinese field-name literal, not a number.
            _PercentageTotalField
                = "实结数量";

            _DefPriceID
                = "0";

            _PayMoneyisBillTota
                = "True";


            _BillCount
                = "False";
            _BigDanwei
                = "False";
            _GetBTypeETypeID
                = "False"; 

            _AppUniqueIsUsedAuotoCheck
                = "False";  
            _BillMergeSamePType
                = "False"; 

            _Immediateprice
                = "True";
             _BtypePrice
               = "False";
             _ImmeDiateCount
              = "True";
            _VirtualStock
              = "False";

            _ClickToNewBill
                = "True";
            _SameHint
                = "True";
            _CountPrice
                = "True";

            _KeepSelect
                = "False";
            _OrderByDesc
                = "False";
            _QieHuanUnit
                = "False";


            _ScanPTypeEdit
                = "False";
            _ScanQuickQty
                = "False";

            _AddPTypeByChoiceToBillBody
                = "False";
            _AddPTypeByScanToBillBody
                = "False";
            _CarStockSubmit
                = "False";



            // This value is the digit text "1".
            _LastNum
                = "1";

            _AppAddBaseInfoAutoCode
                = "False";

            _PictureBillType
                = "False";
            _PictureBillLande
                = "False";
            // This value is 5 as text.
            _PictureBillLineNums
                = "5";
            _CheckSameFrist
                = "False";

            _BillCheckOnline
                = "False";
            // This value is the digit text "1".
            _KeyBoardShow
                = "1";

            _BuyOrder
                = "False";
            _SaleOrder
                = "False";
            _RequestBill
                = "False";

            _CombinationSaleOrder
                = "False";

            _QuotePriceBill
                = "False";

            _MoveApplyBill
                = "False";

            // The values here are lowercase "true" and "false", so compare them case-insensitively
            // or use bool.Parse, which accepts either case.
            _Buy
                = "true";
            _BuyBack
                = "true";
            // This value backs GiveMeBill and is the only "false" in the sales group.
            _Receive
                = "false";
            _Sale
                = "true";
            _SaleBack
                = "true";
            _SaleBackChange
                = "true";
            // This value backs GiveBill.
            _Largess
                = "true";
            _Retail
                = "true";
            _PosRetail
                = "true";
            _RetailBack
                = "true";
            _CombinationSale
                = "true";
            _QuickSaleBill
                = "true";
            _ColligateSale
                = "true";


            _SameMove
                = "true";

            _DistinctMove
                = "true";

            _StockCheck
                = "true";

            _CargoCheck
                = "true";

            _InstantStockCheck
                = "true";

            _OtherInBill
                = "true";
            _OtherOutBill
                = "true";
            _STypeSameMove
                = "true";
            _BorrowBill
                = "true";

            _BorrowReturn
                = "true";

            _LendBill
                = "true";
            _LendReturn
                = "true";

            _DisassembleBill
                = "true";
            _LoseBill
                = "true";
            _OverFlowBill
                = "true";
            // These two values back STypeMoveOutBill and STypeMoveInBill.
            _STypeMoveBillOut
                = "true";
            _STypeMoveBillIn
                = "true";

            _ApplyGoodsBill
                 = "true";
            // The delivery flags switch to capitalised "False".
            _DeliveryBill
                = "False";
            _DeliveryBackBill
                = "False";
            _DeliveryCheckBill
                = "False";
            _CusStockQty
                = "False";
            
            _CustomerBill
                = "False";
            _AgreementPriceBill
                = "False";
            _DispatchBill
                = "False";


            // This value and several other check flags use lowercase "false", while the rest of
            // the group uses "False".
            _SaleOrderCheck
                = "false"; 
            _BuyOrderCheck
                = "false";
            _SaleCheck
                = "False";
            _SaleBackCheck
                = "false";
            _BuyCheck
                = "False";
            _BuyBackCheck
                = "false";

            _SameMoveCheck
                 = "False";

            _DistinctMoveCheck
                 = "False";

            _GiveBillCheck
                 = "False";
            _RetailCheck
                 = "False";
            _RetailBackCheck
                 = "false";

            _OtherOutBillCheck
                 = "False";
            _OtherInBillCheck
                 = "False";


            _CollectionBill
                = "true";
            _PayBill
                = "true";
            // This value comes from MoneyBillName rather than a literal, so it may be any text,
            // including empty.
            _MoneyBill
                = "" + MoneyBillName + "";
            _CashBill
                = "true";

            _YuPayBill
                = "true";
            _AccountCredence
                = "true";
            _LendMoneyBill
                = "true";            
            _MoneyRefundBill
                = "true";
            _OtherIncomeBill
                = "true";
            _OtherCollectionBill
                = "true";
            _YuCollectionBill
                = "true";
            _MoveMoneyBill
                = "true";
            _ARAddBill
                = "true";
            _ARReduceBill
                = "true";
            _APAddBill
                = "true";
            _APReduceBill
                = "true";
            _ProductionBill
                 = "true";
            _ManufactureBill
                = "true";
            _PickBill
                = "true";
             _CompletionBill
                 = "true";

            _SaleOrderFill
                = "false";  
            _BuyOrderFill
                = "false";  
            _BuyFill
                = "false";  
            _SaleFill
                = "false";  
            _SameMoveFill
                = "false";  
            _STypeMoveOutBillFill
                = "false";  


            // This value backs MoneyApplyBill.
            _WltMoneyBill
                = "true";
            _WltExchangePrizeBill
                = "true";
             
            // This value uses capitalised "True", unlike the lowercase "true" just above.
            _WltCarLoadBill
                = "True";
            _MaintainBill
                = "True";


            _PromoPrice
                = "true";
            _AgreementPrice
                = "true";
            _PriceTrack
                 = "False";


             // This assignment sets _BTypePrice, a different field from _BtypePrice assigned
             // earlier.
             _BTypePrice
               = "False";

              _DefaultPrice
              = "False";
        }
        /// <summary>
        /// Every property in this file has only a getter, so callers read what the constructor
        /// stored.
        /// </summary>
        public string ZtUnique
        {
            get { return _ZtUnique; }
            
        }
        public string ZtUnique_Restore
        {
            get { return _ZtUnique_Restore; }
        }

        /// <summary>
        /// Trim the outer semicolons and split on '*' to recover the database name; for example,
        /// ";daldavio*DB1;" gives "DB1".
        /// </summary>
        public string SqlDbs
        {
            get { return _SqlDbs; }            
        }
        /// <summary>
        /// This property returns the edition record in the same ";key*value;" layout as SqlDbs.
        /// </summary>
        public string EditionType
        {
            get { return _EditionType; }            
        }
        /// <summary>
        /// The returned text includes the trailing semicolon, so trim it before comparing with
        /// Var_SerVer.
        /// </summary>
        public string SerVer
        {
            get { return _SerVer; }            
        }
        public string SerEdition
        {
            get { return _SerEdition; }
           
        }

        /// <summary>
        /// This property returns the same text as SerVer.
        /// </summary>
        public string SqlProcedureVer
        {
            get { return _SqlProcedureVer; }            
        }
        /// <summary>
        /// This property returns the same text as SerEdition.
        /// </summary>
        public string SqlProcedureEdition
        {
            get { return _SqlProcedureEdition; }          
        }
        /// <summary>
        /// This property returns the bare product key.
        /// </summary>
        public string CopyRightShow
        {
            get { return _CopyRightShow; }          
        }


        /// <summary>
        /// This property returns an empty string.
        /// </summary>
        public string LastTime
        {
            get { return _LastTime; }           
        }

        public string UserEditionType
        {
            get { return _UserEditionType; }           
        }
        public string Zhekou
        {
            get { return _Zhekou; }            
        }
        /// <summary>
        /// This property returns date-only text, which DateTime.Parse with the invariant culture
        /// accepts.
        /// </summary>
        public string DbDateTimer
        {
            get { return _DbDateTimer; }            
        }

        public string UploadMainImage
        {
            get { return _UploadMainImage; }
        }
        /// <summary>
        /// The returned text always ends with a semicolon.
        /// </summary>
        public string RegisterHardWareInfo
        {
            get { return _RegisterHardWareInfo; }            
        }
        /// <summary>
        /// This property returns date-time text in year-month-day hour:minute:second layout.
        /// </summary>
        public string TimeSpanSign
        {
            get { return _TimeSpanSign; }            
        }

        /// <summary>
        /// All four AutoTrack properties return the same text at construction.
        /// </summary>
        public string AutoTrackB
        {
            get { return _AutoTrackB; }            
        }
        public string AutoTrackP
        {
            get { return _AutoTrackP; }            
        }
        public string AutoTrackK
        {
            get { return _AutoTrackK; }            
        }
        public string AutoTrackA
        {
            get { return _AutoTrackA; }            
        }

        /// <summary>
        /// This property returns "1" as text, not an integer.
        /// </summary>
        public string AddBTypeAutoCodeOfSeed
        {
            get { return _AddBTypeAutoCodeOfSeed; }            
        }
        public string AddPTypeAutoCodeOfSeed
        {
            get { return _AddPTypeAutoCodeOfSeed; }            
        }
        public string UseProduceDate
        {
            get { return _UseProduceDate; }            
        }
        public string UseValidDate
        {
            get { return _UseValidDate; }
        }
        public string GraspCostMode
        {
            get { return _GraspCostMode; }
        }

        /// <summary>
        /// int.Parse on this value gives 5.
        /// </summary>
        public string LocationInterval
        {
            get { return _LocationInterval; }
        }
        public string LocationStayMeter
        {
            get { return _LocationStayMeter; }
        }
        public string LocationOfflineMinute
        {
            get { return _LocationOfflineMinute; }
        }


        public string SignStayMinute
        {
            get { return _SignStayMinute; }
        }


        public string ProductCode
        {
            get { return _ProductCode; }
        }


        /// <summary>
        /// The returned unit is meaningful only together with
        /// GraspPayBillIDAutoRefreshStatusTimeInterval.
        /// </summary>
        public string GraspPayBillIDAutoRefreshStatusTimeBucket
        {
            get { return _GraspPayBillIDAutoRefreshStatusTimeBucket; }

        }
        public string GraspPayBillIDAutoRefreshStatusTimeInterval
        {
            get { return _GraspPayBillIDAutoRefreshStatusTimeInterval; }

        }

        public string GraspPayBillIDAutoRefreshBeginDate
        {
            get { return _GraspPayBillIDAutoRefreshBeginDate; }
        }
        public string GraspPayBillIDAutoRefreshNearlyDays
        {
            get { return _GraspPayBillIDAutoRefreshNearlyDays; }

        }

        /// <summary>
        /// This property returns JSON text that a deserializer can read.
        /// </summary>
        public string DispatchToGenerateBillHeadSetDefault
        {
            get { return _DispatchToGenerateBillHeadSetDefault; }
        }

        public string VolumeField
        {
            get { return _VolumeField; }
        }
        public string WeightField
        {
            get { return _WeightField; }
        }
        /// <summary>
        /// Parse the returned value with the invariant culture to get 0.1.
        /// </summary>
        public string VolumeMeasureUnit
        {
            get { return _VolumeMeasureUnit; }
        }
        public string WeightMeasureUnit
        {
            get { return _WeightMeasureUnit; }
        }
        /// <summary>
        /// This property returns the stored text unparsed.
        /// </summary>
        public string VolumeWeightOtherUnitFromBaseUnit
        {
            get { return _VolumeWeightOtherUnitFromBaseUnit; }
        }

        public string BillHeadChoiceChangeRefreshPrice
        {
            get { return _BillHeadChoiceChangeRefreshPrice; }

        }

        public string UserPowerSale
        {
            get { return _UserPowerSale; }
        }
        public string UserPowerSaleTel
        {
            get { return _UserPowerSaleTel; }
        }
        public string IfNewDataUpdate
        {
            get { return _IfNewDataUpdate; }
        }
        public string UserPower
        {
            get { return _UserPower; }
        }

        public string UnifyBTypeInfo
        {
            get { return _UnifyBTypeInfo; }
        }
        /// <summary>
        /// This property returns the Var_SetMeeting value captured at construction.
        /// </summary>
        public string SetMeeting
        {
            get { return _SetMeeting; }
        }

        public string UseSTypePrice
        {
            get { return _UseSTypePrice; }
        }
        public string IndependentPriceSTypeIDs
        {
            get { return _IndependentPriceSTypeIDs; }
        }
        public string AddBaseInfoAutoCode
        {
            get { return _AddBaseInfoAutoCode; }
        }
        public string AddBTypeAutoCodeByHead
        {
            get { return _AddBTypeAutoCodeByHead; }
        }
        public string AddPTypeAutoCodeByHead
        {
            get { return _AddPTypeAutoCodeByHead; }
        }

        public string CheckBillSource
        {
            get { return _CheckBillSource; }
        }
        public string CheckBillMustCompleteToSubmit
        {
            get { return _CheckBillMustCompleteToSubmit; }
        }
        public string BillCheckAllowExcess
        {
            get { return _BillCheckAllowExcess; }
        }
        public string BillGatherWay
        {
            get { return _BillGatherWay; }
        }
        public string SubmitBillMustLoginTime
        {
            get { return _SubmitBillMustLoginTime; }
        }
        public string AfterBusinessAccountCannotSubmitBill
        {
            get { return _AfterBusinessAccountCannotSubmitBill; }
        }
        public string SubmitDraftBillGoAudit
        {
            get { return _SubmitDraftBillGoAudit; }
        }
        public string BillAuditGoAccount
        {
            get { return _BillAuditGoAccount; }
        }

        /// <summary>
        /// This property returns the RefPriceType value captured at construction.
        /// </summary>
        public string ReferencePriceType
        {
            get { return _ReferencePriceType; }
        }
        public string LoginValidate
        {
            get { return _LoginValidate; }
        }
        public string UseCarSales
        {
            get { return _UseCarSales; }

        }
        public string AppReportDisplayBigUnitPrice
        {
            get { return _AppReportDisplayBigUnitPrice; }
        }

        /// <summary>
        /// This property returns a Chinese literal.
        /// </summary>
        public string ReceiptPattern
        {
            get { return _ReceiptPattern; }

        }
        public string UseWltBillCode
        {
            get { return _UseWltBillCode; }

        }

        public string MultStock
        {
            get { return _MultStock; }
        }
        public string StockPermissionsFailure
        {
            get { return _StockPermissionsFailure; }
        }
        public string OrderQueryBaseInfoOutOfControl
        {
            get { return _OrderQueryBaseInfoOutOfControl; }
        }
        public string GNumberPDate
        {
            get { return _GNumberPDate; }
        }

        public string UniqueIsUsed
        {
            get { return _UniqueIsUsed; }
        }
        public string UseBatchSerialFillUpType
        {
            get { return _UseBatchSerialFillUpType; }
        }

        public string DefaultBillType
        {
            get { return _DefaultBillType; } 
        }

        public string SaleOrderCollectionToBill
        {
            get { return _SaleOrderCollectionToBill; } 
        }

        public string CollectionBillAutoAccount
        {
            get { return _CollectionBillAutoAccount; } 
        }

        /// <summary>
        /// This property returns "3" as text.
        /// </summary>
        public string QtyPoint
        {
            get { return _QtyPoint; } 
        }
        public string PricePoint
        {
            get { return _PricePoint; } 
        }
        public string DiscountPoint
        {
            get { return _DiscountPoint; } 
        }
        public string TotalPoint
        {
            get { return _TotalPoint; } 
        }

        public string UseBrandArApTotal
        {
            get { return _UseBrandArApTotal; }
        }


        public string PermitCollectionExceedYSTotal
        {
            get { return _PermitCollectionExceedYSTotal; }
        }


        public string BuyBillNeedOrderBill
        {
            get { return _BuyBillNeedOrderBill; }
        }
        public string SaleBillNeedOrderBill
        {
            get { return _SaleBillNeedOrderBill; }
        }

        /// <summary>
        /// This property returns "1" or "0", chosen by the edition name when the instance was
        /// built.
        /// </summary>
        public string AppCallBillScanBarType
        {
            get { return _AppCallBillScanBarType; }
        }
        public string UseCargo
        {
            get { return _UseCargo; }
        }

        public string RedAccountMustTodayBill
        {
            get { return _RedAccountMustTodayBill; }
        }
        public string BillExplainAutoGenerate
        {
            get { return _BillExplainAutoGenerate; }
        }
        public string BillRedAccountWriteExplain
        {
            get { return _BillRedAccountWriteExplain; }
        }

        public string SubmitBillSendMessageToAllUser
        {
            get { return _SubmitBillSendMessageToAllUser; }
        }

        public string UseBatchByOrderBill
        {
            get { return _UseBatchByOrderBill; }
        }


        public string SaleBillARTotalOverdueControl
        {
            get { return _SaleBillARTotalOverdueControl; }

        }
        public string SaleBillARTotalLimitControl
        {
            get { return _SaleBillARTotalLimitControl; }
        }
        public string SaleOrderARTotalControlSameBySale
        {
            get { return _SaleOrderARTotalControlSameBySale; }
        }
        /// <summary>
        /// This property returns "0" as text.
        /// </summary>
        public string UnitRatePoint
        {
            get { return _UnitRatePoint; } 
        }


        public string BillTypeDistinguishPriceType
        {
            get { return _BillTypeDistinguishPriceType; }
        }


        public string UseBillTax
        {
            get { return _UseBillTax; }
        }
        /// <summary>
        /// This property returns "0" as text.
        /// </summary>
        public string BillTax
        {
            get { return _BillTax; }
        }  
        
        /// <summary>
        /// This property returns an empty string.
        /// </summary>
        public string UsedSideUnit
        {
            get { return _UsedSideUnit; }
            
        }



        public string ATypeHasProfitAndLoss
        {
            get { return _ATypeHasProfitAndLoss; }
        }


        /// <summary>
        /// int.Parse on this value gives 20.
        /// </summary>
        public string BillPrintCount
        {
            get { return _BillPrintCount; }
        }

        /// <summary>
        /// Both QR-code properties return empty strings.
        /// </summary>
        public string QrCodeAlipay
        {
            get { return _QrCodeAlipay; }

        }
        
        public string QrCodeWeChat
        {
            get { return _QrCodeWeChat; }

        }
        


        public string BillSubmitOfInventoryControl
        {
            get { return _BillSubmitOfInventoryControl; }
        }
        public string BillSubmitOfInventoryControlBillTypes
        {
            get { return _BillSubmitOfInventoryControlBillTypes; }
        }
        public string BillSubmitOfInventoryControlType
        {
            get { return _BillSubmitOfInventoryControlType; }
        }

        public string AllowSubmitBillOfNotStartUsing
        {
            get { return _AllowSubmitBillOfNotStartUsing; }
        }


        public string BillCreditLimitContainARAPTotal
        {
            get { return _BillCreditLimitContainARAPTotal; }
        }
        
        public string ARLimitControlIncludeDepositReceived
        {
            get { return _ARLimitControlIncludeDepositReceived; }
        }

        public string LogRetentionDays
        {
            get { return _LogRetentionDays; }
        }


        public string DispatchPerformanceAllotWay
        {
            get { return _DispatchPerformanceAllotWay; }
        }
        /// <summary>
        /// The driver share and the handler share are each "50".
        /// </summary>
        public string DispatchPerformanceAllotDriverUserProRata   
        {
            get { return _DispatchPerformanceAllotDriverUserProRata; }
        }
        public string DispatchPerformanceAllotDischargerUserProRata
        {
            get { return _DispatchPerformanceAllotDischargerUserProRata; }
        }


        public string GraspHHATypeAccountHasCostAType
        {
            get { return _GraspHHATypeAccountHasCostAType; }
        }

        public string DeliveryChooseStockOutOfControl
        {
            get { return _DeliveryChooseStockOutOfControl; }

        }

        public string BillBodyDisplayPrice
        {
            get { return _BillBodyDisplayPrice; }
            
        }


        public string UnLineQian
        {
            get { return _UnLineQian; }

        }
        /// <summary>
        /// This property is backed by the lower-case field _isHighModle and returns "0" rather than
        /// a True/False flag.
        /// </summary>
        public string IsHighModle
        {
            get { return _isHighModle; }
        }
        /// <summary>
        /// This property is backed by _isSortModle and returns "0".
        /// </summary>
        public string IsSortModle
        {
            get { return _isSortModle; }
        }//20221128添加
        public string SubmitAutoSign
        {
            get { return _SubmitAutoSign; }
        }
        public string PhotoBillSubmitAutoSign
        {
            get { return _PhotoBillSubmitAutoSign; }
        }

        /// <summary>
        /// int.Parse on this value gives 30.
        /// </summary>
        public string RangeDifference
        {
            get { return _RangeDifference; }
        }
        public string SignServiceMiniMinute
        {
            get { return _SignServiceMiniMinute; }
        }
        public string UnplannedVisitOutOfControlServiceMiniMinute
        {
            get { return _UnplannedVisitOutOfControlServiceMiniMinute; }
        }

        public string SaleReportPriceSet
        {
            get { return _SaleReportPriceSet; }
        }
        public string SaleReportPriceType
        {
            get { return _SaleReportPriceType; }
        }
        public string UpdateBtypeIfPhoto
        {
            get { return _UpdateBtypeIfPhoto; }
        }
        public string ModifyBTypeAudit
        {
            get { return _ModifyBTypeAudit; }
        }
        public string AddBTypeInfoNeedAudit
        {
            get { return _AddBTypeInfoNeedAudit; }
        }
        public string AutoUpdateBTypeGps
        {
            get { return _AutoUpdateBTypeGps; }
        }


        public string DispatchBillAutoAllocate
        {
            get { return _DispatchBillAutoAllocate; }
        }

        public string BTypeSignOutNotControlDistance
        {
            get { return _BTypeSignOutNotControlDistance; }
        }
        public string DisplayChargePTypeGenerateBillType
        {
            get { return _DisplayChargePTypeGenerateBillType; }
        }
        public string DispatchBillMode
        {
            get { return _DispatchBillMode; }
        }
        /// <summary>
        /// This property always returns an empty string.
        /// </summary>
        public string DispatchBillType
        {
            get { return _DispatchBillType; }
        }
        /// <summary>
        /// This property returns the JSON array text of dispatch field switches.
        /// </summary>
        public string DispatchWriteGraspBillField
        {
            get { return _DispatchWriteGraspBillField; }
        }
        public string DispatchBillShowTotal
        {
            get { return _DispatchBillShowTotal; }

        }

        public string DispatchBillModify
        {
            get { return _DispatchBillModify; }
        }

        public string DispatchGraspBeginDate
        {
            get { return _DispatchGraspBeginDate; }
        }
        public string DispatchImageSetting
        {
            get { return _DispatchImageSetting; }

        }
        public string DispatchGenerateCollectionBillStatus
        {
            get { return _DispatchGenerateCollectionBillStatus; }

        }
        public string DispatchImageDisplay
        {
            get { return _DispatchImageDisplay; }
        }
        public string DispatchImageMustInput
        {
            get { return _DispatchImageMustInput; }
        }
        public string DispatchImageUploadToGrasp
        {
            get { return _DispatchImageUploadToGrasp; }
        }
        public string DispatchSignaturDisplay
        {
            get { return _DispatchSignaturDisplay; }
        }
        public string DispatchSignaturMustInput
        {
            get { return _DispatchSignaturMustInput; }
        }
        public string DispatchSignaturUploadToGrasp
        {
            get { return _DispatchSignaturUploadToGrasp; }
        }
        public string DispatchDeliveryChooseCar
        {
            get { return _DispatchDeliveryChooseCar; }
        }


        public string DispatchMode
        {
            get { return _DispatchMode; }

        }
        /// <summary>
        /// This property returns BsDispatchModeSetCom as it was when the constructor ran.
        /// </summary>
        public string BsDispatchModeSet
        {
            get { return _BsDispatchModeSet; }
        }
        public string DispatchWorkflow
        {
            get { return _DispatchWorkflow; }
        }
        public string DispatchFunctionDefaultQueryDays
        {
            get { return _DispatchFunctionDefaultQueryDays; }        
        }
        /// <summary>
        /// This property returns one of two Chinese literals, chosen by the edition name.
        /// </summary>
        public string DispatchSaleBackStatisticalWay
        {
            get { return _DispatchSaleBackStatisticalWay; }        
        }

        public string UploadImageSeals
        {
            get { return _UploadImageSeals; }
        }

        public string CarInventoryByBillTypes
        {
            get { return _CarInventoryByBillTypes; }
        }

        public string BusinessReportByBillTypes
        {
            get { return _BusinessReportByBillTypes; }
        }

        public string BusinessReportDataSource 
        {
            get { return _BusinessReportDataSource; }
        }

        public string BtypeList
        {
            get { return _BtypeList; }
        }

        public string PhotoWaterMarkOfBillImageAndSignature
        {
            get { return _PhotoWaterMarkOfBillImageAndSignature; }

        }
        public string PhotoWaterMarkOfProcessAudit
        {
            get { return _PhotoWaterMarkOfProcessAudit; }

        }
        public string PhotoWaterMarkOfMoneyApply
        {
            get { return _PhotoWaterMarkOfMoneyApply; }
        }
        public string PhotoWaterMarkOfDispatchBill
        {
            get { return _PhotoWaterMarkOfDispatchBill; }

        }
        public string PhotoWaterMarkOfBTypeAdd
        {
            get { return _PhotoWaterMarkOfBTypeAdd; }

        }
        public string PhotoWaterMarkOfPhotoManage
        {
            get { return _PhotoWaterMarkOfPhotoManage; }

        }
        public string PhotoWaterMarkOfBaiduSign
        {
            get { return _PhotoWaterMarkOfBaiduSign; }

        }
        public string PhotoWaterMarkOfAttence    
        {
            get { return _PhotoWaterMarkOfAttence; }

        }

        public string PercentageBillTypes
        {
            get { return _PercentageBillTypes; }
        }
        /// <summary>
        /// This property returns a Chinese field-name literal.
        /// </summary>
        public string PercentageTotalField
        {
            get { return _PercentageTotalField; }
        }

        /// <summary>
        /// This property returns "0" as text.
        /// </summary>
        public string DefPriceID
        {
            get { return _DefPriceID; }


        }

        public string PayMoneyisBillTota
        {
            get { return _PayMoneyisBillTota; }
        }

        public string BillCount
        {
            get { return _BillCount; }

        }
        public string BigDanwei
        {
            get { return _BigDanwei; }
        }
        public string GetBTypeETypeID
        {
            get { return _GetBTypeETypeID; }
        }

        public string AppUniqueIsUsedAuotoCheck
        {
            get { return _AppUniqueIsUsedAuotoCheck; }
        }
        public string BillMergeSamePType
        {
            get { return _BillMergeSamePType; }
        }

        public string Immediateprice
        {
            get { return _Immediateprice; }

        }
        /// <summary>
        /// This property is distinct from BTypePrice further down.
        /// </summary>
        public string BtypePrice
        {
            get { return _BtypePrice; }

        }
        public string ImmeDiateCount
        {
            get { return _ImmeDiateCount; }
        }
        public string VirtualStock
        {
            get { return _VirtualStock; }
        }
        public string ClickToNewBill
        {
            get { return _ClickToNewBill; }
        }
        public string SameHint
        {
            get { return _SameHint; }
        }
        public string CountPrice
        {
            get { return _CountPrice; }
        }

        public string KeepSelect
        {
            get { return _KeepSelect; }
        }
        public string OrderByDesc
        {
            get { return _OrderByDesc; }
        }
        public string QieHuanUnit
        {
            get { return _QieHuanUnit; }
        }
        public string ScanPTypeEdit
        {
            get { return _ScanPTypeEdit; }
        }
        public string ScanQuickQty
        {
            get { return _ScanQuickQty; }
        }
        public string AddPTypeByChoiceToBillBody
        {
            get { return _AddPTypeByChoiceToBillBody; }
        }
        public string AddPTypeByScanToBillBody
        {
            get { return _AddPTypeByScanToBillBody; }
        }
        public string CarStockSubmit
        {
            get { return _CarStockSubmit; }
        }

        public string LastNum
        {
            get { return _LastNum; }
        }

        public string AppAddBaseInfoAutoCode
        {
            get { return _AppAddBaseInfoAutoCode; }
        }

        public string PictureBillType
        {
            get { return _PictureBillType; }

        }
        public string PictureBillLande
        {
            get { return _PictureBillLande; }

        }
        /// <summary>
        /// This property returns "5" as text.
        /// </summary>
        public string PictureBillLineNums
        {
            get { return _PictureBillLineNums; }
        }
        public string CheckSameFrist
        {
            get { return _CheckSameFrist; }
        }

        public string BillCheckOnline
        {
            get { return _BillCheckOnline; }

        }
        /// <summary>
        /// This property returns "1" as text.
        /// </summary>
        public string KeyBoardShow
        {
            get { return _KeyBoardShow; }
        }
        public string BuyOrder
        {
            get { return _BuyOrder; }        
        }
        public string SaleOrder
        {
            get { return _SaleOrder; }      
        }
        public string RequestBill
        {
            get { return _RequestBill; }        
        }
        public string CombinationSaleOrder
        {
            get { return _CombinationSaleOrder; }        
        }

        public string QuotePriceBill
        {
            get { return _QuotePriceBill; }      
        }
        public string MoveApplyBill
        {
            get { return _MoveApplyBill; }
        }

        /// <summary>
        /// This property returns lowercase "true".
        /// </summary>
        public string Buy
        {
            get { return _Buy; }    
        }
        public string BuyBack
        {
            get { return _BuyBack; }     
        }
        /// <summary>
        /// This property returns _Receive, which is "false".
        /// </summary>
        public string GiveMeBill
        {
            get { return _Receive; }     
        }
        public string Sale
        {
            get { return _Sale; }
        }
        public string SaleBack
        {
            get { return _SaleBack; }        
        }
        public string SaleBackChange
        {
            get { return _SaleBackChange; }   
        }
        /// <summary>
        /// This property returns _Largess, which is "true".
        /// </summary>
        public string GiveBill
        {
            get { return _Largess; }     
        }
        public string Retail
        {
            get { return _Retail; }     
        }
        public string PosRetail
        {
            get { return _PosRetail; }
        }
        public string RetailBack
        {
            get { return _RetailBack; }     
        }
        public string CombinationSale
        {
            get { return _CombinationSale; }     
        }
        public string QuickSaleBill
        {
            get { return _QuickSaleBill; }     
        }
        public string ColligateSale
        {
            get { return _ColligateSale; }     
        }

        public string SameMove
        {
            get { return _SameMove; }               
        }

        public string DistinctMove
        {
            get { return _DistinctMove; }    
        }

        public string StockCheck
        {
            get { return _StockCheck; }    
        }

        public string CargoCheck
        {
            get { return _CargoCheck; }     
        }

        public string InstantStockCheck
        {
            get { return _InstantStockCheck; }     
        }

        public string OtherInBill
        {
            get { return _OtherInBill; }     
        }
        public string OtherOutBill
        {
            get { return _OtherOutBill; }     
        }
        public string STypeSameMove
        {
            get { return _STypeSameMove; }     
        }
        public string BorrowBill
        {
            get { return _BorrowBill; }     
        }
        public string BorrowReturn
        {
            get { return _BorrowReturn; }
        }

        public string LendBill
        {
            get { return _LendBill; }  
        }
        public string LendReturn
        {
            get { return _LendReturn; }     
        }

        public string DisassembleBill
        {
            get { return _DisassembleBill; }    
        }
        public string LoseBill
        {
            get { return _LoseBill; }    
        }
        public string OverFlowBill
        {
            get { return _OverFlowBill; }
        }
        /// <summary>
        /// This property returns _STypeMoveBillOut.
        /// </summary>
        public string STypeMoveOutBill
        {
            get { return _STypeMoveBillOut; }
        }
        /// <summary>
        /// This property returns _STypeMoveBillIn.
        /// </summary>
        public string STypeMoveInBill
        {
            get { return _STypeMoveBillIn; }
        }
        public string ApplyGoodsBill
        {
            get { return _ApplyGoodsBill; }
        }


        public string DeliveryBill
        {
            get { return _DeliveryBill; }    
        }
        public string DeliveryBackBill
        {
            get { return _DeliveryBackBill; }    
        }
        public string DeliveryCheckBill
        {
            get { return _DeliveryCheckBill; }    
        }
        public string CusStockQty
        {
            get { return _CusStockQty; }     
        }

        public string CustomerBill
        {
            get { return _CustomerBill; }     
        }
        public string AgreementPriceBill
        {
            get { return _AgreementPriceBill; }     
        }
        public string DispatchBill
        {
            get { return _DispatchBill; }     
        }


        /// <summary>
        /// This property returns lowercase "false", while SaleCheck returns "False".
        /// </summary>
        public string SaleOrderCheck
        {
            get { return _SaleOrderCheck; }     
        }
        public string BuyOrderCheck
        {
            get { return _BuyOrderCheck; }     
        }
        public string SaleCheck
        {
            get { return _SaleCheck; }     
        }
        public string SaleBackCheck
        {
            get { return _SaleBackCheck; }     
        }
        public string BuyCheck
        {
            get { return _BuyCheck; }     
        }
        public string BuyBackCheck
        {
            get { return _BuyBackCheck; }     
        }

        public string SameMoveCheck
        {
            get { return _SameMoveCheck; }
        }
        public string DistinctMoveCheck
        {
            get { return _DistinctMoveCheck; }
        }
        public string GiveBillCheck
        {
            get { return _GiveBillCheck; }
        }
        public string RetailCheck
        {
            get { return _RetailCheck; }
        }
        public string RetailBackCheck
        {
            get { return _RetailBackCheck; }
        }
        public string OtherOutBillCheck
        {
            get { return _OtherOutBillCheck; }
        }
        public string OtherInBillCheck
        {
            get { return _OtherInBillCheck; }
        }


        public string CollectionBill
        {
            get { return _CollectionBill; }     
        }
        public string PayBill
        {
            get { return _PayBill; }     
        }
        /// <summary>
        /// This property returns MoneyBillName as captured at construction.
        /// </summary>
        public string MoneyBill
        {
            get { return _MoneyBill; }     
        }
        public string CashBill
        {
            get { return _CashBill; }     
        }

        public string YuPayBill
        {
            get { return _YuPayBill; }     
        }
        public string AccountCredence
        {
            get { return _AccountCredence; }  
        }
        public string LendMoneyBill
        {
            get { return _LendMoneyBill; }     
        }
        public string MoneyRefundBill
        {
            get { return _MoneyRefundBill; }     
        }
        public string OtherIncomeBill
        {
            get { return _OtherIncomeBill; }  
        }
        public string OtherCollectionBill
        {
            get { return _OtherCollectionBill; }     
        }
        public string YuCollectionBill
        {
            get { return _YuCollectionBill; }     
        }
        public string MoveMoneyBill
        {
            get { return _MoveMoneyBill; }     
        }
        public string ARAddBill
        {
            get { return _ARAddBill; }     
        }

        public string ARReduceBill
        {
            get { return _ARReduceBill; }     
        }
        public string APAddBill
        {
            get { return _APAddBill; }     
        }
        public string APReduceBill
        {
            get { return _APReduceBill; }     
        }

        public string ProductionBill
        {
            get { return _ProductionBill; }     
        }
        public string ManufactureBill
        {
            get { return _ManufactureBill; }     
        }
        public string PickBill
        {
            get { return _PickBill; }     
        }
        public string CompletionBill
        {
            get { return _CompletionBill; }     
        }

        public string SaleOrderFill
        {
            get { return _SaleOrderFill; }        
        }
        public string BuyOrderFill
        {
            get { return _BuyOrderFill; }        
        }
        public string BuyFill
        {
            get { return _BuyFill; }        
        }
        public string SaleFill
        {
            get { return _SaleFill; }        
        }
        public string SameMoveFill
        {
            get { return _SameMoveFill; }        
        }
        public string STypeMoveOutBillFill
        {
            get { return _STypeMoveOutBillFill; }        
        }

        /// <summary>
        /// This property returns _WltMoneyBill, which is lowercase "true".
        /// </summary>
        public string MoneyApplyBill
        {
            get { return _WltMoneyBill; } 
            
        }
        public string WltExchangePrizeBill
        {
            get { return _WltExchangePrizeBill; }
        }

        /// <summary>
        /// This property returns capitalised "True".
        /// </summary>
        public string WltCarLoadBill
        {
            get { return _WltCarLoadBill; }
        }
        public string MaintainBill
        {
            get { return _MaintainBill; } 
           
        }


        public string PromoPrice
        {
            get { return _PromoPrice; }
        }
        public string AgreementPrice
        {
            get { return _AgreementPrice; }
        }
        public string PriceTrack
        {
            get { return _PriceTrack; }
        }


        /// <summary>
        /// This property returns _BTypePrice, separate from the field behind BtypePrice.
        /// </summary>
        public string BTypePrice
        {
            get { return _BTypePrice; }

        }


        /// <summary>
        /// This property returns "False".
        /// </summary>
        public string DefaultPrice
        {
            get { return _DefaultPrice; } 
        }


    }


}
