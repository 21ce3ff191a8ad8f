/*
 * Adds a further step to the inheritance chain without changing inherited behavior.
 */
namespace WELRENIX
{
    internal class HHIIOrTop_12_9 : HHIIOrTop_12_8
    {
        public HHIIOrTop_12_9()
        {
        }
    }
}
