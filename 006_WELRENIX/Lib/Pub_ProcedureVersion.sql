-- 通用过程脚本：过程版本登记表
CREATE TABLE [Pub_ProcedureVersion]([ProcName] nvarchar(100), [Ver] nvarchar(20))
