/*
 * Builds and runs the paged bet-detail query for one account within one game kind, then rewrites
 * each row's WinLoss value for display. It first looks up a GPS value for the account at the
 * current time, which picks the calculation-unit SQL used by the risk queries. It also builds a
 * value-condition clause from a risk-condition table kept in a local cache. When
 * model.GetRiskValue is 1, StudyGame's risk builders are wrapped in a WITH t AS (...) CTE followed
 * by that calculation unit; otherwise StudyGame's plain templates are formatted and
 * CommonMethod.GameType is appended. In both cases the date filter from WEBUtility.AppendDateSql
 * is appended, the query is paged by CreateTime, and the edited rows are returned as a DataTable.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Model;
using static Model.Web_Query;
using Newtonsoft.Json;
using CommonCmdModel;
using BaseHash;
using zlib;
using System.Data.Common;
using DBModel;
using KENO.Model.Common;
using DBModel.ST;

namespace DBUtility.WEBEditionName
{
    partial class BillImageExporter : BaseWEBEditionName
    {
        /// <summary>
        /// 获取下注详情的数据（具体到一个玩家在某个游戏类型下的历史下注详情）
        /// </summary>
        public override DataTable GetPerformanceReportDetailData(GetPerformanceReportDataModel model, ref int total, string DBName)
        {
            DataTable _dt = new DataTable();
            string sql = string.Empty;
            DataTable[] _dtArr = new DataTable[0];
            // Date filter for this object and database; it is concatenated after the
            // calculation-unit or game-type clause, and before any ORDER BY, in every query built
            // below.
            string dateWhere = WEBUtility.AppendDateSql(this, DBName, 1);
            string GPS = string.Empty;
            string SportField = string.Empty;
            string AllbetDetail = string.Empty;
            string CaiPiaoField = string.Empty;
            string KenoField = string.Empty;
            string ChessField = string.Empty;
            // Chosen by the GPS lookup below and used only by the risk branch, as the SQL that
            // follows the CTE.
            string CalculationUnit = string.Empty;
            // Risk-condition OR clauses, passed only to the risk builders.
            string ValueCondition = string.Empty;
            // Second sport source, filled only for SUPER and SABA and joined to the first with
            // UNION ALL.
            string XtcSportField = string.Empty;
            string XtcBetDetail = string.Empty;

            // Opens a context on the BBIN database for this DBName; it is disposed before the main
            // query, which opens its own context.
            using (DbContext db = SqlBaseDapper.Instance(DapperExtensions.GetBBINSDB(), DBName))//获取GPS字段
            {
                // Parameters for the GPS query: the current local time as a date-time string and
                // the requested account.
                var Array_obj_GPS = new
                {
                    strDate = DateUtility.ToDateTimeString(DateTime.Now),
                    strAccount = model.Account
                };
                string sql_GPS = CMD.GetGPSValueByAccountDate;

                // ExecuteSingle reads one string; a null or empty result picks
                // GameRISKCalculationUnit, and any other value picks
                // GameRISKCalculationUnitBySpecialOdds.
                GPS = db.ExecuteSingle<string>(sql_GPS, Array_obj_GPS, commandType: CommandType.Text);
                if (string.IsNullOrEmpty(GPS))
                    CalculationUnit = GameRISKCalculationUnit;
                else
                    CalculationUnit = GameRISKCalculationUnitBySpecialOdds;
            }
            // On first use the risk-condition table is loaded from the local cache provider and
            // stored in LocalObjCache, so later calls skip the load; both branches then build the
            // same clause from the cached rows.
            if (LocalObjCache.Cache_CommonRiskManagementValueCondition == null)//获取是否需要进行风控算法的游戏条件
            {
                DataTable _dtQueryCondition = CacheManage.LocalcacheProvider.PopCommonRiskManagementValueCondition();
                LocalObjCache.Cache_CommonRiskManagementValueCondition = _dtQueryCondition;

                // The clause starts with StudyGame.sbColumn and gets one "or <BetData> =
                // parameter" term per row. Rows whose Cname is m_name, in any letter case, compare
                // against @BetDataValue, and all others compare against @BetData. An empty table
                // leaves only sbColumn.
                StringBuilder sb_ValueCondition = new StringBuilder();
                sb_ValueCondition.Append(StudyGame.sbColumn);
                foreach (DataRow item in LocalObjCache.Cache_CommonRiskManagementValueCondition.Rows)
                {
                    if (string.Equals(item["Cname"].ToString().ToLower(), "m_name"))
                    {
                        sb_ValueCondition.Append(string.Concat("or ", item["BetData"].ToString(), " =@BetDataValue"));
                    }
                    else
                    {
                        sb_ValueCondition.Append(string.Concat("or ", item["BetData"].ToString(), " =@BetData"));
                    }
                }

                ValueCondition = sb_ValueCondition.ToString();
            }
            else
            {
                // Same clause building as the first-load branch, now over the rows already in the
                // cache.
                StringBuilder sb_ValueCondition = new StringBuilder();
                sb_ValueCondition.Append(StudyGame.sbColumn);
                foreach (DataRow item in LocalObjCache.Cache_CommonRiskManagementValueCondition.Rows)
                {
                    if (string.Equals(item["Cname"].ToString().ToLower(), "m_name"))
                    {
                        sb_ValueCondition.Append(string.Concat("or ", item["BetData"].ToString(), " =@BetDataValue"));
                    }
                    else
                    {
                        sb_ValueCondition.Append(string.Concat("or ", item["BetData"].ToString(), " =@BetData"));
                    }
                }

                ValueCondition = sb_ValueCondition.ToString();
            }

            // Only the value 1 selects the risk queries; any other value, including 0, falls
            // through to the plain templates in the else branch.
            if (model.GetRiskValue == 1)//带有风控的数值查询
            {
                // CollectMode is tested with separate ifs against each Sport name; a mode that is
                // not listed leaves SportField empty, so the CTE below would wrap empty text.
                if (model.GameKind == (int)GameKind.Sport)//体育赛事
                {
                    if (model.CollectMode == Sport.ALLBET.ToString())
                        SportField = StudyGame.sqlSportAllbet(true, ValueCondition);
                    if (model.CollectMode == Sport.CMD.ToString())
                        SportField = StudyGame.sqlSportCMD(true, model.CollectMode, ValueCondition);
                    if (model.CollectMode == Sport.SPIN.ToString())
                        SportField = StudyGame.sqlSportSPIN(true, model.CollectMode, ValueCondition);
                    if (model.CollectMode == Sport.SUPER.ToString() || model.CollectMode == Sport.SABA.ToString())
                    {
                        SportField = StudyGame.sqlSport(true, model.CollectMode, ValueCondition);
                        // The same builder with the _Xtoasis suffix produces the second source,
                        // which the switch below appends with UNION ALL.
                        XtcSportField = StudyGame.sqlSport(true, model.CollectMode, ValueCondition, "_Xtoasis");
                    }
                    if (model.CollectMode == Sport.IMOne.ToString())
                    {
                        // Enum.Parse throws if model.SportKind is null or is not a SportKind name
                        // or number; a parsed value other than Crown or Sports leaves SportField
                        // unchanged.
                        SportKind SportKind = (SportKind)Enum.Parse(typeof(SportKind), model.SportKind);
                        switch (SportKind)
                        {
                            case SportKind.Crown:
                                // The region and database name come from the IMOne sports settings
                                // and are passed to the builder together with the risk clause.
                                SportField = StudyGame.sqlIMOneCrown(true,
                                    DapperExtensions.GetJYwinlossSportsData(Sport.IMOne.ToString(), "region"),
                                    DapperExtensions.GetJYwinlossSportsData(Sport.IMOne.ToString(), "database"),
                                    ValueCondition
                                    );
                                break;
                            case SportKind.Sports:
                                SportField = StudyGame.sqlIMOneSports(true,
                                    DapperExtensions.GetJYwinlossSportsData(Sport.IMOne.ToString(), "region"),
                                    DapperExtensions.GetJYwinlossSportsData(Sport.IMOne.ToString(), "database"),
                                    ValueCondition
                                    );
                                break;
                        }
                    }
                    if (model.CollectMode == Sport.EBET.ToString() || model.CollectMode == Sport.IM.ToString() || model.CollectMode == Sport.SBA.ToString())
                    {
                        SportField = StudyGame.sqlSport(true, model.CollectMode, ValueCondition);
                    }
                }
                if (model.GameKind == (int)GameKind.Keno)
                    KenoField = StudyGame.sqlKeno(true, ValueCondition);
                // Chess, ZhenRen, QiPai and Slot all share the one chess builder; they differ only
                // in whether the switch below adds an ORDER BY.
                if (model.GameKind == (int)GameKind.Chess || model.GameKind == (int)GameKind.ZhenRen || model.GameKind == (int)GameKind.QiPai || model.GameKind == (int)GameKind.Slot)
                    ChessField = StudyGame.sqlChess(true, ValueCondition);

                if (model.GameKind == (int)GameKind.CaiPiao)
                    CaiPiaoField = StudyGame.sqlCaiPiao(true, ValueCondition);

                // GameKind is parsed from its number. Enum.Parse accepts an integer string even
                // when no member matches, and in that case no case runs and AllbetDetail stays
                // empty.
                switch ((GameKind)Enum.Parse(typeof(GameKind), model.GameKind.ToString()))//计算所有玩家在某游戏下，历史下注数据
                {
                    case GameKind.Sport:
                        // Example: for SUPER the query reads WITH t AS (<main> UNION ALL
                        // <_Xtoasis>), then the calculation unit, the date filter and ORDER BY
                        // CreateTime DESC.
                        if (model.CollectMode == Sport.SUPER.ToString() ||
                            model.CollectMode == Sport.SABA.ToString())
                            AllbetDetail = "WITH t AS (" + SportField + " UNION ALL " + XtcSportField + ")" + CalculationUnit + dateWhere + "  Order By CreateTime DESC";
                        else AllbetDetail = "WITH t AS (" + SportField + ")" + CalculationUnit + dateWhere + "  Order By CreateTime DESC";
                        break;
                    case GameKind.Keno:
                        // Keno, Chess and CaiPiao get no ORDER BY here, while Sport, ZhenRen,
                        // QiPai and Slot are sorted newest first.
                        AllbetDetail = "WITH t AS (" + KenoField + ")" + CalculationUnit + dateWhere;
                        break;
                    case GameKind.Chess:
                        AllbetDetail = "WITH t AS (" + ChessField + ")" + CalculationUnit + dateWhere;
                        break;
                    case GameKind.ZhenRen:
                        AllbetDetail = "WITH t AS (" + ChessField + ")" + CalculationUnit + dateWhere + "  Order By CreateTime DESC";
                        break;
                    case GameKind.QiPai:
                        AllbetDetail = "WITH t AS (" + ChessField + ")" + CalculationUnit + dateWhere + "  Order By CreateTime DESC";
                        break;
                    case GameKind.Slot:
                        AllbetDetail = "WITH t AS (" + ChessField + ")" + CalculationUnit + dateWhere + "  Order By CreateTime DESC";
                        break;
                    case GameKind.CaiPiao:
                        AllbetDetail = "WITH t AS (" + CaiPiaoField + ")" + CalculationUnit + dateWhere;
                        break;
                }
            }
            else  //不带风控的数值查询
            {
                // Plain branch: templates are filled with string.Format using sbColumn as the
                // column list, and no risk clause is involved.
                if (model.GameKind == (int)GameKind.Sport)
                {
                    if (model.CollectMode == Sport.ALLBET.ToString())
                        SportField = string.Format(StudyGame.gsSportAllbet, StudyGame.sbColumn);
                    if (model.CollectMode == Sport.CMD.ToString())
                        SportField = string.Format(StudyGame.gsSportCMD, StudyGame.sbColumn);
                    // SPIN has a ready-made no-risk query that is taken as is, without formatting.
                    if (model.CollectMode == Sport.SPIN.ToString())
                        SportField = StudyGame.sqlSportSPIN_noRisk;
                    if (model.CollectMode == Sport.SUPER.ToString() || model.CollectMode == Sport.SABA.ToString())
                    {
                        SportField = string.Format(StudyGame.gsSport, StudyGame.sbColumn);
                        // The second SUPER/SABA source keeps only members listed in XTCMemberState
                        // with State 0, in the <DBName>_Data database; DBName is written directly
                        // into the SQL text.
                        XtcSportField = string.Format(StudyGame.gsSport, StudyGame.sbColumn) +
                                        " WHERE M_Name in (SELECT tm.MemberName from " + DBName + "_Data" + ".dbo.XTCMemberState as tm WHERE tm.State=0)";
                    }
                    // IM also lands here, and the ApiId check below may replace its SportField.
                    if (model.CollectMode == Sport.IM.ToString() || model.CollectMode == Sport.EBET.ToString() || model.CollectMode == Sport.SBA.ToString())
                    {
                        SportField = string.Format(StudyGame.gsSport, StudyGame.sbColumn);
                    }
                    if (model.CollectMode == Sport.IMOne.ToString())
                    {
                        SportKind SportKind = (SportKind)Enum.Parse(typeof(SportKind), model.SportKind);
                        switch (SportKind)
                        {
                            case SportKind.Crown:

                                SportField = string.Format(
                                    StudyGame.gsIMCrown,
                                    DapperExtensions.GetJYwinlossSportsData(Sport.IMOne.ToString(), "region"),
                                    DapperExtensions.GetJYwinlossSportsData(Sport.IMOne.ToString(), "database"),
                                    StudyGame.sbColumn
                                    );
                                break;
                            case SportKind.Sports:
                                SportField = string.Format(
                                   StudyGame.gsIMSports,
                                   DapperExtensions.GetJYwinlossSportsData(Sport.IMOne.ToString(), "region"),
                                    DapperExtensions.GetJYwinlossSportsData(Sport.IMOne.ToString(), "database"),
                                    StudyGame.sbColumn
                                   );
                                break;
                        }
                    }
                    // For IM, only IMOneWSM changes the query; IMOne, IMSix, IMFive and any other
                    // ApiId keep the gsSport text set above.
                    if (model.CollectMode == Sport.IM.ToString())
                    {
                        switch (model.ApiId)
                        {
                            case (int)ApiName.IMOne:
                                break;
                            case (int)ApiName.IMSix:
                                break;
                            case (int)ApiName.IMFive:
                                break;
                            case (int)ApiName.IMOneWSM:
                                // A blank SportKind becomes the wildcard %. Otherwise single
                                // quotes are doubled because the value is formatted into the SQL
                                // text, so O'Neil becomes O''Neil.
                                string SportId = string.IsNullOrWhiteSpace(model.SportKind) ? "%" : model.SportKind.Replace("'", "''");
                                // Template arguments in order: the WSM win/loss table in this
                                // DBName's _Data database, the sport id, and the column list.
                                SportField = string.Format(StudyGame.gsSportIM, DBName + "_Data.dbo.IMOneWSM_ThirdSportsWinLoss", SportId, StudyGame.sbColumn);
                                break;
                        }
                    }
                }
                if (model.GameKind == (int)GameKind.Keno)
                    KenoField = string.Format(StudyGame.gsKeno, StudyGame.sbColumn);
                if (model.GameKind == (int)GameKind.Chess)
                    ChessField = string.Format(StudyGame.gsChess, StudyGame.sbColumn);
                // ZhenRen, QiPai and Slot reuse the chess template, just as Chess does above.
                if (model.GameKind == (int)GameKind.ZhenRen || model.GameKind == (int)GameKind.QiPai || model.GameKind == (int)GameKind.Slot)
                {
                    ChessField = string.Format(StudyGame.gsChess, StudyGame.sbColumn);
                }



                if (model.GameKind == (int)GameKind.CaiPiao)
                    CaiPiaoField = string.Format(StudyGame.gsCaiPiao, StudyGame.sbColumn);

                // Same numeric GameKind parse as in the risk branch. Here only SUPER/SABA are
                // wrapped in a CTE; every other source is followed directly by the game-type
                // clause.
                switch ((GameKind)Enum.Parse(typeof(GameKind), model.GameKind.ToString()))//计算所有玩家在某游戏下，历史下注数据
                {
                    case GameKind.Sport:
                        if (model.CollectMode == Sport.SUPER.ToString() ||
                            model.CollectMode == Sport.SABA.ToString())
                            AllbetDetail = "WITH t AS (" + SportField + " UNION ALL " + XtcSportField + ")" + CommonMethod.GameType(model.GameKind, true) + dateWhere + "  Order By CreateTime DESC";
                        else AllbetDetail = SportField + CommonMethod.GameType(model.GameKind, true) + dateWhere + "  Order By CreateTime DESC";
                        break;
                    case GameKind.Keno:
                        AllbetDetail = KenoField + CommonMethod.GameType(model.GameKind, true) + dateWhere;
                        break;
                    case GameKind.Chess:
                        AllbetDetail = ChessField + CommonMethod.GameType(model.GameKind, true) + dateWhere;
                        break;
                    case GameKind.ZhenRen:
                        // ZhenRen passes the literal 2 to GameType, and QiPai and Slot pass the
                        // ZhenRen value, rather than each passing its own kind.
                        AllbetDetail = ChessField + CommonMethod.GameType(2, true) + dateWhere + "  Order By CreateTime DESC";
                        break;
                    case GameKind.QiPai:
                        AllbetDetail = ChessField + CommonMethod.GameType((int)GameKind.ZhenRen, true) + dateWhere + "  Order By CreateTime DESC";
                        break;
                    case GameKind.Slot:
                        AllbetDetail = ChessField + CommonMethod.GameType((int)GameKind.ZhenRen, true) + dateWhere + "  Order By CreateTime DESC";
                        break;
                    case GameKind.CaiPiao:
                        AllbetDetail = CaiPiaoField + CommonMethod.GameType(model.GameKind, true) + dateWhere;
                        break;
                }
            }


            // A fresh context on the same database runs the assembled SQL.
            using (var dbset = SqlBaseDapper.Instance(DapperExtensions.GetBBINSDB(), DBName))
            {
                // Paging sorts on CreateTime, selects every column and uses model.Page and
                // model.PageSize. It writes the overall row count into total and also receives
                // model.
                dynamic dynamic_Object_PagingResult = dbset.Paging<dynamic>(AllbetDetail, "CreateTime",
                        " * ", model.Page, model.PageSize, ref total, true, model);

                // Rows are edited in place through dynamic member access before conversion, so
                // WinLoss in the result holds the display value, not the raw column.
                foreach (var Item in dynamic_Object_PagingResult)
                {
                    // Sport rows are left untouched; the other kinds rewrite WinLoss from
                    // WinOrLoss, LotteryStatus and Result.
                    switch ((GameKind)Enum.Parse(typeof(GameKind), model.GameKind.ToString()))//计算所有玩家在某游戏下，历史下注数据
                    {
                        case GameKind.Sport:

                            break;
                        case GameKind.Keno:

                            // A Keno row that passes the win test takes Result as its WinLoss. A
                            // BanBan row with Winning status shows 和. Any other row keeps the
                            // WinLoss value read from the query.
                            if (((int)Item.WinOrLoss == (int)WinOrLoss.Win && (int)Item.LotteryStatus == (int)LotteryStatus.Winning) ||
                    ((int)Item.LotteryStatus == (int)LotteryStatus.Open && (int)Item.LotteryStatus == (int)LotteryStatus.Winning))
                            {
                                Item.WinLoss = Item.Result;
                            }
                            else if (((int)Item.WinOrLoss == (int)WinOrLoss.BanBan && (int)Item.LotteryStatus == (int)LotteryStatus.Winning) ||
    ((int)Item.LotteryStatus == (int)LotteryStatus.Open && (int)Item.LotteryStatus == (int)LotteryStatus.Winning))
                            {
                                Item.WinLoss = "和";
                            }
                            break;
                        case GameKind.Chess:
                            // Chess uses the same win and tie handling as Keno.
                            if (((int)Item.WinOrLoss == (int)WinOrLoss.Win && (int)Item.LotteryStatus == (int)LotteryStatus.Winning) ||
        ((int)Item.LotteryStatus == (int)LotteryStatus.Open && (int)Item.LotteryStatus == (int)LotteryStatus.Winning))
                            {
                                Item.WinLoss = Item.Result;
                            }
                            else if (((int)Item.WinOrLoss == (int)WinOrLoss.BanBan && (int)Item.LotteryStatus == (int)LotteryStatus.Winning) ||
    ((int)Item.LotteryStatus == (int)LotteryStatus.Open && (int)Item.LotteryStatus == (int)LotteryStatus.Winning))
                            {
                                Item.WinLoss = "和";
                            }
                            break;
                        case GameKind.CaiPiao:
                            // For CaiPiao, ZhenRen, QiPai and Slot, a row that fails the win test
                            // always gets WinLoss rewritten from Result.
                            if (((int)Item.WinOrLoss == (int)WinOrLoss.Win && (int)Item.LotteryStatus == (int)LotteryStatus.Winning) ||
                                ((int)Item.LotteryStatus == (int)LotteryStatus.Open && (int)Item.LotteryStatus == (int)LotteryStatus.Winning))
                                Item.WinLoss = Item.Result;
                            else
                            {
                                // A positive amount is shown as a negative string; for example,
                                // Result 25.5 becomes "-25.5". Zero or a negative amount is stored
                                // as the decimal itself, so WinLoss may hold either a string or a
                                // decimal.
                                var Result = Convert.ToDecimal(Item.Result);
                                if (Result > 0) Item.WinLoss = "-" + Result;
                                else Item.WinLoss = Result;
                            }

                            break;
                        case GameKind.ZhenRen:
                            if (((int)Item.WinOrLoss == (int)WinOrLoss.Win && (int)Item.LotteryStatus == (int)LotteryStatus.Winning) ||
                                ((int)Item.LotteryStatus == (int)LotteryStatus.Open && (int)Item.LotteryStatus == (int)LotteryStatus.Winning))
                                Item.WinLoss = Item.Result;
                            else
                            {
                                // Same sign handling as the CaiPiao case.
                                var Result = Convert.ToDecimal(Item.Result);
                                if (Result > 0) Item.WinLoss = "-" + Result;
                                else Item.WinLoss = Result;
                            }
                            break;
                        case GameKind.QiPai:
                            if (((int)Item.WinOrLoss == (int)WinOrLoss.Win && (int)Item.LotteryStatus == (int)LotteryStatus.Winning) ||
                                ((int)Item.LotteryStatus == (int)LotteryStatus.Open && (int)Item.LotteryStatus == (int)LotteryStatus.Winning))
                                Item.WinLoss = Item.Result;
                            else
                            {
                                // Same sign handling as the CaiPiao case.
                                var Result = Convert.ToDecimal(Item.Result);
                                if (Result > 0) Item.WinLoss = "-" + Result;
                                else Item.WinLoss = Result;
                            }
                            break;
                        case GameKind.Slot:
                            if (((int)Item.WinOrLoss == (int)WinOrLoss.Win && (int)Item.LotteryStatus == (int)LotteryStatus.Winning) ||
                                ((int)Item.LotteryStatus == (int)LotteryStatus.Open && (int)Item.LotteryStatus == (int)LotteryStatus.Winning))
                                Item.WinLoss = Item.Result;
                            else
                            {
                                // Same sign handling as the CaiPiao case.
                                var Result = Convert.ToDecimal(Item.Result);
                                if (Result > 0) Item.WinLoss = "-" + Result;
                                else Item.WinLoss = Result;
                            }
                            break;
                    }
                }

                // The edited page of rows becomes the DataTable returned to the caller, while
                // total already holds the count reported by Paging.
                _dt = WEBUtility.ConvertToDataTable(dynamic_Object_PagingResult);
            }

            return _dt;
        }



    }



}
