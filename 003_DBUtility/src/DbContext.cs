/*
 * Wraps one opened ADO.NET connection and at most one current transaction, and runs Dapper
 * commands on them. Every constructor leads into the one that finds a provider factory by
 * reflection and then creates and opens the connection, so a context exists only once it is
 * connected. Most execute and query methods use a transaction passed in, otherwise the current
 * one, so calls made after BeginTransaction join that transaction. Dispose rolls back anything not
 * committed before closing, so callers must Commit inside the using block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using Dapper;

namespace DBUtility
{
    /// <summary>
    /// 数据库类别（DbContext.CreateConnection 使用）
    /// </summary>
    public enum CurDatabase
    {
        /// <summary>
        /// 公共 SQLite 数据库（pubData）
        /// </summary>
        Sqlite
    }

    /// <summary>
    /// 事务中执行的一条 Dapper 命令
    /// </summary>
    public class DapperCommandInfo
    {
        /// <summary>
        /// SQL 语句
        /// </summary>
        public string CommandText { get; set; }

        /// <summary>
        /// 参数对象（匿名对象或 SqlDbParameters）
        /// </summary>
        public object param { get; set; }
    }

    /// <summary>
    /// 数据库上下文：持有一个打开的连接和可选的事务，基于 Dapper 执行命令
    /// 参数可以是匿名对象或 SqlDbParameters
    /// </summary>
    public class DbContext : IDisposable
    {
        /// <summary>
        /// This field is owned by the context: the main constructor opens it, and Dispose disposes
        /// and clears it.
        /// </summary>
        private IDbConnection _connection;
        /// <summary>
        /// Non-null only between BeginTransaction and Commit or Rollback. Methods fall back to it
        /// when no transaction is passed.
        /// </summary>
        private IDbTransaction _transaction;

        #region 构造
        /// <summary>
        /// 账套中心库类别（new DbContext(DbContext.DBCenter, 账套名) 打开账套数据库）
        /// </summary>
        public static readonly CurrentDbContexFactory DBCenter = CurrentDbContexFactory.ERPERPDbContex;

        /// <summary>
        /// 打开默认数据库（移动端客户端库，同 SqlHelper.cnctStrPdaClient）
        /// </summary>
        public DbContext()
            : this(DBUtility.SqlHelper.cnctStrPdaClient, typeof(SqlClientFactory))
        {
        }

        /// <summary>
        /// 用指定的连接字符串和 ADO.NET 提供程序工厂打开数据库
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="providerFactoryType">提供程序工厂类型，如 typeof(SqlClientFactory)</param>
        public DbContext(string connectionString, Type providerFactoryType)
        {
            // ADO.NET provider factories expose a public static Instance field, such as
            // SqlClientFactory.Instance. A type without one is rejected before any connection is
            // made.
            FieldInfo instance = providerFactoryType.GetField("Instance", BindingFlags.Public | BindingFlags.Static);
            if (instance == null)
            {
                throw new ArgumentException("不是 ADO.NET 提供程序工厂: " + providerFactoryType.FullName, "providerFactoryType");
            }
            DbConnection conn = ((DbProviderFactory)instance.GetValue(null)).CreateConnection();
            conn.ConnectionString = connectionString;
            // The connection opens immediately, so a bad connection string or an unreachable
            // server throws from the constructor and no context is returned.
            conn.Open();
            _connection = conn;
        }

        /// <summary>
        /// 按上下文类别打开账套数据库（连接模板 CommonData.DBCon）
        /// </summary>
        /// <param name="factory">上下文类别</param>
        /// <param name="dbName">账套数据库名称</param>
        public DbContext(CurrentDbContexFactory factory, string dbName)
            : this(string.Format(CommonData.DBCon, dbName), typeof(SqlClientFactory))
        {
        }

        /// <summary>
        /// 打开网站数据库（连接字符串取配置 connectionStrings 中与 dbType 同名的项）
        /// </summary>
        /// <param name="dbType">数据库类别</param>
        /// <param name="context">调用方（控制器上下文），可为空</param>
        public static DbContext OpenConnection(As.DBType dbType, object context)
        {
            // The enum member's name is the connection string key, so IxroRix reads the
            // connectionStrings entry with that name.
            return new DbContext(CommonData.GetConnectionString(dbType.ToString()), typeof(SqlClientFactory));
        }

        /// <summary>
        /// 打开网站数据库（连接字符串取配置 connectionStrings 中与 db 同名的项）
        /// </summary>
        /// <param name="db">数据库</param>
        /// <param name="owner">调用方（控制器）</param>
        public DbContext(DBEnum db, object owner)
            : this(CommonData.GetConnectionString(db.ToString()), typeof(SqlClientFactory))
        {
        }

        /// <summary>
        /// 创建指定类别数据库的连接（未打开，Dapper 使用时自动打开）
        /// </summary>
        /// <param name="database">数据库类别</param>
        public static IDbConnection CreateConnection(CurDatabase database)
        {
            switch (database)
            {
                case CurDatabase.Sqlite:
                    // The caller owns this connection and must dispose it. It is tied to no
                    // DbContext and no transaction.
                    return new SQLiteConnection(DbHelperSQLite.CreateDBHelperSQLite().MyConnnectStr("pubData"));
                default:
                    // Any value without a case, such as an integer cast to the enum, throws.
                    throw new ArgumentOutOfRangeException("database");
            }
        }
        #endregion

        #region 事务
        /// <summary>
        /// 当前事务，未开始事务时为 null
        /// </summary>
        public IDbTransaction Transaction
        {
            get { return _transaction; }
        }

        /// <summary>
        /// 是否处于事务中
        /// </summary>
        public bool IsTransaction
        {
            get { return _transaction != null; }
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        public IDbTransaction BeginTransaction()
        {
            // The new transaction becomes the default for later calls that pass none, until Commit
            // or Rollback clears it.
            _transaction = _connection.BeginTransaction();
            return _transaction;
        }

        /// <summary>
        /// 提交事务；没有事务时不做任何事
        /// </summary>
        public void Commit()
        {
            if (_transaction != null)
            {
                _transaction.Commit();
                // Disposing and clearing the field returns the context to the no-transaction
                // state. Later commands then run without a transaction, and Dispose's Rollback
                // does nothing.
                _transaction.Dispose();
                _transaction = null;
            }
        }

        /// <summary>
        /// 回滚事务；没有事务时不做任何事
        /// </summary>
        public void Rollback()
        {
            if (_transaction != null)
            {
                _transaction.Rollback();
                // As in Commit, clearing the field lets later calls and Dispose see that no
                // transaction is open.
                _transaction.Dispose();
                _transaction = null;
            }
        }

        /// <summary>
        /// 回滚事务
        /// </summary>
        /// <returns>有事务并已回滚时返回 true</returns>
        public bool RollBack()
        {
            // This is read before Rollback because Rollback clears the field. With an open
            // transaction the method returns true; otherwise it returns false and nothing happens.
            bool hadTransaction = IsTransaction;
            Rollback();
            return hadTransaction;
        }
        #endregion

        #region 执行
        /// <summary>
        /// 执行 SQL 语句，返回受影响的行数；未指定事务时使用当前事务
        /// </summary>
        /// <param name="sql">SQL 语句</param>
        /// <param name="param">参数对象</param>
        /// <param name="transaction">事务</param>
        public int Execute(string sql, object param = null, IDbTransaction transaction = null)
        {
            // An explicit transaction takes priority, then the current one; if both are null, the
            // command runs without a transaction.
            return _connection.Execute(sql, param, transaction ?? _transaction);
        }

        /// <summary>
        /// 执行命令，返回受影响的行数
        /// </summary>
        /// <param name="commandType">命令类型</param>
        /// <param name="sql">SQL 语句或存储过程名</param>
        /// <param name="param">参数对象</param>
        /// <param name="transaction">事务，为空时使用当前事务</param>
        /// <param name="commandTimeout">超时秒数，为空时取默认值</param>
        /// <param name="flags">Dapper 命令选项，为空时取默认值</param>
        public int ExecuteNonQuery(CommandType commandType, string sql, object param, IDbTransaction transaction = null, int? commandTimeout = null, CommandFlags? flags = null)
        {
            // Everything is packed into one CommandDefinition, and null flags become Buffered.
            CommandDefinition command = new CommandDefinition(sql, param, transaction ?? _transaction, commandTimeout, commandType, flags ?? CommandFlags.Buffered);
            return _connection.Execute(command);
        }

        /// <summary>
        /// 执行存储过程，返回受影响的行数；输出参数用 parameters.Get&lt;T&gt; 读取
        /// </summary>
        /// <param name="procName">存储过程名</param>
        /// <param name="parameters">参数</param>
        public int ExecuteStoredProc(string procName, SqlDbParameters parameters)
        {
            // Always runs in the current transaction, or none, with the default timeout.
            return _connection.Execute(procName, parameters, _transaction, null, CommandType.StoredProcedure);
        }

        /// <summary>
        /// 在事务中依次执行多条命令，返回受影响的总行数
        /// </summary>
        /// <param name="commands">命令列表</param>
        /// <param name="transaction">事务（由 BeginTransaction 取得），为空时使用当前事务</param>
        public int ExecuteUseTran(List<DapperCommandInfo> commands, IDbTransaction transaction)
        {
            // Commands run one by one in list order and their counts are summed, so 2 and 3
            // affected rows give 5. An empty list returns 0. The first failure throws and skips
            // the remaining commands, leaving rollback to the caller or to Dispose.
            return commands.Sum(c => _connection.Execute(c.CommandText, c.param, transaction ?? _transaction));
        }
        #endregion

        #region 查询
        /// <summary>
        /// 执行查询，返回第一个结果集
        /// </summary>
        /// <param name="sql">SQL 语句或存储过程名</param>
        /// <param name="param">参数对象</param>
        /// <param name="transaction">事务，为空时使用当前事务</param>
        /// <param name="commandTimeout">超时秒数</param>
        /// <param name="commandType">命令类型</param>
        public DataTable ExecuteDataTable(string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType commandType = CommandType.Text)
        {
            using (IDataReader reader = _connection.ExecuteReader(sql, param, transaction ?? _transaction, commandTimeout, commandType))
            {
                DataTable dt = new DataTable();
                // DataTable.Load reads only the first result set. The using block closes the
                // reader afterwards.
                dt.Load(reader);
                return dt;
            }
        }

        /// <summary>
        /// 执行查询，返回全部结果集
        /// </summary>
        public DataSet ExecuteQueryDataSet(string sql, object param, IDbTransaction transaction, int? commandTimeout, CommandType commandType)
        {
            DataSet ds = new DataSet();
            using (IDataReader reader = _connection.ExecuteReader(sql, param, transaction ?? _transaction, commandTimeout, commandType))
            {
                // DataTable.Load moves to the next result set after finishing one and closes the
                // reader after the last. The loop therefore adds one table per result set and
                // stops when the reader closes.
                while (!reader.IsClosed)
                {
                    DataTable dt = new DataTable();
                    dt.Load(reader);
                    ds.Tables.Add(dt);
                }
            }
            return ds;
        }

        /// <summary>
        /// 执行查询，返回第一行第一列（无数据时返回默认值）
        /// </summary>
        /// <param name="name">调用标识，出错时写入日志</param>
        /// <param name="sql">SQL 语句</param>
        /// <param name="param">参数对象</param>
        /// <param name="transaction">事务，为空时使用当前事务</param>
        /// <param name="commandTimeout">超时秒数</param>
        /// <param name="commandType">命令类型</param>
        public T ExecuteSingle<T>(string name, string sql, object param, IDbTransaction transaction = null, int? commandTimeout = null, CommandType commandType = CommandType.Text)
        {
            try
            {
                // ExecuteScalar takes the first column of the first row. With no rows the result
                // is default(T), for example 0 for int.
                return _connection.ExecuteScalar<T>(sql, param, transaction ?? _transaction, commandTimeout, commandType);
            }
            catch (Exception ex)
            {
                // The failing SQL text and the exception are logged under the caller's name, then
                // the exception is rethrown unchanged.
                LogHelper.Error("DbContext.ExecuteSingle " + name, sql + Environment.NewLine + ex);
                throw;
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列（无数据时返回默认值）
        /// </summary>
        /// <param name="sql">SQL 语句</param>
        /// <param name="param">参数对象</param>
        /// <param name="commandType">命令类型</param>
        public T ExecuteSingle<T>(string sql, object param, CommandType commandType)
        {
            // Uses an empty log name, the current transaction and the default timeout.
            return ExecuteSingle<T>(string.Empty, sql, param, null, null, commandType);
        }

        /// <summary>
        /// 执行查询，返回第一个结果集；SQL 中的 :名称 参数按 @名称 执行
        /// param 为单个值（字符串、数字等）时绑定到 SQL 中的第一个参数
        /// </summary>
        public DataTable ExecuteTable(string sql, object param, IDbTransaction transaction, int? commandTimeout, CommandType commandType)
        {
            // The lookbehind turns :name into @name only when the colon does not follow another
            // colon or a word character. So "Id=:Id" becomes "Id=@Id", while ::int casts and times
            // like 12:30 are left alone.
            string text = System.Text.RegularExpressions.Regex.Replace(sql, @"(?<![:\w]):(\w+)", "@$1");
            // A lone scalar (string, primitive, decimal or DateTime) is bound to the first @name
            // in the converted text. For example, "WHERE Id=:Id" with 5 binds @Id=5. Other
            // parameter objects pass through unchanged.
            if (param != null && (param is string || param.GetType().IsPrimitive || param is decimal || param is DateTime))
            {
                System.Text.RegularExpressions.Match name = System.Text.RegularExpressions.Regex.Match(text, @"@(\w+)");
                DynamicParameters single = new DynamicParameters();
                single.Add(name.Groups[1].Value, param);
                param = single;
            }
            return ExecuteDataTable(text, param, transaction, commandTimeout, commandType);
        }

        /// <summary>
        /// 执行查询，返回参数对象绑定后的第一个结果集
        /// </summary>
        /// <param name="sql">SQL 语句</param>
        /// <param name="param">参数对象（匿名对象）</param>
        public DataTable GetDataTable(string sql, object param)
        {
            // Runs with the current transaction, the default timeout and a text command.
            return ExecuteDataTable(sql, param);
        }

        /// <summary>
        /// 执行查询，按顺序返回全部结果集
        /// </summary>
        public DataTable[] QueryDataSet(string sql, object param, IDbTransaction transaction, int? commandTimeout, CommandType commandType)
        {
            // Tables come back in the order the result sets were returned.
            return ExecuteQueryDataSet(sql, param, transaction, commandTimeout, commandType).Tables.Cast<DataTable>().ToArray();
        }

        /// <summary>
        /// 分页查询：total 返回总行数，结果为第 page 页（从 1 开始）的行
        /// </summary>
        /// <param name="sql">查询语句（可带 ORDER BY，分页时去掉）</param>
        /// <param name="orderField">排序列</param>
        /// <param name="columns">返回列</param>
        /// <param name="page">页码</param>
        /// <param name="pageSize">每页行数</param>
        /// <param name="total">总行数</param>
        /// <param name="desc">是否倒序</param>
        /// <param name="param">参数对象</param>
        public IEnumerable<T> Paging<T>(string sql, string orderField, string columns, int page, int pageSize, ref int total, bool desc, object param)
        {
            // A trailing ORDER BY made only of names, dots, spaces and commas is stripped, because
            // SQL Server rejects ORDER BY in a derived table without TOP. "... ORDER BY a.Date
            // DESC" loses that clause, but one containing brackets stays in place.
            string inner = System.Text.RegularExpressions.Regex.Replace(sql, @"\s+order\s+by\s+[\w\.\s,]+$", string.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // The total counts the whole unpaged query with the same parameters and reaches the
            // caller through ref.
            total = _connection.ExecuteScalar<int>("SELECT COUNT(1) FROM (" + inner + ") pg", param, _transaction);
            // ROW_NUMBER numbers rows from 1 by orderField, with DESC added when desc is true.
            // BETWEEN is inclusive, so page 2 of size 10 takes rows 11 to 20. columns selects from
            // the numbered rows, so it may include RowNo.
            string paged = string.Format("SELECT {0} FROM (SELECT ROW_NUMBER() OVER(ORDER BY {1}{2}) AS RowNo, pg.* FROM ({3}) pg) t WHERE t.RowNo BETWEEN {4} AND {5}",
                columns, orderField, desc ? " DESC" : string.Empty, inner, (page - 1) * pageSize + 1, page * pageSize);
            // Dapper's Query buffers by default, so all page rows are read before this method
            // returns.
            return _connection.Query<T>(paged, param, _transaction);
        }

        /// <summary>
        /// 创建输入参数
        /// </summary>
        /// <param name="name">参数名</param>
        /// <param name="dbType">类型</param>
        /// <param name="size">长度</param>
        /// <param name="value">值</param>
        public object CreateInParameter(string name, DbType dbType, int size, object value)
        {
            // Returns a new DynamicParameters holding only this input parameter, which can be
            // passed directly as a param argument.
            DynamicParameters parameters = new DynamicParameters();
            parameters.Add(name, value, dbType, ParameterDirection.Input, size);
            return parameters;
        }

        /// <summary>
        /// 默认数据库（移动端客户端库）上的查询
        /// </summary>
        public static class SqlHelper
        {
            /// <summary>
            /// 在默认数据库上执行查询，返回数据集
            /// </summary>
            /// <param name="sql">SQL 语句或存储过程名</param>
            /// <param name="commandType">命令类型</param>
            public static DataSet ReturnDataSet(string sql, CommandType commandType)
            {
                // Uses its own SqlConnection, so it never joins a DbContext transaction. Fill
                // opens and closes the connection itself and adds one table per result set.
                using (SqlConnection conn = new SqlConnection(DBUtility.SqlHelper.cnctStrPdaClient))
                using (SqlCommand cmd = new SqlCommand(sql, conn))
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    cmd.CommandType = commandType;
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    return ds;
                }
            }
        }
        #endregion

        #region 释放
        /// <summary>
        /// 回滚未提交的事务并关闭连接
        /// </summary>
        public void Dispose()
        {
            try
            {
                // Rollback runs first so an uncommitted transaction is undone. A failure there is
                // only logged, so the connection is still closed.
                Rollback();
            }
            catch (Exception ex)
            {
                LogHelper.Error("DbContext.Dispose", ex.ToString());
            }
            // Clearing the field makes a second Dispose skip this block.
            if (_connection != null)
            {
                _connection.Dispose();
                _connection = null;
            }
        }
        #endregion
    }
}
