-- 账套数据库结构（SQL Server / T-SQL）
-- 只含代码读写的表和列；启动命令与测试用它新建账套库

-- 用户表：DBUtilityInstance.GetDepNoByUserID 按用户 ID 查所属部门；LoginName 以下各列为网站当前用户（BaseController）所读
CREATE TABLE Users (
    Id nvarchar(50) NOT NULL PRIMARY KEY,
    Dept int NULL,
    LoginName nvarchar(50) NULL, IsEmployee int NOT NULL DEFAULT 0, EmployeeCode nvarchar(50) NULL, OrgCode nvarchar(50) NULL,
    SuiteId nvarchar(50) NULL, OfflineType int NOT NULL DEFAULT 0, ShopID int NULL, PublicProject nvarchar(50) NULL
);

-- 业务层与移动端接口（经营户工作台、上传照片、配送单据）
CREATE TABLE M_BasicData (
    BTypeID nvarchar(50) NULL,
    ClassID nvarchar(50) NULL,
    AreaID nvarchar(50) NULL,
    EmployeeID nvarchar(50) NULL,
    LevelID nvarchar(50) NULL,
    ImageName nvarchar(100) NULL,
    ImageUrl nvarchar(200) NULL
);
CREATE TABLE M_OperatorRight (
    Operator nvarchar(50) NOT NULL,
    RightType nvarchar(20) NOT NULL,
    RightID nvarchar(50) NOT NULL
);
CREATE TABLE M_BTypeExtendInfo (
    BTypeRecID int NOT NULL PRIMARY KEY,
    ClassID nvarchar(50) NULL,
    AreaID nvarchar(50) NULL,
    VisitDay nvarchar(20) NULL,
    Comment nvarchar(200) NULL,
    LevelID nvarchar(50) NULL,
    BillDate nvarchar(20) NULL,
    VisitDate nvarchar(20) NULL,
    XiWaMaxTime nvarchar(20) NULL
);
CREATE TABLE M_PhoneBType (
    BTypeID nvarchar(50) NOT NULL PRIMARY KEY,
    OpenDate datetime NULL
);
CREATE TABLE M_BTypeLendOrder (
    OrderID nvarchar(50) NOT NULL PRIMARY KEY,
    BTypeID nvarchar(50) NOT NULL,
    Status int NOT NULL
);
CREATE TABLE M_BTypeLendPType (
    BTypeID nvarchar(50) NOT NULL,
    PTypeID nvarchar(50) NOT NULL,
    Name nvarchar(100) NULL,
    TypeName nvarchar(100) NULL,
    Model nvarchar(100) NULL,
    Qty int NULL,
    LendDate datetime NOT NULL
);
CREATE TABLE M_WorkBenchUnfinishedReason (
    BTypeID nvarchar(50) NULL,
    PersonID nvarchar(50) NULL,
    Reason nvarchar(500) NULL,
    BillDate datetime NULL
);
CREATE TABLE Belrator_UpLoadImage (
    orderImageGUID nvarchar(50) NOT NULL PRIMARY KEY,
    HSOrderGUID nvarchar(50) NULL,
    operationnumber nvarchar(50) NULL,
    OrderType nvarchar(20) NULL,
    FSCompanyGUID nvarchar(50) NULL,
    MakeCompanyGUID nvarchar(50) NULL,
    KGICompanyGUID nvarchar(50) NULL,
    CustomerCompanyGUID nvarchar(50) NULL,
    PhotoTypeGUID nvarchar(50) NULL,
    PhotoTypeName nvarchar(50) NULL,
    ImageSize nvarchar(20) NULL,
    ProductQTY nvarchar(20) NULL,
    ContractOrderGUID nvarchar(50) NULL,
    ContractOrderNO nvarchar(50) NULL,
    photoStatus nvarchar(20) NULL,
    IsOldFlag nvarchar(10) NULL,
    DeliverDate nvarchar(20) NULL,
    PlanDesignTime nvarchar(20) NULL
);
CREATE TABLE Belrator_DispatchBillMessage (
    ID int NOT NULL PRIMARY KEY,
    BillID nvarchar(50) NOT NULL,
    OpType nvarchar(20) NOT NULL,
    ReplySuggest nvarchar(500) NULL,
    CommentSuggest nvarchar(500) NULL
);
CREATE TABLE Belrator_DispatchBill (
    BillType nvarchar(20) NOT NULL,
    BillID nvarchar(50) NOT NULL,
    LockStatus int NOT NULL DEFAULT 0,
    -- 移动端配送助手（AndroidWebSevice）读写的列
    Vchcode int NULL,
    BillCode nvarchar(50) NULL,
    BillDate datetime NULL,
    BTypeID nvarchar(50) NULL,
    CarID nvarchar(50) NULL,
    DispatchUserID nvarchar(50) NULL,
    DispatchDate datetime NULL,
    DispatchState int NOT NULL DEFAULT 0,
    FinishDate datetime NULL,
    Volume decimal(18,4) NOT NULL DEFAULT 0,
    Weight decimal(18,4) NOT NULL DEFAULT 0,
    StopReason nvarchar(200) NULL,
    StopComment nvarchar(500) NULL
);
CREATE TABLE Belrator_DispatchBillBody (
    BillType nvarchar(20) NOT NULL,
    BillID nvarchar(50) NOT NULL,
    PTypeID nvarchar(50) NOT NULL,
    Qty int NULL
);
CREATE TABLE Belrator_DispatchBillBodyDetail (
    AutoID nvarchar(50) NULL,
    BillType nvarchar(20) NOT NULL,
    BillID nvarchar(50) NOT NULL,
    PTypeID nvarchar(50) NOT NULL,
    Qty int NULL
);
CREATE TABLE Belrator_DispatchBillCourse (
    DepNoID nvarchar(50) NULL,
    BillType nvarchar(20) NOT NULL,
    BillID nvarchar(50) NOT NULL,
    OpType nvarchar(20) NULL,
    NowStepName nvarchar(50) NULL,
    Remarks nvarchar(200) NULL,
    NowStepUser nvarchar(50) NULL,
    NowStepDepNo nvarchar(50) NULL,
    NowStepDate datetime NULL,
    BekUsedFlag nvarchar(10) NULL
);
CREATE TABLE Belrator_DispatchGraspBill (
    AutoID nvarchar(50) NULL,
    DepNoID nvarchar(50) NULL,
    FH_TXB nvarchar(50) NULL,
    BillClass nvarchar(20) NULL,
    BillID nvarchar(50) NOT NULL,
    DepNoID_RCV nvarchar(50) NULL
);

