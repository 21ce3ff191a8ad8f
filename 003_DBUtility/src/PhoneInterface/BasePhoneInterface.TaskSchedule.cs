/*
 * Builds an optional filter from the year code and year ID strings, queries T_TaskScheduleYear in
 * the database named by DbName, and returns the first result table.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// 计划列表
        /// </summary>
        public DataTable GetTaskScheduleYearList(string DbName, string YearCode, string YearID)
        {
            string sql = string.Empty;
            long yearCodeValue;
            // Only text that parses as a long is appended, so non-numeric input is dropped rather
            // than put into the SQL.
            if (!string.IsNullOrEmpty(YearCode) && long.TryParse(YearCode, out yearCodeValue))
            {
                sql = sql + string.Format(" AND PlanYearCode = {0}", yearCodeValue);
            }
            long yearIdValue;
            if (!string.IsNullOrEmpty(YearID) && long.TryParse(YearID, out yearIdValue))
            {
                sql = sql + string.Format(" AND YearID = {0}", yearIdValue);
            }
            // With no usable filter, the query falls back to the server date's year, so it never
            // returns every year.
            if (string.IsNullOrEmpty(sql))
            {
                DateTime nowDatetime = DateHelper.GetServerDate();
                sql = sql + string.Format(" AND PlanYearCode = {0}", nowDatetime.Year);
            }
            // WHERE 1=1 lets every condition begin with AND.
            string strWhere = string.Format(@"SELECT * FROM T_TaskScheduleYear WHERE 1=1 {0}", sql);

            DataSet ds = DbHelperSQLite.ExecuteDataset(DbName, CommandType.Text, strWhere);
            return ds.Tables[0];
        }
    }
}
