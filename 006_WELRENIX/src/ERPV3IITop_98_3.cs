/*
 * Subclasses BasePhoneInterface only to send user-limit initialization through PhoneLimitHelper.
 */
using DBUtility;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Security.Principal;
using PalletSign;
using Newtonsoft.Json;

using RALMEVEL_HT_JW_Entitiy;
using System.Xml.Serialization;
using WELRENIX.BLL;
using App;

namespace WELRENIX
{
    class ERPV3IITop_98_3 : BasePhoneInterface
    {

        public override bool Initial_Belrator_UserLimitNew()
        {
            // Returns the helper's boolean result unchanged, passing this instance and
            // EmptyUserLimit.Value as the only arguments.
            return PhoneLimitHelper.InitialUserLimit(this, EmptyUserLimit.Value);
        }
    }
}
