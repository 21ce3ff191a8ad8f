/*
 * Extends HHERPH5_13_1 with only a parameterless constructor that chains to its base, so its
 * behavior is inherited unchanged.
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
    internal class HHERPH5_13_2 : HHERPH5_13_1
    {
        #region 业务流程 
        public  HHERPH5_13_2()
            : base()
        {

        }
        #endregion

    }
}
