/*
 * Registers one phone user per test process in the client catalog and hands its generated id to
 * the phone tests. On the first call, Of runs a query that returns no rows; a SqlException there
 * is taken to mean the client table is missing, so the client schema script runs first. Two
 * inserts then tie the new id and the fixture's catalog to the edition. Later calls return the
 * cached id, so the user stays bound to the first fixture's catalog.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Backend.Tests.DBUtility;
using DBUtility;

namespace Backend.Tests.BLL
{
    /// <summary>
    /// A phone user of the fixture's account set, whose edition is ERPV3IITop_98_3, registered once in the
    /// client catalog (made from Schema/PdaClient.sql when missing).
    /// </summary>
    public static class PhoneUser
    {
        private static string personId;

        public static string Of(AccountSetFixture db)
        {
            if (personId == null)
            {
                try
                {
                    // WHERE 1 = 0 returns no rows, so the query only checks that the table can be
                    // read.
                    SqlHelper.ExecuteDataset(SqlHelper.cnctStrPdaClient, "SELECT personid FROM Belrator_PhoneUser WHERE 1 = 0");
                }
                catch (SqlException)
                {
                    Pda(Script("PdaClient.sql"));
                }
                // The id is p plus eight hex characters of a new GUID, for example p3f9a1c2b, so
                // each run gets its own personid.
                personId = "p" + Guid.NewGuid().ToString("N").Substring(0, 8);
                Pda("INSERT INTO Belrator_PhoneUser(personid, DbName, Role_Name) VALUES('" + personId + "', '" + db.DbName + "', 'R1')");
                Pda("INSERT INTO WsMNetVersion(sname, dbname) VALUES('ERPV3IITop_98_3', '" + db.DbName + "')");
            }
            return personId;
        }

        public static int Pda(string sql)
        {
            return SqlHelper.ExecuteNonquery(SqlHelper.cnctStrPdaClient, sql);
        }

        public static string Script(string name)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", name));
        }
    }
}
