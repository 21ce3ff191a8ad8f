-- 标准数据：系统模块表
CREATE TABLE [SystemModule]([ModuleID] nvarchar(50), [ModuleName] nvarchar(100))
