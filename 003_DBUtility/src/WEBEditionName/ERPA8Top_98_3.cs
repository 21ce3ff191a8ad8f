/*
 * Builds one SQL batch for a paged performance detail report and runs it against the business
 * database named by DBName. A first connection reads one setting that picks which value columns
 * the report uses, and a second connection runs the assembled batch. Model filters become WHERE
 * fragments, with each text value passed through EscapeSqlValue before it is spliced in, and a
 * main query and a per-period detail query share these fragments. The caller gets the total row
 * count through the ref parameter and the requested page as the returned table.
 */
namespace DBUtility.WEBEditionName
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Data.SqlClient;
	using System.Linq;
	using Model;
	using static Model.Web_Query;
	using Singletons;

	internal partial class ERPA8Top_98_3 : BaseWEBEditionName
	{

		/// <summary>
		/// When the batch yields no result sets, this returns an empty table and leaves total
		/// unchanged. Otherwise total comes from the first cell of the first result set and the
		/// rows come from the second result set.
		/// </summary>
		public override DataTable GetPerformanceReportDetailData(GetPerformanceReportDataModel model, ref int total, string DBName)
		{
			int? CommandTimeout = null;
			DataTable dataTable = new DataTable();
			string sql = string.Empty;
			DataTable[] dataTables = new DataTable[0];
			// The data-right condition for the user is spliced into the main part of the batch and
			// again into each period block.
			string UserInfo = GetDataRightCondition(DBName, StringResources.Get(1464660));
			string PeriodField = string.Empty;
			string GroupIDWhere = string.Empty;
			string DateWhere = string.Empty;
			string OuterDepartWhere = string.Empty;
			string MainWhere = string.Empty;
			string DetailWhere = string.Empty;
			string GetValueFields = string.Empty;
			string MainQuery;
			string DetailQuery;
			DbContext BusinessDb = BaseService.GetDbContext(BaseService.BusinessDB, DBName);
			// This connection is disposed before the batch is built, so the setting is read on its
			// own connection once per call.
			try
			{
				string VolumeSql = string.Format(StringResources.Get(1464681));
				CommandTimeout = null;
				string SetSellVolumeValue = DapperExtensions.ExecuteSingle<string>(BusinessDb, StringResources.Get(1465147), VolumeSql, null, null, CommandTimeout, CommandType.Text);

				// The setting's string value chooses one of two value-field fragments, and both
				// the main and detail queries select that fragment.
				if (SetSellVolumeValue == StringResources.Get(1465172))
				{
					GetValueFields = string.Format(StringResources.Get(1465203));
				}
				else
				{
					GetValueFields = string.Format(StringResources.Get(1465226));
				}
			}
			finally
			{
				if (BusinessDb != null) ((IDisposable)BusinessDb).Dispose();
			}

			if (!string.IsNullOrEmpty(model.DepartID))
			{
				// Both department fragments use the same escaped and rewritten department ID. One
				// filters the grouped parts of the batch and the other filters the outer paged
				// selection.
				GroupIDWhere = string.Format(StringResources.Get(1465255), EscapeSqlValue(model.DepartID).Replace(StringResources.Get(97778), StringResources.Get(97781)), StringResources.Get(97788));
				OuterDepartWhere = string.Format(StringResources.Get(1465336), EscapeSqlValue(model.DepartID).Replace(StringResources.Get(97778), StringResources.Get(97781)), StringResources.Get(97788));
			}
			if (!string.IsNullOrEmpty(model.StartTime) && !string.IsNullOrEmpty(model.EndTime))
			{
				DateWhere = string.Format(StringResources.Get(1466784) + EscapeSqlValue(model.StartTime) + StringResources.Get(211539) + EscapeSqlValue(model.EndTime) + StringResources.Get(45618));
				// The time range also narrows the grouping filter, and DateWhere is reused on its
				// own inside every period block.
				GroupIDWhere += DateWhere;
			}
			// When both dates are given, the main and detail queries share one identical range
			// fragment.
			if (!string.IsNullOrEmpty(model.StartDate) && !string.IsNullOrEmpty(model.EndDate))
			{
				MainWhere = string.Format(StringResources.Get(1466895) + EscapeSqlValue(model.StartDate) + StringResources.Get(211539) + EscapeSqlValue(model.EndDate) + StringResources.Get(45618));
				DetailWhere = string.Format(StringResources.Get(1466895) + EscapeSqlValue(model.StartDate) + StringResources.Get(211539) + EscapeSqlValue(model.EndDate) + StringResources.Get(45618));
			}
			if (string.IsNullOrEmpty(model.StartDate) && !string.IsNullOrEmpty(model.EndDate))
			{
				MainWhere = string.Format(StringResources.Get(1466992) + EscapeSqlValue(model.StartTime) + StringResources.Get(211539) + EscapeSqlValue(model.EndTime) + StringResources.Get(1467262));
				DetailWhere = string.Format(StringResources.Get(1466992) + EscapeSqlValue(model.StartTime) + StringResources.Get(211539) + EscapeSqlValue(model.EndTime) + StringResources.Get(1467460));
			}
			if (!string.IsNullOrEmpty(model.SalesRegionID))
			{
				// Region and product filters are appended to whatever date fragment was set, so
				// they still apply when no date range is given.
				MainWhere += GetInCondition(IntConstants.Get(55200) != 0, StringResources.Get(1467660), model.SalesRegionID);
				DetailWhere += GetInCondition(IntConstants.Get(55204) != 0, StringResources.Get(1467660), model.SalesRegionID);
			}
			if (!string.IsNullOrEmpty(model.ProductName))
			{
				MainWhere += string.Format(string.Format(StringResources.Get(1527578), EscapeSqlValue(model.ProductName), StringResources.Get(211736)));
				DetailWhere += string.Format(string.Format(StringResources.Get(1527578), EscapeSqlValue(model.ProductName), StringResources.Get(211736)));
			}

			// Each where fragment appears twice in its query, once before and once after the value
			// fields, so any change to a filter must suit both positions.
			MainQuery = string.Format(StringResources.Get(1527621) + MainWhere + StringResources.Get(1527975) + GetValueFields + StringResources.Get(1468782) + MainWhere + StringResources.Get(1468787));
			DetailQuery = string.Format(StringResources.Get(1527621) + DetailWhere + StringResources.Get(1527975) + GetValueFields + StringResources.Get(1468782) + DetailWhere + StringResources.Get(1468787));

			sql = string.Format(StringResources.Get(1528295));
			sql += string.Format(StringResources.Get(1537337) + MainQuery + StringResources.Get(1550765) + GroupIDWhere + StringResources.Get(1551929));
			sql += string.Format(StringResources.Get(1552479) + UserInfo + StringResources.Get(1554183) + MainQuery + StringResources.Get(1492363) + GroupIDWhere + StringResources.Get(1554805));
			// Each period step appends two blocks, with the bounds and step taken from
			// IntConstants. The period equal to IntConstants.Get(55364) uses a fixed field name
			// instead of one formatted from the period number.
			for (int Period = IntConstants.Get(55360); Period < IntConstants.Get(55492); Period += IntConstants.Get(55488))
			{
				if (Period == IntConstants.Get(55364))
				{
					PeriodField = StringResources.Get(1495249);
				}
				else
				{
					PeriodField = string.Format(StringResources.Get(1495308), Period.ToString(), StringResources.Get(1495367));
				}
				sql += string.Format(StringResources.Get(1555071) + PeriodField + StringResources.Get(1566371) + PeriodField + StringResources.Get(1571563) + DetailQuery + StringResources.Get(1573197) + DateWhere + StringResources.Get(1512664) + PeriodField + StringResources.Get(1518119) + PeriodField + StringResources.Get(1574641));
				sql += string.Format(StringResources.Get(1575451) + PeriodField + StringResources.Get(1577513) + UserInfo + StringResources.Get(1578899) + DetailQuery + StringResources.Get(1517998) + DateWhere + StringResources.Get(1512664) + PeriodField + StringResources.Get(1518119) + PeriodField + StringResources.Get(1579925));
			}
			// Row bounds are 1-based and inclusive. For example, Page 3 with PageSize 20 gives
			// rows 41 to 60.
			sql += string.Format(string.Format(StringResources.Get(1580453), OuterDepartWhere, OuterDepartWhere, (model.Page - 1) * model.PageSize + 1, model.Page * model.PageSize));

			DbContext QueryDb = BaseService.GetDbContext(BaseService.BusinessDB, DBName);
			try
			{
				CommandTimeout = null;
				// The batch runs with no parameters because every value is already written into
				// the SQL text.
				dataTables = DapperExtensions.ExecuteDataTables(QueryDb, sql, null, null, CommandTimeout, CommandType.Text);
				if (dataTables.Count() > 0)
				{
					total = Convert.ToInt32(dataTables[0].Rows[0][0].ToString());
					dataTable = dataTables[1];
				}
			}
			finally
			{
				if (QueryDb != null) ((IDisposable)QueryDb).Dispose();
			}
			return dataTable;
		}

		/// <summary>
		/// Doubles each single quote so that a value stays inside a quoted SQL literal, so it's
		/// becomes it''s. A null value is returned as null.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
