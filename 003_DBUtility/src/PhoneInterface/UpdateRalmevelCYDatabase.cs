/*
 * Copies a fixed, ordered series of datasets derived from the database name DbName to the
 * destination given by connectstr, and stops at the first step that reports failure. Most steps
 * pair one reader call that returns a DataTable with a call to SingletonHolder0274, which receives
 * that table, a step-specific resource string and connectstr. Three steps instead build a
 * string[,] column map with Holder0162 and JuniperSlot, then pass it with an explicit table name
 * to ColumnMappedImporter. Between the first and second mapped imports, SelfHolder34 runs once
 * with a string formatted around a value obtained from DbName and virualName. All state is held in
 * locals that each step overwrites, so the only link between steps is the order they run in.
 */
using System;
using System.Data;
using System.Data.SQLite;
using Singletons;
namespace DBUtility.PhoneInterface
{
    public partial class UpdateRalmevelCYDatabase
    {
        /// <summary>
        /// Returns true only when every transfer and import step returns true. The first false from
        /// SingletonHolder0274 or ColumnMappedImporter ends the method at once with false, and
        /// nothing in this body undoes the steps that already ran against connectstr. There is no
        /// try/catch here, so any exception from a reader, the transfer calls or the formatting
        /// calls propagates to the caller and skips all later steps.
        /// </summary>
        public static bool SQLServerReadToSQLite_Public(string EditionName, string DbName, string Type, string connectstr, string virualName)
        {
            // Holds the string from SingletonHolder1298 until it is placed into the formatted
            // argument for SelfHolder34. The empty initial value is replaced before it is read.
            string countReadUPD = string.Empty;
            // Shared result slot for every checked step. Each check reads the value assigned just
            // above it, so the initial true never decides anything.
            bool flag = true;
            DataTable dataTable = SingletonHolder1476.Invoke();
            // Column map for the three mapped imports. Holder0162 assigns it again before each
            // import, so each import works with the map built just above it.
            string[,] columnMap;

            // First reader-plus-transfer pair. The reader receives DbName and
            // SchemaConstants.Default. The DataTable it returns then goes, with a resource string
            // unique to this step and connectstr, to SingletonHolder0274, whose bool decides
            // whether the chain continues.
            dataTable = InstanceHolder0663.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133022), connectstr);
            // A false result short-circuits the whole chain. The same check-and-return shape
            // follows every SingletonHolder0274 and ColumnMappedImporter call below, so a new step
            // needs its own check to get the same stop-on-failure behaviour.
            if (flag == false)
            {
                return false;
            }

