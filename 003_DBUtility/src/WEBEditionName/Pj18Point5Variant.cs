/*
 * Adds no members of its own: it inherits everything from BillImageExporter through its
 * parameterless base constructor.
 */
namespace DBUtility.WEBEditionName
{
    class Pj18Point5Variant : BillImageExporter
    {
        public Pj18Point5Variant() : base()
        {
        }
    }
}
