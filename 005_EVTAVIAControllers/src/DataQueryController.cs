/*
 * Two MVC actions read data through PublicDBHelper, scoped by the current user's Userid and the
 * incoming Request. One action renders a view of visit-schedule data. The other returns one page
 * of sign-in rows as JSON text.
 */
using System;
using System.Web;
using System.Web.Mvc;
using DBUtility.Common;
using System.Data;
using Model;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public partial class DataQueryController : BaseController
    {
        //
        // GET: /DataQuery/


        #region  业务员查询信访计划
        /// <summary>
        /// 业务员查询信访计划
        /// </summary> 
        public ActionResult ServiceVisitSchedule()
        {
            // The view receives the class-level date range together with the schedule data.
            ViewBag.strDate = strDate;
            ViewBag.endDate = endDate;
            ViewBag.data = PublicDBHelper.ServiceVisitSchedule(Userid, Request);

            return View();
        }
        #endregion
        #region   服务商签到主表

        public ActionResult GetBtypeSignList(string EtypeId, string customerId, string stardate, string enddate, int pagesize, int page, string maxAccuracy, string minAccuracy, string signType)
        {

            try
            {
                int records = 0;
                // Fetches the requested page of rows. The out parameter records receives the total
                // row count, which the JSON needs for paging.
                DataTable dt = PublicDBHelper.GetBtypeSignList(Userid, orgid, EtypeId, customerId, stardate, enddate, page, pagesize, out records, Request, maxAccuracy, minAccuracy, signType, LogId);
                DataView dv = dt.DefaultView;
                string[] types = { "nottime"};
                DataTable newdt = dv.ToTable(true, types);//获取不重复的分区子项
                // Serializes the page rows together with the total count in records.
                string result = DataToJson.Obj2FJson(dt, records);

                // Any exception's message is returned as the body instead of JSON, so the client
                // must tell the two apart.
                return Content(result);
            }
            catch (System.Exception ex)
            { return Content(ex.Message); }


        }
        #endregion
    }
}
