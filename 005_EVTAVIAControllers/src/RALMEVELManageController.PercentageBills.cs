/*
 * Percentage-bill actions that update a bill's remaining tax amount, page through rules, delete a
 * bill with its details, and list a bill's salesmen. Each action opens a DbContext for the same
 * database type with the ControllerContext inside a using block. Each fills a WebResResult and
 * returns it serialized to JSON. Exceptions are caught, written to the exception log and added to
 * the result as text instead of being thrown to the caller. Only the rule listing reads inherited
 * state (CompanyCode); the actions otherwise share nothing and need no call order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility;
using Newtonsoft.Json;
using System.Net.Http;
using Model;
using BLL;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {

        /// <summary>
        /// 更新折让单使用税额
        /// </summary>
        /// <param name="CfgValue"></param>
        /// <returns></returns>
        public string UpdatePercentageAmountData(string CfgValue, string PercentageBillID)
        {
            WebResResult webResResult = new WebResResult();
            // The result is primed before any database work, so the catch path still has a defined
            // status to serialize.
            webResResult.Success("");
            try
            {
                using (DbContext dbHelper = DbContext.OpenConnection(As.DBType.IxroRix, ControllerContext))
                {
                    // CfgValue is bound as given, so any conversion to the column's type happens
                    // in the database; a value it cannot convert raises an exception handled
                    // below.
                    string sql = "Update T_PercentageBill set RemainingTaxAmount=@RemainingTaxAmount where PercentageBillID=@PercentageBillID";
                    // Execute returns the affected row count; an ID that matches no bill gives 0
                    // and takes the second branch, e.g. an unknown PercentageBillID leaves the
                    // table unchanged and reports 更新失败.
                    if (dbHelper.Execute(sql, new { RemainingTaxAmount = CfgValue, PercentageBillID }) > 0)
                    {
                        webResResult.Success("更新成功！");
                        webResResult.AddObj("更新成功！");
                    }
                    else
                    {
                        webResResult.Success("更新失败！");
                        webResResult.AddObj("更新失败！");
                    }
                }

                return JsonConvert.SerializeObject(webResResult);
            }
            catch (Exception e)
            {
                LogHelper.WriteExLog("UpdatePercentageAmountData", e.ToString());
                webResResult.AddMessage(e.ToString());
                // An empty object keeps the result's object list the same length as on success.
                webResResult.AddObj("");
                return JsonConvert.SerializeObject(webResResult);
            }
        }

        /// <summary>
        /// 折让规则列表显示
        /// </summary>
        /// <param name="PercentageName"></param>
        /// <param name="PercentageType"></param>
        /// <param name="PercentageWay"></param>
        /// <param name="ETypeID"></param>
        /// <param name="Comment"></param>
        /// <param name="Page"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public string GetPercentageRuleDataList(string PercentageName, int PercentageType, string PercentageWay, string ETypeID, string Comment, int Page, int PageSize)
        {
            WebResResult webResResult = new WebResResult();
            webResResult.Success("");
            DataTable data = new DataTable();
            int count = 0;

            try
            {
                SqlDbParameters par = new SqlDbParameters();
                // Rules are filtered by the company code inherited from the base controller, so
                // one company never receives another's rules through this call.
                par.AddInParameter("@CompanyCode", CompanyCode);
                par.AddInParameter("@PercentageName", PercentageName);
                par.AddInParameter("@PercentageType", PercentageType);
                par.AddInParameter("@PercentageWay", PercentageWay);
                par.AddInParameter("@ETypeID", ETypeID);
                par.AddInParameter("@Comment", Comment);
                par.AddInParameter("@Page", Page);
                par.AddInParameter("@PageSize", PageSize);
                // The procedure's RETURN value is captured through this parameter and carries the
                // total row count for paging.
                par.Add("@vCount", 0, DbType.Int32, ParameterDirection.ReturnValue);

                using (DbContext dbHelper = DbContext.OpenConnection(As.DBType.IxroRix, ControllerContext))
                {
                    data = dbHelper.ExecuteDataTable("P_Basic_GetPercentageRuleDataList", par, null, null, CommandType.StoredProcedure);
                    // The return value is read only after ExecuteDataTable has consumed the
                    // results, since it is not available before the command finishes.
                    count = par.Get<int>("@vCount");
                }

                webResResult.Success("");
                // The page of rows is added first and the total second; clients read them by that
                // position.
                webResResult.AddObj(data);
                webResResult.AddObj(count);

                return JsonConvert.SerializeObject(webResResult);
            }
            catch (Exception e)
            {
                LogHelper.WriteExLog("GetPercentageRuleDataList", e.ToString());
                webResResult.AddMessage(e.ToString());
                // The catch path adds an empty table and a zero count, keeping the same two-object
                // shape as a successful call.
                webResResult.AddObj(new DataTable());
                webResResult.AddObj(0);
                return JsonConvert.SerializeObject(webResResult);
            }
        }

        /// <summary>
        /// 根据ID删除折让单
        /// </summary>
        /// <param name="PercentageBillID"></param>
        /// <returns></returns>
        public string DeletePercentageRuleById(string PercentageBillID)
        {
            WebResResult webResResult = new WebResResult();
            webResResult.Success("");

            try
            {
                List<DapperCommandInfo> ListDapperCommandInfoParam = new List<DapperCommandInfo>();
                // Detail rows for salesmen and items are deleted before the bill row they belong
                // to; the list order is the execution order.
                ListDapperCommandInfoParam.Add(new DapperCommandInfo()
                {
                    CommandText = "Delete from T_PercentageBillDetSalesman where PercentageBillID=@PercentageBillID",
                    param = new
                    {
                        PercentageBillID
                    },
                });
                ListDapperCommandInfoParam.Add(new DapperCommandInfo()
                {
                    CommandText = "Delete from T_PercentageBillDetItem where PercentageBillID=@PercentageBillID",
                    param = new
                    {
                        PercentageBillID
                    },
                });
                ListDapperCommandInfoParam.Add(new DapperCommandInfo()
                {
                    CommandText = "Delete from T_PercentageBill where PercentageBillID=@PercentageBillID",
                    param = new
                    {
                        PercentageBillID
                    },
                });

                using (DbContext dbHelper = DbContext.OpenConnection(As.DBType.IxroRix, ControllerContext))
                {
                    try
                    {
                        // All three deletes run in this one transaction, so either the bill and
                        // its details disappear together or none of them do.
                        IDbTransaction transaction = dbHelper.BeginTransaction();
                        dbHelper.ExecuteUseTran(ListDapperCommandInfoParam, transaction);
                        webResResult.Success("删除成功！");
                        dbHelper.Commit();
                    }
                    catch (Exception)
                    {
                        // On failure the transaction is rolled back and the exception rethrown, so
                        // the outer catch logs it; that catch then resets the status with an empty
                        // Success call, replacing this message.
                        webResResult.Success("删除失败！");
                        if (dbHelper.RollBack())
                        {
                            dbHelper.Commit();//事务回滚仍需要提交事务
                        }
                        throw;
                    }
                }

                return JsonConvert.SerializeObject(webResResult);
            }
            catch (Exception e)
            {
                LogHelper.WriteExLog("DeletePercentageRulyById", e.ToString());
                webResResult.Success("");
                webResResult.AddMessage(e.ToString());
                return JsonConvert.SerializeObject(webResResult);
            }
        }

        /// <summary>
        /// 根据折让单ID获取适用业务员列表
        /// </summary>
        /// <param name="PercentageBillID"></param>
        /// <returns></returns>
        public string GetApplicableSalesmanListById(string PercentageBillID)
        {
            WebResResult webResResult = new WebResResult();
            webResResult.Success("");
            DataTable data = new DataTable();
            try
            {
                StringBuilder sql = new StringBuilder();
                sql.Append(" SELECT s.SalesManName, ");
                sql.Append("s.SalesManID ");
                sql.Append("FROM t_salesman AS s INNER JOIN (SELECT * FROM T_PercentageBillDetSalesman ");
                // The detail table stores the salesman's ID in DBIndex; the inner join drops
                // detail rows whose ID has no t_salesman row, and a salesman listed twice for the
                // bill appears twice.
                sql.Append("WHERE PercentageBillID=@PercentageBillID) AS a ON s.SalesmanID = a.DBIndex ");

                using (DbContext dbHelper = DbContext.OpenConnection(As.DBType.IxroRix, ControllerContext))
                {
                    // The bill ID is passed as a parameter, not concatenated into the SQL text.
                    data = dbHelper.ExecuteDataTable(sql.ToString(), new { PercentageBillID }, null, null, CommandType.Text);
                }

                webResResult.Success("");
                webResResult.AddObj(data);

                return JsonConvert.SerializeObject(webResResult);
            }
            catch (Exception e)
            {
                LogHelper.WriteExLog("GetPercentageRuleDataList", e.ToString());
                webResResult.AddMessage(e.ToString());
                // The error path returns an empty table plus a zero, one more object than the
                // success path adds.
                webResResult.AddObj(new DataTable());
                webResResult.AddObj(0);
                return JsonConvert.SerializeObject(webResResult);
            }
        }

    }
}
