/*
 * Lists the names of user tables in a SQL Server database by running a fixed catalog query on the
 * connection resolved for DBName, then returns the converted result as a DataTable.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using DBUtility.WEBEditionName;
using Singletons;

namespace DBUtility.WEBEditionName
{
    internal partial class HHIIOrTop_12_8 : BaseWEBEditionName
    {
        public override DataTable GetCheckTableList(string sql, string DBName)
        {
            // Joining to sys.columns yields one row per column, so grouping by name collapses
            // these to one sorted row per table.
            string checkSql = String.Format(@"
select a.name as tableName
  from sys.objects a
 inner join sys.columns b
    on a.object_id = b.object_id
 where  a.type = 'U'
 group by a.name
 order by a.name", sql);

            return SingletonHolder095.Apply(
                StaticHolder1142.Convert(
                    SlotHolder0882.Query(
                        InstanceHolder0227.Resolve(Sentinel0222.Current(), DBName),
                        checkSql)),
                IntConstants.Get(133456));
        }
    }
}
