-- 手持版脚本：PUB_TABLE 表
CREATE TABLE [HH_PUB_TABLE]([ID] nvarchar(50), [LinkServer] nvarchar(200))
