// Stand-in for Microsoft SQL Server, used to run this back end and its tests on a machine without
// SQL Server. Not product code. This file: splits T-SQL batches into statements and rewrites the
// T-SQL forms this project uses into SQLite. String literals are masked while rules run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    public interface IRewriteContext
    {
        string Catalog { get; }
        int Spid { get; }
        int TranCount { get; }
        /// <summary>Attaches another catalog and returns its quoted schema name.</summary>
        string Attach(string catalog);
    }

    /// <summary>A batch with comments removed, [names] quoted as "names" and string literals
    /// replaced by \u0001n\u0001 placeholders.</summary>
    public sealed class Masked
    {
        public string Text;
        public readonly List<string> Literals = new List<string>();

        public string Unmask(string s)
        {
            return Regex.Replace(s, "\u0001(\\d+)\u0001", m => Literals[int.Parse(m.Groups[1].Value)]);
        }

        /// <summary>The content of a placeholder literal, or null if s is not one.</summary>
        public string LiteralValue(string s)
        {
            Match m = Regex.Match(s.Trim(), "^\u0001(\\d+)\u0001$");
            if (!m.Success) return null;
            string lit = Literals[int.Parse(m.Groups[1].Value)];
            return lit.Substring(1, lit.Length - 2).Replace("''", "'");
        }
    }

    public static class TsqlRewriter
    {
        const RegexOptions I = RegexOptions.IgnoreCase;
        static readonly HashSet<string> StatementStarts = new HashSet<string>
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "IF", "USE", "BEGIN", "COMMIT",
            "ROLLBACK", "SET", "DECLARE", "EXEC", "EXECUTE", "TRUNCATE", "PRINT", "RETURN", "SAVE"
        };

        public static string[] SplitBatches(string sql)
        {
            return Regex.Split(sql, @"^[ \t]*GO[ \t]*(?:\d+[ \t]*)?\r?$", RegexOptions.Multiline | I);
        }

        public static Masked Mask(string sql)
        {
            var m = new Masked();
            var sb = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                char next = i + 1 < sql.Length ? sql[i + 1] : '\0';
                if (c == '\'')
                {
                    int j = i + 1;
                    while (j < sql.Length && (sql[j] != '\'' || (j + 1 < sql.Length && sql[j + 1] == '\'')))
                        j += sql[j] == '\'' ? 2 : 1;
                    j = Math.Min(j, sql.Length - 1);
                    if (sb.Length > 0 && (sb[sb.Length - 1] == 'N' || sb[sb.Length - 1] == 'n') && (sb.Length == 1 || !IsWordChar(sb[sb.Length - 2])))
                        sb.Length--;
                    sb.Append('\u0001').Append(m.Literals.Count).Append('\u0001');
                    m.Literals.Add(sql.Substring(i, j - i + 1));
                    i = j + 1;
                }
                else if (c == '-' && next == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                }
                else if (c == '/' && next == '*')
                {
                    int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? sql.Length : end + 2;
                    sb.Append(' ');
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    int end = sql.IndexOf(close, i + 1);
                    if (end < 0) end = sql.Length;
                    sb.Append('"').Append(sql.Substring(i + 1, end - i - 1).Replace("\"", "\"\"")).Append('"');
                    i = end + 1;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            m.Text = sb.ToString();
            return m;
        }

        static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#'; }

        sealed class Token
        {
            public int Start;
            public string Text, Upper;
        }

        static List<Token> Tokenize(string s)
        {
            return Regex.Matches(s, "\u0001\\d+\u0001|\"(?:[^\"]|\"\")*\"|@@?\\w+|#*\\w+|\\S")
                .Cast<Match>()
                .Select(m => new Token { Start = m.Index, Text = m.Value, Upper = m.Value.ToUpperInvariant() })
                .ToList();
        }

        /// <summary>Splits a masked batch into statements: at ';' and where a new statement begins
        /// outside parentheses and BEGIN/CASE ... END blocks. CREATE PROCEDURE takes the rest of the batch.</summary>
        public static List<string> SplitStatements(string s)
        {
            var result = new List<string>();
            List<Token> tokens = Tokenize(s);
            int start = -1, depth = 0, block = 0;
            string first = null, prev = null;
            bool mainSeen = false;
            for (int k = 0; k < tokens.Count; k++)
            {
                Token t = tokens[k];
                string u = t.Upper;
                string following = k + 1 < tokens.Count ? tokens[k + 1].Upper : "";
                if (start >= 0 && depth == 0 && block == 0)
                {
                    if (u == ";")
                    {
                        result.Add(s.Substring(start, t.Start - start));
                        start = -1;
                        continue;
                    }
                    if (StatementStarts.Contains(u) && StartsNew(u, first, prev, ref mainSeen))
                    {
                        result.Add(s.Substring(start, t.Start - start));
                        start = -1;
                    }
                    else if (StatementStarts.Contains(u) && (first == "IF" || prev == "ELSE"))
                    {
                        first = u;
                        mainSeen = false;
                    }
                }
                if (start < 0)
                {
                    if (u == ";") continue;
                    start = t.Start;
                    first = u;
                    mainSeen = false;
                    if ((u == "CREATE" || u == "ALTER") && (following == "PROC" || following == "PROCEDURE"))
                    {
                        result.Add(s.Substring(start));
                        return result;
                    }
                }
                if (u == "(") depth++;
                else if (u == ")") depth = Math.Max(0, depth - 1);
                else if (u == "CASE" || (u == "BEGIN" && following != "TRAN" && following != "TRANSACTION" && following != "DISTRIBUTED")) block++;
                else if (u == "END") block = Math.Max(0, block - 1);
                if (first == "INSERT" && u == "VALUES") mainSeen = true;
                prev = u;
            }
            if (start >= 0) result.Add(s.Substring(start));
            return result.Where(x => x.Trim().Length > 0).ToList();
        }

        static bool StartsNew(string u, string first, string prev, ref bool mainSeen)
        {
            if (prev == "ELSE" || prev == "AS" || prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT")
                return false;
            if (first == "IF") return false;
            if (!mainSeen && (first == "INSERT" || first == "WITH") && (u == "SELECT" || u == "INSERT" || u == "UPDATE" || u == "DELETE" || u == "EXEC"))
            {
                mainSeen = true;
                return false;
            }
            if (!mainSeen && first == "UPDATE" && u == "SET")
            {
                mainSeen = true;
                return false;
            }
            return true;
        }

        /// <summary>Splits "IF cond stmt [ELSE stmt]" (masked text) into its three parts.</summary>
        public static bool SplitIf(string s, out string condition, out string then, out string otherwise)
        {
            condition = then = otherwise = null;
            List<Token> tokens = Tokenize(s);
            int depth = 0, block = 0, bodyAt = -1;
            for (int k = 1; k < tokens.Count; k++)
            {
                string u = tokens[k].Upper;
                string following = k + 1 < tokens.Count ? tokens[k + 1].Upper : "";
                if (depth == 0 && block == 0)
                {
                    if (bodyAt < 0 && StatementStarts.Contains(u))
                    {
                        bodyAt = tokens[k].Start;
                        condition = s.Substring(tokens[0].Start + 2, bodyAt - tokens[0].Start - 2);
                    }
                    else if (bodyAt >= 0 && u == "ELSE")
                    {
                        then = s.Substring(bodyAt, tokens[k].Start - bodyAt);
                        otherwise = s.Substring(tokens[k].Start + 4);
                        return true;
                    }
                }
                if (u == "(") depth++;
                else if (u == ")") depth = Math.Max(0, depth - 1);
                else if (u == "CASE" || (u == "BEGIN" && following != "TRAN" && following != "TRANSACTION")) block++;
                else if (u == "END") block = Math.Max(0, block - 1);
            }
            if (bodyAt < 0) return false;
            then = s.Substring(bodyAt);
            return true;
        }

        /// <summary>"BEGIN ... END" without its BEGIN and END.</summary>
        public static string Unblock(string s)
        {
            Match m = Regex.Match(s, @"^\s*BEGIN\b(?!\s+TRAN)(.*)\bEND\s*;?\s*$", RegexOptions.Singleline | I);
            return m.Success ? m.Groups[1].Value : s;
        }

        /// <summary>Rewrites one masked T-SQL statement into masked SQLite text.</summary>
        public static string Rewrite(string s, Masked masked, IRewriteContext ctx)
        {
            // SQL Server reads uncommitted rows under a NOLOCK hint, but here the hint is simply
            // removed, so reads keep SQLite's normal locking and isolation.
            s = Regex.Replace(s, @"\bWITH\s*\(\s*NOLOCK\s*\)|\(\s*NOLOCK\s*\)", "", I);
            // COLLATE clauses naming any collation other than SQLite's NOCASE, BINARY or RTRIM are
            // dropped, so the comparison uses the column's own collation instead of the named SQL
            // Server one.
            s = Regex.Replace(s, @"\bCOLLATE\s+(?!NOCASE\b|BINARY\b|RTRIM\b)\w+", "", I);
            s = Regex.Replace(s, @"\b(NON)?CLUSTERED\b", "", I);
            s = Regex.Replace(s, @"(?<![\w.""])(""[^""]+""|\w+)\s*\.\s*(?:""?dbo""?)?\s*\.\s*(?=[""\w#])",
                m => CatalogPrefix(m.Groups[1].Value.Trim('"'), ctx), I);
            // A parameterless scalar function (always called schema-qualified) reads the view CREATE FUNCTION made.
            s = Regex.Replace(s, @"(?<![\w""])""?dbo""?\s*\.\s*""?(\w+)""?\s*\(\s*\)", "(SELECT value FROM \"__fn_$1\")", I);
            s = Regex.Replace(s, @"(?<![\w""])""?dbo""?\s*\.\s*", "", I);
            s = Regex.Replace(s, @"(?<![\w""])#(\w+)", "\"#$1\"");
            s = Regex.Replace(s, @"\bsys\s*\.\s*(objects|tables|columns)\b", "sys_$1", I);
            s = Regex.Replace(s, @"\bINFORMATION_SCHEMA\s*\.\s*(TABLES|COLUMNS)\b", "information_schema_$1", I);
            s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)|\bSYSDATETIME\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", I);
            s = Regex.Replace(s, @"\bGETUTCDATE\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%f','now')", I);
            s = Regex.Replace(s, @"\bISNULL\s*\(", "IFNULL(", I);
            s = Regex.Replace(s, @"\bLEN\s*\(", "LENGTH(", I);
            s = Regex.Replace(s, @"@@IDENTITY\b|\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", I);
            s = Regex.Replace(s, @"@@ROWCOUNT\b", "changes()", I);
            // @@ERROR always becomes 0 here. SQL Server gives the error number of the previous
            // statement, so T-SQL that branches on a nonzero @@ERROR never takes that branch.
            s = Regex.Replace(s, @"@@ERROR\b", "0", I);
            s = Regex.Replace(s, @"@@SPID\b", ctx.Spid.ToString(), I);
            s = Regex.Replace(s, @"@@TRANCOUNT\b", ctx.TranCount.ToString(), I);
            s = Regex.Replace(s, @"@@VERSION\b", "'Microsoft SQL Server stand-in on SQLite ' || sqlite_version()", I);
            // @@SERVERNAME is a fixed 'localhost' here, whereas SQL Server returns the name of the
            // server instance it runs on.
            s = Regex.Replace(s, @"@@SERVERNAME\b", "'localhost'", I);
            s = Regex.Replace(s, @"\bDB_NAME\s*\(\s*\)", "'" + ctx.Catalog.Replace("'", "''") + "'", I);
            // These functions always give 'dbo' here, whatever the connection's login. SQL Server
            // returns the actual login or database user name.
            s = Regex.Replace(s, @"\b(SUSER_SNAME|USER_NAME|SUSER_NAME)\s*\(\s*\)", "'dbo'", I);
            s = Regex.Replace(s, @"\(\s*max\s*\)", "", I);
            s = Regex.Replace(s, @"^\s*TRUNCATE\s+TABLE\b", "DELETE FROM", I);
            s = RewriteCalls(s, "CAST", a =>
            {
                Match m = Regex.Match(a[0], @"^(.*)\s+AS\s+([\w ]+(?:\(\s*[\d\s,]*\))?)\s*$", RegexOptions.Singleline | I);
                return a.Count == 1 && m.Success ? CastTo(m.Groups[2].Value, m.Groups[1].Value, null) : null;
            });
            s = RewriteCalls(s, "CONVERT", a => a.Count >= 2 ? CastTo(a[0], a[1], a.Count > 2 ? a[2].Trim() : null) : null);
            s = RewriteCalls(s, "YEAR", a => a.Count == 1 ? DatePart("year", a[0]) : null);
            s = RewriteCalls(s, "MONTH", a => a.Count == 1 ? DatePart("month", a[0]) : null);
            s = RewriteCalls(s, "DAY", a => a.Count == 1 ? DatePart("day", a[0]) : null);
            s = RewriteCalls(s, "DATEPART", a => a.Count == 2 ? DatePart(a[0].Trim().ToLowerInvariant(), a[1]) : null);
            s = RewriteCalls(s, "CHARINDEX", a => a.Count >= 2 ? "instr(" + a[1] + ", " + a[0] + ")" : null);
            s = RewriteCalls(s, "OBJECT_ID", a => ObjectId(masked.LiteralValue(a[0]), ctx));
            s = RewriteTop(s);
            s = RewriteCreateTable(s);
            return s;
        }

        static string CatalogPrefix(string catalog, IRewriteContext ctx)
        {
            if (catalog.Equals("tempdb", StringComparison.OrdinalIgnoreCase) ||
                catalog.Equals(ctx.Catalog, StringComparison.OrdinalIgnoreCase))
                return "";
            return ctx.Attach(catalog) + ".";
        }

        static string ObjectId(string name, IRewriteContext ctx)
        {
            if (name == null) return null;
            string[] parts = name.Replace("[", "").Replace("]", "").Split('.');
            string table = parts[parts.Length - 1].Replace("'", "''");
            if (table.StartsWith("#")) return "(SELECT rowid FROM temp.sqlite_master WHERE name = '" + table + "' COLLATE NOCASE)";
            if (parts.Length < 3 || parts[0].Length == 0 || parts[0].Equals(ctx.Catalog, StringComparison.OrdinalIgnoreCase))
                return "(SELECT id FROM sysobjects WHERE name = '" + table + "')";
            return "(SELECT rowid FROM " + ctx.Attach(parts[0]) + ".sqlite_master WHERE name = '" + table + "' COLLATE NOCASE)";
        }

        static string CastTo(string type, string expr, string style)
        {
            string t = type.Trim().ToLowerInvariant();
            Match length = Regex.Match(t, @"\(\s*(\d+)\s*\)");
            switch (Regex.Replace(t, @"\s*\(.*$", ""))
            {
                case "int": case "integer": case "bigint": case "smallint": case "tinyint": case "bit":
                    return "CAST(" + expr + " AS INTEGER)";
                case "decimal": case "numeric": case "money": case "smallmoney": case "float": case "real":
                    return "CAST(" + expr + " AS REAL)";
                case "datetime": case "smalldatetime": case "datetime2": case "uniqueidentifier":
                    // Casting to datetime, datetime2, smalldatetime or uniqueidentifier only wraps
                    // the expression in parentheses. An unparsable string passes through
                    // unchanged, where SQL Server raises a conversion error.
                    return "(" + expr + ")";
                case "date":
                    return "date(" + expr + ")";
                case "varchar": case "nvarchar": case "char": case "nchar": case "text": case "ntext": case "sysname":
                    string v = style != null ? "strftime('" + DateFormat(style) + "', " + expr + ")" : "CAST(" + expr + " AS TEXT)";
                    return length.Success ? "substr(" + v + ", 1, " + length.Groups[1].Value + ")" : v;
                default:
                    return null;
            }
        }

        static string DateFormat(string style)
        {
            switch (style)
            {
                case "121": case "21": case "126": return "%Y-%m-%d %H:%M:%f";
                case "23": return "%Y-%m-%d";
                case "111": return "%Y/%m/%d";
                case "112": return "%Y%m%d";
                case "108": case "8": return "%H:%M:%S";
                default: return "%Y-%m-%d %H:%M:%S";
            }
        }

        static string DatePart(string part, string expr)
        {
            string f;
            switch (part)
            {
                case "year": case "yy": case "yyyy": f = "%Y"; break;
                case "month": case "mm": case "m": f = "%m"; break;
                case "day": case "dd": case "d": f = "%d"; break;
                case "hour": case "hh": f = "%H"; break;
                case "minute": case "mi": case "n": f = "%M"; break;
                case "second": case "ss": case "s": f = "%S"; break;
                default: return null;
            }
            return "CAST(strftime('" + f + "', " + expr + ") AS INTEGER)";
        }

        /// <summary>Replaces calls NAME(args): innermost (rightmost) first; f returns null to keep a call.</summary>
        static string RewriteCalls(string s, string name, Func<List<string>, string> f)
        {
            MatchCollection matches = Regex.Matches(s, @"(?<![\w.@""])" + name + @"\s*\(", I);
            for (int k = matches.Count - 1; k >= 0; k--)
            {
                Match m = matches[k];
                int open = m.Index + m.Length - 1;
                int close = MatchingParen(s, open);
                if (close < 0) continue;
                string replacement = f(SplitTopLevel(s.Substring(open + 1, close - open - 1), ','));
                if (replacement != null) s = s.Substring(0, m.Index) + replacement + s.Substring(close + 1);
            }
            return s;
        }

        static int MatchingParen(string s, int open)
        {
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return i;
            }
            return -1;
        }

        static List<string> SplitTopLevel(string s, char separator)
        {
            var parts = new List<string>();
            int depth = 0, from = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == separator && depth == 0)
                {
                    parts.Add(s.Substring(from, i - from));
                    from = i + 1;
                }
            }
            parts.Add(s.Substring(from));
            return parts;
        }

        /// <summary>TOP n / TOP (n) becomes LIMIT n at the end of the SELECT's own scope.</summary>
        static string RewriteTop(string s)
        {
            var top = new Regex(@"\bTOP\s*(?:\(\s*(?<n>[^()]+?)\s*\)|(?<n>\d+))(?<pct>\s+PERCENT)?(\s+WITH\s+TIES)?", I);
            while (true)
            {
                MatchCollection matches = top.Matches(s);
                if (matches.Count == 0) return s;
                Match m = matches[matches.Count - 1];
                int from = m.Index + m.Length, end = s.Length, depth = 0;
                for (int i = from; i < s.Length; i++)
                {
                    if (s[i] == '(') depth++;
                    else if (s[i] == ')' && depth-- == 0) { end = i; break; }
                }
                // TOP n PERCENT loses its limit entirely and returns every row, where SQL Server
                // returns that share of the rows. WITH TIES is matched but ignored, where SQL
                // Server adds the rows tied on the ORDER BY.
                string limit = m.Groups["pct"].Success ? "" : " LIMIT " + m.Groups["n"].Value;
                string body = s.Substring(from, end - from).TrimEnd().TrimEnd(';');
                s = s.Substring(0, m.Index) + body + limit + s.Substring(end);
            }
        }

        /// <summary>CREATE TABLE: IDENTITY primary key to INTEGER PRIMARY KEY AUTOINCREMENT, case-insensitive
        /// text columns, parenthesised function defaults, no storage options; #temp tables become TEMP.</summary>
        static string RewriteCreateTable(string s)
        {
            Match head = Regex.Match(s, @"^\s*CREATE\s+TABLE\s+", I);
            if (!head.Success) return s;
            s = Regex.Replace(s, @"\bWITH\s*\([^()]*=[^()]*\)", "", I);
            s = Regex.Replace(s, @"\b(TEXTIMAGE_)?ON\s+(""PRIMARY""|PRIMARY)", "", I);
            if (Regex.IsMatch(s, @"^\s*CREATE\s+TABLE\s+""#")) s = Regex.Replace(s, @"^\s*CREATE\s+TABLE", "CREATE TEMP TABLE", I);
            int open = s.IndexOf('(');
            int close = open < 0 ? -1 : MatchingParen(s, open);
            if (close < 0) return s;
            List<string> items = SplitTopLevel(s.Substring(open + 1, close - open - 1), ',')
                .Select(x => Regex.Replace(x, @"^(\s*(?:""[^""]+""|\w+)\s+)""(\w+)""", "$1$2")).ToList();
            var identity = new Regex(@"^\s*(""[^""]+""|\w+)\s+\w+(?:\s*\([\d\s,]*\))?\s+IDENTITY\b\s*(?:\(\s*\d+\s*,\s*\d+\s*\))?", I);
            int id = items.FindIndex(x => identity.IsMatch(x));
            if (id >= 0)
            {
                Match m = identity.Match(items[id]);
                string column = m.Groups[1].Value, bare = Regex.Escape(column.Trim('"'));
                string rest = items[id].Substring(m.Length);
                int pk = items.FindIndex(x => Regex.IsMatch(x, @"^\s*(CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY\s*\(\s*""?" + bare + @"""?\s*(ASC|DESC)?\s*\)\s*$", I));
                if (pk >= 0 || Regex.IsMatch(rest, @"\bPRIMARY\s+KEY\b", I))
                {
                    // The IDENTITY(seed, increment) arguments are discarded. AUTOINCREMENT numbers
                    // from one more than the largest rowid used, so a table starts at 1 and steps
                    // by 1, unlike SQL Server, which honours the seed and increment.
                    items[id] = " " + column + " INTEGER PRIMARY KEY AUTOINCREMENT" + Regex.Replace(rest, @"\bPRIMARY\s+KEY\b", "", I);
                    if (pk >= 0) items.RemoveAt(pk);
                }
                else items[id] = Regex.Replace(items[id], @"\bIDENTITY\b\s*(\(\s*\d+\s*,\s*\d+\s*\))?", "", I);
            }
            for (int k = 0; k < items.Count; k++)
            {
                if (Regex.IsMatch(items[k], @"^\s*(CONSTRAINT|PRIMARY|UNIQUE|FOREIGN|CHECK|INDEX)\b", I)) continue;
                items[k] = Regex.Replace(items[k], @"^(\s*(""[^""]+""|\w+)\s+(n?varchar|n?char|n?text|sysname)\b(\s*\(\s*\d+\s*\))?)", "$1 COLLATE NOCASE", I);
                items[k] = Regex.Replace(items[k], @"\bDEFAULT\s+(\w+\s*\((?:[^()]|\([^()]*\))*\))", "DEFAULT ($1)", I);
            }
            return s.Substring(0, open + 1) + string.Join(",", items) + s.Substring(close);
        }
    }
}
