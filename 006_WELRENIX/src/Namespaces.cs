// 安装类引用的其他程序集的命名空间：这些命名空间中安装类没有用到的类型，只声明命名空间本身
namespace CodeConvert { }
namespace dbase { }
namespace Commen { }
namespace ExecuteSQLNameSpace { }
namespace PalletSign { }
namespace RALMEVEL_HT_JW_Entitiy { }
namespace App { }
namespace WareHouseFinancialSoft.DataSets { }
namespace ClassLibraryMD.SimpleHelper { }
namespace ClassLibraryMD.SimpleDB { }
namespace ClassLibraryMD.SimpleXml { }
namespace ClassLibraryMD.SimpleJson { }
