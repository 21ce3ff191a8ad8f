/*
 * Declares an empty record class; everything it offers comes from its SqlTableInstaller base.
 */
using System.Data.SQLite;
using ClassLibraryMD;

namespace WELRENIX
{
    class DataRecord:SqlTableInstaller
    {
        public DataRecord()
        {

        }

    }
}
