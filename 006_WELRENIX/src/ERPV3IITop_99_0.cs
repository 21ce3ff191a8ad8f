/*
 * Adds no members; its constructor only calls the ERPV3IITop_98_5 constructor.
 */
using DBUtility;
namespace WELRENIX
{
    class ERPV3IITop_99_0 : ERPV3IITop_98_5
    {
        public ERPV3IITop_99_0()
            : base()
        {
        }
    }
}
