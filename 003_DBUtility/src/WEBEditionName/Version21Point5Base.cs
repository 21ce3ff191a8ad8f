/*
 * Adds no members; all of its behaviour comes from Version21Point0Base through its parameterless
 * base constructor.
 */
namespace DBUtility.WEBEditionName
{
    class Version21Point5Base : Version21Point0Base
    {
        public Version21Point5Base() : base()
        {
        }
    }
}
