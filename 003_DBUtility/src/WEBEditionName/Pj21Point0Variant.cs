/*
 * Adds no members; it reuses Pj19Point0Variant's behaviour, which comes from BillImageExporter,
 * through the base constructor chain.
 */
namespace DBUtility.WEBEditionName
{
    class Pj21Point0Variant : Pj19Point0Variant
    {
        public Pj21Point0Variant() : base()
        {
        }

    }
}
