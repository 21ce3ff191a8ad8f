/*
 * Reads commission rule rows from the WLT_WCFTESTDB database and returns them to the caller as a
 * JSON-serialized WebResResult. Both actions build parameterized SQL text in a StringBuilder, run
 * it through a DbContext with ExecuteDataTable and dispose the context in a finally block. Any
 * exception is logged and turned into an Exception status with an empty DataTable.
 * GetHasSetCurrentRuleOfUser filters PercentageRuleOfUser by user lists and an optional bill
 * number, while GetPercentageRuleList reads PercentageRule either by type or by a rule-name
 * search.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 获取当前单据编号已经设置的当前规则对应记录
        /// </summary>
        /// <param name="PercentageBillID">提成设置单据编号</param>
        /// <param name="PercentageType">设置提成规则的对象类型   0当前用户 1当前安置人 2安置报单类型 3当前投资层1-6 4安置用户层 5报单区域 6用户等级 8发展时间</param>
        /// <param name="RuleOfUserData">匹配当前规则的部分限制当前单号及类型对应的规则内容，其他必填</param>
        /// <returns></returns>
        public string GetHasSetCurrentRuleOfUser(string PercentageBillID, int PercentageType, List<CurrentRuleOfUser> RuleOfUserData)
        {
            #region 获取指定单据编号已经设置的部分对象提成规则数据
            //结果对象
            WebResResult result = new WebResResult();
            result.StatusCode = ErrorCode.Success.ToString();

            try
            {
                #region 数据校验
                // A null or empty rule list is rejected before any SQL is built, so the database
                // is never queried without at least one entry.
                if (RuleOfUserData == null || RuleOfUserData.Count < 1)
                {
                    result.StatusCode = ErrorCode.WLTAPI_InvalidParam.ToString();
                    result.Message = "错误提醒：输入参数异常，请检查输入参数！";
                    return Utils.GetJsonString(result);
                }

                //获取需要判断的数据
                string[] UserIDList = RuleOfUserData.Where(n => n.HashTableNo == 0).Select(x => x.UserID).ToArray();
                // Entries with HashTableNo 0 feed the UserID filter and entries with 1 feed the
                // PositionUserID filter; any other number is ignored. Example: entries numbered 0,
                // 1 and 2 give one ID in each array and the third entry is dropped.
                string[] PositionUserIDList = RuleOfUserData.Where(n => n.HashTableNo == 1).Select(x => x.UserID).ToArray();
                #endregion

                #region 生成数据查询参数及内容
                SqlDbParameters parms = new SqlDbParameters();
                parms.Add("@PercentageType", PercentageType);
                DataTable dt = new DataTable();

                System.Text.StringBuilder builder = new StringBuilder();
                builder.Append(" --获取当前提成规则 针对指定用户及安置人的部分数据 判断是否设置过\n");
                // DISTINCT merges rows whose selected columns are all equal, so the same rule
                // stored under several bills comes back once when no bill filter is applied.
                builder.Append(" SELECT DISTINCT\n");  //作为用户Key标记拼接
                #region 拼接语句 语句基本与Sp_PercentageRuleOfUser_TransGroupConfin 这个过程保持一致
                #region 拼接语句_主体判断查询
                builder.Append(" UserID,PositionUserID,TransRate,PointBaleRate,BaleCondition,NoPointBaleRate,");
                builder.Append(" NoRecommendUP_Type,NoRecommendUP_Rate,NoRecommendUP_MinMoney,CashExpenseRate,StepConfine,CircleConfine,ConfinCondition,ConfinTransCondition");
                #endregion
                #region 拼接语句_提成规则类型结果汇报 
                builder.Append(" ,(CASE\n");
                // @PercentageType only labels rows in SystemDescription and is not part of the
                // WHERE clause, so rows of other types are still returned, carrying the ELSE text.
                builder.Append(" 	WHEN PercentageType=@PercentageType THEN  '提成判断指定用户相同提成类型'\n");  //直接从外部传参约定

                builder.Append(" ELSE '-其他类型(不应该出现这个类型，如果出现请反馈技术支持)'  END)  AS SystemDescription\n FROM PercentageRuleOfUser WHERE 1=1\n");
                #endregion
                #region  拼接语句_指定用户对应的部分详细数据
                // When both arrays are empty, neither IN condition is added and the query covers
                // every user, limited only by the bill number if one is given.
                if (UserIDList != null && UserIDList.Length > 0)
                {
                    builder.Append(" 	 AND UserID IN @UserIDList\n");
                    parms.Add("@UserIDList", UserIDList);
                }

                // When both lists are present, the two conditions are joined with AND, so a row
                // must match a listed user and a listed position user at the same time.
                if (PositionUserIDList != null && PositionUserIDList.Length > 0)
                {
                    // Each condition follows "WHERE 1=1", so both branches start with "and".
                    if (UserIDList != null && UserIDList.Length > 0)
                    {
                        builder.Append(" 	 and");
                    }
                    else
                    {
                        builder.Append(" 	 and");
                    }
                    builder.Append("	PositionUserID IN @PositionUserIDList\n");
                    parms.Add("@PositionUserIDList", PositionUserIDList);
                }
                #endregion
                #region  拼接语句_当前单据编号条件约束
                // A null or empty bill number drops this condition, widening the search to rules
                // from every bill.
                if (!String.IsNullOrEmpty(PercentageBillID))
                {
                    builder.Append(" 	AND PercentageBillID=@PercentageBillID\n");
                    parms.Add("@PercentageBillID", PercentageBillID);
                }
                #endregion
                #endregion

                // The finally block releases the context even when the query throws; the exception
                // then reaches the outer catch.
                DbContext _hjf_dbContext = new DbContext(DBUtility.DBEnum.WLT_WCFTESTDB, this);
                try
                {
                    dt = _hjf_dbContext.ExecuteDataTable(builder.ToString(), parms);
                }
                finally
                {
                    if (_hjf_dbContext != null)
                        _hjf_dbContext.Dispose();
                }

                result.StatusCode = ErrorCode.Success.ToString();
                result.ResponseData = dt;
                return Utils.GetJsonString(result);
                #endregion
            }
            catch (Exception ex)
            {
                WebLog.GetLogger(LogType.JavaScript).Error("TestMessages:异常错误", ex);
                result.StatusCode = ErrorCode.Exception.ToString();
                result.Message = ex.Message;
                // An empty table keeps ResponseData present on failure, so callers can read it the
                // same way in both outcomes.
                result.ResponseData = new DataTable();
                return Utils.GetJsonString(result);
            }
            #endregion
        }

        /// <summary>
        /// 获取当前的统一提成规则列表数据
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        public string GetPercentageRuleList(string Type = "Default", string value = "")
        {
            #region 获取当前的统一提成规则列表数据
            //结果对象
            WebResResult result = new WebResResult();
            result.StatusCode = ErrorCode.Success.ToString();

            try
            {
                DataTable dt = new DataTable();
                SqlDbParameters parms = new SqlDbParameters();
                System.Text.StringBuilder builder = new StringBuilder();

                builder.Append(" --获取当前提成所有规则\n");
                builder.Append(" --4.11增加 提成框架参数系统记录需要进行差别化处理\n");
                // The comparison is case-sensitive, so "default" takes the name-search branch; a
                // null Type throws and ends in the Exception result.
                if (Type.Equals("Default"))
                {
                    //针对的其他信息
                    if (!String.IsNullOrEmpty(value))
                    {
                        parms.Add( "@value", value);

                        // ConfinCondition is cast through varchar(10) to int, PercentageBillID is
                        // a fixed label and IsDeclusion is always false for these rows.
                        builder.Append(" SELECT PercentageRuleID,CONVERT(int,CONVERT(varchar(10),ConfinCondition))ConfinCondition,PercentageType,RuleName,'自动生成' AS PercentageBillID,\n");
                        builder.Append(" CashExpenseRate,TransRate,PointBaleRate,NoPointBaleRate,BaleCondition,NoRecommendUP_Type,NoRecommendUP_Rate,NoRecommendUP_MinMoney,CONVERT(bit,0) AS IsDeclusion,\n");
                        builder.Append(" 生成分层幅度限定 AS StepConfine,CircleConfine,BaseCalculateBonus,BaseCalculateBonus_ExpandTypeID,ExpandTypeID,MinBaseMoney,GetMoneyType,FirstFloorGetMoney,BackAccountType,ConfinTransCondition,\n");
                        builder.Append(" GetMoneyType_Link,FirstFloorGetMoney_Link,BackAccountType_Link,CircleConfine_Link,BaseCalculateBonus_Link,ResultBonus_Link,ResultBonus_Rate,MinConfinMoney,MaxConfinMoney \n");
                        // Only rules whose ID is at or above the value returned by the database
                        // function dbo.GetPercentageRuleListMinID are listed.
                        builder.Append(" FROM  PercentageRule WHERE 1=1 and  PercentageType=@value and PercentageRuleID >=dbo.GetPercentageRuleListMinID()   \n");      //注意在数据库中添加函数GetPercentageRuleListMinID
                    }
                }
                else
                {
                    // In either branch an empty value appends no SELECT, leaving only the two
                    // comment lines as the command text.
                    if (!String.IsNullOrEmpty(value))
                    {
                        // Example: value "VIP" becomes "%VIP%" and matches any RuleName containing
                        // VIP; a % or _ typed in value also acts as a LIKE wildcard.
                        parms.Add("@RuleName", String.Concat("%", value, "%"));
                        builder.Append(" SELECT * FROM  PercentageRule WHERE 1=1 and  RuleName LIKE @RuleName \n");
                    }
                }

                DbContext _hjf_dbContext = new DbContext(DBUtility.DBEnum.WLT_WCFTESTDB, this);
                try
                {
                    dt = _hjf_dbContext.ExecuteDataTable(builder.ToString(), parms);
                }
                finally
                {
                    if (_hjf_dbContext != null)
                        _hjf_dbContext.Dispose();
                }

                result.StatusCode = ErrorCode.Success.ToString();
                result.ResponseData = dt;
                return Utils.GetJsonString(result);
            }
            catch (Exception ex)
            {
                // The full exception goes to the log while only its message is sent back in the
                // response.
                WebLog.GetLogger(LogType.JavaScript).Error("TestMessages:异常错误", ex);
                result.StatusCode = ErrorCode.Exception.ToString();
                result.Message = ex.Message;
                result.ResponseData = new DataTable();
                return Utils.GetJsonString(result);
            }
            #endregion
        }
    }
}
