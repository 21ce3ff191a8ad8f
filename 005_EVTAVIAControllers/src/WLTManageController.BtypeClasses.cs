/*
 * Saves changes to Btype records: it reads eleven form values, passes them with the account's
 * company number and account name to BillingBLL.SaveModifyBtype, and answers with a JSON message
 * chosen by the returned count.
 */
using System;
using System.Web;
using System.Web.Mvc;
using BLL;
using Model;
using Model.Account;
using OMS.Handler;
using EVTAVIA.Common;

namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {

        public ActionResult SaveModifyBtype()
        {
            try
            {
                var account = GetAccountInfo();

                // Each form key is not a literal but text looked up by GetLanguageContent for the
                // current account, so the account must be loaded first; a field absent from the
                // form reads as null and is passed on as is.
                var Bcodes = Request.Form[CommonHelper.GetLanguageContent(account, 88734)];
                var BNames = Request.Form[CommonHelper.GetLanguageContent(account, 697934)];
                var Remarks = Request.Form[CommonHelper.GetLanguageContent(account, 697953)];
                var Bfids = Request.Form[CommonHelper.GetLanguageContent(account, 697966)];
                var MainPies = Request.Form[CommonHelper.GetLanguageContent(account, 697983)];
                var BLevels = Request.Form[CommonHelper.GetLanguageContent(account, 698004)];
                var Typebuttons = Request.Form[CommonHelper.GetLanguageContent(account, 698023)];
                var TOpens = Request.Form[CommonHelper.GetLanguageContent(account, 698044)];
                var IsSadds = Request.Form[CommonHelper.GetLanguageContent(account, 165620)];
                var guids = Request.Form[CommonHelper.GetLanguageContent(account, 697900)];
                var flag = Request.Form[CommonHelper.GetLanguageContent(account, 697917)];
                // Success needs the returned count to be strictly greater than the integer value
                // of InnerPublicStatus.误差阈值; an equal or lower count takes the other message.
                if (BillingBLL.Instance.SaveModifyBtype(account.CoNo, Bcodes, BNames, Remarks, Bfids, MainPies, BLevels, Typebuttons, TOpens, IsSadds,guids,flag, account.Account) > (int)CommonHelper.InnerPublicStatus.误差阈值)
                {
                    return PrintAsJson(CommonHelper.GetLanguageContent(account, 698063));
                }
                else
                {
                    return PrintAsJson(CommonHelper.GetLanguageContent(account, 698074));
                }
            }
            catch (Exception exc)
            {
                // Any exception, including one from the account lookup, is caught and its message
                // is returned as JSON rather than thrown.
                return PrintAsJson(exc.Message);
            }
        }
    }
}
