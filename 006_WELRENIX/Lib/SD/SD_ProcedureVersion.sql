-- SD 版过程脚本：版本过程登记表
CREATE TABLE [SD_ProcedureVersion]([ProcName] nvarchar(100), [Ver] nvarchar(20))
