/*
 * Maps a database name to a SQLite file in a directory and runs SQL against it. An instance can be
 * fixed to one file, or the static calls can resolve the name in the configured data directory on
 * each call. MyConnnectStr is the one place that checks the name, creates the directory and builds
 * the connection string. Queries then go through Fill and statements through Update or their own
 * connection, each opening and disposing its own connection per call. Fill and Update log failures
 * through LogHelper before rethrowing; ExecuteScalarNotLog does not.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace DBUtility
{
    /// <summary>
    /// SQLite 数据访问帮助类：每个数据库名称对应数据目录下的一个 SQLite 文件（名称.db）
    /// 数据目录取配置 appSettings 项 SQLiteDataDir，相对路径按应用程序根目录解析
    /// </summary>
    public class DbHelperSQLite
    {
        /// <summary>
        /// SQLite 文件所在目录
        /// </summary>
        private readonly string _location;

        /// <summary>
        /// 当前数据库连接字符串（按位置和名称构造时设置）
        /// </summary>
        private readonly string _connectionString = string.Empty;

        #region 构造
        /// <summary>
        /// 使用配置的数据目录
        /// </summary>
        private DbHelperSQLite()
        {
            // Only the location is set here and _connectionString stays empty, so helpers built
            // this way take their connection strings from MyConnnectStr on each call.
            _location = CommonData.GetAppDirectory("SQLiteDataDir");
        }

        /// <summary>
        /// 使用指定目录下的数据库
        /// </summary>
        /// <param name="location">SQLite 文件所在目录</param>
        /// <param name="dbName">数据库名称</param>
        public DbHelperSQLite(string location, string dbName)
        {
            _location = location;
            // _location must be assigned first because MyConnnectStr combines it with the name.
            _connectionString = MyConnnectStr(dbName);
        }

        /// <summary>
        /// 创建使用配置数据目录的帮助类
        /// </summary>
        public static DbHelperSQLite CreateDBHelperSQLite()
        {
            return new DbHelperSQLite();
        }

        /// <summary>
        /// 数据库名称对应的连接字符串（文件不存在时由 SQLite 新建）
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        public string MyConnnectStr(string DbName)
        {
            // Rejects null or empty names, any character the platform forbids in a file name (the
            // directory separator among them) and any '..', so the name is taken as a plain file
            // name.
            if (string.IsNullOrEmpty(DbName) || DbName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || DbName.Contains(".."))
            {
                throw new ArgumentException("无效的数据库名称: " + DbName, "DbName");
            }
            // CreateDirectory does nothing when the directory exists. It is needed because SQLite
            // creates a missing file but not a missing directory.
            Directory.CreateDirectory(_location);
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            // Example: location Data and name shop give the data source Data/shop.db, with the
            // separator of the platform.
            builder.DataSource = Path.Combine(_location, DbName + ".db");
            return builder.ConnectionString;
        }
        #endregion

        #region 查询
        /// <summary>
        /// 在配置数据目录中名称对应的数据库上执行查询，返回数据集
        /// </summary>
        /// <param name="dbName">数据库名称</param>
        /// <param name="commandType">命令类型</param>
        /// <param name="commandText">SQL 语句</param>
        public static DataSet ExecuteDataset(string dbName, CommandType commandType, string commandText)
        {
            // A throwaway helper is built only to resolve the name against the configured
            // directory; the command type is passed on to Fill unchanged.
            return Fill(CreateDBHelperSQLite().MyConnnectStr(dbName), commandType, commandText);
        }

        /// <summary>
        /// 在当前数据库上执行查询，返回数据集
        /// </summary>
        /// <param name="SQLString">SQL 语句</param>
        public DataSet Query(string SQLString)
        {
            return Fill(_connectionString, CommandType.Text, SQLString);
        }

        /// <summary>
        /// 执行查询，返回第一个结果集
        /// </summary>
        /// <param name="conn">连接字符串（MyConnnectStr 取得）</param>
        /// <param name="sql">SQL 语句</param>
        public DataTable Getdt(string conn, string sql)
        {
            // Tables[0] requires the SQL to return at least one result set; any further result
            // sets are dropped.
            return Fill(conn, CommandType.Text, sql).Tables[0];
        }

        /// <summary>
        /// 执行查询到数据集
        /// </summary>
        private static DataSet Fill(string connectionString, CommandType commandType, string commandText)
        {
            try
            {
                // The adapter opens the closed connection for Fill and closes it afterwards, so no
                // explicit Open is needed. The using blocks dispose adapter, command and
                // connection even when Fill throws.
                using (SQLiteConnection conn = new SQLiteConnection(connectionString))
                using (SQLiteCommand cmd = new SQLiteCommand(commandText, conn))
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                {
                    cmd.CommandType = commandType;
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    return ds;
                }
            }
            catch (Exception ex)
            {
                // The SQL text and the full exception are written to the log. The bare throw keeps
                // the original stack trace.
                LogHelper.Error("DbHelperSQLite", commandText + Environment.NewLine + ex);
                throw;
            }
        }
        #endregion

        #region 执行
        /// <summary>
        /// 执行 SQL 语句，返回受影响的行数
        /// </summary>
        /// <param name="conn">连接字符串（MyConnnectStr 取得）</param>
        /// <param name="sql">SQL 语句</param>
        public int Update(string conn, string sql)
        {
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(conn))
                using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
                {
                    // Unlike the adapter in Fill, ExecuteNonQuery needs a connection that is
                    // already open.
                    connection.Open();
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                // A separate title marks update failures apart from query failures in the same
                // daily file.
                LogHelper.Error("DbHelperSQLite.Update", sql + Environment.NewLine + ex);
                throw;
            }
        }

        /// <summary>
        /// 在数据库名称对应的 SQLite 文件上执行查询，返回第一行第一列（出错时不写日志，直接抛出）
        /// </summary>
        /// <param name="sql">SQL 语句</param>
        /// <param name="DBName">数据库名称</param>
        public static object ExecuteScalarNotLog(string sql, string DBName)
        {
            // With no try/catch, a bad name or bad SQL reaches the caller with nothing logged.
            // ExecuteScalar returns null when no row comes back and DBNull.Value when the first
            // column is NULL.
            using (SQLiteConnection connection = new SQLiteConnection(CreateDBHelperSQLite().MyConnnectStr(DBName)))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 在数据库名称对应的 SQLite 文件上执行 SQL 语句，返回受影响的行数
        /// </summary>
        /// <param name="sql">SQL 语句</param>
        /// <param name="DbName">数据库名称</param>
        public static int ExecuteNonQueryNotMax(string sql, string DbName)
        {
            DbHelperSQLite helper = CreateDBHelperSQLite();
            // The statement runs through Update, so failures here are logged under
            // DbHelperSQLite.Update and rethrown.
            return helper.Update(helper.MyConnnectStr(DbName), sql);
        }

        /// <summary>
        /// 检查拼入 SQL 的值：含语句分隔符或注释符时返回 null，否则原样返回
        /// </summary>
        /// <param name="value">值</param>
        public static string CheckSQLInjection(string value)
        {
            if (value != null && (value.Contains(";") || value.Contains("--") || value.Contains("/*")))
            {
                return null;
            }
            return value;
        }
        #endregion
    }
}
