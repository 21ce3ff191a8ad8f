/*
 * A shared xunit fixture that builds two empty account-set catalogs with random names from one
 * schema script, and checks that the runtime catalog named in the app settings also has that
 * schema. Test classes marked with the AccountSet collection get one fixture instance between
 * them. So they all see the same catalogs, including any rows that earlier tests left behind.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using DBUtility;
using Xunit;

namespace Backend.Tests.DBUtility
{
    /// <summary>
    /// Two fresh account-set catalogs on the SQL Server stand-in, made from Schema/AccountSet.sql,
    /// and the runtime account set of the settings (made once).
    /// </summary>
    public class AccountSetFixture
    {
        /// <summary>
        /// The name is T plus twelve hex characters of a GUID, for example T1a2b3c4d5e6f, so each
        /// fixture gets its own pair of catalogs.
        /// </summary>
        public readonly string DbName = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
        public readonly string OtherDbName = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public readonly string RuntimeDbName = ConfigurationManager.AppSettings["RuntimeDbName"];

        public AccountSetFixture()
        {
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", "AccountSet.sql"));
            SqlHelper.ExecuteNonquery(Conn(DbName), schema);
            SqlHelper.ExecuteNonquery(Conn(OtherDbName), schema);
            try
            {
                // The runtime catalog is reused across fixtures; only when this zero-row probe
                // throws is the schema script run into it.
                SqlHelper.ExecuteDataset(Conn(RuntimeDbName), "SELECT Id FROM Users WHERE 1 = 0");
            }
            catch (SqlException)
            {
                SqlHelper.ExecuteNonquery(Conn(RuntimeDbName), schema);
            }
        }

        public string Conn(string dbName)
        {
            // CommonData.DBCon is a format string whose {0} takes the catalog name.
            return string.Format(CommonData.DBCon, dbName);
        }
    }

    [CollectionDefinition("AccountSet")]
    public class AccountSetCollection : ICollectionFixture<AccountSetFixture>
    {
    }
}
