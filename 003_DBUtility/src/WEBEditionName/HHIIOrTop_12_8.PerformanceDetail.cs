/*
 * Builds one SQL batch for the performance detail report, runs it and returns a single page of
 * rows along with the overall row count. A configuration lookup first picks which table's flag
 * column the query refers to. Filter fragments are then assembled from the keyword, the entry date
 * range, the check date range, the organization ids and the model, with single quotes doubled. A
 * count part and then four detail parts are appended to the text, which is sent as one query. The
 * first result set supplies the total and the second is returned.
 */
using System;
using System.Data;
using System.Linq;
using Model;
using Dapper;
namespace DBUtility.WEBEditionName
{
    partial class HHIIOrTop_12_8 : BaseWEBEditionName
    {
        #region 绩效详细表
        /// <summary>
        /// 绩效详细表
        /// </summary>
        /// <returns>返回绩效详细表</returns>
        public override DataTable GetPerformanceReportDetailData(Web_Query.GetPerformanceReportDataModel model, ref int total, string DBName)
        {
            DataTable dt = new DataTable();
            string sql = string.Empty;
            DataTable[] detailDT;
            // This fragment comes from the edition and the database name, and it is inserted into
            // the count part and into every detail part.
            string sqlWhere = CommonFuncation.GetSqlWhere(this, DBName, EnumHelper.ToDescription(SQLJOINWHERE.PERFORMANCEREPORTDETAIL));
            string calFiled = string.Empty;
            string keyWordWhere = string.Empty;
            string switchType = string.Empty;
            string CalibrationValueLabelFiled = string.Empty;//检定标识字段
            string dateWhere = string.Empty;
            string keyWordCountWhere = string.Empty;
            string countWhere = string.Empty;
            string detailWhere = string.Empty;
            string countLabelWhere, detailLabelWhere;
            using (DbContext dbContext = new DbExtend().GetWriteContext(DBName))
            {
                string configName = string.Format("");
                // The flag column from the label table is used only when this value equals the Yes
                // description. Any other result, including null, selects the calibration record
                // table.
                switchType = dbContext.ExecuteSingle<string>(EnumCVConfig.SwitchEffect.GetDescription(), configName, null, null, null, CommandType.Text);//获取提交检定结果时是检定表单还是原始记录
                if (switchType == EnumSwitchEffect.Yes.GetDescription())
                {
                    CalibrationValueLabelFiled = EnumHelper.ToDescription(EnumTableName.CalibrationValueLabel) + "." + EnumHelper.ToDescription(CalibrationValueLabel.BiaoShi);
                }
                else
                {
                    CalibrationValueLabelFiled = EnumHelper.ToDescription(TableName.NOCQCalibrationRecord) + "." + EnumHelper.ToDescription(CalibrationRecord.BiaoShi);
                }
            }
            if (!string.IsNullOrEmpty(model.KeyWord))
            {
                // The keyword is embedded directly into the SQL text, so single quotes are doubled
                // to keep it inside its literal.
                keyWordWhere = "" + model.KeyWord.Replace("'", "''") + "";
                keyWordCountWhere = "" + model.KeyWord.Replace("'", "''") + "";
            }
            string startTime = EscapeSqlLiteral(model.StartTime);
            string endTime = EscapeSqlLiteral(model.EndTime);
            string checkStartTime = EscapeSqlLiteral(model.CheckStartTime);
            string checkEndTime = EscapeSqlLiteral(model.CheckEndTime);
            string meterModel = EscapeSqlLiteral(model.Model);
            // The entry date range is applied only when both ends are given; a single bound is
            // ignored.
            if (!string.IsNullOrEmpty(model.StartTime) && !string.IsNullOrEmpty(model.EndTime))
            {
                keyWordWhere = keyWordWhere + string.Format("" + startTime + "" + endTime + "");
                dateWhere = string.Format("" + startTime + "" + endTime + "");
            }
            if (!string.IsNullOrEmpty(model.CheckStartTime) && !string.IsNullOrEmpty(model.CheckEndTime))
            {
                countWhere = string.Format("" + checkStartTime + "" + checkEndTime + "");
                detailWhere = string.Format("" + checkStartTime + "" + checkEndTime + "");
            }
            // The check range takes priority. If both check dates are empty, the entry dates are
            // used instead. If only one check date is set, neither branch runs: for example,
            // CheckStartTime set with CheckEndTime empty leaves both filters with no date
            // condition.
            if (string.IsNullOrEmpty(model.CheckStartTime) && string.IsNullOrEmpty(model.CheckEndTime))
            {
                countWhere = string.Format("" + startTime + "" + endTime + "");
                detailWhere = string.Format("" + startTime + "" + endTime + "");
            }
            if (!string.IsNullOrEmpty(model.OrganizationIds))
            {
                countWhere = countWhere + GetInCondition(true, "", model.OrganizationIds);
                detailWhere = detailWhere + GetInCondition(true, "", model.OrganizationIds);
            }
            if (!string.IsNullOrEmpty(model.Model))
            {
                countWhere = countWhere + string.Format("" + meterModel + "");
                detailWhere = detailWhere + string.Format("" + meterModel + "");
            }
            // Each filter string appears twice, once on each side of the chosen flag column.
            countLabelWhere = string.Format("" + countWhere + "" + CalibrationValueLabelFiled + "" + countWhere + "");
            detailLabelWhere = string.Format("" + detailWhere + "" + CalibrationValueLabelFiled + "" + detailWhere + "");
            sql = string.Format("");
            sql = sql + string.Format("" + countLabelWhere + "" + keyWordWhere + "");
            sql = sql + string.Format("" + sqlWhere + "" + countLabelWhere + "" + keyWordWhere + "");
            // Four passes, with page running from 0 to 3. This counter is separate from
            // model.Page.
            int page = 0;
            while (page < 4)
            {
                if (page == 0)
                {
                    // Pass 0 uses an empty suffix, and passes 1 to 3 build the suffix from the
                    // counter.
                    calFiled = "";
                }
                else
                {
                    calFiled = "" + page.ToString() + "";
                }

                sql = sql + string.Format("" + calFiled + "" + calFiled + "" + detailLabelWhere + "" + dateWhere + "" + calFiled + "" + calFiled + "");
                sql = sql + string.Format("" + calFiled + "" + sqlWhere + "" + detailLabelWhere + "" + dateWhere + "" + calFiled + "" + calFiled + "");
                page = page + 1;
            }
            // The row bounds are 1-based and inclusive. For example, Page 3 with PageSize 20 gives
            // rows 41 to 60.
            sql = sql + string.Format(string.Format("", keyWordCountWhere, keyWordCountWhere, (model.Page - 1) * model.PageSize + 1, model.Page * model.PageSize));
            using (DbContext dbContext = new DbExtend().GetWriteContext(DBName))
            {
                detailDT = dbContext.QueryDataSet(sql, null, null, null, CommandType.Text);
                // With fewer than two result sets, total keeps its incoming value and an empty
                // table is returned.
                if (detailDT.Count() > 1)
                {
                    // The count is read from the first cell of the first result set as text and
                    // then converted to an integer.
                    total = Convert.ToInt32(detailDT[0].Rows[0][0].ToString());
                    dt = detailDT[1];
                }
            }
            return dt;
        }

        private static string EscapeSqlLiteral(string value)
        {
            // Null is returned unchanged so that the callers' IsNullOrEmpty checks on the model
            // still behave the same way.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