-- ==== 安装程序（006_WELRENIX）：预置数据、版本配置 ====
-- 用户表：Install.PresetData 写入系统管理员
ALTER TABLE Users ADD Password nvarchar(200) NULL;
ALTER TABLE Users ADD Name nvarchar(200) NULL;
ALTER TABLE Users ADD ETSource nvarchar(200) NULL;
ALTER TABLE Users ADD Position nvarchar(200) NULL;
ALTER TABLE Users ADD ExtRight nvarchar(200) NULL;
ALTER TABLE Users ADD DelFlag nvarchar(200) NULL;
ALTER TABLE Users ADD DataSource nvarchar(200) NULL;
ALTER TABLE Users ADD OpUserId nvarchar(200) NULL;
ALTER TABLE Users ADD OpLastDateTime nvarchar(200) NULL;
-- 联系人地址表：Install.PresetData
CREATE TABLE LinkmanAddress (
    PartnerCode nvarchar(200) NULL,
    Address nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- 机构表：Install.PresetData
CREATE TABLE Organization (
    Code nvarchar(200) NULL,
    Name nvarchar(200) NULL,
    SubName nvarchar(200) NULL,
    ETSource nvarchar(200) NULL,
    Address nvarchar(200) NULL,
    READTYPE nvarchar(200) NULL,
    HLEVEL nvarchar(200) NULL,
    GROUPFLAG nvarchar(200) NULL,
    DBSID nvarchar(200) NULL,
    RGROUP nvarchar(200) NULL,
    HGROUP nvarchar(200) NULL,
    COMPUTERID nvarchar(200) NULL,
    DATAPUBLISHAPPLY nvarchar(200) NULL,
    EDITPAREA nvarchar(200) NULL,
    SMARTSOUL nvarchar(200) NULL,
    PROMAPPLY nvarchar(200) NULL,
    CAPITALLEVEL nvarchar(200) NULL,
    READPAERA nvarchar(200) NULL,
    TUTOR nvarchar(200) NULL,
    VPN nvarchar(200) NULL,
    DATATRANSMODE nvarchar(200) NULL,
    USCCSOURCE nvarchar(200) NULL,
    HALL nvarchar(200) NULL,
    DOWNURI nvarchar(200) NULL,
    USCC nvarchar(200) NULL,
    CREDIT nvarchar(200) NULL,
    BLACKLIST nvarchar(200) NULL,
    INDEM nvarchar(200) NULL,
    EID nvarchar(200) NULL,
    INDUSTRY nvarchar(200) NULL,
    EXTRA nvarchar(200) NULL,
    DFLAG nvarchar(200) NULL,
    OPUSERID nvarchar(200) NULL,
    OPLASTDATETIME nvarchar(200) NULL
);
-- 用户组映射：Install.PresetData
CREATE TABLE UserGroupMap (
    UserId nvarchar(200) NULL,
    GroupId nvarchar(200) NULL,
    OrgCode nvarchar(200) NULL,
    Flag nvarchar(200) NULL,
    OrgDeptLinkGuid nvarchar(200) NULL,
    IsMain nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- 信息管理：Install.PresetData
CREATE TABLE Information (
    GUId nvarchar(200) NULL,
    InfoType nvarchar(200) NULL,
    InTime nvarchar(200) NULL,
    ImpUrgLvl nvarchar(200) NULL,
    Title nvarchar(200) NULL,
    FileName nvarchar(200) NULL,
    FilePath nvarchar(200) NULL,
    DataCode nvarchar(200) NULL,
    UpdateTime nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL,
    UpdateTimeTmp nvarchar(200) NULL,
    Content nvarchar(max) NULL
);
-- 机箱表：Install.PresetData
CREATE TABLE Box (
    BoxID nvarchar(200) NULL,
    BoxName nvarchar(200) NULL,
    IPAddr nvarchar(200) NULL,
    Telnet nvarchar(200) NULL,
    WebAccess nvarchar(200) NULL,
    AccessIP nvarchar(200) NULL,
    AccessPort nvarchar(200) NULL,
    BoxVender nvarchar(200) NULL,
    BoxModel nvarchar(200) NULL,
    BoxType nvarchar(200) NULL,
    CompoSlotNum nvarchar(200) NULL,
    AttribSlotNum nvarchar(200) NULL,
    PowerSlotNum nvarchar(200) NULL,
    ManageSlotNum nvarchar(200) NULL,
    MonitorSlotNum nvarchar(200) NULL,
    SelfPort nvarchar(200) NULL,
    SuperBoxID nvarchar(200) NULL,
    OpUserID nvarchar(200) NULL,
    OpLastDataTime nvarchar(200) NULL
);
-- WServer表：Install.PresetData
CREATE TABLE WServer (
    WSID nvarchar(200) NULL,
    WServerIP nvarchar(200) NULL,
    WServerPort nvarchar(200) NULL,
    CurrLogin nvarchar(200) NULL,
    AverLogin nvarchar(200) NULL,
    MinLogin nvarchar(200) NULL,
    MaxLogin nvarchar(200) NULL,
    OpLastTime nvarchar(200) NULL,
    DataSource nvarchar(200) NULL,
    OpUserID nvarchar(200) NULL,
    OpLastDataTime nvarchar(200) NULL
);
-- 光纤表：Install.PresetData
CREATE TABLE Fiber (
    FiberID nvarchar(200) NULL,
    FiberName nvarchar(200) NULL,
    FiberType nvarchar(200) NULL,
    Footstep nvarchar(200) NULL,
    Purpose nvarchar(200) NULL,
    PrimaryUser nvarchar(200) NULL,
    Wavelength nvarchar(200) NULL,
    Parameter nvarchar(200) NULL,
    FiberCode nvarchar(200) NULL,
    FiberNum nvarchar(200) NULL,
    SrcBoxID nvarchar(200) NULL,
    SrcSlotID nvarchar(200) NULL,
    SrcPortID nvarchar(200) NULL,
    DestBoxID nvarchar(200) NULL,
    DestSlotID nvarchar(200) NULL,
    DestPortID nvarchar(200) NULL,
    VectorBoxList nvarchar(200) NULL,
    VectorSlotList nvarchar(200) NULL,
    VectorPortList nvarchar(200) NULL,
    BaseFiberPortID nvarchar(200) NULL,
    BaseFiberNode nvarchar(200) NULL,
    BaseFiberPort nvarchar(200) NULL,
    TransportCode nvarchar(200) NULL,
    TransportCoure nvarchar(200) NULL,
    Length nvarchar(200) NULL,
    OccupyFlag nvarchar(200) NULL,
    RemoteMonitorPort nvarchar(200) NULL,
    FiberFlow nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- SDH通道表：Install.PresetData
CREATE TABLE Sdh (
    SdhID nvarchar(200) NULL,
    SdhName nvarchar(200) NULL,
    FootStep nvarchar(200) NULL,
    Level nvarchar(200) NULL,
    AMID nvarchar(200) NULL,
    FiberSys nvarchar(200) NULL,
    Direction nvarchar(200) NULL,
    SrcBoxID nvarchar(200) NULL,
    SrcSlotID nvarchar(200) NULL,
    SrcPortID nvarchar(200) NULL,
    DestBoxID nvarchar(200) NULL,
    DestSlotID nvarchar(200) NULL,
    DestPortID nvarchar(200) NULL,
    VectorBoxList nvarchar(200) NULL,
    VectorSlotList nvarchar(200) NULL,
    VectorPortList nvarchar(200) NULL,
    BaseSdhID nvarchar(200) NULL,
    BusinessType nvarchar(200) NULL,
    BusinessNum nvarchar(200) NULL,
    CIR nvarchar(200) NULL,
    CBS nvarchar(200) NULL,
    EIR nvarchar(200) NULL,
    EBS nvarchar(200) NULL,
    RequestBW nvarchar(200) NULL,
    OpUserID nvarchar(200) NULL,
    OpLastDataTime nvarchar(200) NULL
);
-- 资源表：Install.PresetData；观光版设置 ViewType
CREATE TABLE Resource (
    ResId nvarchar(200) NULL,
    ResType nvarchar(200) NULL,
    OrgId nvarchar(200) NULL,
    ResName nvarchar(200) NULL,
    AddinId nvarchar(200) NULL,
    NId nvarchar(200) NULL,
    RootUrl nvarchar(200) NULL,
    BusUrl nvarchar(200) NULL,
    BusParam nvarchar(200) NULL,
    BusPageAction nvarchar(200) NULL,
    Wizard nvarchar(200) NULL,
    Template nvarchar(200) NULL,
    CreateTime nvarchar(200) NULL,
    Sn nvarchar(200) NULL,
    PId nvarchar(200) NULL,
    ViewType nvarchar(200) NULL,
    ImageMiddle nvarchar(200) NULL,
    ImageBig nvarchar(200) NULL,
    OpGrade nvarchar(200) NULL,
    BelongOrgId nvarchar(200) NULL,
    VisitControl nvarchar(200) NULL,
    BelongUserId nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL,
    Summary nvarchar(max) NULL
);
-- 系统菜单表：Install.PresetData
CREATE TABLE SystemMenus (
    MenuId nvarchar(200) NULL,
    MenuName nvarchar(200) NULL,
    PMenuId nvarchar(200) NULL,
    GroupId nvarchar(200) NULL,
    LinkURL nvarchar(200) NULL,
    Notes nvarchar(200) NULL,
    DataSource nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- 权限控制项：Install.PresetData
CREATE TABLE RightControlItems (
    RCId nvarchar(200) NULL,
    ItemType nvarchar(200) NULL,
    ItemName nvarchar(200) NULL,
    PCId nvarchar(200) NULL,
    SCId nvarchar(200) NULL,
    SV nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- 授权：Install.PresetData
CREATE TABLE RCPowers (
    UserId nvarchar(200) NULL,
    RCId nvarchar(200) NULL,
    OpRight nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- 公共配置：版本配置（Name=版本名，Property=VER）、软件数据源（Property=SoftDataSource）、版本串（Property=EditionStr）
CREATE TABLE PubConfig (
    Name nvarchar(200) NULL,
    Property nvarchar(200) NULL,
    Value nvarchar(max) NULL
);
-- MVC 站点（DataQuery、Shop、RALMEVELManage、WLTManage）
CREATE TABLE EmBaiCusPlan (Billid varchar(50) PRIMARY KEY, UserID varchar(50) NOT NULL, BtypeName nvarchar(100) NULL, BillDate varchar(19) NOT NULL,
    Address nvarchar(200) NULL, Comment nvarchar(200) NULL);
CREATE TABLE BtypeSign (ID int PRIMARY KEY, OrgId varchar(50) NOT NULL, EtypeId varchar(50) NULL, BtypeId varchar(50) NULL, SignTime varchar(19) NOT NULL,
    Accuracy decimal(18,2) NULL, SignType varchar(10) NULL, nottime varchar(50) NULL);
CREATE TABLE T_Shop (ID int PRIMARY KEY, ShopName nvarchar(100) NULL, Money decimal(18,2) NOT NULL DEFAULT 0, Deleted int NOT NULL DEFAULT 0);
CREATE TABLE WLT_JUR_MANAGE (ID int PRIMARY KEY, ParentID int NOT NULL DEFAULT 0, ProjectCode varchar(50) NULL, UserCode varchar(50) NULL, RightName nvarchar(100) NULL);
CREATE TABLE WLT_Bill (BillNid varchar(50) NOT NULL, BtypeId varchar(50) NULL, BillType varchar(20) NULL, BillDate varchar(19) NULL, Total decimal(18,2) NULL);
CREATE TABLE PromoEtype (BillNid varchar(50) NOT NULL, EtypeId varchar(50) NOT NULL, EtypeName nvarchar(100) NULL, OrganCode varchar(50) NULL,
    BtypeId varchar(50) NULL, BillType varchar(20) NULL);
CREATE TABLE OldDbGuid (OldID varchar(50) PRIMARY KEY, NewGuid varchar(50) NOT NULL);
CREATE TABLE Util_PrimaryTable (BillTypeNo varchar(20) NOT NULL, OrdSubType varchar(20) NOT NULL, TableName varchar(100) NOT NULL);
CREATE TABLE PercentageRuleOfUser (UserID varchar(50) NULL, PositionUserID varchar(50) NULL, TransRate decimal(18,4) NULL, PointBaleRate decimal(18,4) NULL,
    BaleCondition decimal(18,2) NULL, NoPointBaleRate decimal(18,4) NULL, NoRecommendUP_Type int NULL, NoRecommendUP_Rate decimal(18,4) NULL,
    NoRecommendUP_MinMoney decimal(18,2) NULL, CashExpenseRate decimal(18,4) NULL, StepConfine decimal(18,2) NULL, CircleConfine decimal(18,2) NULL,
    ConfinCondition decimal(18,2) NULL, ConfinTransCondition decimal(18,2) NULL, PercentageType int NOT NULL, PercentageBillID varchar(50) NULL);
CREATE TABLE PercentageRule (PercentageRuleID int PRIMARY KEY, ConfinCondition decimal(18,2) NULL, PercentageType int NOT NULL, RuleName nvarchar(100) NULL,
    CashExpenseRate decimal(18,4) NULL, TransRate decimal(18,4) NULL, PointBaleRate decimal(18,4) NULL, NoPointBaleRate decimal(18,4) NULL, BaleCondition decimal(18,2) NULL,
    NoRecommendUP_Type int NULL, NoRecommendUP_Rate decimal(18,4) NULL, NoRecommendUP_MinMoney decimal(18,2) NULL, 生成分层幅度限定 decimal(18,2) NULL, CircleConfine decimal(18,2) NULL,
    BaseCalculateBonus decimal(18,2) NULL, BaseCalculateBonus_ExpandTypeID int NULL, ExpandTypeID int NULL, MinBaseMoney decimal(18,2) NULL, GetMoneyType int NULL,
    FirstFloorGetMoney decimal(18,2) NULL, BackAccountType int NULL, ConfinTransCondition decimal(18,2) NULL, GetMoneyType_Link int NULL, FirstFloorGetMoney_Link decimal(18,2) NULL,
    BackAccountType_Link int NULL, CircleConfine_Link decimal(18,2) NULL, BaseCalculateBonus_Link decimal(18,2) NULL, ResultBonus_Link decimal(18,2) NULL,
    ResultBonus_Rate decimal(18,4) NULL, MinConfinMoney decimal(18,2) NULL, MaxConfinMoney decimal(18,2) NULL);
CREATE TABLE T_PercentageBill (PercentageBillID varchar(50) PRIMARY KEY, CompanyCode varchar(50) NOT NULL, PercentageName nvarchar(100) NULL, PercentageType int NOT NULL DEFAULT 0,
    PercentageWay varchar(20) NULL, ETypeID varchar(50) NULL, Comment nvarchar(200) NULL, RemainingTaxAmount decimal(18,2) NULL);
CREATE TABLE T_PercentageBillDetSalesman (PercentageBillID varchar(50) NOT NULL, DBIndex varchar(50) NOT NULL);
CREATE TABLE T_PercentageBillDetItem (PercentageBillID varchar(50) NOT NULL, PtypeID varchar(50) NOT NULL);
CREATE TABLE t_salesman (SalesManID varchar(50) PRIMARY KEY, SalesManName nvarchar(100) NOT NULL);
GO
CREATE PROCEDURE P_Basic_GetPercentageRuleDataList
    @CompanyCode varchar(50), @PercentageName nvarchar(100), @PercentageType int, @PercentageWay varchar(20),
    @ETypeID varchar(50), @Comment nvarchar(200), @Page int, @PageSize int
AS
BEGIN
    SELECT PercentageBillID, PercentageName, PercentageType, PercentageWay, ETypeID, Comment, RemainingTaxAmount
    FROM (SELECT ROW_NUMBER() OVER (ORDER BY PercentageBillID) AS RowNo, * FROM T_PercentageBill
          WHERE CompanyCode = @CompanyCode AND PercentageType = @PercentageType
            AND (ISNULL(@PercentageName, '') = '' OR PercentageName = @PercentageName)
            AND (ISNULL(@PercentageWay, '') = '' OR PercentageWay = @PercentageWay)
            AND (ISNULL(@ETypeID, '') = '' OR ETypeID = @ETypeID)
            AND (ISNULL(@Comment, '') = '' OR Comment = @Comment)) t
    WHERE RowNo > (@Page - 1) * @PageSize AND RowNo <= @Page * @PageSize
    ORDER BY RowNo
    RETURN (SELECT COUNT(1) FROM T_PercentageBill
            WHERE CompanyCode = @CompanyCode AND PercentageType = @PercentageType
              AND (ISNULL(@PercentageName, '') = '' OR PercentageName = @PercentageName)
              AND (ISNULL(@PercentageWay, '') = '' OR PercentageWay = @PercentageWay)
              AND (ISNULL(@ETypeID, '') = '' OR ETypeID = @ETypeID)
              AND (ISNULL(@Comment, '') = '' OR Comment = @Comment))
END;
GO
-- WLTManage.GetPercentageRuleList 按类别查询时调用的标量函数（规则编号下限）
CREATE FUNCTION dbo.GetPercentageRuleListMinID() RETURNS int AS BEGIN RETURN (SELECT MIN(PercentageRuleID) FROM PercentageRule) END
GO
-- 移动端接口 AndroidWebSevice（配送助手、费用审批、流程审批、门店配送、商品成本价、经营历程单据）
-- DispatchState：0 待配送，1 配送中，2 已送达，3 下次配送；审批 State/ApprovalState：0 审批中，1 已通过，2 已驳回；CheckState：0 未验收，1 已验收
CREATE TABLE Belrator_Car (
    CarID nvarchar(50) NOT NULL PRIMARY KEY,
    CarNumber nvarchar(50) NULL,
    DriverName nvarchar(50) NULL,
    Volume decimal(18,4) NOT NULL DEFAULT 0,
    Weight decimal(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE Belrator_DispatchTeamUser (
    TeamID nvarchar(50) NOT NULL,
    UserID nvarchar(50) NOT NULL,
    UserName nvarchar(50) NULL
);
CREATE TABLE Belrator_DispatchGiveBack (
    GiveBackID nvarchar(50) NOT NULL PRIMARY KEY,
    Vchcode int NULL,
    BTypeID nvarchar(50) NULL,
    DeliveryUserID nvarchar(50) NULL,
    GiveBackDate datetime NULL
);
CREATE TABLE Belrator_DispatchGiveBackPType (
    GiveBackID nvarchar(50) NOT NULL,
    PTypeID nvarchar(50) NOT NULL,
    PTypeName nvarchar(100) NULL,
    Qty decimal(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE Belrator_MoneyBill (
    BillID nvarchar(50) NOT NULL PRIMARY KEY,
    BillCode nvarchar(50) NULL,
    BillDate datetime NULL,
    SubmitUserID nvarchar(50) NULL,
    Total decimal(18,4) NOT NULL DEFAULT 0,
    Summary nvarchar(500) NULL,
    State int NOT NULL DEFAULT 0
);
CREATE TABLE Belrator_MoneyBillApproval (
    BillID nvarchar(50) NOT NULL,
    StepNo int NOT NULL,
    ApprovalUserID nvarchar(50) NULL,
    ApprovalState int NOT NULL DEFAULT 0,
    ApprovalDate datetime NULL,
    Opinion nvarchar(500) NULL
);
CREATE TABLE Belrator_WorkflowBill (
    BillID nvarchar(50) NOT NULL PRIMARY KEY,
    BillCode nvarchar(50) NULL,
    BillDate datetime NULL,
    SubmitUserID nvarchar(50) NULL,
    Summary nvarchar(500) NULL,
    State int NOT NULL DEFAULT 0
);
CREATE TABLE Belrator_WorkflowBillApproval (
    BillID nvarchar(50) NOT NULL,
    StepNo int NOT NULL,
    ApprovalUserID nvarchar(50) NULL,
    ApprovalState int NOT NULL DEFAULT 0,
    ApprovalDate datetime NULL,
    Opinion nvarchar(500) NULL
);
CREATE TABLE Belrator_StoreDeliveryApply (
    BillID nvarchar(50) NOT NULL PRIMARY KEY,
    BillCode nvarchar(50) NULL,
    BillDate datetime NULL,
    KTypeID nvarchar(50) NULL,
    ApplyUserID nvarchar(50) NULL,
    Summary nvarchar(500) NULL
);
CREATE TABLE Belrator_StoreDeliveryApplyBody (
    BillID nvarchar(50) NOT NULL,
    PTypeID nvarchar(50) NOT NULL,
    PTypeName nvarchar(100) NULL,
    Qty decimal(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE Belrator_StoreDelivery (
    BillID nvarchar(50) NOT NULL PRIMARY KEY,
    BillCode nvarchar(50) NULL,
    BillDate datetime NULL,
    KTypeID nvarchar(50) NULL,
    ApplyBillID nvarchar(50) NULL,
    CheckState int NOT NULL DEFAULT 0,
    CheckUserID nvarchar(50) NULL,
    CheckDate datetime NULL,
    CheckComment nvarchar(500) NULL
);
CREATE TABLE Belrator_StoreDeliveryBody (
    BillID nvarchar(50) NOT NULL,
    PTypeID nvarchar(50) NOT NULL,
    PTypeName nvarchar(100) NULL,
    Qty decimal(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE PTypeStock (
    PTypeID nvarchar(50) NOT NULL,
    KTypeID nvarchar(50) NOT NULL,
    Qty decimal(18,4) NOT NULL DEFAULT 0,
    CostPrice decimal(18,4) NOT NULL DEFAULT 0
);
CREATE TABLE viw_BelratorBill (
    单据编号ID nvarchar(50) NOT NULL PRIMARY KEY,
    摘要 nvarchar(500) NULL,
    附加说明 nvarchar(500) NULL
);
CREATE TABLE Belrator_BillAccessory (
    BillID nvarchar(50) NOT NULL,
    RowNum nvarchar(50) NULL,
    FileName nvarchar(200) NULL,
    ImageBase64 nvarchar(max) NULL
);

-- ===== 桌面工具 001_ZenraRo =====
-- 账套登记：SetIntercalate 新增、修改、按虚拟目录读取
CREATE TABLE SetIntercalate (
    ZTCode nvarchar(50) NOT NULL PRIMARY KEY,
    ZTName nvarchar(100) NULL,
    EditionTypeVlues nvarchar(50) NULL,
    EditionName nvarchar(100) NULL,
    ShowEditionName nvarchar(100) NULL,
    dbname nvarchar(100) NULL,
    VirtualName nvarchar(100) NULL
);
-- 账套版本号：DAL.TbVerNo 读取，与服务器版本一致时无需升级
CREATE TABLE TbVerNo (
    VerNo nvarchar(50) NULL
);
-- 安装的版本：DAL.TbEdition 按安装标识读取 ver（ver_general/ver_hrp）和版本名称
CREATE TABLE TbEdition (
    rowguid_e nvarchar(50) NOT NULL,
    ver nvarchar(20) NOT NULL,
    EditionName nvarchar(100) NULL
);
