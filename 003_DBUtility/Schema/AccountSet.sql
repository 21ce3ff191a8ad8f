-- 账套数据库结构（SQL Server / T-SQL）
-- 只含代码读写的表和列；启动命令与测试用它新建账套库

-- 用户表：DBUtilityInstance.GetDepNoByUserID 按用户 ID 查所属部门；LoginName 以下各列为网站当前用户（BaseController）所读
CREATE TABLE Users (
    Id nvarchar(50) NOT NULL PRIMARY KEY,
    Dept int NULL,
    LoginName nvarchar(50) NULL, IsEmployee int NOT NULL DEFAULT 0, EmployeeCode nvarchar(50) NULL, OrgCode nvarchar(50) NULL,
    SuiteId nvarchar(50) NULL, OfflineType int NOT NULL DEFAULT 0, ShopID int NULL, PublicProject nvarchar(50) NULL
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
-- WLTManage.GetPercentageRuleList 还调用标量函数 dbo.GetPercentageRuleListMinID()（规则编号下限）；SQL Server 替身不支持 CREATE FUNCTION，暂不在此建立：
-- CREATE FUNCTION dbo.GetPercentageRuleListMinID() RETURNS int AS BEGIN RETURN (SELECT MIN(PercentageRuleID) FROM PercentageRule) END
CREATE TABLE T_PercentageBill (PercentageBillID varchar(50) PRIMARY KEY, CompanyCode varchar(50) NOT NULL, PercentageName nvarchar(100) NULL, PercentageType int NOT NULL DEFAULT 0,
    PercentageWay varchar(20) NULL, ETypeID varchar(50) NULL, Comment nvarchar(200) NULL, RemainingTaxAmount decimal(18,2) NULL);
CREATE TABLE T_PercentageBillDetSalesman (PercentageBillID varchar(50) NOT NULL, DBIndex varchar(50) NOT NULL);
CREATE TABLE T_PercentageBillDetItem (PercentageBillID varchar(50) NOT NULL, PtypeID varchar(50) NOT NULL);
CREATE TABLE t_salesman (SalesManID varchar(50) PRIMARY KEY, SalesManName nvarchar(100) NOT NULL);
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
