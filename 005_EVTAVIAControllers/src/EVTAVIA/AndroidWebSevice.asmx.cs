/*
 * Exposes delivery, expense-approval, workflow-approval, store-delivery, stock-cost and
 * bill-editing operations as ASMX web methods. Each one takes a single JSON string and returns a
 * single JSON string. Every method follows the same path: JsonHelper.JSONToObject parses the
 * BelratorValue text into a request model of a fixed type, the result is cast to that type, a new
 * business-layer object is created, one of its methods is called with the model, and
 * JsonHelper.ObjectToJSON turns the return value back into text. The methods read and write no
 * fields, so they share no state and need no particular order of calls among themselves. Several
 * request models feed more than one method, so changing such a model changes the input of each
 * method that uses it.
 */
using System.ComponentModel;
using System.Web;
using System.Data.SqlClient;
using System.Web.Script.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Newtonsoft.Json;
using EVTAVIA.PublicAPI;
using System.Net.Security;
using System.Web.Services;
using EVTAVIA.Common;
using System.Web.UI.HtmlControls;
using EVTAVIA.SqlInfo;
using EVTAVIA.JsonShare.OtherJson;
using System.Web.SessionState;
using Model.JsonClass;
using BLL.Interface;

namespace EVTAVIA
{
    public partial class AndroidWebSevice : System.Web.Services.WebService
    {

        #region 配送助手

