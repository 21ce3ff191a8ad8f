/*
 * Points PhoneSqlInstaller at the handheld SQLite database and runs scripts on it. The SQLTable
 * property hides an inherited member of the same name and builds a fresh PhoneSqliteTable from the
 * connection string for PhoneDbName on each read, and PhoneSqliteTable opens its own connection
 * per call.
 */
using System;
using System.Data.SQLite;
using DBUtility;

namespace WELRENIX
{
    partial class PhoneSqlInstaller
    {
        /// <summary>
        /// 手持端 SQLite 库名（配置数据目录 SQLiteDataDir 下的 名称.db）
        /// </summary>
        public string PhoneDbName = "Phone";

        /// <summary>
        /// 手持端 SQLite 库
        /// </summary>
        private new PhoneSqliteTable SQLTable
        {
            // Nothing is cached, so changing PhoneDbName before reading SQLTable switches the
            // target database.
            get { return new PhoneSqliteTable(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr(PhoneDbName)); }
        }

        /// <summary>
        /// 手持端建表脚本
        /// </summary>
        private new string InstallDataScript(string text)
        {
            return text;
        }
    }

    /// <summary>
    /// 在手持端 SQLite 库上执行脚本
    /// </summary>
    internal class PhoneSqliteTable
    {
        private readonly string _connectionString;

        public PhoneSqliteTable(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// 逐条执行脚本中的语句；出错的语句记录日志后继续
        /// </summary>
        public void Execute(string script)
        {
            using (var conn = new SQLiteConnection(_connectionString))
            {
                conn.Open();
                // Every semicolon splits, so scripts may use semicolons only between statements;
                // blank pieces, such as the one after a final semicolon, are skipped.
                foreach (var sql in script.Split(';'))
                {
                    if (string.IsNullOrWhiteSpace(sql))
                    {
                        continue;
                    }
                    try
                    {
                        using (var cmd = new SQLiteCommand(sql, conn))
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    catch (SQLiteException ex)
                    {
                        // SQLite errors are logged with the failing statement and the loop moves
                        // on; other exception types propagate and end the loop.
                        LogHelper.Error("PhoneSqlInstaller", sql + Environment.NewLine + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public object ExecuteScalar(string sql)
        {
            using (var conn = new SQLiteConnection(_connectionString))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                // Returns null when the query yields no rows.
                return cmd.ExecuteScalar();
            }
        }
    }
}
