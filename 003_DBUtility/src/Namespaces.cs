// 本库文件引用、但其中未用到任何类型的命名空间；这里只声明命名空间本身，使引用能够编译
namespace CMAPIHelper { }
namespace MCSFramework.Model { }
namespace CommonCmdModel { }
namespace BaseHash { }
namespace zlib { }
namespace DBModel.ST { }
namespace KENO.Model.Common { }
namespace DBUtility.LO_Interface { }
namespace DBUtility.ExcelHelper { }
namespace GraspCGMApi.CMClasses { }
namespace LJC.FrameWork.EntityBuilder { }
namespace LJC.FrameWork.Data.EntityDataBase { }
