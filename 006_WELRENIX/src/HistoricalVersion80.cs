/*
 * Assembles one SQL script from a base history script plus a fixed sequence of fragments, then
 * executes it. The fragments come from numbered Install.Attribute calls, some with extra
 * arguments. TableStructure returns true once the script runs. It logs the exception and returns
 * false if building or running the script throws inside the try.
 */
using System;
using Newtonsoft.Json;
using System.Data.SQLite;
using ClassLibraryMD;

namespace WELRENIX
{
    /// <summary>
    /// Builds and runs the table-structure update script.
    /// </summary>
    class HistoricalVersion80
    {
        /// <summary>
        /// Each HistoricalVersion80 owns one Install instance, and every fragment below is
        /// requested through it.
        /// </summary>
        private Install ins = new Install();
        public HistoricalVersion80()
        {

        }

        /// <summary>
        /// 表结构
        /// </summary>
        public bool TableStructure()
        {
            // This call is outside the try, so an exception thrown here propagates to the caller
            // rather than producing false. Fragments are appended after whatever text the returned
            // builder already holds.
            var sql = HistoricalSql.GetHistoricalVersion();
            try
            {
                // Each fragment goes on its own line, and the script keeps exactly this call
                // order.
                sql.AppendLine(ins.Attribute(57));
                sql.AppendLine(ins.Attribute(46));
                sql.AppendLine(ins.Attribute(47));
                sql.AppendLine(ins.Attribute(48));
                sql.AppendLine(ins.Attribute(49));
                // Attribute(27, 1) and Attribute(27) are both appended, in that order.
                sql.AppendLine(ins.Attribute(27, 1));
                sql.AppendLine(ins.Attribute(27));
                sql.AppendLine(ins.Attribute(50));
                sql.AppendLine(ins.Attribute(51));
                sql.AppendLine(ins.Attribute(52));
                sql.AppendLine(ins.Attribute(53));
                sql.AppendLine(ins.Attribute(54));
                sql.AppendLine(ins.Attribute(55));
                sql.AppendLine(ins.Attribute(56));
                sql.AppendLine(ins.Attribute(12));
                sql.AppendLine(ins.Attribute(28));
                sql.AppendLine(ins.Attribute(40));
                sql.AppendLine(ins.Attribute(41));
                sql.AppendLine(ins.Attribute(42));
                sql.AppendLine(ins.Attribute(43));
                sql.AppendLine(ins.Attribute(44));
                sql.AppendLine(ins.Attribute(45));
                // From here most calls pass a column name. Code 39 is used once with 1 for
                // DeleteReason and once with 0 for IsRead.
                sql.AppendLine(ins.Attribute(39, 1, "DeleteReason"));
                sql.AppendLine(ins.Attribute(39, 0, "IsRead"));
                sql.AppendLine(ins.Attribute(20, 1, "Type2"));
                sql.AppendLine(ins.Attribute(19, 0, "WYSJ"));
                sql.AppendLine(ins.Attribute(16, 1, "UseTime"));
                sql.AppendLine(ins.Attribute(16, 0, "UseCount"));
                sql.AppendLine(ins.Attribute(2, "AloneContainer"));
                // Code 12 is appended bare earlier and here once for each of thirteen column
                // names.
                sql.AppendLine(ins.Attribute(12, "DeviceNameFinal"));
                sql.AppendLine(ins.Attribute(12, "IsMainDevice"));
                sql.AppendLine(ins.Attribute(12, "BDBusType01"));
                sql.AppendLine(ins.Attribute(12, "Level0Type"));
                sql.AppendLine(ins.Attribute(12, "Level1Type"));
                sql.AppendLine(ins.Attribute(12, "Level2Type"));
                sql.AppendLine(ins.Attribute(12, "Level3Type"));
                sql.AppendLine(ins.Attribute(12, "DarkCode"));
                sql.AppendLine(ins.Attribute(12, "DeviceSvnNo"));
                sql.AppendLine(ins.Attribute(12, "DeviceType"));
                sql.AppendLine(ins.Attribute(12, "ProjectSvnNo"));
                sql.AppendLine(ins.Attribute(12, "PortId"));
                sql.AppendLine(ins.Attribute(12, "ProjectType"));
                // Code 58 also takes a type string, TEXT for both columns.
                sql.AppendLine(ins.Attribute(58, "ZZWGOLD", "TEXT"));
                sql.AppendLine(ins.Attribute(58, "ZZLGOLD", "TEXT"));
                sql.AppendLine(ins.Attribute(8, "BAK3"));
                // Nothing is executed until this single call sends the whole script.
                DalCrud.Instance.ExecuteNoQuery(sql.ToString());
            }
            catch (Exception ex)
            {
                // Only the exception text is logged, under the name returned by
                // Install.GetRandomName(25434).
                Tool.NewLog(Install.GetRandomName(25434), new string[] { ex.ToString() });
                return false;
            }
            // A failed script is logged by the catch block and returns false.
            return true;
        }
    }
}
