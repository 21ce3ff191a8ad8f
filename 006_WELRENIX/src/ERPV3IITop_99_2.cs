/*
 * Adds no members; its constructor only calls the ERPV3IITop_99_1 constructor.
 */
using DBUtility;
namespace WELRENIX
{
    class ERPV3IITop_99_2 : ERPV3IITop_99_1
    {
        public ERPV3IITop_99_2()
            : base()
        {
        }
    }
}
