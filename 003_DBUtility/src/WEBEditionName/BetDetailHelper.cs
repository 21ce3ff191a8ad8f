/*
 * Builds the bet-detail SQL text and supporting lookups used for risk figures. StudyGame formats a
 * per-game SELECT over one shared column list. When risk is requested, it wraps the caller's value
 * condition as an extra AND clause. CMD and CommonMethod supply a GPS lookup and a GameKind
 * filter. CacheManage reads the risk value conditions from the betting database, in the same
 * columns as LocalObjCache's static DataTable. WEBUtility adds a date cut-off and turns Dapper
 * rows into a DataTable. Every StudyGame query already has a WHERE clause, so callers append
 * further conditions starting with AND.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;

namespace DBUtility.WEBEditionName
{
    #region 游戏枚举
    /// <summary>
    /// Members are numbered 0 to 6 in order, so (int)GameKind.Keno is 1 when passed to
    /// CommonMethod.GameType.
    /// </summary>
    internal enum GameKind { Sport, Keno, Chess, ZhenRen, QiPai, Slot, CaiPiao }
    internal enum Sport { ALLBET, CMD, SPIN, SUPER, SABA, IMOne, EBET, IM, SBA }
    internal enum SportKind { Crown, Sports }
    internal enum ApiName { IMOne, IMSix, IMFive, IMOneWSM }
    /// <summary>
    /// WinOrLoss and LotteryStatus start at 1, so 0 is not a named member of either.
    /// </summary>
    internal enum WinOrLoss { Win = 1, BanBan = 2 }
    internal enum LotteryStatus { Winning = 1, Open = 2 }
    #endregion

    #region 下注明细语句
    /// <summary>
    /// 下注明细查询语句：各游戏表按 CollectMode / GameKind 区分，条件由调用方追加（以 AND 开始）
    /// </summary>
    internal static class StudyGame
    {
        /// <summary>
        /// 下注明细的列
        /// </summary>
        public const string sbColumn = " M_Name, BetData, BetAmount, Odds, Result, WinLoss, WinOrLoss, LotteryStatus, GameKind, CollectMode, CreateTime ";
        /// <summary>
        /// {0} receives the column list; sqlSportAllbet fills it with sbColumn.
        /// </summary>
        public const string gsSportAllbet = "SELECT {0} FROM SportBet WHERE CollectMode = 'ALLBET'";
        public const string gsSportCMD = "SELECT {0} FROM SportBet WHERE CollectMode = 'CMD'";
        /// <summary>
        /// Built by joining constants, so the leading and trailing spaces of sbColumn separate it
        /// from SELECT and FROM.
        /// </summary>
        public const string sqlSportSPIN_noRisk = "SELECT" + sbColumn + "FROM SportBet WHERE CollectMode = 'SPIN'";
        public const string gsSport = "SELECT {0} FROM SportBet WHERE 1 = 1";
        /// <summary>
        /// {0} 区域，{1} 数据库，{2} 列
        /// </summary>
        public const string gsIMCrown = "SELECT {2} FROM {1}.dbo.IMOneCrownWinLoss WHERE Region = '{0}'";
        public const string gsIMSports = "SELECT {2} FROM {1}.dbo.IMOneSportsWinLoss WHERE Region = '{0}'";
        /// <summary>
        /// {0} 表，{1} 体育项目编号（% 为全部），{2} 列
        /// </summary>
        public const string gsSportIM = "SELECT {2} FROM {0} WHERE SportId LIKE '{1}'";
        public const string gsKeno = "SELECT {0} FROM KenoBet WHERE 1 = 1";
        public const string gsChess = "SELECT {0} FROM ChessBet WHERE 1 = 1";
        public const string gsCaiPiao = "SELECT {0} FROM CaiPiaoBet WHERE 1 = 1";

        /// <summary>
        /// 带风控条件的查询：risk 为 true 时追加风控条件
        /// </summary>
        private static string WithRisk(string sql, bool risk, string valueCondition)
        {
            // With risk false, sql is returned unchanged and valueCondition is not used. With risk
            // true, the condition is wrapped in parentheses so an OR inside it stays grouped: "a
            // OR b" becomes " AND (a OR b)".
            return risk ? sql + " AND (" + valueCondition + ")" : sql;
        }

        public static string sqlSportAllbet(bool risk, string valueCondition)
        {
            return WithRisk(string.Format(gsSportAllbet, sbColumn), risk, valueCondition);
        }

        public static string sqlSportCMD(bool risk, string mode, string valueCondition)
        {
            return WithRisk(string.Format(gsSportCMD, sbColumn), risk, valueCondition);
        }

        public static string sqlSportSPIN(bool risk, string mode, string valueCondition)
        {
            return WithRisk(sqlSportSPIN_noRisk, risk, valueCondition);
        }

        /// <summary>
        /// 体育下注；suffix 为表名后缀（如 _Xtoasis）
        /// </summary>
        public static string sqlSport(bool risk, string mode, string valueCondition, string suffix = "")
        {
            // Only mode has its quotes doubled; suffix is joined directly onto the table name. For
            // example, mode SABA and suffix _X give FROM SportBet_X WHERE CollectMode = 'SABA'. A
            // null mode throws NullReferenceException at Replace.
            return WithRisk("SELECT" + sbColumn + "FROM SportBet" + suffix + " WHERE CollectMode = '" + mode.Replace("'", "''") + "'", risk, valueCondition);
        }

        public static string sqlIMOneCrown(bool risk, string region, string database, string valueCondition)
        {
            // region fills the quoted Region value and database the name prefix. For example,
            // region CN and database BetDB give FROM BetDB.dbo.IMOneCrownWinLoss WHERE Region =
            // 'CN'.
            return WithRisk(string.Format(gsIMCrown, region, database, sbColumn), risk, valueCondition);
        }

        public static string sqlIMOneSports(bool risk, string region, string database, string valueCondition)
        {
            return WithRisk(string.Format(gsIMSports, region, database, sbColumn), risk, valueCondition);
        }

        public static string sqlKeno(bool risk, string valueCondition)
        {
            return WithRisk(string.Format(gsKeno, sbColumn), risk, valueCondition);
        }

        public static string sqlChess(bool risk, string valueCondition)
        {
            return WithRisk(string.Format(gsChess, sbColumn), risk, valueCondition);
        }

        public static string sqlCaiPiao(bool risk, string valueCondition)
        {
            return WithRisk(string.Format(gsCaiPiao, sbColumn), risk, valueCondition);
        }
    }

    /// <summary>
    /// 会员命令语句
    /// </summary>
    internal static class CMD
    {
        /// <summary>
        /// 会员在某日的特殊赔率（GPS）值，参数 @strAccount、@strDate
        /// </summary>
        public const string GetGPSValueByAccountDate = "SELECT TOP 1 GPSValue FROM MemberGPS WHERE Account = @strAccount AND @strDate BETWEEN BeginTime AND EndTime";
    }

    /// <summary>
    /// 游戏类别条件
    /// </summary>
    internal static class CommonMethod
    {
        /// <summary>
        /// " AND GameKind = n"（and 为 false 时以 WHERE 开始）
        /// </summary>
        public static string GameType(int gameKind, bool and)
        {
            // gameKind 2 with and set to true gives " AND GameKind = 2". With and false it gives "
            // WHERE GameKind = 2", for a query that has no WHERE yet.
            return (and ? " AND" : " WHERE") + " GameKind = " + gameKind;
        }
    }
    #endregion

    #region 缓存
    /// <summary>
    /// 本地对象缓存
    /// </summary>
    internal static class LocalObjCache
    {
        /// <summary>
        /// 需要风控的下注条件（列 Cname、BetData）
        /// </summary>
        public static DataTable Cache_CommonRiskManagementValueCondition;
    }

    /// <summary>
    /// 缓存数据来源
    /// </summary>
    internal class CacheManage
    {
        /// <summary>
        /// One shared provider instance, created at type initialization.
        /// </summary>
        public static readonly CacheManage LocalcacheProvider = new CacheManage();

        /// <summary>
        /// 从投注库读取需要风控的下注条件
        /// </summary>
        public DataTable PopCommonRiskManagementValueCondition()
        {
            // Each call opens a new context on the connection from DapperExtensions.GetBBINSDB and
            // reads the whole table. The caller decides where to keep the returned table.
            using (DbContext db = new DbContext(DapperExtensions.GetBBINSDB(), typeof(SqlClientFactory)))
            {
                return db.ExecuteDataTable("SELECT Cname, BetData FROM CommonRiskManagementValueCondition");
            }
        }
    }
    #endregion

    #region 工具
    /// <summary>
    /// 查询工具
    /// </summary>
    internal static class WEBUtility
    {
        /// <summary>
        /// 最近 days 天的下注时间条件
        /// </summary>
        public static string AppendDateSql(BaseWEBEditionName owner, string DBName, int days)
        {
            // Uses the server's local date. For example, days 7 gives an inclusive lower bound of
            // midnight seven days before today, formatted yyyy-MM-dd. days 0 means since midnight
            // today, and a negative value moves the bound into the future.
            return " AND CreateTime >= '" + DateTime.Today.AddDays(-days).ToString("yyyy-MM-dd") + "'";
        }

        /// <summary>
        /// Dapper 动态行转为 DataTable（列取第一行的字段）
        /// </summary>
        public static DataTable ConvertToDataTable(IEnumerable<dynamic> rows)
        {
            // Columns come from the first row only and are typed as string. A later row with more
            // keys makes Rows.Add throw, and an empty sequence gives a table with no columns.
            DataTable dt = new DataTable();
            // Each Dapper dynamic row is cast to IDictionary<string, object>, which yields its
            // column names and values in column order.
            foreach (IDictionary<string, object> row in rows)
            {
                if (dt.Columns.Count == 0)
                {
                    foreach (string name in row.Keys)
                    {
                        dt.Columns.Add(name);
                    }
                }
                dt.Rows.Add(row.Values.ToArray());
            }
            return dt;
        }
    }

    /// <summary>
    /// 日期格式
    /// </summary>
    internal static class DateUtility
    {
        public static string ToDateTimeString(DateTime value)
        {
            // Fixed 24-hour pattern; half past two in the afternoon prints as 14:30:00.
            return value.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
    #endregion
}
