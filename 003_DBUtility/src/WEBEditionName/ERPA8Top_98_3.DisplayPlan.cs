/*
 * Runs two read-only queries for display-plan data against a database chosen by name, and returns
 * each result as a DataTable. Both methods open a context from the web connection setting plus the
 * database name, pass values as named SQL parameters, and dispose the context before returning.
 * The first method stacks two branches with UNION ALL. Both branches walk from account-book rows
 * through act-bill links to display bills, plans, replays, playback and cost rows, and the outer
 * select reduces each joined row to a single 1. The second method narrows a shared SQL constant to
 * one agreement bill.
 */
using System.Linq;
using System.Text;
using System.Data;

namespace DBUtility.WEBEditionName
{
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        /// <summary>
        /// 获取查询条数
        /// </summary>
        /// <param name="DisplayBillID">显示单Id号</param>
        /// <param name="DBName">数据库名称</param>
        public override DataTable GetDisplayPlanOfBTypeData(string DisplayBillID, string DBName)
        {
            // The using block disposes the context on exit, so the query must finish and fill the
            // DataTable before the method returns.
            using (DbContext dbContext = DbContextFactory.CreateContext(ConfigHelper.GetAppSettings(ParameterKey.WebDbConn), DBName))
            {
                StringBuilder strSqlText = new StringBuilder();

                // The property name of this anonymous object must match @DisplayBillId in the SQL,
                // because that is how the value is bound as a parameter.
                object parameters = new { DisplayBillId = DisplayBillID };

                // UNION ALL keeps duplicate rows, and each LEFT JOIN can multiply rows. For
                // example, one display bill with two replays, each with one playback and one cost
                // row, yields 2 rows from a branch. If the other branch adds 1 row, the table has
                // 3 rows of 1. The WHERE test on T4 drops any account row without a matching
                // display bill, as an inner join would. The second branch links through the
                // TV-station act bill and also requires cost price type code 3.
                strSqlText.AppendLine("Select 1 from (")
                    .AppendLine(" SELECT 1  id")
                    .AppendLine($" from {ConstDictionary.ERPCurrentSchema}. ACT_AccountBook_Top t1 with(nolock)                 ")
                    .AppendLine($"LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_DisplayPlanAndActBill T6 WITH ( NOLOCK ) ON T1.AccountID = T6.ActAccountBillId")
                    .AppendLine($"LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_AdvertisementDisplayBill T4 WITH ( NOLOCK ) ON T6.DisplayBillID = T4.AdvertisementDisplayBillId")
                    .AppendLine($"LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_DisplayPlan T5 WITH ( NOLOCK ) ON T5.DisplayBillID = T4.AdvertisementDisplayBillId")
                    .AppendLine($"LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_DisplayPlanReplayInfo T7 WITH ( NOLOCK ) ON T5.DisplayPlanId = T7.DisplayPlanId")
                    .AppendLine($"LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_PlaybackSituation T8 WITH ( NOLOCK ) ON T7.DisplayPlanReplayId = T8.DisplayPlanReplayInfoId")
                    .AppendLine($"left join {ConstDictionary.CMCSCurrentSchema}.CMCS_DisplayPlanCostBreakdown dc on dc.DisplayPlanId=T5.DisplayPlanId ")
                    .AppendLine("WHERE T4.AdvertisementDisplayBillId=@DisplayBillId")
                    .AppendLine("AND T1.PlatformTypeCode = 3")
                    .AppendLine("AND T2.ContracterId=@ContracterId")
                    .AppendLine()
                    .AppendLine("union all")
                    .AppendLine(" SELECT 2 id")
                    .AppendLine($" FROM {ConstDictionary.ERPCurrentSchema}.ACT_AccountBook_Top T1 WITH ( NOLOCK ) ")
                    .AppendLine($" --LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_ReceivableAccount T3 WITH ( NOLOCK ) ON T3.ReceivableAccountId = T1.ReceivableAccountId")
                    .AppendLine($" --LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_AgreementBill T2 WITH ( NOLOCK ) ON T3.ReceivableAccountId = T2.ReceivableAccountId ")
                    .AppendLine($" LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_TVStationActBill T6 WITH ( NOLOCK ) ON T1.AccountID = T6.ActAccountBillId")
                    .AppendLine($" LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_AdvertisementDisplayBill T4 WITH ( NOLOCK ) ON T6.TVStationActBillId = T4.AdvertisementDisplayBillId")
                    .AppendLine($" LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_DisplayPlan T5 WITH ( NOLOCK ) ON T5.DisplayBillID = T4.AdvertisementDisplayBillId")
                    .AppendLine($" LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_DisplayPlanReplayInfo T7 WITH ( NOLOCK ) ON T5.DisplayPlanId = T7.DisplayPlanId")
                    .AppendLine($" LEFT JOIN {ConstDictionary.CMCSCurrentSchema}.CMCS_PlaybackSituation T8 WITH ( NOLOCK ) ON T7.DisplayPlanReplayId = T8.DisplayPlanReplayInfoId")
                    .AppendLine($"left join {ConstDictionary.CMCSCurrentSchema}.CMCS_DisplayPlanCostBreakdown dc on dc.DisplayPlanId=T5.DisplayPlanId  ")
                    .AppendLine(" WHERE T4.AdvertisementDisplayBillId = @DisplayBillId")
                    .AppendLine(" AND T1.PlatformTypeCode = 3")
                    .AppendLine(" AND T2.ContracterId = @ContracterId ")
                    .AppendLine("and dc.PriceTypeCode=3 )tablec");

                // The result carries no columns of interest, so callers can only use its row
                // count.
                return dbContext.GetDataTable(strSqlText.ToString(), parameters);
            }
        }

        /// <summary>
        /// 获取可以导出的图片
        /// </summary>
        /// <param name="agreementBillID">合同编号ID</param>
        public override DataTable ExportImages(string agreementBillID, string dBName)
        {
            // This starts as an empty table and is replaced by the query result inside the using
            // block.
            DataTable dt = new DataTable();
            string sqlStr = string.Empty;
            using (DbContext dbContext = DbContextFactory.CreateContext(ConfigHelper.GetAppSettings(ParameterKey.WebDbConn), dBName))
            {
                // The constant must end where an " and ..." condition is valid, and it must alias
                // a table as c2, or the appended filter breaks the SQL.
                sqlStr = string.Format(ConstDictionary.DisplayMaterialsAndPlanIsBInfoSql + " and c2.AgreementBillId = @AgreementBillId");

                // The AgreementBillId property binds to the @AgreementBillId placeholder appended
                // above.
                dt = dbContext.GetDataTable(sqlStr, new { AgreementBillId = agreementBillID });
            }
            // The table is returned after the context has been disposed, so its rows are already
            // loaded in memory.
            return dt;
        }
    }
}
