/*
 * Writes and lists account-set registrations in the SetIntercalate table of the
 * DbHelperSQL.connectionString database. Adding and editing both hand their seven values to one
 * private Save, so the two differ only in statement text. Save binds every value as a named
 * parameter, logs any failure and reports it as false. Reading filters the rows by virtual
 * directory.
 */
using System;
using System.Data;
using DBUtility;

namespace WELRENIX
{
    /// <summary>
    /// 账套登记（账套编号、名称、版本类型、版本、显示版本、数据库、虚拟目录）
    /// 在 DbHelperSQL.connectionString 指定的库上读写
    /// </summary>
    public partial class SetIntercalate
    {
        #region 新增、修改账套
        /// <summary>
        /// 新增账套
        /// </summary>
        /// <returns>保存成功返回 true</returns>
        public bool AddSetIntercalates(string ZTCode, string ZTName, string EditionTypeVlues, string EditionName, string ShowEditionName, string dbs, string VirtualName)
        {
            return Save("insert into SetIntercalate(ZTCode,ZTName,EditionTypeVlues,EditionName,ShowEditionName,dbname,VirtualName) " +
                "values(@ZTCode,@ZTName,@EditionTypeVlues,@EditionName,@ShowEditionName,@dbname,@VirtualName)",
                ZTCode, ZTName, EditionTypeVlues, EditionName, ShowEditionName, dbs, VirtualName);
        }

        /// <summary>
        /// 修改账套（按账套编号）
        /// </summary>
        /// <returns>保存成功返回 true</returns>
        public bool EditSetIntercalates(string ZTCode, string ZTName, string EditionTypeVlues, string EditionName, string ShowEditionName, string dbs, string VirtualName)
        {
            // Rows are matched on ZTCode alone, so this cannot change a ZTCode, and an unknown
            // ZTCode updates no row.
            return Save("update SetIntercalate set ZTName=@ZTName,EditionTypeVlues=@EditionTypeVlues,EditionName=@EditionName," +
                "ShowEditionName=@ShowEditionName,dbname=@dbname,VirtualName=@VirtualName where ZTCode=@ZTCode",
                ZTCode, ZTName, EditionTypeVlues, EditionName, ShowEditionName, dbs, VirtualName);
        }

        private static bool Save(string sql, string ZTCode, string ZTName, string EditionTypeVlues, string EditionName, string ShowEditionName, string dbs, string VirtualName)
        {
            try
            {
                // The argument dbs is bound to @dbname, which fills the dbname column. The
                // statement counts as saved only when ExecuteSql returns a value above zero. Zero,
                // a negative value or an exception gives false, and an exception is first recorded
                // through LogHelper.Error.
                return DbHelperSQL.ExecuteSql(sql, new SqlDbParameters().Add("@ZTCode", ZTCode).Add("@ZTName", ZTName)
                    .Add("@EditionTypeVlues", EditionTypeVlues).Add("@EditionName", EditionName).Add("@ShowEditionName", ShowEditionName)
                    .Add("@dbname", dbs).Add("@VirtualName", VirtualName)) > 0;
            }
            catch (Exception ex)
            {
                LogHelper.Error("SetIntercalate.Save", ex.ToString());
                return false;
            }
        }
        #endregion

        #region 读取
        /// <summary>
        /// 读取虚拟目录下的账套（虚拟目录为空时读取全部）
        /// </summary>
        /// <param name="VirtualName">虚拟目录</param>
        public DataTable GetSetIntercalates(string VirtualName)
        {
            // A null VirtualName is bound as an empty string, and an empty value makes
            // @VirtualName='' true for every row. So '' or null lists all account sets ordered by
            // ZTCode, while any other value lists only rows with that VirtualName.
            return SqlHelper.ExecuteTable(DbHelperSQL.connectionString, CommandType.Text,
                "select ZTCode,ZTName,EditionTypeVlues,EditionName,ShowEditionName,dbname,VirtualName from SetIntercalate " +
                "where @VirtualName='' or VirtualName=@VirtualName order by ZTCode", new SqlDbParameters().Add("@VirtualName", VirtualName ?? string.Empty));
        }
        #endregion
    }
}
