/*
 * Adds no members; it inherits BillImageExporter unchanged and serves as the base that
 * Pj21Point0Variant extends.
 */
namespace DBUtility.WEBEditionName
{
    class Pj19Point0Variant : BillImageExporter
    {
        public Pj19Point0Variant()
            : base()
        {
        }

    }
}
