// WLTManageController.BtypeClasses.cs / .HelperClasses.cs 引用、但其中未用到任何类型的命名空间；这里只声明命名空间本身，使引用能够编译
namespace OMS.Handler { }
namespace BaseHash { }
namespace WelsaToAPI.Controllers { }
namespace WelsaToAPI.Models { }
