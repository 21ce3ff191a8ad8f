/*
 * Returns the distinct source bill IDs recorded for one car-load bill in the shared database's
 * car-load detail table, as a DataTable; each call opens its own database context and disposes it
 * afterwards.
 */
using System.Data;
using System.Linq;
using MCSFramework.Common;
using MCSFramework.Model;
using log4net;

namespace DBUtility.WEBEditionName
{
    internal partial class BillImageExporter : BaseWEBEditionName 
    {
        /// <summary>
        /// 查询指定提货单中的所有原料订单号
        /// </summary>
        /// <param name="CarLoadBillID">提货单</param>
        public override DataTable GetCarLoadSourceBillStatusInfo(string CarLoadBillID,string DBName)
        {
            DbContext DC = new DbContext(DbContext.DBCenter, DBName);
            try
            {
                // The schema comes from a constant, while the car-load bill ID is bound through
                // the :CarLoadBillID parameter.
                string sSql = string.Format("select distinct Sourcebillid from {0}.csmcarloadbilldm where CarLoadBillID=:CarLoadBillID", CommonConst.SHARE_DATABASE);
                int? cmdTimeout = null;
                return DC.ExecuteTable(sSql, CarLoadBillID, null, cmdTimeout, CommandType.Text);
            }
            finally
            {
                if (DC != null)
                {
                    // Being in finally, disposal also runs when the query throws.
                    DC.Dispose();
                }
            }
        }
    }
}
