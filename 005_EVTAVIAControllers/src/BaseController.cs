/*
 * Resolves the logged-in user lazily from the session's UserID and caches it for the controller
 * instance. The user-related properties are all derived from that one object. The class also
 * supplies default date strings for the current month, and three response helpers that write JSON
 * in different shapes.
 */
using System;
using System.Data;
using System.Web.Mvc;
using DBUtility;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// 控制器基类：当前登录用户、默认查询日期与统一的返回格式
    /// 登录后 Session["UserID"] 保存当前用户编号，用户资料从账套库 Users 表读取
    /// </summary>
    public class BaseController : Controller
    {
        /// <summary>
        /// Filled on the first access to CurrentUser. MVC creates a controller for each request, so
        /// the cache lasts for one request.
        /// </summary>
        private UserInfo _currentUser;

        #region 默认查询日期
        /// <summary>
        /// 默认开始日期（本月一日）
        /// </summary>
        protected string strDate
        {
            // The format writes a literal 01 for the day. For any date, it returns the first day
            // of that month in yyyy-MM-dd form.
            get { return DateTime.Today.ToString("yyyy-MM-01"); }
        }

        /// <summary>
        /// 默认结束日期（今天）
        /// </summary>
        protected string endDate
        {
            get { return DateTime.Today.ToString("yyyy-MM-dd"); }
        }
        #endregion

        #region 当前用户
        /// <summary>
        /// 当前登录用户；未登录或用户不存在时抛出异常
        /// </summary>
        protected UserInfo CurrentUser
        {
            get
            {
                if (_currentUser == null)
                {
                    // A missing session and a non-string value are both treated as not logged in.
                    string userId = Session == null ? null : Session["UserID"] as string;
                    if (string.IsNullOrEmpty(userId))
                    {
                        throw new UnauthorizedAccessException("用户未登录");
                    }
                    // GetUser throws when the id has no row, so a stale session id also ends in
                    // UnauthorizedAccessException.
                    _currentUser = UserInfo.GetUser(userId);
                }
                return _currentUser;
            }
        }

        /// <summary>
        /// 当前登录用户（隐藏 Controller.User）
        /// </summary>
        protected new UserInfo User
        {
            get { return CurrentUser; }
        }

        /// <summary>
        /// 当前登录信息
        /// </summary>
        protected LoginInfo LoginInfo
        {
            // A new LoginInfo is built on every access, and each one shares the cached user
            // object.
            get { return new LoginInfo { OrganCode = CurrentUser.OrgCode, UserInfo = CurrentUser }; }
        }

        /// <summary>
        /// 当前用户编号
        /// </summary>
        protected string Userid
        {
            get { return CurrentUser.Id; }
        }

        /// <summary>
        /// 当前用户所属机构
        /// </summary>
        protected string orgid
        {
            get { return CurrentUser.OrgCode; }
        }

        /// <summary>
        /// 当前公司编号（用户所属机构）
        /// </summary>
        protected string CompanyCode
        {
            get { return CurrentUser.OrgCode; }
        }

        /// <summary>
        /// 当前用户的离线类型
        /// </summary>
        protected int OfflineType
        {
            get { return CurrentUser.OfflineType; }
        }

        /// <summary>
        /// 本次登录的日志编号（会话编号）
        /// </summary>
        protected string LogId
        {
            // The session id serves as the log id, so it stays the same for every request within
            // one session.
            get { return Session.SessionID; }
        }

        /// <summary>
        /// 当前登录账号：公司编号为用户所属机构，账号为登录名
        /// </summary>
        protected Model.Account.AccountInfo GetAccountInfo()
        {
            return new Model.Account.AccountInfo { CoNo = CurrentUser.OrgCode, Account = CurrentUser.LoginName };
        }
        #endregion

        #region 返回结果
        /// <summary>
        /// 成功：{"success":true,"data":...}，data 为已序列化的 JSON
        /// </summary>
        protected ActionResult Success(string data)
        {
            // The data is inserted as-is, so it must already be valid JSON. Plain text here would
            // produce an invalid response body.
            return Content("{\"success\":true,\"data\":" + data + "}", "application/json");
        }

        /// <summary>
        /// 失败：{"success":false,"message":"..."}
        /// </summary>
        protected ActionResult Fail(string message)
        {
            // The MVC JSON serializer escapes the message. AllowGet lets GET requests receive the
            // response.
            return Json(new { success = false, message = message }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// 文本以 JSON 字符串返回
        /// </summary>
        protected ActionResult PrintAsJson(string message)
        {
            // Returns only the serialized string, with no success flag: for example, hello becomes
            // "hello" with quotes.
            return Json(message, JsonRequestBehavior.AllowGet);
        }
        #endregion
    }
}
