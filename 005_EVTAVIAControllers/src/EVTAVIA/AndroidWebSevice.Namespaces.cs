// AndroidWebSevice.asmx.cs 引用的命名空间；其中的类不在本库，这里只声明命名空间本身，使引用能够编译
namespace EVTAVIA.PublicAPI
{
    /// <summary>
    /// Each class is empty, internal and static, so it adds nothing callable. The same class name
    /// is reused because each sits in a different namespace.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}

namespace EVTAVIA.Common
{
    internal static class NamespaceMarker
    {
    }
}

namespace EVTAVIA.SqlInfo
{
    internal static class NamespaceMarker
    {
    }
}

namespace EVTAVIA.JsonShare.OtherJson
{
    internal static class NamespaceMarker
    {
    }
}