        /// <summary>
        /// 提交操作下次配送
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "提交操作下次配送")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitDispatchStop(string BelratorValue)
        {
            // BelratorValue must be JSON whose shape matches SubmitDispatchStop, because
            // JSONToObject is told that type. The explicit cast then throws if the parsed object
            // turns out to be of any other type.
            Model.JsonClass.SubmitDispatchStop oValue = (Model.JsonClass.SubmitDispatchStop)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.SubmitDispatchStop));
            // A new GetDispatchTeamUserBLL is built on each request and dropped when the method
            // returns, so nothing set on it can leak from one caller to the next.
            BLL.Interface.GetDispatchTeamUserBLL mBLL = new BLL.Interface.GetDispatchTeamUserBLL();
            // The business result is serialized as is, and there is no try/catch here. Success or
            // failure reporting is therefore whatever SubmitDispatchStop returns, and an exception
            // from parsing, the business call or serialization escapes the web method. Because the
            // method returns a string under ResponseFormat.Json, a script caller receives the JSON
            // text as a string value and has to parse it a second time.
            return JsonHelper.ObjectToJSON(mBLL.SubmitDispatchStop(oValue));
        }

        /// <summary>
        /// 配送：获取车辆一天配送完成的单据列表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "配送：获取车辆一天配送完成的单据列表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetCarDispatchFinishBillList(string BelratorValue)
        {
            // The finished-bill list for a vehicle is parsed as CarDispatchFinishBillListModel.
            // Any filter such as vehicle or day must travel inside that JSON, since this method
            // takes no other parameter.
            Model.JsonClass.CarDispatchFinishBillListModel oValue = (Model.JsonClass.CarDispatchFinishBillListModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.CarDispatchFinishBillListModel));
            // This query goes to GetBusinessInReport, not GetDispatchTeamUserBLL. The delivery
            // methods in this region are split across several business classes, so a change to
            // delivery logic may need to be made in more than one of them.
            BLL.Interface.GetBusinessInReport mBLL = new BLL.Interface.GetBusinessInReport();
            // The list shape the client sees is whatever GetCarDispatchFinishBillList returns
            // after ObjectToJSON. Renaming a property on that result type changes the JSON keys
            // the mobile client reads.
            return JsonHelper.ObjectToJSON(mBLL.GetCarDispatchFinishBillList(oValue));
        }

        /// <summary>
        /// 配送：获取配送车辆信息
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "配送：获取配送车辆信息")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchCarInfo(string BelratorValue)
        {
            // The vehicle information request has its own model, GetDispatchCarInfoModel. Its
            // fields are not shared with the finished-bill list request above, even though both
            // are served by the same business class.
            Model.JsonClass.GetDispatchCarInfoModel oValue = (Model.JsonClass.GetDispatchCarInfoModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetDispatchCarInfoModel));
            // This shares the GetBusinessInReport class with the finished-bill list and the
            // store-delivery methods further down, but each request gets its own instance.
            BLL.Interface.GetBusinessInReport mBLL = new BLL.Interface.GetBusinessInReport();
            // The output comes from GetDispatchCarInfo without any filtering or reshaping here.
            return JsonHelper.ObjectToJSON(mBLL.GetDispatchCarInfo(oValue));
        }

        /// <summary>
        /// 配送：还货初始化
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "配送：配送还货")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchGiveBackGoodsReport(string BelratorValue)
        {
            // The return-goods report is parsed as GetDispatchGiveBackGoodsReportModel. The
            // summary calls this the initialisation step for returning goods, while the attribute
            // description calls it the return itself; the code only reads data through the
            // business call.
            Model.JsonClass.GetDispatchGiveBackGoodsReportModel oValue = (Model.JsonClass.GetDispatchGiveBackGoodsReportModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetDispatchGiveBackGoodsReportModel));
            // Return-goods reading, like stop submission and the team-member lookups, is handled
            // by GetDispatchTeamUserBLL.
            BLL.Interface.GetDispatchTeamUserBLL mBLL = new BLL.Interface.GetDispatchTeamUserBLL();
            // Nothing is written here. Whether the business call changes stored data is decided
            // entirely inside GetDispatchGiveBackGoodsReport.
            return JsonHelper.ObjectToJSON(mBLL.GetDispatchGiveBackGoodsReport(oValue));
        }

        /// <summary>
        /// 配送：提交配送直接还货单据数据
        /// </summary>
        /// <returns></returns>
        [WebMethod(Description = "配送：提交配送直接还货单据数据（无需还货）（7.9+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitDispatchGiveBackBillList(string BelratorValue)
        {
            // This is the write path for returning delivery bills directly, and it is parsed as
            // SubmitDispatchGiveBackBillList. The request model carries the same name as the web
            // method and the business method.
            Model.JsonClass.SubmitDispatchGiveBackBillList oValue = (Model.JsonClass.SubmitDispatchGiveBackBillList)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.SubmitDispatchGiveBackBillList));
            // Submission goes through the SubmitBill class, the only place in this region that
            // uses it. The return-goods reads above all go to GetDispatchTeamUserBLL instead.
            BLL.Interface.SubmitBill mBLL = new BLL.Interface.SubmitBill();
            // The JSON reply is the serialized result of SubmitDispatchGiveBackBillList. A client
            // has to inspect that result to learn whether the submit took effect, because no
            // status is added here.
            return JsonHelper.ObjectToJSON(mBLL.SubmitDispatchGiveBackBillList(oValue));
        }

        /// <summary>
        /// 配送：收商品_还货列表页
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = " *")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchGiveBackIndex(string BelratorValue)
        {
            // The return-goods index page request is parsed as GetDispatchGiveBackIndexModel. The
            // per-product detail that follows it uses a separate model.
            Model.JsonClass.GetDispatchGiveBackIndexModel oValue = (Model.JsonClass.GetDispatchGiveBackIndexModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetDispatchGiveBackIndexModel));
            // Index and per-product detail both use GetDispatchTeamUserBLL, each through its own
            // short-lived instance.
            BLL.Interface.GetDispatchTeamUserBLL mBLL = new BLL.Interface.GetDispatchTeamUserBLL();
            // The serialized index is returned unchanged. Any paging or counts it contains are
            // produced by GetDispatchGiveBackIndex.
            return JsonHelper.ObjectToJSON(mBLL.GetDispatchGiveBackIndex(oValue));
        }

        /// <summary>
        /// 配送：收商品_还货交易列
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = " *")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchGiveBackPTypeBody(string BelratorValue)
        {
            // The product-line detail for returned goods is parsed as
            // GetDispatchGiveBackPTypeBodyModel. Identifying which return entry to expand must be
            // carried in that JSON.
            Model.JsonClass.GetDispatchGiveBackPTypeBodyModel oValue = (Model.JsonClass.GetDispatchGiveBackPTypeBodyModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetDispatchGiveBackPTypeBodyModel));
            // A fresh GetDispatchTeamUserBLL again, so the detail call keeps nothing from an
            // earlier index call. The client must resend whatever keys link the two.
            BLL.Interface.GetDispatchTeamUserBLL mBLL = new BLL.Interface.GetDispatchTeamUserBLL();
            // The body lines come back exactly as GetDispatchGiveBackPTypeBody returns them.
            return JsonHelper.ObjectToJSON(mBLL.GetDispatchGiveBackPTypeBody(oValue));
        }

        /// <summary>
        /// 获取配送员或配送组成员
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取配送组成员")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchTeamUser(string BelratorValue)
        {
            // The team-member lookup is parsed as DispatchTeamUser. Whether it returns one
            // delivery person or a whole team depends on the values in that model and on the
            // business method.
            Model.JsonClass.DispatchTeamUser oValue = (Model.JsonClass.DispatchTeamUser)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.DispatchTeamUser));
            // Team-member lookups sit in the same business class as stop submission and the
            // return-goods reads.
            BLL.Interface.GetDispatchTeamUserBLL mBLL = new BLL.Interface.GetDispatchTeamUserBLL();
            // The member list is serialized directly from GetDispatchTeamUser.
            return JsonHelper.ObjectToJSON(mBLL.GetDispatchTeamUser(oValue));
        }

        /// <summary>
        /// 获取物联通配送单单据表身商品
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "配送：获取配送单，表身商品明细接口（物联通表）（7.8+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchBillBodyDetail(string BelratorValue)
        {
            // The web method name differs from the business method it calls. The request is parsed
            // as GetDispatchBillCourse and answered by BaseInterfaceBLL.GetDispatchBillCourse, so
            // searching for GetDispatchBillBodyDetail in the business layer will not find it.
            Model.JsonClass.GetDispatchBillCourse oValue = (Model.JsonClass.GetDispatchBillCourse)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetDispatchBillCourse));
            // BaseInterfaceBLL is used only here in this class. Every other delivery method goes
            // to a delivery or report class.
            BLL.Interface.BaseInterfaceBLL mBLL = new BLL.Interface.BaseInterfaceBLL();
            // The body-detail JSON is whatever GetDispatchBillCourse produces.
            return JsonHelper.ObjectToJSON(mBLL.GetDispatchBillCourse(oValue));
        }

        /// <summary>
        /// 职员配送送达率统计表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "职员配送送达率报表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchPercentageByEmployee(string BelratorValue)
        {
            // The per-employee delivery-rate report and the bill list below both parse into the
            // same GetDispatchPercentageByEmployee model. Changing that model affects both.
            Model.JsonClass.GetDispatchPercentageByEmployee oValue = (Model.JsonClass.GetDispatchPercentageByEmployee)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetDispatchPercentageByEmployee));
            // Both delivery-rate methods use GetDispatchTeamUserBLL and differ only in which of
            // its methods they call.
            BLL.Interface.GetDispatchTeamUserBLL mBLL = new BLL.Interface.GetDispatchTeamUserBLL();
            // This returns the aggregated report from GetDispatchPercentageByEmployee.
            return JsonHelper.ObjectToJSON(mBLL.GetDispatchPercentageByEmployee(oValue));
        }

        /// <summary>
        /// 职员配送送达率单据列表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "职员配送送达率单据列表")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetDispatchPercentageBillList(string BelratorValue)
        {
            // The request model has the same type as the report above, so a client can send the
            // same filter JSON to move from the summary to its bills.
            Model.JsonClass.GetDispatchPercentageByEmployee oValue = (Model.JsonClass.GetDispatchPercentageByEmployee)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetDispatchPercentageByEmployee));
            // A separate instance, so nothing computed for the report call is reused here.
            BLL.Interface.GetDispatchTeamUserBLL mBLL = new BLL.Interface.GetDispatchTeamUserBLL();
            // This returns the bills behind the rate from GetDispatchPercentageBillList rather
            // than the aggregate.
            return JsonHelper.ObjectToJSON(mBLL.GetDispatchPercentageBillList(oValue));
        }

        #endregion

        #region 费用审批表

        /// <summary>
        /// 获取我发起的费用审批单据列表 定制+
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "费用审批：获取我发起的费用审批单据列表 定制+、7.8+ By:ZS")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMySubmitMoneyBillList(string BelratorValue)
        {
            // The "submitted by me" and "approved by me" expense lists share
            // CostApprovalRequestModel. Which list is produced depends only on the business method
            // called, not on the request type.
            Model.JsonClass.CostApprovalRequestModel oValue = (Model.JsonClass.CostApprovalRequestModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.CostApprovalRequestModel));
            // Expense approvals go through the MoneyBill class, held here in a local named
            // costBLL.
            BLL.Interface.MoneyBill costBLL = new BLL.Interface.MoneyBill();
            // This returns GetMySubmitMoneyBillList, the bills the caller started.
            return JsonHelper.ObjectToJSON(costBLL.GetMySubmitMoneyBillList(oValue));
        }

        /// <summary>
        /// 获取我审批的费用审批单据列表 定制+
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "费用审批：获取我审批的费用审批单据列表 定制+、7.8+ By:ZS")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMyApprovalMoneyBillList(string BelratorValue)
        {
            // The same request type as the submitted list; only the business method below differs.
            Model.JsonClass.CostApprovalRequestModel oValue = (Model.JsonClass.CostApprovalRequestModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.CostApprovalRequestModel));
            // A new MoneyBill per request, as in the submitted list.
            BLL.Interface.MoneyBill costBLL = new BLL.Interface.MoneyBill();
            // This returns GetMyApprovalMoneyBillList, the bills awaiting or handled by the caller
            // as approver.
            return JsonHelper.ObjectToJSON(costBLL.GetMyApprovalMoneyBillList(oValue));
        }

        /// <summary>
        /// 获取费用审批单据状态 定制+
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "费用审批：获取费用审批单据状态 定制+、7.8+ By:ZS")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMoneyBillStatus(string BelratorValue)
        {
            // The expense status request uses BillStatusRequestModel, the same type the workflow
            // status method parses. The two are routed to different business classes.
            Model.JsonClass.BillStatusRequestModel oValue = (Model.JsonClass.BillStatusRequestModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.BillStatusRequestModel));
            // The status lookup stays in MoneyBill, alongside the two expense lists.
            BLL.Interface.MoneyBill costBLL = new BLL.Interface.MoneyBill();
            // The status JSON is serialized directly from GetMoneyBillStatus.
            return JsonHelper.ObjectToJSON(costBLL.GetMoneyBillStatus(oValue));
        }

        #endregion

        #region 流程管理

        /// <summary>
        /// 获取我发起的流程审批单据列表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "流程审批：获取我发起的流程审批单据列表 7.8+ By:ZS")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMySubmitWorkflowBillList(string BelratorValue)
        {
            // Workflow lists are served by the Belrator_UserKaoQin class, not a dedicated workflow
            // class.
            Model.JsonClass.WorkflowRequestModel oValue = (Model.JsonClass.WorkflowRequestModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.WorkflowRequestModel));
            BLL.Interface.Belrator_UserKaoQin mBLL = new BLL.Interface.Belrator_UserKaoQin();
            // This returns the bills the caller submitted, from GetMySubmitWorkflowBillList.
            return JsonHelper.ObjectToJSON(mBLL.GetMySubmitWorkflowBillList(oValue));
        }

        /// <summary>
        /// 获取我审批的流程审批单据列表
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "流程审批：获取我审批的流程审批单据列表 7.8+ By:ZS")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetMyApprovalWorkflowBillList(string BelratorValue)
        {
            // This parses the same WorkflowRequestModel as the submitted workflow list. The two
            // lists differ only in the business method called.
            Model.JsonClass.WorkflowRequestModel oValue = (Model.JsonClass.WorkflowRequestModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.WorkflowRequestModel));
            // Belrator_UserKaoQin serves this list too, through a new instance per request.
            BLL.Interface.Belrator_UserKaoQin mBLL = new BLL.Interface.Belrator_UserKaoQin();
            // This returns the bills where the caller is an approver.
            return JsonHelper.ObjectToJSON(mBLL.GetMyApprovalWorkflowBillList(oValue));
        }

        /// <summary>
        /// 获取流程审批单据状态
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "流程审批：获取流程审批单据状态 7.8+ By:ZS")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetWorkflowBillStatus(string BelratorValue)
        {
            // The workflow status reuses BillStatusRequestModel from the expense section, so one
            // JSON shape asks for the status of either kind of bill.
            Model.JsonClass.BillStatusRequestModel oValue = (Model.JsonClass.BillStatusRequestModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.BillStatusRequestModel));
            // Unlike GetMoneyBillStatus, status here comes from Belrator_UserKaoQin, so the same
            // request shape is read by two different business classes.
            BLL.Interface.Belrator_UserKaoQin mBLL = new BLL.Interface.Belrator_UserKaoQin();
            // The workflow status is returned unchanged from GetWorkflowBillStatus.
            return JsonHelper.ObjectToJSON(mBLL.GetWorkflowBillStatus(oValue));
        }

        #endregion

        #region 配送及门店配送要货申请

        /// <summary>
        /// 配送要货申请：第一个配送申请单据列表接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "配送要货申请：第一个配送申请单据列表接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStoreDeliveryApplyOfBillList(string BelratorValue)
        {
            // The delivery-request flow has three calls: bill list, bill head, then bill body,
            // each with its own request model. This first call parses
            // GetStoreDeliveryApplyOfBillListModel.
            Model.JsonClass.GetStoreDeliveryApplyOfBillListModel oValue = (Model.JsonClass.GetStoreDeliveryApplyOfBillListModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetStoreDeliveryApplyOfBillListModel));
            // All three delivery-request calls, and the store-delivery ones below, use
            // GetBusinessInReport.
            BLL.Interface.GetBusinessInReport mBLL = new BLL.Interface.GetBusinessInReport();
            // The list result is returned as JSON. The client takes bill identifiers from it to
            // build the head and body requests.
            return JsonHelper.ObjectToJSON(mBLL.GetStoreDeliveryApplyOfBillList(oValue));
        }

        /// <summary>
        /// 配送要货申请：第二个配送申请单据表头接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "第二个配送申请单据表头接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStoreDeliveryApplyOfBillHead(string BelratorValue)
        {
            // The head request has its own model, GetStoreDeliveryApplyOfBillHeadModel. The bill
            // it refers to must be named inside this JSON, because nothing is kept from the list
            // call.
            Model.JsonClass.GetStoreDeliveryApplyOfBillHeadModel oValue = (Model.JsonClass.GetStoreDeliveryApplyOfBillHeadModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetStoreDeliveryApplyOfBillHeadModel));
            // A new GetBusinessInReport instance, so the head call depends only on its own
            // request.
            BLL.Interface.GetBusinessInReport mBLL = new BLL.Interface.GetBusinessInReport();
            // This returns the header fields of one delivery-request bill.
            return JsonHelper.ObjectToJSON(mBLL.GetStoreDeliveryApplyOfBillHead(oValue));
        }

        /// <summary>
        /// 配送要货申请：第三个配送申请单据表身接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "第三个配送申请单据表身接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStoreDeliveryApplyOfBillBody(string BelratorValue)
        {
            // The body request uses GetStoreDeliveryApplyOfBillBodyModel. It is independent of the
            // head model, so each must carry its own bill key.
            Model.JsonClass.GetStoreDeliveryApplyOfBillBodyModel oValue = (Model.JsonClass.GetStoreDeliveryApplyOfBillBodyModel)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetStoreDeliveryApplyOfBillBodyModel));
            // The same business class as the head call, with a separate instance.
            BLL.Interface.GetBusinessInReport mBLL = new BLL.Interface.GetBusinessInReport();
            // This returns the product lines of the delivery-request bill.
            return JsonHelper.ObjectToJSON(mBLL.GetStoreDeliveryApplyOfBillBody(oValue));
        }

        #endregion

        #region 门店配送

        /// <summary>
        /// 门店配送：第一个配送申请单据列表接口
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "门店配送：第一个配送申请单据列表接口")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStoreDeliveryOfBillList(string BelratorValue)
        {
            // Store delivery repeats the list, head and body pattern with models that drop the
            // Apply and Model parts of their names. Don't confuse GetStoreDeliveryOfBillList with
            // GetStoreDeliveryApplyOfBillListModel.
            Model.JsonClass.GetStoreDeliveryOfBillList oValue = (Model.JsonClass.GetStoreDeliveryOfBillList)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetStoreDeliveryOfBillList));
            // Store delivery shares GetBusinessInReport with the delivery-request section.
            BLL.Interface.GetBusinessInReport mBLL = new BLL.Interface.GetBusinessInReport();
            // The store-delivery bill list is returned as JSON, and the head and body calls are
            // built from it.
            return JsonHelper.ObjectToJSON(mBLL.GetStoreDeliveryOfBillList(oValue));
        }

        /// <summary>
        /// 门店配送：第二个单据表头接口（7.8门店配送+）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "门店配送：第二个单据表头接口（7.8门店配送+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStoreDeliveryOfBillHead(string BelratorValue)
        {
            // The store-delivery head request is parsed as GetStoreDeliveryOfBillHead.
            Model.JsonClass.GetStoreDeliveryOfBillHead oValue = (Model.JsonClass.GetStoreDeliveryOfBillHead)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetStoreDeliveryOfBillHead));
            // A fresh instance per call, as elsewhere.
            BLL.Interface.GetBusinessInReport mBLL = new BLL.Interface.GetBusinessInReport();
            // This returns the header of one store-delivery bill.
            return JsonHelper.ObjectToJSON(mBLL.GetStoreDeliveryOfBillHead(oValue));
        }

        /// <summary>
        /// 门店配送：第三个单据表身接口（7.8门店配送+）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "门店配送：第三个单据表身接口（7.8门店配送+）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetStoreDeliveryOfBillBody(string BelratorValue)
        {
            // The store-delivery body request is parsed as GetStoreDeliveryOfBillBody.
            Model.JsonClass.GetStoreDeliveryOfBillBody oValue = (Model.JsonClass.GetStoreDeliveryOfBillBody)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.GetStoreDeliveryOfBillBody));
            // This is the same business class as the head and list calls.
            BLL.Interface.GetBusinessInReport mBLL = new BLL.Interface.GetBusinessInReport();
            // This returns the product lines the store will check against.
            return JsonHelper.ObjectToJSON(mBLL.GetStoreDeliveryOfBillBody(oValue));
        }


        /// <summary>
        /// 门店配送：提交门店配送验收单据
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "门店配送：提交门店配送验收单据")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitStoreDeliveryBillCheck(string BelratorValue)
        {
            // This is the only write call in the store-delivery section. It is parsed as
            // SubmitStoreDeliveryBillCheck, and the checked quantities and bill key must all be in
            // this one JSON.
            Model.JsonClass.SubmitStoreDeliveryBillCheck oValue = (Model.JsonClass.SubmitStoreDeliveryBillCheck)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.SubmitStoreDeliveryBillCheck));
            // Submission stays in GetBusinessInReport instead of the SubmitBill class used for
            // delivery return bills.
            BLL.Interface.GetBusinessInReport mBLL = new BLL.Interface.GetBusinessInReport();
            // The check outcome is the serialized result of SubmitStoreDeliveryBillCheck. No
            // status is added here.
            return JsonHelper.ObjectToJSON(mBLL.SubmitStoreDeliveryBillCheck(oValue));
        }

        #endregion

        #region 批定制同步棣士康数据

        /// <summary>
        /// 获取商品成本价（支持批量）（全系列））调整
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "获取商品成本价（支持批量）（全系列）7.9 调整")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string GetPTypeStockCostPrice(string BelratorValue)
        {
            // The cost-price request is parsed as PGetPTypeStockCostPrice. How many products one
            // request may hold is set by that model and by GetStockReport, not here.
            Model.JsonClass.PGetPTypeStockCostPrice oValue = (Model.JsonClass.PGetPTypeStockCostPrice)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.PGetPTypeStockCostPrice));
            // Cost prices come from GetStockReport, which is used nowhere else in this class.
            BLL.Interface.GetStockReport mBLL = new BLL.Interface.GetStockReport();
            // This returns the cost prices exactly as GetStockReport.GetPTypeStockCostPrice
            // produces them.
            return JsonHelper.ObjectToJSON(mBLL.GetPTypeStockCostPrice(oValue));
        }

        #endregion

        #region 成都索嘉_康乐糖果定制

        /// <summary>
        /// 成都索嘉_lanlemex：提交编辑经营历程单据表头摘要和附加说明（定制同步）
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "成都索嘉_lanlemex：提交编辑经营历程单据表头摘要和附加说明（定制同步）")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitEditBillSummaryByAccountBill(string BelratorValue)
        {
            // Editing a bill's summary and its extra notes is one call, parsed as
            // EditBillSummaryByAccountBill. Attachments are edited through a separate method
            // below.
            Model.JsonClass.EditBillSummaryByAccountBill oValue = (Model.JsonClass.EditBillSummaryByAccountBill)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.EditBillSummaryByAccountBill));
            // Both bill-editing calls use GetGraspBillFiles, each with its own instance.
            BLL.Interface.GetGraspBillFiles mBLL = new BLL.Interface.GetGraspBillFiles();
            // This returns the result of the summary edit. A client changing both text and
            // attachments must call both methods and check both results.
            return JsonHelper.ObjectToJSON(mBLL.SubmitEditBillSummaryByAccountBill(oValue));
        }

        /// <summary>
        /// 成都索嘉_lanlemex：提交编辑经营历程单据附件 定制同步
        /// </summary>
        /// <param name="BelratorValue"></param>
        /// <returns></returns>
        [WebMethod(Description = "成都索嘉_lanlemex：提交编辑经营历程单据附件 定制同步")]
        [System.Web.Script.Services.ScriptMethod(ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public string SubmitEditBillAccessoryByAccountBill(string BelratorValue)
        {
            // The attachment edit is parsed as EditBillAccessoryByAccountBill. It is independent
            // of the summary edit, so the two can run in either order.
            Model.JsonClass.EditBillAccessoryByAccountBill oValue = (Model.JsonClass.EditBillAccessoryByAccountBill)JsonHelper.JSONToObject(BelratorValue, typeof(Model.JsonClass.EditBillAccessoryByAccountBill));
            // This is the same business class as the summary edit.
            BLL.Interface.GetGraspBillFiles mBLL = new BLL.Interface.GetGraspBillFiles();
            // This returns the attachment-edit result from SubmitEditBillAccessoryByAccountBill.
            return JsonHelper.ObjectToJSON(mBLL.SubmitEditBillAccessoryByAccountBill(oValue));
        }

        #endregion

    }
}
