using System;

namespace DBUtility
{
    /// <summary>
    /// 日期帮助类
    /// </summary>
    public static class DateHelper
    {
        /// <summary>
        /// 取数据库服务器的当前日期时间（默认数据库）
        /// </summary>
        public static DateTime GetServerDate()
        {
            // Reads the database server's clock, not the local machine's, by running GETDATE() on
            // the default connection, which is disposed right after.
            using (DbContext db = new DbContext())
            {
                return db.ExecuteSingle<DateTime>("GetServerDate", "SELECT GETDATE()", null);
            }
        }
    }
}
