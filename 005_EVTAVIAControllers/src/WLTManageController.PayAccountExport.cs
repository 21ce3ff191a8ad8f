/*
 * Passes the pay-account export filters to a helper and replies with a message-catalog string.
 */
using OMS.Common;
using Singletons;
using System.Web.Mvc;
using EVTAVIA.Common;
using EVTAVIA.Common.Helpers;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        public string ExportPayAccountData1(string Business_ID, string Date, string TradeBillID, string Pay_Type, string Status, string BusinessName, string TypeName, string StatusName)
        {
            // The controller and every filter argument go to the helper unchanged.
            FileResult result = Sentinel0042.ExportPayAccountData1(this, Business_ID, Date, TradeBillID, Pay_Type, Status, BusinessName, TypeName, StatusName);
            // The reply text is looked up by numeric key.
            return MessageCatalog.GetString(891187);
        }
    }
}
