using DBUtility;//Please add references
using System.Data.SqlClient;
namespace WELRENIX
{
    /// <summary>
    /// Adds no members, so records are handled entirely through the shared InstallDataTask base.
    /// </summary>
    internal class RecordBase : InstallDataTask
    {
    }
}
