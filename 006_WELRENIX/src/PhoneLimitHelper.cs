/*
 * Creates the user-permission table through an installer and then inserts one row holding the
 * installer's program id, its user id and the permission code.
 */
using System.Data;
using DBUtility;

namespace WELRENIX.BLL
{
    /// <summary>
    /// 用户权限表安装
    /// </summary>
    public static class PhoneLimitHelper
    {
        /// <summary>
        /// 建用户权限表，登记安装类的程序编号、用户编号和权限编码
        /// </summary>
        /// <param name="installer">安装类</param>
        /// <param name="LimitCode">权限编码</param>
        public static bool InitialUserLimit(BasePhoneInterface installer, string LimitCode)
        {
            var tableName = Names.GetInstance().Belrator_UserLimitNew;
            // If table creation reports failure, nothing is inserted and false is returned.
            if (!installer.SQLTable(installer.CreateTableSql_Belrator_UserLimitNew(), tableName))
            {
                return false;
            }
            // A null LimitCode is stored as an empty string; true follows once creation succeeded
            // and the insert did not throw.
            SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text,
                "INSERT INTO [" + tableName + "]([ProgramID],[UserID],[LimitCode]) VALUES(@ProgramID,@UserID,@LimitCode)",
                new SqlDbParameters().Add("@ProgramID", installer.ProgramID).Add("@UserID", installer.UserID).Add("@LimitCode", LimitCode ?? string.Empty));
            return true;
        }
    }

    /// <summary>
    /// 空权限编码
    /// </summary>
    public static class EmptyUserLimit
    {
        public static readonly string Value = string.Empty;
    }
}
