-- 移动端客户端库结构（SQL Server / T-SQL，配置 connectionStrings 项 PdaClient）
-- 账套登记、账套版本、移动端人员与调度分享；只含代码读写的表和列

CREATE TABLE WsMNetVersion (
    sname nvarchar(50) NOT NULL,
    dbname nvarchar(50) NULL
);
CREATE TABLE WSMZT (
    ZTCode nvarchar(50) NOT NULL,
    ZTName nvarchar(100) NULL,
    ITCode nvarchar(100) NULL,
    delegateflag int NOT NULL DEFAULT 0,
    genarventoryflag int NOT NULL DEFAULT 0,
    openflag int NOT NULL DEFAULT 0,
    opentimeflag int NOT NULL DEFAULT 0,
    checkflag int NOT NULL DEFAULT 0,
    Flag int NOT NULL DEFAULT 0,
    gettime datetime NULL
);
CREATE TABLE WsMLB (
    ZTCode nvarchar(50) NOT NULL,
    ZTName nvarchar(100) NULL,
    LBCode nvarchar(50) NULL,
    LBName nvarchar(100) NULL
);
CREATE TABLE V8_WMSDataSync_DispatchDistributorsInformation (
    share_code nvarchar(50) NOT NULL,
    dispatch_code nvarchar(50) NOT NULL,
    car_number nvarchar(50) NULL,
    driver_name nvarchar(50) NULL,
    logistic_center_code nvarchar(50) NULL,
    create_time nvarchar(20) NULL,
    expire_time nvarchar(20) NULL,
    dispatch_path nvarchar(100) NULL
);
-- 移动端人员所属账套
CREATE TABLE Belrator_PhoneUser (
    personid nvarchar(50) NOT NULL PRIMARY KEY,
    DbName nvarchar(50) NOT NULL,
    Role_Name nvarchar(50) NULL
);
CREATE TABLE Belrator_UpLoadImage_Reply (
    ReplyImageGUID nvarchar(50) NOT NULL PRIMARY KEY,
    OrderType nvarchar(20) NULL,
    HSOrderGUID nvarchar(50) NULL,
    KGICompanyGUID nvarchar(50) NULL,
    operationnumber nvarchar(50) NULL,
    ImageUrl nvarchar(200) NULL,
    ReplyDate nvarchar(20) NULL
);
