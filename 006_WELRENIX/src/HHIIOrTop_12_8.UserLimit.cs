/*
 * Delegates the user-limit initial check to CommonMD, passing the inherited program and user IDs.
 */
using ClassLibraryMD;

namespace WELRENIX
{
	internal partial class HHIIOrTop_12_8 : BasePhoneInterface
	{
		public override bool Initial_Belrator_UserLimitNew()
		{
			return CommonMD.IsInitial_Belrator_UserLimitNew_Dll202109(base.ProgramID, base.UserID);
		}
	}
}
