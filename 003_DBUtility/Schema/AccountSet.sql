-- 账套数据库结构（SQL Server / T-SQL）
-- 只含代码读写的表和列；启动命令与测试用它新建账套库

-- 用户表：DBUtilityInstance.GetDepNoByUserID 按用户 ID 查所属部门
CREATE TABLE Users (
    Id nvarchar(50) NOT NULL PRIMARY KEY,
    Dept int NULL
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
