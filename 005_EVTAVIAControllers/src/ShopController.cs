/*
 * Serves the member fund-change page by loading the signed-in user's shop data into ViewBag before
 * rendering the default view.
 */
using System.Web.Mvc;
using EVTAVIA.DALFactory;

namespace EVTAVIA.Controllers
{
    public class ShopController : BaseController
    {
        #region 会员管理
        /// <summary>
        /// 会员资金变动界面
        /// </summary>
        /// <returns></returns>
        public ViewResult V_UpdateMoneyType()
        {
            var shopdal = new JP_Shop();
            // The current user's base shop ID must be set, because reading Value on an empty
            // nullable throws before any data loads.
            var model = shopdal.getShopData(CurrentUser.BaseShopInfo.ID.Value, 0);
            ViewBag.ShopData = model;
            return View();
        }
        #endregion
    }
}
