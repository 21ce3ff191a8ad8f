/*
 * Adds no members; its constructor only calls the ERPV3IITop_99_2 constructor.
 */
namespace WELRENIX
{
    class ERPV3IITop_99_3 : ERPV3IITop_99_2
    {
        public ERPV3IITop_99_3()
            : base()
        {
        }
    }
}
