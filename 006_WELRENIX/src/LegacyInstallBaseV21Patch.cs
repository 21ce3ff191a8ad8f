/*
 * Adds only a parameterless constructor that chains to LegacyInstallBaseV21, so it behaves the
 * same as that class.
 */
using ClassLibraryMD;
using CodeConvert;
using System.Windows.Forms;

namespace WELRENIX
{
    /*========视图层次======*/

    /// <summary>
    /// Initial 用于初始化
    /// </summary>
    internal class LegacyInstallBaseV21Patch : LegacyInstallBaseV21
    {
        public  LegacyInstallBaseV21Patch()
            : base()
        {

        }
    }
}
