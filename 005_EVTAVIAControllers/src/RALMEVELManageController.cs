/*
 * Partial controller whose two actions both hand the controller itself to the same holder's
 * RouteMethod, which builds each result; a private check reads one stored parameter as a flag.
 */
using System.Web.Mvc;
using System.Linq.Expressions;
using RALMEVEL.DBUtility;
using RALMEVEL.BLL;
using RALMEVEL.Model;
using System.Data.SqlClient;
using System.Web.Hosting;

namespace EVTAVIA.Controllers
{
    public partial class RALMEVELManageController : BaseController
    {
        #region 是否启用资金链接
        private bool IsFzLimit()
        {
            // Any nonzero value counts as enabled, and zero as disabled.
            return (int)EnumClass.获取参数值("103316") != 0;
        }
        #endregion
        public ActionResult AlertUserConfiguration()
        {
            return Singletons.Holder0694.RouteMethod(this);
        }
        public ActionResult FrontDeskGlobalConfiguration()
        {
            return Singletons.Holder0694.RouteMethod(this);
        }
    }
}
