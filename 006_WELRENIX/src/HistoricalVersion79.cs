/*
 * Rebuilds a set of tables in the WLT database in three steps: TableStructure sends one batch of
 * TableClear statements, TableData sends one batch of TableRestore statements built from resource
 * text and an edition name, and TableChuOldData sends one delete script built the same way. Each
 * method collects SQL text in a StringBuilder or string and runs it through InstallDA once at the
 * end. On an exception inside its try block, each method reports the InfoError resource text and
 * then the exception through Install.ShowLoadInfoEvent, and returns false instead of throwing. The
 * statement text comes from Install constants, the shared Install instance's TableClear and
 * TableRestore helpers, and Install.ResourceManager entries. TableData also calls
 * HistoricalVersion73 before and after its batch, and some of its branches test the static
 * Install.Edition rather than the edition passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace WELRENIX
{
    /// <summary>
    /// 内部程序依赖模块表（重新添加）
    /// </summary>
    public class HistoricalVersion79
    {
        #region 数据库表结构
        /// <summary>
        /// Install instance whose TableClear and TableRestore methods produce the statement text
        /// for the batches in TableStructure and TableData. It is created together with each
        /// HistoricalVersion79 object.
        /// </summary>
        Install ins = new Install();
        /// <summary>
        /// 数据表结构
        /// </summary>
        /// <returns></returns>
        public bool TableStructure()
        {
            StringBuilder strSql = new StringBuilder();

            #region 表结构
            // Building the text and running it share one try block. If any TableClear call or the
            // execution fails, the remaining steps are skipped and the method returns false.
            try
            {
                // The batch first switches to the WLT database and turns ANSI_NULLS and
                // QUOTED_IDENTIFIER on, so every statement that follows runs under those settings.
                // The leading and trailing spaces keep each appended piece apart from the next.
                strSql.Append("USE [WLT]  ");
                strSql.Append(" SET ANSI_NULLS ON  ");
                strSql.Append(" SET QUOTED_IDENTIFIER ON  ");
                #region Information
                // Each group calls TableClear for the same seven prefixes in the same order:
                // aeiou, aeciou, dbo, V8, V7, V6, L4. In this Information group only the dbo entry
                // passes a fourth argument (Install.TableName). The other six pass null.
                strSql.Append(ins.TableClear(Install.aeiou_TableName + "Information", Install.CreateTime, Install.TableId, null, Install.Id));
                strSql.Append(ins.TableClear(Install.aeciou_TableName + "Information", Install.CreateTime, Install.TableId, null, Install.Id));
                strSql.Append(ins.TableClear(Install.dbo_TableName + "Information", Install.CreateTime, Install.TableId, Install.TableName, Install.Id));
                strSql.Append(ins.TableClear(Install.V8_TableName + "Information", Install.CreateTime, Install.TableId, null, Install.Id));
                strSql.Append(ins.TableClear(Install.V7_TableName + "Information", Install.CreateTime, Install.TableId, null, Install.Id));
                strSql.Append(ins.TableClear(Install.V6_TableName + "Information", Install.CreateTime, Install.TableId, null, Install.Id));
                strSql.Append(ins.TableClear(Install.L4_TableName + "Information", Install.CreateTime, Install.TableId, null, Install.Id));
                #endregion

                #region AnalyseModule_Ind
                // Here every non-dbo prefix passes the dbo table of the same group, dbo_TableName
                // + AnalyseModule_Ind, as its fourth argument. The dbo entry itself passes
                // Install.TableName.
                strSql.Append(ins.TableClear(Install.aeiou_TableName + Install.AnalyseModule_Ind, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.AnalyseModule_Ind, Install.Id));
                strSql.Append(ins.TableClear(Install.aeciou_TableName + Install.AnalyseModule_Ind, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.AnalyseModule_Ind, Install.Id));
                strSql.Append(ins.TableClear(Install.dbo_TableName + Install.AnalyseModule_Ind, Install.CreateTime, Install.TableId, Install.TableName, Install.Id));
                strSql.Append(ins.TableClear(Install.V8_TableName + Install.AnalyseModule_Ind, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.AnalyseModule_Ind, Install.Id));
                strSql.Append(ins.TableClear(Install.V7_TableName + Install.AnalyseModule_Ind, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.AnalyseModule_Ind, Install.Id));
                strSql.Append(ins.TableClear(Install.V6_TableName + Install.AnalyseModule_Ind, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.AnalyseModule_Ind, Install.Id));
                strSql.Append(ins.TableClear(Install.L4_TableName + Install.AnalyseModule_Ind, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.AnalyseModule_Ind, Install.Id));
                #endregion

                #region ClientModule
                // This group uses the same seven-prefix pattern with Module_TableName as the
                // suffix. When adding a prefix, keep its order and its fourth argument (dbo table
                // versus Install.TableName) in step with the two groups above.
                strSql.Append(ins.TableClear(Install.aeiou_TableName + Install.Module_TableName, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.Module_TableName, Install.Id));
                strSql.Append(ins.TableClear(Install.aeciou_TableName + Install.Module_TableName, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.Module_TableName, Install.Id));
                strSql.Append(ins.TableClear(Install.dbo_TableName + Install.Module_TableName, Install.CreateTime, Install.TableId, Install.TableName, Install.Id));
                strSql.Append(ins.TableClear(Install.V8_TableName + Install.Module_TableName, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.Module_TableName, Install.Id));
                strSql.Append(ins.TableClear(Install.V7_TableName + Install.Module_TableName, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.Module_TableName, Install.Id));
                strSql.Append(ins.TableClear(Install.V6_TableName + Install.Module_TableName, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.Module_TableName, Install.Id));
                strSql.Append(ins.TableClear(Install.L4_TableName + Install.Module_TableName, Install.CreateTime, Install.TableId, Install.dbo_TableName + Install.Module_TableName, Install.Id));
                #endregion

                // The three setup statements and all 21 TableClear results go to the database in a
                // single ExecSqlTran call. Nothing is sent until the whole text has been built.
                InstallDA.ExecSqlTran(strSql.ToString());
            }
            catch (Exception ex)
            {
                // Two separate events are raised: the localized InfoError text first, then the
                // exception object itself.
                Install.ShowLoadInfoEvent(Install.ResourceManager.GetString("InfoError"));
                Install.ShowLoadInfoEvent(ex);
                return false;
            }
            #endregion 

			// A failed batch is reported above and returns false.
			return true;
        }
        #endregion

        #region 表单用户版本数据
        /// <summary>
        /// 表数据
        /// </summary>
        /// <returns></returns>
        public bool TableData(string EditionName)
        {
            StringBuilder strSql = new StringBuilder();
            // TableCoin runs before the try block. An exception thrown there is not caught by this
            // method, so the method exits with that exception instead of returning false. It also
            // runs before any SQL is built or sent.
            HistoricalVersion73.TableCoin(this, EditionName);

            #region 数据表数据
            try
            {

                #region 数据库的用户名和个性化名称
                // Takes the edition string, drops its last character, and keeps the text before
                // the first comma; GetEditionStr is called once for each of these steps. For
                // example, "abc,xyz;" becomes "abc,xyz" and then "abc". If there is no comma,
                // IndexOf gives -1, Substring throws, and the catch returns false.
                string userName = EditionDA.GetEditionStr(EditionName).Remove(EditionDA.GetEditionStr(EditionName).Length - 1).Substring(0, EditionDA.GetEditionStr(EditionName).IndexOf(','));
                string boeiou;
                // boeiou is the name placed into most restore statements below. The aeiou edition
                // uses Install.aeiou_Edition directly; every other edition uses the userName
                // parsed above.
                if (EditionName.Equals(Install.aeiou_Edition))
                {
                    boeiou = Install.aeiou_Edition;
                }
                else
                {
                    boeiou = userName;
                }
                #endregion

                #region 数据库的数据总条数
                // Applies the same database switch and SET options as TableStructure, at the start
                // of this batch.
                strSql.Append(" USE [WLT] "); strSql.Append(" SET ANSI_NULLS ON "); strSql.Append(" SET QUOTED_IDENTIFIER ON ");
                #region Setting
                // The Setting restore uses EditionDA.GetCurrentEditionName(), not the EditionName
                // argument. So it follows whichever edition EditionDA reports as current, even
                // when TableData is called for a different one.
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("Associatedad") + EditionDA.GetCurrentEditionName() + Install.ResourceManager.GetString("Associatedae")));
                #endregion
                #region Information
                // Each restore statement is built from resource strings placed around boeiou and
                // the DataBaseIndicatorRelation text, then passed through TableRestore. The order
                // of these appends is the order in which the statements run inside the batch.
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpba") + boeiou + Install.ResourceManager.GetString("BackUpbb") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbf") + boeiou + Install.ResourceManager.GetString("BackUpbg") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                // This statement contains no boeiou, so its text is the same for every edition.
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbh") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbi") + boeiou + Install.ResourceManager.GetString("BackUpbj") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbk") + boeiou + Install.ResourceManager.GetString("BackUpbl") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbm") + boeiou + Install.ResourceManager.GetString("BackUpbn") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbo") + boeiou + Install.ResourceManager.GetString("BackUpbp") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                // These extra restores depend on Install.Edition being one of the two MITADEX
                // names, not on the EditionName argument, and always use MITADEXNameD in the text.
                if (Install.Edition.Equals(EditionNameType.MITADEXName) || Install.Edition.Equals(EditionNameType.MITADEXNameD))
                {
                    strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbq") + EditionNameType.MITADEXNameD + Install.ResourceManager.GetString("BackUpbr") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbq") + EditionNameType.MITADEXNameD + Install.ResourceManager.GetString("BackUpbs") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                }
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbt") + boeiou + Install.ResourceManager.GetString("BackUpbu") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                // The same MITADEX test on Install.Edition is repeated before each conditional
                // restore. This keeps each conditional statement at its fixed place between the
                // unconditional ones in the batch.
                if (Install.Edition.Equals(EditionNameType.MITADEXName) || Install.Edition.Equals(EditionNameType.MITADEXNameD))
                {
                    strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbq") + EditionNameType.MITADEXNameD + Install.ResourceManager.GetString("BackUpbv") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbq") + EditionNameType.MITADEXNameD + Install.ResourceManager.GetString("BackUpbw") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                }
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbx") + boeiou + Install.ResourceManager.GetString("BackUpby") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                if (Install.Edition.Equals(EditionNameType.MITADEXName) || Install.Edition.Equals(EditionNameType.MITADEXNameD))
                {
                    strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbq") + EditionNameType.MITADEXNameD + Install.ResourceManager.GetString("BackUpbo") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbq") + EditionNameType.MITADEXNameD + Install.ResourceManager.GetString("BackUpbz") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                }
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpca") + boeiou + Install.ResourceManager.GetString("BackUpcb") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                if (Install.Edition.Equals(EditionNameType.MITADEXName) || Install.Edition.Equals(EditionNameType.MITADEXNameD))
                {
                    strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpbq") + EditionNameType.MITADEXNameD + Install.ResourceManager.GetString("BackUpb") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbq") + EditionNameType.MITADEXNameD + Install.ResourceManager.GetString("BackUpcc") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                }
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpcd") + boeiou + Install.ResourceManager.GetString("BackUpce") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                #endregion
                #region AnalyseModule_Ind
                // Only the LLName edition gets this first AnalyseModule_Ind restore. Unlike the
                // MITADEX tests above, this test uses the EditionName argument.
                if (EditionName.Equals(EditionNameType.LLName))
                {
                    strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpcf") + boeiou + Install.ResourceManager.GetString("BackUpcg") + Install.AnalyseModule_Ind + Install.ResourceManager.GetString("BackUpch") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                }
                // These restores splice in both boeiou and Install.AnalyseModule_Ind, in that
                // order, between resource pieces.
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpci") + boeiou + Install.ResourceManager.GetString("BackUpcj") + Install.AnalyseModule_Ind + Install.ResourceManager.GetString("BackUpck") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpcl") + boeiou + Install.ResourceManager.GetString("BackUpcm") + Install.AnalyseModule_Ind + Install.ResourceManager.GetString("BackUpcn") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpco") + boeiou + Install.ResourceManager.GetString("BackUpcp") + Install.AnalyseModule_Ind + Install.ResourceManager.GetString("BackUpbo") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                // The ElsaRix edition gets a shorter restore statement; every other edition gets
                // the longer form, which includes boeiou a second time.
                if (EditionNameType.ElsaRixName.Equals(EditionName))
                {
                    strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpcq") + boeiou + Install.ResourceManager.GetString("BackUpcr") + Install.AnalyseModule_Ind + Install.ResourceManager.GetString("BackUpbd")));
                }
                else
                {
                    strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpcs") + boeiou + Install.ResourceManager.GetString("BackUpct") + Install.AnalyseModule_Ind + Install.ResourceManager.GetString("BackUptuv") + boeiou + Install.ResourceManager.GetString("BackUptw") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUptx") + Install.AnalyseModule_Ind + Install.ResourceManager.GetString("BackUpbd")));
                }
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpty") + boeiou + Install.ResourceManager.GetString("BackUptz") + Install.AnalyseModule_Ind + Install.ResourceManager.GetString("BackUpua") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                // This restore has no boeiou and is added for every edition.
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpub") + Install.AnalyseModule_Ind + Install.ResourceManager.GetString("BackUpce") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpbd")));
                // The last statement of this group has no DataBaseIndicatorRelation text and ends
                // with BackUpud instead of BackUpbd.
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpuc") + boeiou + Install.ResourceManager.GetString("BackUpud")));
                #endregion

                #region ClientModule
                // Every ClientModule restore ends with DataBaseDds_ReportSettingD rather than the
                // BackUpbd ending used above.
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("DataBaseDds_ReportSettingCopy") + boeiou + Install.ResourceManager.GetString("BackUpBB") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("DataBaseDds_ReportSettingD")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpue") + boeiou + Install.ResourceManager.GetString("BackUpuf") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("DataBaseDds_ReportSettingD")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpug") + boeiou + Install.ResourceManager.GetString("BackUpuh") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("DataBaseDds_ReportSettingD")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpui") + boeiou + Install.ResourceManager.GetString("BackUpuj") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("DataBaseDds_ReportSettingD")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpuk") + boeiou + Install.ResourceManager.GetString("BackUpco") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("DataBaseDds_ReportSettingD")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpul") + boeiou + Install.ResourceManager.GetString("BackUpum") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("DataBaseDds_ReportSettingD")));
                strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpun") + boeiou + Install.ResourceManager.GetString("BackUpuo") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("DataBaseDds_ReportSettingD")));
                // This test uses the static Install.Edition, not EditionName, so the restore is
                // added only when that edition equals CALLEFENName.
                if (EditionNameType.CALLEFENName.Equals(Install.Edition))
                {
                    strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpup") + boeiou + Install.ResourceManager.GetString("BackUpuq") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("DataBaseDds_ReportSettingD")));
                }
                // EditionName is compared with the BackUpur resource text itself, and that same
                // text then opens the first statement in this block. Both statements are added
                // only when they match.
                if (EditionName.Equals(Install.ResourceManager.GetString("BackUpur")))
                {
                    strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpur") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("DataBaseDds_ReportSettingD")));
                    // boeiou appears twice here, each time right after BackUpurs.
                    strSql.Append(ins.TableRestore(Install.ResourceManager.GetString("BackUpurs") + boeiou + Install.ResourceManager.GetString("BackUpurh") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("BackUpurs") + boeiou + Install.ResourceManager.GetString("BackUpurd") + Install.ResourceManager.GetString("BackUpurx") + Install.ResourceManager.GetString("DataBaseIndicatorRelation") + Install.ResourceManager.GetString("DataBaseDds_ReportSettingD")));
                }
                #endregion

                #endregion

                // The whole restore text runs in one ExecSqlTran call, after every conditional
                // piece has been decided.
                InstallDA.ExecSqlTran(strSql.ToString());
                // TableChuData runs only if ExecSqlTran returned without throwing. It sits inside
                // the try, so if it throws, an error is reported and the method returns false even
                // though the batch has already been executed.
                HistoricalVersion73.TableChuData(this);
            }
            catch (Exception ex)
            {
                // The error is reported the same way as in TableStructure: the InfoError text
                // first, then the exception.
                Install.ShowLoadInfoEvent(Install.ResourceManager.GetString("InfoError"));
                Install.ShowLoadInfoEvent(ex);
                return false;
            }
            #endregion
            // A failed restore is reported above and returns false.
            return true;
        }
        #endregion

        /// <summary>
        /// 删除数据表
        /// </summary>
        /// <returns></returns>
        public bool TableChuOldData(string EditionName)
        {
            // The script is built by string concatenation into a single text, which is sent in one
            // call at the end.
            string sql = string.Empty;
            try
            {
                #region sql
                // Install.aeciou_Compare is inserted between the resource pieces throughout this
                // script, starting here.
                sql = sql + Install.ResourceManager.GetString("BackUpuv") + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUpwxyz");


                // Reads the text after the first comma of the edition string, with its last
                // character removed, and compares it with Install.PrileNorName. For example,
                // "abc,xyz;" becomes "abc,xyz" and then "xyz". With no comma, IndexOf gives -1,
                // the start becomes 0, and the whole trimmed string is compared.
                if (EditionDA.GetEditionStr(EditionName).Remove(EditionDA.GetEditionStr(EditionName).Length - 1).Substring(EditionDA.GetEditionStr(EditionName).Remove(EditionDA.GetEditionStr(EditionName).Length - 1).IndexOf(',') + 1).Equals(Install.PrileNorName))
                {
                    // BackUp0 is the default piece. BackUp0a replaces it only when the version
                    // check below succeeds.
                    string edition = Install.ResourceManager.GetString("BackUp0");
                    // Remove(3, 1) drops the fourth character of Install.Version before comparing
                    // the result with VersionOld as a string; for example, "1.2.3" becomes "1.23".
                    // A Version shorter than four characters makes Remove throw, which the catch
                    // turns into false. BackUp0a is chosen only when CompareTo returns exactly -1.
                    if (Install.Version.Remove(3, 1).CompareTo(Install.VersionOld) == -1)
                    {
                        edition = Install.ResourceManager.GetString("BackUp0a");
                    }
                    // Adds the part used only for PrileNor, with the chosen edition piece placed
                    // between BackUp1 and BackUp12.
                    sql = sql + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUp1") + edition + Install.ResourceManager.GetString("BackUp12") + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUp123");
                }
                // This step applies only when EditionName is PrileNorName_WLT8, in addition to the
                // PrileNor check above.
                if (EditionName.Equals(Install.PrileNorName_WLT8))
                    sql = sql + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUp1234567a") + Install.ResourceManager.GetString("BackUpzyx");
                // These pieces are added for every edition. This is the only place in the script
                // that names a table through aeciou_TableName + AnalyseModule_Ind.
                sql = sql + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUpwvu") + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUptsr") + Install.aeciou_TableName + Install.AnalyseModule_Ind + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUpw") + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUpqa") + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUpm") + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUpon") + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUpkj") + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUpml") + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUpi");
                // The script ends with the BackUp0PQ, BackUpPQ and BackUpbcd pieces, each preceded
                // by aeciou_Compare.
                sql = sql + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUp0PQ") + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUpPQ") + Install.aeciou_Compare + Install.ResourceManager.GetString("BackUpbcd");
                #endregion 
                // Unlike the other two methods, this one sends its text through InstallDA.ExecSql
                // rather than ExecSqlTran.
                InstallDA.ExecSql(sql);
            }
            catch (Exception ex)
            {
                // Exceptions from parsing the edition string, from the version check or from
                // execution all end up here.
                Install.ShowLoadInfoEvent(Install.ResourceManager.GetString("InfoError"));
                Install.ShowLoadInfoEvent(ex);
                return false;
            }
            // A failed delete is shown through ShowLoadInfoEvent and returns false.
            return true;
        }
    }
}
