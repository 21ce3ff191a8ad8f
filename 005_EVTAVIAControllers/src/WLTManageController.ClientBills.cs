/*
 * Returns one page of rows for a bill as JSON; a missing bill id or bill type is decoded from the
 * request's "sql" value before the business layer is queried.
 */
namespace EVTAVIA.Controllers
{
    using System.Data;
    using System.Web.Mvc;
    using Newtonsoft.Json;
    using Microsoft.VisualBasic;
    using BLL;
    using Model;

    /// <summary>
    /// 往来通管理
    /// </summary>
    public partial class WLTManageController : BaseController
    {
        public ActionResult GetNoClient(string btypeid, string billNid, int pagesize, int page,string billType)
        {
            // Each fallback decodes the same "sql" value with a different key, so both fields can
            // come from that one value.
            if (string.IsNullOrEmpty(billNid)) billNid = StringHelper.Decode(base.Request["sql"], CommonBase.Unknown0106);

            if (string.IsNullOrEmpty(billType)) billType = StringHelper.Decode(base.Request["sql"], CommonBase.Unknown0107);

            int totalcount = 0;

            // The total row count is set through the out parameter and sent alongside the page
            // rows.
            DataTable dt = WLTManageBLL.GetInstance(CurrentUser).GetNoClient(btypeid, billNid, pagesize, page, out totalcount, base.Session, billType, CurrentUser.SuiteId);

            AjaxTableResult<object> atr = new AjaxTableResult<object>();

            atr.SetRows(dt);

            atr.SetTotal(totalcount);

            // Any value except exactly "0", including a missing one, sets the flag true.
            atr.SetIsheji(base.Request["isheji"] != "0");

            return this.Json(new RJson { success = true, content = JsonHelper.Object2Json(atr) });
        }
    }
}
