/*
 * Routes parameterless user-limit initialization to the base class's overload with a fixed
 * argument.
 */
using ClassLibraryMD;
using Commen;
using DBUtility;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace WELRENIX
{
    partial class PhoneSqlInstaller : BasePhoneInterface
    {
      
        public override bool Initial_Belrator_UserLimitNew()
        {
            // Returns the base overload's result unchanged.
            return base.Initial_Belrator_UserLimitNew("13");
        }
    }
}
