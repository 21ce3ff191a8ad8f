/*
 * Extends DerivedDataRecord with nothing added, completing a three-level chain rooted at
 * SqlTableInstaller.
 */
using System.Data.SQLite;
using ClassLibraryMD;
using System.Windows.Forms;

namespace WELRENIX
{
    class ExtendedDataRecord : DerivedDataRecord
    {
        public ExtendedDataRecord()
        {

        }

    }
}
