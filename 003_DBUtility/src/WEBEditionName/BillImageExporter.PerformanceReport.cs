/*
 * Builds one T-SQL batch for a paged per-store performance report and runs it, returning the
 * requested page and passing the total row count back through the ref parameter. A first
 * connection reads a category setting that picks the service-type filter. The model's brand, date,
 * settle-date, category and sort values then become SQL fragments, with EscapeSql doubling quotes
 * in user text. The batch fills a #result temp table with one row per store, adds counts and
 * amount sums to it, and ends with a count query and a ROW_NUMBER page query. The second
 * connection runs the batch and reads those two result sets.
 */
using System;
using Model;
using Dapper;
using System.Data;
using System.Linq;
using CMAPIHelper;
using static Model.Web_Query;
using System.Data.Common;

namespace DBUtility.WEBEditionName
{
    partial class BillImageExporter : BaseWEBEditionName
    {
        /// <summary>
        /// 查询绩效统计报表
        /// </summary>
        /// <param name="model"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public override DataTable GetPerformanceReportData(GetPerformanceReportDataModel model, ref int total, string DBName)
        {
            // The null timeout is passed to both database calls, so the DbContext decides what no
            // timeout value means.
            int? timeout = null;
            DataTable dt = new DataTable();
            // This placeholder array is replaced by whatever QueryDataSet returns.
            DataTable[] dataSet = new DataTable[2];

            string sql = string.Empty;
            // The returned fragment is placed directly after WHERE on pi_svi_dim_store in several
            // subqueries, so it must be a complete boolean condition.
            string value = AuthorityHelper.GetReportSelfQuerySql(this, DBName, ConstEntries.EXPORT_CURRENT_L);
            string suffix = string.Empty;
            string brandWhere = string.Empty;
            string itemCategory = string.Empty;
            string typeWhere = string.Empty;
            string dateRangeWhere = string.Empty;
            string brandSelect = string.Empty;
            string dateWhere = string.Empty;
            string detailDateWhere = string.Empty;
            string orderField, orderDirection, mainFilter, detailFilter;

            //第一步：新建DbContext的con连接对象
            using (DbContext con = Db_Context.Context(DB_Context.ServiceDB, DBName))
            {
                // The query has no ORDER BY, so if the table holds several rows it does not fix
                // which row's category is read.
                string configSql = string.Format(@"SELECT TOP 1 SY_IR_ITEM_CATEGORY FROM dealer_report_009 WITH(NOLOCK)");
                itemCategory = con.ExecuteSingle<string>("returnDT", configSql, null, null, timeout, CommandType.Text);

                // Only the exact value "L01" narrows items to service type M01; any other value,
                // including null when the table is empty, allows the six types M01 to M06.
                if (itemCategory == "L01")
                {
                    typeWhere = string.Format(@" AND m.jm_il_service_type = 'M01'");
                }
                else
                {
                    typeWhere = string.Format(@" AND m.jm_il_service_type IN ('M01','M02','M03','M04','M05','M06')");
                }
            }

            if (!string.IsNullOrEmpty(model.Brand))
            {
                // Quotes are doubled before commas are turned into list separators, so a Brand of
                // A,B'C becomes A','B''C and yields IN ('A','B''C').
                string brands = EscapeSql(model.Brand).Replace(",", "','");
                brandWhere = " AND m.jm_il_rev_brand IN ('" + brands + "')";
                brandSelect = " AND r.brand_name IN ('" + brands + "')";
            }

            if (!string.IsNullOrEmpty(model.StartDate) && !string.IsNullOrEmpty(model.EndDate))
            {
                // Adding the reception range to brandWhere makes every query that uses brandWhere
                // also keep only items received in that range.
                brandWhere += string.Format(@" AND m.jm_il_reception_time BETWEEN '" + EscapeSql(model.StartDate) + "' AND '" + EscapeSql(model.EndDate) + "'");
                dateRangeWhere = string.Format(@" AND m.jm_il_reception_time BETWEEN '" + EscapeSql(model.StartDate) + "' AND '" + EscapeSql(model.EndDate) + "'");
            }

            // Without a SortKey the page is ordered by store id ascending. With a SortKey, any
            // SortOrder other than "desc" sorts ascending, and an unknown key falls back to store
            // id.
            orderField = "r.depoid";
            orderDirection = string.Empty;
            if (!string.IsNullOrEmpty(model.SortKey))
            {
                orderDirection = model.SortOrder == "desc" ? " DESC" : " ASC";
                switch (model.SortKey)
                {
                    case "depoAlias":
                        orderField = "r.depoAlias";
                        break;
                    case "workCount":
                        orderField = "r.workCount";
                        break;
                    case "receptionCount":
                        orderField = "r.receptionCount";
                        break;
                    case "outputValue":
                        orderField = "r.outputValue";
                        break;
                    case "partsValue":
                        orderField = "r.partsValue";
                        break;
                    case "hourValue":
                        orderField = "r.hourValue";
                        break;
                    default:
                        orderField = "r.depoid";
                        break;
                }
            }

            // When both settle dates are given, settle time filters both the main and detail
            // queries, and the reception range is not used here.
            if (!string.IsNullOrEmpty(model.SettleStartDate) && !string.IsNullOrEmpty(model.SettleEndDate))
            {
                dateWhere = string.Format(@" AND m.jm_il_settle_time BETWEEN '" + EscapeSql(model.SettleStartDate) + "' AND '" + EscapeSql(model.SettleEndDate) + "'");
                detailDateWhere = string.Format(@" AND m.jm_il_settle_time BETWEEN '" + EscapeSql(model.SettleStartDate) + "' AND '" + EscapeSql(model.SettleEndDate) + "'");
            }

            // Reception dates are used only when both settle dates are empty. The detail filter
            // then also requires jm_il_detail_status = '1'.
            if (string.IsNullOrEmpty(model.SettleStartDate) && string.IsNullOrEmpty(model.SettleEndDate) && !string.IsNullOrEmpty(model.StartDate) && !string.IsNullOrEmpty(model.EndDate))
            {
                dateWhere = string.Format(@" AND m.jm_il_reception_time BETWEEN '" + EscapeSql(model.StartDate) + "' AND '" + EscapeSql(model.EndDate) + "'");
                detailDateWhere = string.Format(@" AND m.jm_il_reception_time BETWEEN '" + EscapeSql(model.StartDate) + "' AND '" + EscapeSql(model.EndDate) + "' AND m.jm_il_detail_status = '1'");
            }

            // The category authority condition is appended to both fragments, so it also reaches
            // the IN subqueries built from them.
            if (!string.IsNullOrEmpty(model.Category))
            {
                dateWhere += AuthorityHelper.GetReportItemAuthoritySql(this, true, "JM_IL_REV_BRAND", model.Category);
                detailDateWhere += AuthorityHelper.GetReportItemAuthoritySql(this, true, "JM_IL_REV_BRAND", model.Category);
            }

            // Each filter checks the item ids against a subquery that reuses the same date
            // fragment, keeping the outer and inner date conditions the same.
            mainFilter = string.Format(@" FROM jm_item_list m WITH(NOLOCK) WHERE m.jm_il_status = '1' " + dateWhere + " " + typeWhere + " AND m.jm_il_id IN (SELECT m.jm_il_id FROM jm_item_list m WITH(NOLOCK) WHERE 1 = 1 " + dateWhere + ")");
            detailFilter = string.Format(@" FROM jm_item_list m WITH(NOLOCK) WHERE m.jm_il_status = '1' " + detailDateWhere + " " + typeWhere + " AND m.jm_il_id IN (SELECT m.jm_il_id FROM jm_item_list m WITH(NOLOCK) WHERE 1 = 1 " + detailDateWhere + ")");

            // Dropping any existing #result first lets the batch run again on a session where the
            // table still exists.
            sql = string.Format(@" IF OBJECT_ID('tempdb..#result') IS NOT NULL DROP TABLE #result;
                                CREATE TABLE #result(depoid NVARCHAR(50), depoAlias NVARCHAR(100), brand_name NVARCHAR(100), workCount INT, receptionCount INT, outputValue DECIMAL(18,2), partsValue DECIMAL(18,2), hourValue DECIMAL(18,2));");
            // #work holds the number of matching item rows per store.
            sql += string.Format(@" SELECT m.depoid, COUNT(1) AS workCount INTO #work " + mainFilter + " " + brandWhere + " GROUP BY m.depoid;");
            // A store is inserted only if it is enabled, has a name, passes the authority
            // condition, and has at least one item matching the main and brand filters. Its count
            // and amount columns start as NULL.
            sql += string.Format(@" INSERT INTO #result(depoid, depoAlias, brand_name)
                                SELECT DISTINCT depoid, name, brand_name FROM pi_svi_dim_store WITH (NOLOCK) WHERE " + value +
                                " AND name IS NOT NULL AND depoid IN (SELECT depoid FROM pi_svi_dim_store WITH (NOLOCK) WHERE " + value +
                                ") AND brand_name IN (SELECT brand_name FROM pi_svi_dim_store WITH (NOLOCK) WHERE " + value +
                                ") AND ENABLE = 1 AND brand_id IN (SELECT brand_id FROM pi_svi_dim_store WITH (NOLOCK) WHERE " + value +
                                ") AND depoid IN (SELECT m.depoid " + mainFilter + " " + brandWhere + ");");
            sql += string.Format(@" SELECT m.depoid, SUM(m.jm_il_reception_num) AS receptionCount INTO #reception " + mainFilter + " " + brandWhere + " GROUP BY m.depoid;");
            // LEFT JOINs leave workCount or receptionCount NULL for a store that has no rows in
            // #work or #reception.
            sql += string.Format(@" UPDATE r SET r.workCount = w.workCount, r.receptionCount = c.receptionCount FROM #result r LEFT JOIN #work w ON r.depoid = w.depoid LEFT JOIN #reception c ON r.depoid = c.depoid WHERE r.depoid IN (SELECT m.depoid " + mainFilter + " " + brandWhere + ");");

            // There are three passes, using the suffixes _main, _level2_sub and _level3_sub. Each
            // pass builds the same three sums and writes them into #result again.
            for (int level = 1; level < 4; level++)
            {
                if (level == 1)
                {
                    suffix = "_main";
                }
                else
                {
                    suffix = "_level" + level.ToString() + "_sub";
                }

                // The INNER JOIN update only touches stores that have output rows, so other stores
                // keep their earlier value, which is NULL on the first pass.
                sql += string.Format(@" SELECT m.depoid, SUM(m.jm_il_amount) AS outputValue INTO #output" + suffix + " " + detailFilter + " " + dateRangeWhere + " GROUP BY m.depoid; UPDATE r SET r.outputValue = o.outputValue FROM #result r INNER JOIN #output" + suffix + " o ON r.depoid = o.depoid; DROP TABLE #output" + suffix + ";");
                // Parts sums join items to the store table, so the store authority condition
                // applies here as well as the detail filter.
                sql += string.Format(@" SELECT s.depoid, SUM(m.jm_il_parts_amount) AS partsValue INTO #parts" + suffix + " FROM pi_svi_dim_store s WITH (NOLOCK) INNER JOIN jm_item_list m WITH(NOLOCK) ON s.depoid = m.depoid WHERE " + value +
                                    " AND s.brand_name IN (SELECT brand_name FROM pi_svi_dim_store WITH (NOLOCK) WHERE " + value +
                                    ") AND s.brand_id IN (SELECT brand_id FROM pi_svi_dim_store WITH (NOLOCK) WHERE " + value +
                                    ") AND s.depoid IN (SELECT depoid FROM pi_svi_dim_store WITH (NOLOCK) WHERE " + value +
                                    ") AND m.jm_il_id IN (SELECT m.jm_il_id " + detailFilter + ") " + dateRangeWhere + " GROUP BY s.depoid; UPDATE r SET r.partsValue = p.partsValue FROM #result r INNER JOIN #parts" + suffix + " p ON r.depoid = p.depoid; DROP TABLE #parts" + suffix + ";");
                sql += string.Format(@" SELECT m.depoid, SUM(m.jm_il_hour_amount) AS hourValue INTO #hour" + suffix + " " + detailFilter + " " + dateRangeWhere + " GROUP BY m.depoid; UPDATE r SET r.hourValue = h.hourValue FROM #result r INNER JOIN #hour" + suffix + " h ON r.depoid = h.depoid;");
                // The PRINT sends only an informational message, which does not add a result
                // table.
                sql += string.Format(@" DELETE FROM #hour" + suffix + " WHERE depoid NOT IN (SELECT m.depoid " + detailFilter + " " + dateRangeWhere + "); DROP TABLE #hour" + suffix + "; PRINT '#hour" + suffix + "';");
            }

            // The inner Format fills the brand filter, sort and row bounds. For example, Page 2
            // with PageSize 20 gives RowNo 21 to 40. The count query uses the same brand filter,
            // so the total matches the rows that can be paged.
            sql += string.Format(string.Format(@" SELECT COUNT(1) AS ROWCOUNT FROM #result r WHERE 1 = 1 {0};
                                SELECT * FROM (SELECT ROW_NUMBER() OVER(ORDER BY {1}) AS RowNo, r.* FROM #result r WHERE 1 = 1 {2}) t
                                WHERE t.RowNo BETWEEN {3} AND {4};",
                                brandSelect, orderField + orderDirection, brandSelect, (model.Page - 1) * model.PageSize + 1, model.Page * model.PageSize));

            //第二步：获取数据
            using (DbContext context = Db_Context.Context(DB_Context.ServiceDB, DBName))
            {
                dataSet = context.QueryDataSet(sql, null, null, timeout, CommandType.Text);

                // If fewer than two tables come back, total keeps its incoming value and an empty
                // DataTable is returned.
                if (dataSet.Count() > 1)
                {
                    // The first table holds a single cell, the ROWCOUNT from #result.
                    total = int.Parse(dataSet[0].Rows[0][0].ToString());

                    dt = dataSet[1];
                }
            }

            return dt;
        }

        /// <summary>
        /// Doubles each single quote so the text can go inside a quoted SQL literal, turning O'Neil
        /// into O''Neil. Null input is returned as null.
        /// </summary>
        private static string EscapeSql(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }
    }
}
