/*
 * Part of a controller that returns one page of user rights rows as a table response for the
 * current user, with small helpers for export paths and file names and data classes for rules and
 * category plans.
 */
using BLL;
using DBUtility;
using System;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Mvc;
namespace EVTAVIA.Controllers
{
    public partial class WLTManageController : BaseController
    {
        /// <summary>
        /// 获取权限列表
        /// </summary>
        public ActionResult GetUserRightsList(int pagesize, int page)
        {
            try
            {
                int total = 0;
                // Page is passed before page size, the reverse of this action's parameters; the
                // call also fills total with the full row count.
                DataTable dt = new WLT_JUR_MANAGE_BLL().GetUserRightsList(0, page, pagesize, out total, Public.GetUserPublicProject(User.LoginName), User.Code);
                AjaxTableResult<object> res = new AjaxTableResult<object>();
                res.tableBind<object>(dt);
                // The flag is true only when User.IsEmployee converts to the integer 1.
                res.tableBindRight(Convert.ToInt32(User.IsEmployee) == 1);
                res.tableEnd(total);
                return Success(res.ToString());
            }
            catch (Exception ex)
            {
                // Any exception from the query or table building becomes a Fail response carrying
                // only its message.
                return Fail(ex.Message);
            }
        }

        #region 导出
        /// <summary>
        /// 网站根目录的物理路径
        /// </summary>
        internal string GetMapPath()
        {
            return Server.MapPath("~/");
        }

        /// <summary>
        /// 去掉文件名中不允许的字符
        /// </summary>
        internal string CleanFileName(string name)
        {
            // Splitting on every invalid character and joining the pieces drops those characters,
            // so "re/port.xls" becomes "report.xls"; null gives an empty string.
            return string.Concat((name ?? string.Empty).Split(System.IO.Path.GetInvalidFileNameChars()));
        }
        #endregion

        #region 规则与分类计划
        /// <summary>
        /// 提成规则
        /// </summary>
        internal sealed class RuleData
        {
            public int GroupType { get; set; }
        }

        /// <summary>
        /// 用户的提成规则
        /// </summary>
        internal sealed class RuleOfUserData
        {
            public int GroupType { get; set; }
        }

        /// <summary>
        /// 商品分类计划的显示行
        /// </summary>
        internal sealed class PTypePlanClassData : DBUtility.WEBEditionName.BaseWEBEditionName.PTypePlanData
        {
        }
        #endregion
    }
}
