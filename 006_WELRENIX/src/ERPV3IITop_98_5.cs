/*
 * Adds no members; its constructor only calls the ERPV3IITop_98_3 constructor.
 */
using DBUtility;
namespace WELRENIX
{
    class ERPV3IITop_98_5 : ERPV3IITop_98_3
    {
        public ERPV3IITop_98_5()
            : base()
        {
        }
    }
}
