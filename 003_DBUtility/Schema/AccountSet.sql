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
    LockStatus int NOT NULL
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
