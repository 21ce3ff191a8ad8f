/*
 * Declares one part of a partial class derived from BasePhoneInterface, holding a PublicHelper
 * instance and chaining construction to the base.
 */
using System.Data.SqlClient;
using System.Data.OleDb;
using DBUtility.PhoneInterface;

namespace DBUtility.PhoneInterface
{
    public partial class ERPV3IITop_98_3 : BasePhoneInterface
    {
        /// <summary>
        /// Initialized for each instance, before the base constructor runs.
        /// </summary>
        private DBUtility.PublicHelper pubcls = new PublicHelper();

        public ERPV3IITop_98_3() : base()
        {
        }

    }
}
