/*
 * Returns one page of promotion employee-type rows as JSON, scoped to the logged-in user's organ
 * code, employee code and offline type.
 */
using System.Web;
using System.Web.Mvc;
using Model;
using BLL;
using DBUtility;
using System.Data;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Web.Script.Serialization;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public ActionResult GetPromoEtype(string btypeid, string billNid, int pagesize, int page, string billType)
        {
            // An empty or missing bill id falls back to the value from
            // CommBLL.OldDbGuidChange("1001"), passed through the XSS filter.
            if (string.IsNullOrEmpty(billNid))
            {
                billNid = UnicodeHtmlEntitiesHelper.FilterXSSMalChar(CommBLL.OldDbGuidChange("1001"), LogHelper.LogDir);
            }
            int totalcount = 0;
            // totalcount comes back through the out parameter, so the client can page.
            DataTable dt = PromoBLL.SearchPromoEtype(this.LoginInfo.OrganCode, btypeid, billNid, pagesize, page, out totalcount, this.OfflineType, billType, this.LoginInfo.UserInfo.EmployeeCode);
            AjaxTableResult<object> result = new AjaxTableResult<object>();
            result.retlist = dt;
            result.totalCount = totalcount;
            result.success = true;
            // AllowGet lets GET requests receive the JSON.
            return Json(result, JsonRequestBehavior.AllowGet);
        }
    }
}
