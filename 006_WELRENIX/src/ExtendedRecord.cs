using DBUtility;//Please add references
using System.Data.SqlClient;
namespace WELRENIX
{
    /// <summary>
    /// Empty subclass; any behaviour comes from RecordBase and InstallDataTask above it.
    /// </summary>
    internal class ExtendedRecord : RecordBase
    {
    }
}
