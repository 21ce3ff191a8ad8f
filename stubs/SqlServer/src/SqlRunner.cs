// Stand-in for Microsoft SQL Server, used to run this back end and its tests on a machine without
// SQL Server. Not product code. This file: runs the statements of a session on the SQLite file of
// its catalog and writes their results, row counts and errors as TDS tokens.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>An error with a SQL Server error number.</summary>
    public sealed class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    [SQLiteFunction(Name = "newid", Arguments = 0, FuncType = FunctionType.Scalar)]
    sealed class NewIdFunction : SQLiteFunction
    {
        /// <summary>
        /// NEWID() here yields an upper-case GUID string stored as text, while SQL Server's NEWID
        /// returns a uniqueidentifier value.
        /// </summary>
        public override object Invoke(object[] args) { return Guid.NewGuid().ToString().ToUpperInvariant(); }
    }

    public sealed class SqlRunner : IRewriteContext, IDisposable
    {
        const RegexOptions I = RegexOptions.IgnoreCase;
        static long lastTransactionId;

        readonly string folder;
        readonly HashSet<string> attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        SQLiteConnection connection;
        byte[] transaction;
        int? returnValue;

        public string Catalog { get; private set; }
        public int Spid { get; }
        public int TranCount { get; private set; }

        public SqlRunner(string folder, string catalog, int spid)
        {
            this.folder = folder;
            Spid = spid;
            Open(catalog);
        }

        public void Dispose()
        {
            if (connection != null) connection.Dispose();
        }

        string FileOf(string catalog)
        {
            if (!Regex.IsMatch(catalog, @"^[\w\-. ]+$") || catalog.Contains(".."))
                throw new SqlError(911, "Database '" + catalog + "' does not exist. Make sure that the name is entered correctly.");
            return Path.Combine(folder, catalog + ".db");
        }

        void Open(string catalog)
        {
            var c = new SQLiteConnection("Data Source=" + FileOf(catalog));
            c.Open();
            c.BindFunction(new SQLiteFunctionAttribute("newid", 0, FunctionType.Scalar), new NewIdFunction());
            string name = catalog.Replace("'", "''");
            Execute(c, "PRAGMA busy_timeout = 10000");
            Execute(c, "PRAGMA journal_mode = WAL");
            Execute(c, "CREATE TABLE IF NOT EXISTS __procedures(name TEXT PRIMARY KEY COLLATE NOCASE, body TEXT)");
            Execute(c, @"CREATE TEMP VIEW sysobjects AS
                SELECT name COLLATE NOCASE AS name, rowid AS id, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS xtype,
                       CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS type, 1 AS uid
                FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%' AND name <> '__procedures'
                UNION ALL SELECT name, -rowid, 'P', 'P', 1 FROM main.__procedures");
            Execute(c, @"CREATE TEMP VIEW sys_objects AS SELECT name, id AS object_id, xtype AS type, 1 AS schema_id,
                CASE xtype WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' ELSE 'SQL_STORED_PROCEDURE' END AS type_desc FROM sysobjects");
            Execute(c, "CREATE TEMP VIEW sys_tables AS SELECT name, object_id, schema_id FROM sys_objects WHERE type = 'U'");
            Execute(c, @"CREATE TEMP VIEW information_schema_tables AS SELECT '" + name + @"' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA,
                name AS TABLE_NAME, CASE xtype WHEN 'V' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM sysobjects WHERE xtype IN ('U', 'V')");
            // The length is cut from the declared type text. For example, nvarchar(20) gives
            // DATA_TYPE nvarchar and length 20, and a type with no parentheses gives a NULL
            // length. nvarchar(max) gives 0, because SQLite casts 'max)' to 0, whereas SQL Server
            // reports -1.
            Execute(c, @"CREATE TEMP VIEW information_schema_columns AS SELECT '" + name + @"' AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA,
                m.name COLLATE NOCASE AS TABLE_NAME, p.name COLLATE NOCASE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION,
                p.dflt_value AS COLUMN_DEFAULT, CASE WHEN p.""notnull"" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE,
                lower(trim(CASE WHEN instr(p.type, '(') > 0 THEN substr(p.type, 1, instr(p.type, '(') - 1) ELSE p.type END)) AS DATA_TYPE,
                CASE WHEN instr(p.type, '(') > 0 THEN CAST(substr(p.type, instr(p.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH
                FROM main.sqlite_master m JOIN pragma_table_info(m.name) p
                WHERE m.type IN ('table', 'view') AND m.name NOT LIKE 'sqlite%' AND m.name <> '__procedures'");
            if (connection != null) connection.Dispose();
            connection = c;
            Catalog = catalog;
            attached.Clear();
        }

        static void Execute(SQLiteConnection c, string sql)
        {
            using (var cmd = new SQLiteCommand(sql, c)) cmd.ExecuteNonQuery();
        }

        public string Attach(string catalog)
        {
            string schema = "\"" + catalog.Replace("\"", "\"\"") + "\"";
            if (attached.Add(catalog))
                Execute(connection, "ATTACH DATABASE '" + FileOf(catalog).Replace("'", "''") + "' AS " + schema);
            return schema;
        }

        public void Use(string catalog, TdsReply reply)
        {
            if (TranCount > 0) throw new SqlError(226, "USE statement not allowed within multi-statement transaction.");
            string old = Catalog;
            Open(catalog);
            reply.EnvChange(1, Catalog, old);
        }

        public void BeginTransaction(TdsReply reply)
        {
            if (TranCount++ > 0) return;
            Execute(connection, "BEGIN");
            transaction = BitConverter.GetBytes(Interlocked.Increment(ref lastTransactionId));
            reply.EnvChangeBytes(8, transaction, new byte[0]);
        }

        public void Commit(TdsReply reply)
        {
            if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--TranCount > 0) return;
            if (!connection.AutoCommit) Execute(connection, "COMMIT");
            reply.EnvChangeBytes(9, new byte[0], transaction);
        }

        public void RollbackAll(TdsReply reply)
        {
            if (TranCount == 0) return;
            TranCount = 0;
            if (!connection.AutoCommit) Execute(connection, "ROLLBACK");
            reply.EnvChangeBytes(10, new byte[0], transaction);
        }

        /// <summary>Runs a T-SQL batch (GO-separated parts allowed). doneToken is DONE (0xFD) for a
        /// batch, DONEINPROC (0xFF) inside an RPC call. Stops at the first error.</summary>
        public void Run(string sql, Dictionary<string, object> parameters, TdsReply reply, int doneToken)
        {
            foreach (string batch in TsqlRewriter.SplitBatches(sql))
            {
                Masked masked = TsqlRewriter.Mask(batch);
                if (!RunStatements(masked.Text, masked, parameters, reply, doneToken) || returnValue.HasValue) return;
            }
        }

        public void RunProcedure(string name, Dictionary<string, object> parameters, TdsReply reply)
        {
            name = Regex.Replace(name, @"[\[\]""]", "");
            name = name.Substring(name.LastIndexOf('.') + 1);
            string body = null;
            using (var cmd = new SQLiteCommand("SELECT body FROM __procedures WHERE name = @name", connection))
            {
                cmd.Parameters.AddWithValue("@name", name);
                body = cmd.ExecuteScalar() as string;
            }
            if (body == null)
            {
                reply.Error(2812, "Could not find stored procedure '" + name + "'.");
                return;
            }
            Run(body, parameters, reply, 0xFF);
        }

        /// <summary>The value of the RETURN statement that ended the last procedure, 0 if none.</summary>
        public int TakeReturnValue()
        {
            int v = returnValue ?? 0;
            returnValue = null;
            return v;
        }

        bool RunStatements(string text, Masked masked, Dictionary<string, object> parameters, TdsReply reply, int doneToken)
        {
            foreach (string statement in TsqlRewriter.SplitStatements(text))
            {
                try
                {
                    if (!RunStatement(statement.Trim(), masked, parameters, reply, doneToken)) return false;
                }
                catch (SQLiteException e)
                {
                    string message = e.Message.Replace("\r", "");
                    if (message.Contains("\n")) message = message.Substring(message.IndexOf('\n') + 1).Trim();
                    reply.Error(ErrorNumber(message), message);
                    reply.Done(doneToken, TdsReply.DoneError | TdsReply.DoneMore, 0, 0);
                    return false;
                }
                catch (SqlError e)
                {
                    reply.Error(e.Number, e.Message);
                    reply.Done(doneToken, TdsReply.DoneError | TdsReply.DoneMore, 0, 0);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// SQLite messages are mapped by substring onto the nearest SQL Server numbers, such as no
        /// such table to 208 or UNIQUE to 2627, with 50000 for anything else. The text the client
        /// sees stays SQLite's wording, not SQL Server's.
        /// </summary>
        static int ErrorNumber(string message)
        {
            if (message.Contains("no such table")) return 208;
            if (message.Contains("no such column")) return 207;
            if (message.Contains("syntax error") || message.Contains("incomplete input")) return 102;
            if (message.Contains("UNIQUE constraint")) return 2627;
            if (message.Contains("NOT NULL constraint")) return 515;
            if (message.Contains("already exists")) return 2714;
            return 50000;
        }

        /// <summary>Runs one masked statement; false when it wrote an error and the batch must stop.</summary>
        bool RunStatement(string s, Masked masked, Dictionary<string, object> parameters, TdsReply reply, int doneToken)
        {
            Match m;
            if ((m = Regex.Match(s, @"^USE\s+""?([^""]+?)""?\s*$", I)).Success)
            {
                Use(m.Groups[1].Value, reply);
            }
            else if (Regex.IsMatch(s, @"^SET\s+(?!@)", I) || Regex.IsMatch(s, @"^(PRINT|SAVE)\b", I))
            {
                // Session options (NOCOUNT, TEXTSIZE, ANSI_*, ISOLATION LEVEL ...) do not apply to SQLite.
            }
            else if (Regex.IsMatch(s, @"^BEGIN\s+(TRAN|TRANSACTION|DISTRIBUTED)\b", I))
            {
                BeginTransaction(reply);
            }
            else if (Regex.IsMatch(s, @"^COMMIT\b", I))
            {
                Commit(reply);
            }
            else if (Regex.IsMatch(s, @"^ROLLBACK\b", I))
            {
                if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                // SAVE is ignored, so ROLLBACK TRANSACTION with a savepoint name still undoes the
                // whole transaction. In SQL Server it rolls back only to that savepoint and keeps
                // the transaction open.
                RollbackAll(reply);
            }
            else if ((m = Regex.Match(s, @"^(?:CREATE|ALTER)\s+PROC(?:EDURE)?\s+(?:""?\w+""?\s*\.\s*)?""?([\w#]+)""?(.*?)\bAS\s+(.*)$", RegexOptions.Singleline | I)).Success)
            {
                using (var cmd = new SQLiteCommand("INSERT OR REPLACE INTO __procedures(name, body) VALUES (@name, @body)", connection))
                {
                    cmd.Parameters.AddWithValue("@name", m.Groups[1].Value);
                    // Only the body after AS is stored, and the parameter list is dropped.
                    // Declared defaults and OUTPUT markers therefore have no effect here, unlike
                    // in SQL Server, and the body reads each @name from the arguments of the call.
                    cmd.Parameters.AddWithValue("@body", masked.Unmask(TsqlRewriter.Unblock(m.Groups[3].Value)));
                    cmd.ExecuteNonQuery();
                }
            }
            else if ((m = Regex.Match(s, @"^(?:CREATE|ALTER)\s+FUNCTION\s+(?:""?\w+""?\s*\.\s*)?""?(\w+)""?\s*\(\s*\)\s*RETURNS\s+\w+(?:\s*\([\d\s,]*\))?\s+AS\s+BEGIN\s+RETURN\s*(.*?);?\s*END$", RegexOptions.Singleline | I)).Success)
            {
                // Parameterless scalar functions: kept as a one-row view that calls of dbo.name() read.
                string view = "\"__fn_" + m.Groups[1].Value + "\"";
                Execute(connection, "DROP VIEW IF EXISTS " + view);
                Execute(connection, masked.Unmask("CREATE VIEW " + view + " AS SELECT " + TsqlRewriter.Rewrite(m.Groups[2].Value, masked, this) + " AS value"));
            }
            else if ((m = Regex.Match(s, @"^DROP\s+PROC(?:EDURE)?\s+(IF\s+EXISTS\s+)?(?:""?\w+""?\s*\.\s*)?""?([\w#]+)""?\s*$", I)).Success)
            {
                using (var cmd = new SQLiteCommand("DELETE FROM __procedures WHERE name = @name", connection))
                {
                    cmd.Parameters.AddWithValue("@name", m.Groups[2].Value);
                    if (cmd.ExecuteNonQuery() == 0 && !m.Groups[1].Success)
                        throw new SqlError(3701, "Cannot drop the procedure '" + m.Groups[2].Value + "', because it does not exist or you do not have permission.");
                }
            }
            else if (Regex.IsMatch(s, @"^IF\b", I))
            {
                if (!TsqlRewriter.SplitIf(s, out string condition, out string then, out string otherwise))
                    throw new SqlError(102, "Incorrect syntax near 'IF'.");
                string test = TsqlRewriter.Rewrite("SELECT CASE WHEN " + condition + " THEN 1 ELSE 0 END", masked, this);
                object result;
                using (var cmd = Command(masked.Unmask(test), test, parameters)) result = cmd.ExecuteScalar();
                string branch = Convert.ToInt64(result) == 1 ? then : otherwise;
                return branch == null || RunStatements(TsqlRewriter.Unblock(branch), masked, parameters, reply, doneToken);
            }
            else if ((m = Regex.Match(s, @"^EXEC(?:UTE)?\s+(?:""?\w+""?\s*\.\s*)?""?([\w#]+)""?\s*(.*)$", RegexOptions.Singleline | I)).Success)
            {
                var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // Only named arguments of the form @p = quoted literal, number, NULL or @variable
                // are taken. Positional arguments and OUTPUT are ignored, unlike in SQL Server,
                // and an unquoted number arrives as a double.
                foreach (Match a in Regex.Matches(m.Groups[2].Value, @"(@\w+)\s*=\s*(\u0001\d+\u0001|[-\d.]+|NULL|@\w+)", I))
                {
                    string v = a.Groups[2].Value;
                    object value = masked.LiteralValue(v) ?? (v.StartsWith("@") ? Lookup(parameters, v) : v.ToUpperInvariant() == "NULL" ? null : (object)double.Parse(v, System.Globalization.CultureInfo.InvariantCulture));
                    args[a.Groups[1].Value] = value;
                }
                RunProcedure(m.Groups[1].Value, args, reply);
                returnValue = null;
                if (reply.HasError) return false;
            }
            else if ((m = Regex.Match(s, @"^RETURN\b(.*)$", RegexOptions.Singleline | I)).Success)
            {
                string expr = m.Groups[1].Value.Trim();
                if (expr.Length == 0) returnValue = 0;
                else
                {
                    string select = TsqlRewriter.Rewrite("SELECT " + expr, masked, this);
                    using (var cmd = Command(masked.Unmask(select), select, parameters))
                        returnValue = Convert.ToInt32(cmd.ExecuteScalar() ?? 0);
                }
                return false;
            }
            else if (Regex.IsMatch(s, @"^DECLARE\b", I))
            {
                throw new SqlError(50000, "The SQL Server stand-in does not support DECLARE.");
            }
            else
            {
                return RunSql(s, masked, parameters, reply, doneToken);
            }
            reply.Done(doneToken, TdsReply.DoneMore, 0, 0);
            return true;
        }

        static object Lookup(Dictionary<string, object> parameters, string name)
        {
            return parameters != null && parameters.TryGetValue(name, out object v) ? v : null;
        }

        SQLiteCommand Command(string sql, string masked, Dictionary<string, object> parameters)
        {
            var cmd = new SQLiteCommand(sql, connection);
            foreach (Match p in Regex.Matches(masked, @"(?<!@)@\w+"))
            {
                if (!cmd.Parameters.Contains(p.Value))
                    cmd.Parameters.AddWithValue(p.Value, Lookup(parameters, p.Value) ?? DBNull.Value);
            }
            return cmd;
        }

        bool RunSql(string s, Masked masked, Dictionary<string, object> parameters, TdsReply reply, int doneToken)
        {
            string rewritten = TsqlRewriter.Rewrite(s, masked, this);
            string verb = Regex.Match(rewritten, @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
            using (SQLiteCommand cmd = Command(masked.Unmask(rewritten), rewritten, parameters))
            using (SQLiteDataReader r = cmd.ExecuteReader())
            {
                if (r.FieldCount > 0)
                {
                    var rs = new ResultSet();
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        rs.Names.Add(r.GetName(i));
                        rs.DeclaredTypes.Add(r.GetDataTypeName(i));
                    }
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = RawValue(r, i);
                        rs.Rows.Add(row);
                    }
                    reply.Results(rs);
                    reply.Done(doneToken, TdsReply.DoneMore | TdsReply.DoneCount, TdsReply.CmdSelect, rs.Rows.Count);
                }
                else if (verb == "INSERT" || verb == "UPDATE" || verb == "DELETE" || verb == "REPLACE")
                {
                    int cmdCode = verb == "UPDATE" ? TdsReply.CmdUpdate : verb == "DELETE" ? TdsReply.CmdDelete : TdsReply.CmdInsert;
                    reply.Done(doneToken, TdsReply.DoneMore | TdsReply.DoneCount, cmdCode, Math.Max(0, r.RecordsAffected));
                }
                else
                {
                    reply.Done(doneToken, TdsReply.DoneMore, 0, 0);
                }
            }
            return true;
        }

        static object RawValue(SQLiteDataReader r, int i)
        {
            // Each value is read by the affinity SQLiteDataReader reports: long, double, string,
            // byte[], or null otherwise. It does not follow a fixed SQL Server column type, and
            // the declared types travel separately in DeclaredTypes.
            switch (r.GetFieldAffinity(i))
            {
                case TypeAffinity.Int64: return r.GetInt64(i);
                case TypeAffinity.Double: return r.GetDouble(i);
                case TypeAffinity.Text: return r.GetString(i);
                case TypeAffinity.Blob:
                    var b = new byte[r.GetBytes(i, 0, null, 0, 0)];
                    r.GetBytes(i, 0, b, 0, b.Length);
                    return b;
                default: return null;
            }
        }
    }
}
