/*
 * Subclasses DataRecord without adding fields, methods or constructor logic of its own.
 */
using System.Data.SQLite;
using ClassLibraryMD;
using System.Windows.Forms;

namespace WELRENIX
{
    class DerivedDataRecord : DataRecord
    {
        public DerivedDataRecord()
        {
            
        }

    }
}
