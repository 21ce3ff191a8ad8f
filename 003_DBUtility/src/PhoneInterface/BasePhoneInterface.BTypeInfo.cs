/*
 * Reads and writes business-unit data in the database named by the caller, each call building its
 * own SQL text and running it through SqlHelper on a connection string made by formatting
 * CommonData.DBCon with that name. GetData assembles a select over M_BasicData from filter
 * fragments that GraspBaseData produces for the operator. EditBTypeExtendInfo first looks up the
 * unit's M_BTypeExtendInfo row, then updates it or inserts one. Text values are quoted by doubling
 * single quotes in SqlText.
 */
using System;
using System.Linq;
using DBUtility;
using System.Data;
using System.Data.SqlClient;
using Extension;
using Model;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    public abstract partial class BasePhoneInterface
    {
        /// <summary>
        /// Returns the M_BasicData rows that match the operator's BType, Area, Employee and Level
        /// fragments and the listed class IDs.
        /// </summary>
        public DataTable GetData(LookBtypeImageRootObject Model)
        {
            GraspBaseData gb = GraspBaseData.GetDefaultGraspBase();
            // Turns a comma list into a quoted SQL list, so a,b becomes 'a','b'. The quoted form
            // is written back into Model.ClassList. A null ClassList throws here.
            Model.ClassList = "'" + Model.ClassList.Replace("'", "''").Replace(",", "','") + "'";
            string[] myCommands = new string[11];
            myCommands[0] = "select * from M_BasicData where 1=1 ";
            myCommands[1] = gb.FormaCommandParameter(Model.Operator, GraspBaseDataEnum.BType);
            myCommands[2] = " ";
            myCommands[3] = gb.FormaCommandRight(Model.Operator, GraspBaseDataEnum.Area);
            myCommands[4] = " ";
            myCommands[5] = gb.FormaCommandParameter(Model.Operator, GraspBaseDataEnum.Employee);
            myCommands[6] = " and ClassID in (";
            myCommands[7] = Model.ClassList;
            myCommands[8] = ") ";
            myCommands[9] = gb.FormaCommandParameter(Model.Operator, GraspBaseDataEnum.Level);
            myCommands[10] = " ";
            // Concatenation treats null fragments as empty, and the single spaces keep
            // neighbouring fragments apart.
            string customSql = string.Concat(myCommands);
            DataSet ds = SqlHelper.ExecuteDataset(string.Format(CommonData.DBCon, Model.DbName), customSql);

            // Only the first result table is returned.
            return ds.Tables[0];
        }

        /// <summary>
        /// 编辑经营户扩展信息
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="BTypeRecID">经营户ID</param>
        /// <param name="ClassID">专卖类型</param>
        /// <param name="AreaID">地区ID</param>
        /// <param name="VisitDay">拜访天数</param>
        /// <param name="Comment">经营户描叙</param>
        /// <param name="LevelID">经营户等级</param>
        /// <param name="BillDate">建档时间</param>
        /// <param name="VisitDate">拜访时间</param>
        /// <param name="XiWaMaxTime">吸蛙最大时间</param>
        /// <returns></returns>
        public bool EditBTypeExtendInfo(string DbName, int BTypeRecID, string ClassID, string AreaID, string VisitDay, string Comment, string LevelID, string BillDate, string VisitDate, string XiWaMaxTime)
        {
            // Whether a row already exists decides between the UPDATE and INSERT branches.
            string sql = string.Format("SELECT * FROM M_BTypeExtendInfo WHERE BTypeRecID={0}", BTypeRecID);
            DataTable tb = SqlHelper.ExecuteDataset(string.Format(CommonData.DBCon, DbName), sql).Tables[0];
            int count = tb.Rows.Count;
            if (count > 0)
            {
                // VisitDate goes through ToSafeDate with today's date as yyyy-MM-dd as its second
                // argument, not through SqlText.
                sql = string.Format(@"
UPDATE M_BTypeExtendInfo SET
ClassID='{1}',
AreaID='{2}',
VisitDay='{3}',
Comment='{4}',
LevelID='{5}',
VisitDate='{6}',
XiWaMaxTime='{7}' 
WHERE BTypeRecID = {0}", BTypeRecID, SqlText(ClassID), SqlText(AreaID), SqlText(VisitDay), SqlText(Comment), SqlText(LevelID), VisitDate.ToSafeDate(DateTime.Now.ToString("yyyy-MM-dd")), SqlText(XiWaMaxTime));
            }//由于M_BTypeExtendInfo表的BillDate字段没有赋值，这里不用对其修改
            else
            {
                sql = string.Format(@"INSERT INTO M_BTypeExtendInfo
(
BTypeRecID,
ClassID,
AreaID,
VisitDay,
Comment,
LevelID,
BillDate,
VisitDate,
XiWaMaxTime
) VALUES (
{0},
'{1}',
'{2}',
'{3}',
'{4}',
'{5}',
'{6}',
'{7}',
'{8}'
)"
, BTypeRecID, SqlText(ClassID), SqlText(AreaID), SqlText(VisitDay), SqlText(Comment), SqlText(LevelID), BillDate.ToSafeDate(DateTime.Now.ToString("yyyy-MM-dd")), VisitDate.ToSafeDate(DateTime.Now.ToString("yyyy-MM-dd")), SqlText(XiWaMaxTime));
            }
            // Reports success only when at least one row was affected.
            int returnValue = SqlHelper.ExecuteNonquery(string.Format(CommonData.DBCon, DbName), sql);
            if (returnValue > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil. Null stays null, and string.Format
        /// writes it as empty text, giving ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
