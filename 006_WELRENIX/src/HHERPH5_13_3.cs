/*
 * Extends HHERPH5_13_2, which adds nothing, and overrides Initial_Belrator_UserLimitNew again with
 * the body already used in HHERP_13_0 and HHERPH5_13_1.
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
    internal class HHERPH5_13_3 : HHERPH5_13_2
    {
        #region 业务流程 
        public  HHERPH5_13_3()
            : base()
        {

        }
        public override bool Initial_Belrator_UserLimitNew()
        {
            // SQLTable is not declared in the two classes directly above, so it resolves further
            // up the chain.
            return base.SQLTable(CreateTableSql_Belrator_UserLimitNew(), Names.GetInstance().Belrator_UserLimitNew);
        }
        #endregion

    }
}
