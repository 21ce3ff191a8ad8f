/*
 * Adds no members of its own: it inherits everything from BillImageExporter through its
 * parameterless base constructor.
 */
namespace DBUtility.WEBEditionName
{
    class GmbvVariant18Point5 : BillImageExporter
    {
        public GmbvVariant18Point5()
            : base()
        {
        }

    }
}
