/*
 * Adds no members; construction runs through Pj21Point0Variant and Pj19Point0Variant down to
 * BillImageExporter.
 */
namespace DBUtility.WEBEditionName
{
    class Pj21Point5Variant : Pj21Point0Variant
    {
        public Pj21Point5Variant() : base()
        {
        }

    }
}
