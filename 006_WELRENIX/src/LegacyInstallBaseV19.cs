/*
 * Adds only a parameterless constructor that chains to SqlTableInstaller3, so the class behaves
 * exactly as its base.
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
    internal class LegacyInstallBaseV19 : SqlTableInstaller3
    {
        public  LegacyInstallBaseV19()
            : base()
        {

        }
    }
}
