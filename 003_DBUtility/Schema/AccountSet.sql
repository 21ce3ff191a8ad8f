-- 账套数据库结构（SQL Server / T-SQL）
-- 只含代码读写的表和列；启动命令与测试用它新建账套库

-- 用户表：DBUtilityInstance.GetDepNoByUserID 按用户 ID 查所属部门
CREATE TABLE Users (
    Id nvarchar(50) NOT NULL PRIMARY KEY,
    Dept int NULL
);

-- 移动端接口 AndroidWebSevice（配送助手、费用审批、流程审批、门店配送、商品成本价、经营历程单据）
-- DispatchState：0 待配送，1 配送中，2 已送达，3 下次配送；审批 State/ApprovalState：0 审批中，1 已通过，2 已驳回；CheckState：0 未验收，1 已验收
CREATE TABLE Belrator_DispatchBill (
    Vchcode int NOT NULL,
    BillType nvarchar(50) NOT NULL,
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
