/*
 * Looks up the primary table name for the bill type number and order subtype sent with the
 * request, and returns JSON whose message is "true" or "false" depending on whether the lookup
 * returned the string "false".
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.SessionState;
using BLL;
using Model;
using System.Data.SqlClient;
using BLL.mySale;
using System.Drawing.Imaging;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public string GetDifBillUserField()
        {
            ResponseData responseData = new ResponseData();
            try
            {
                string tablename = ord_Billdispatch_BLL.proc_Util_getPrimaryTableName(Request[BLL.Util.Constant.BillTypeNo.ToString()], Request[BLL.Util.Constant.OrdSubType.ToString()]);
                // Only the exact string "false" counts as no table. The code stays 0 on both
                // branches, so callers must read the message to tell the outcomes apart.
                if (tablename == "false")
                {
                    responseData.code = 0;
                    responseData.message = "false";
                }
                else
                {
                    responseData.code = 0;
                    responseData.message = "true";
                }
                return JsonHelper.ToJson(responseData);
            }
            catch (Exception ex)
            {
                // Code -1 with the exception text covers failures in the lookup or in serializing
                // the success response.
                responseData.code = -1;
                responseData.message = ex.Message;
                return JsonHelper.ToJson(responseData);
            }
        }
    }
}
