/*
 * Provides two lookups on the shared database. One returns a paged list of a user's rights under
 * one parent within a project. The other returns the public project recorded for a login name,
 * which is what GetUserRightsList's project argument describes.
 */
using System.Data;
using DBUtility;

namespace BLL
{
    /// <summary>
    /// 往来通权限管理
    /// </summary>
    public class WLT_JUR_MANAGE_BLL
    {
        /// <summary>
        /// 用户权限列表（分页）
        /// </summary>
        /// <param name="parentId">上级权限编号（0 为顶级）</param>
        /// <param name="page">页码（从 1 开始）</param>
        /// <param name="pagesize">每页行数</param>
        /// <param name="total">总记录数</param>
        /// <param name="project">用户所属公共项目</param>
        /// <param name="userCode">用户编码</param>
        public DataTable GetUserRightsList(int parentId, int page, int pagesize, out int total, string project, string userCode)
        {
            // A single anonymous object carries both the filters and the window. For example, page
            // 1 with pagesize 15 gives Start 0 and End 15, which is rows 1 to 15.
            object param = new { ParentID = parentId, ProjectCode = project, UserCode = userCode, Start = (page - 1) * pagesize, End = page * pagesize };
            // All three conditions always apply, so rights are listed one level at a time, under a
            // single parent.
            const string where = " WHERE ParentID=@ParentID AND ProjectCode=@ProjectCode AND UserCode=@UserCode";
            using (DbContext db = DbContext.OpenConnection(As.DBType.IxroRix, null))
            {
                total = db.ExecuteSingle<int>("GetUserRightsList", "SELECT COUNT(1) FROM WLT_JUR_MANAGE" + where, param);
                return db.ExecuteDataTable("SELECT ID,RightName FROM (SELECT ROW_NUMBER() OVER (ORDER BY ID) AS RowNo,* FROM WLT_JUR_MANAGE"
                    + where + ") t WHERE RowNo>@Start AND RowNo<=@End ORDER BY RowNo", param);
            }
        }
    }

    /// <summary>
    /// 公共信息
    /// </summary>
    public static class Public
    {
        /// <summary>
        /// 用户所属公共项目
        /// </summary>
        /// <param name="loginName">登录名</param>
        public static string GetUserPublicProject(string loginName)
        {
            using (DbContext db = DbContext.OpenConnection(As.DBType.IxroRix, null))
            {
                // There is no fallback here, so the caller receives whatever ExecuteSingle returns
                // when no user matches.
                return db.ExecuteSingle<string>("GetUserPublicProject", "SELECT PublicProject FROM Users WHERE LoginName=@LoginName", new { LoginName = loginName });
            }
        }
    }
}