            // Each reader call replaces dataTable outright, so no step sees the table read by the
            // step before it.
            dataTable = StaticHolder0712.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133067), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Slot044.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133126), connectstr);
            if (flag == false)
            {
                return false;
            }

            // Some readers take a middle argument between DbName and the schema constant. Every
            // call of that form in this method passes null for it.
            dataTable = Marker053.Invoke(DbName, null, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133195), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder0143.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133232), connectstr);
            if (flag == false)
            {
                return false;
            }

            // Order matters only because of the early return. If a step fails, all steps after it
            // are skipped while all steps before it have already been applied.
            dataTable = SqlServerConstraintReader.Invoke(DbName, null, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133267), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SelfHolder1272.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133314), connectstr);
            if (flag == false)
            {
                return false;
            }

            // SingletonHolder1298 derives a string from DbName and virualName. It is fetched here,
            // before the first mapped import, but used only in the SelfHolder34 call after that
            // import succeeds.
            countReadUPD = SingletonHolder1298.Invoke(DbName, virualName);
            // First of three mapped imports. Instead of a single resource argument,
            // ColumnMappedImporter receives an explicit tableName together with a column map.
            dataTable = InstanceHolder1474.Invoke(DbName, SchemaConstants.Default);
            string tableName = StringResources.Get(11133367);
            // Holder0162 receives two IntConstants values and returns the string[,] map. Before
            // each mapped import, JuniperSlot is then called twice, each time with the map, two
            // further IntConstants values and a resource string.
            columnMap = Holder0162.Invoke(IntConstants.Get(277900), IntConstants.Get(277904));
            JuniperSlot.Invoke(columnMap, IntConstants.Get(277908), IntConstants.Get(277912), StringResources.Get(11133400));
            // This second JuniperSlot call uses resource 11133419, and so does the second call in
            // the second mapped import, so both maps are given the same string. The third import
            // uses two different strings.
            JuniperSlot.Invoke(columnMap, IntConstants.Get(277916), IntConstants.Get(277920), StringResources.Get(11133419));
            // Checked the same way as the SingletonHolder0274 steps. If it fails, SelfHolder34
            // below never runs.
            flag = ColumnMappedImporter.Invoke(dataTable, tableName, connectstr, columnMap);
            if (flag == false)
            {
                return false;
            }

            // SelfHolder34 receives connectstr and a string that StringFormatter builds from two
            // resource strings around countReadUPD. Unlike the transfer and import calls, its
            // result is neither assigned nor tested, so it cannot end the chain. It runs only
            // after every earlier step has returned true.
            SelfHolder34.Invoke(StringFormatter.Invoke(StringResources.Get(11133430), countReadUPD, StringResources.Get(11133511)), connectstr);
            // Plain reader-plus-transfer steps resume here and run up to the second mapped import.
            dataTable = InstanceHolder0426.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133592), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder742.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133641), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder1255.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133678), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = MarkerAgate.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133721), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Holder0733.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133774), connectstr);
            if (flag == false)
            {
                return false;
            }

            // StaticHolder28 takes DbName alone, without SchemaConstants.Default. It is the only
            // reader in this method called with a single argument.
            dataTable = StaticHolder28.Invoke(DbName);
            // tableName is reassigned from a new resource before the second mapped import. The map
            // is rebuilt from its own IntConstants ids in the same pattern as the first import.
            tableName = StringResources.Get(11133817);
            columnMap = Holder0162.Invoke(IntConstants.Get(277972), IntConstants.Get(277976));
            JuniperSlot.Invoke(columnMap, IntConstants.Get(277980), IntConstants.Get(277984), StringResources.Get(11133844));
            JuniperSlot.Invoke(columnMap, IntConstants.Get(277988), IntConstants.Get(277992), StringResources.Get(11133419));
            // A false result here stops the chain before any of the later reader-plus-transfer
            // steps run.
            flag = ColumnMappedImporter.Invoke(dataTable, tableName, connectstr, columnMap);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder0163.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133871), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder0328.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133924), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Marker060.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11133985), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SqlServerJobReader.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134022), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SelfHolder102.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134069), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder0745.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134108), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Holder1413.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134147), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder87.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134186), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SingletonHolder0466.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134225), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SingletonHolder0294.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134260), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = StaticHolder1242.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134297), connectstr);
            if (flag == false)
            {
                return false;
            }

            // A null middle argument again. The steps from here through
            // SqlServerMemoryOptimizedReader mix two-argument and three-argument readers, and
            // every three-argument call passes null.
            dataTable = SingletonHolder0123.Invoke(DbName, null, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134324), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Holder0334.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134369), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SingletonHolder052.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134404), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = StaticHolder0132.Invoke(DbName, SchemaConstants.Default);
            // The resource ids in this step, the next step and the InstanceHolder0846 step lie
            // outside the ascending range used by the neighbouring steps. Resource ids therefore
            // cannot be assumed to follow the order of the steps.
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(430697), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Holder0363.Invoke(DbName, null, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(1881594), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder0922.Invoke(DbName, null, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134415), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder0846.Invoke(DbName, null, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(1881555), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Sentinel0264.Invoke(DbName, null, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134454), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = MarkerInlet.Invoke(DbName, null, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134493), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Holder1264.Invoke(DbName, null, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134532), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Holder0294.Invoke(DbName, null, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134571), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder1334.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134610), connectstr);
            if (flag == false)
            {
                return false;
            }

            // Last of the three-argument readers in this method. Every reader call after this one
            // passes only DbName and SchemaConstants.Default.
            dataTable = SqlServerMemoryOptimizedReader.Invoke(DbName, null, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134651), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SlotHolder0132.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134698), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Slot115.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134737), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SingletonHolder0754.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134792), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SlotHolder0982.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134841), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder1186.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134880), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SingletonHolder0453.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134917), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder392.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11134966), connectstr);
            if (flag == false)
            {
                return false;
            }

            // Third and final mapped import. In each of the three maps, the IntConstants ids
            // advance by four per argument: two ids go to Holder0162, then two ids go to each
            // JuniperSlot call.
            dataTable = InstanceHolder0165.Invoke(DbName, SchemaConstants.Default);
            // tableName and both JuniperSlot strings come from resources used nowhere else in this
            // method, so this map shares no string with the earlier two.
            tableName = StringResources.Get(11135013);
            columnMap = Holder0162.Invoke(IntConstants.Get(278252), IntConstants.Get(278256));
            JuniperSlot.Invoke(columnMap, IntConstants.Get(278260), IntConstants.Get(278264), StringResources.Get(11135048));
            JuniperSlot.Invoke(columnMap, IntConstants.Get(278268), IntConstants.Get(278272), StringResources.Get(11135067));
            // Failure here skips every remaining reader-plus-transfer step. The two earlier mapped
            // imports and the SelfHolder34 call have already run by this point.
            flag = ColumnMappedImporter.Invoke(dataTable, tableName, connectstr, columnMap);
            if (flag == false)
            {
                return false;
            }

            // After the last mapped import, only reader-plus-transfer steps remain, and every one
            // passes DbName and SchemaConstants.Default to its reader.
            dataTable = InstanceHolder39.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135088), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder0135.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135127), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SingletonHolder1213.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135174), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Sentinel1444.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135219), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SqlServerSchemaRoleReader.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135272), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SqlServerCollationReader.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135315), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder722.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135350), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = WheatHolder.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135395), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Sentinel0124.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135452), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SlotHolder1252.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135505), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Sentinel0202.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135540), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = StaticHolder098.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135599), connectstr);
            if (flag == false)
            {
                return false;
            }

            // Same two-call pattern as its neighbours. Only the reader and the resource id change
            // from step to step, so a new step of this kind needs a reader, an id, and the usual
            // false check.
            dataTable = SqlServerMoneyReader.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135662), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SlotHolder0832.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135707), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Sentinel1364.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135764), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder029.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135819), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder0565.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135888), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SqlServerGeographyReader.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135955), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Sentinel0694.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11135994), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = SingletonHolder83.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11136043), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = MarkerDrift.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11136094), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = InstanceHolder0156.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11136151), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Sentinel1172.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11136214), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = StaticHolder0752.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11136275), connectstr);
            if (flag == false)
            {
                return false;
            }

            dataTable = Holder104.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11136326), connectstr);
            if (flag == false)
            {
                return false;
            }

            // Final step. Its SingletonHolder0274 result is the last condition that must hold for
            // the method to report success.
            dataTable = SingletonHolder76.Invoke(DbName, SchemaConstants.Default);
            flag = SingletonHolder0274.Invoke(dataTable, StringResources.Get(11136367), connectstr);
            if (flag == false)
            {
                return false;
            }
            // Reached only when every checked step returned true. The method has no
            // partial-success result, so a false return does not tell the caller which step
            // failed.
            return true;
        }
    }
}
