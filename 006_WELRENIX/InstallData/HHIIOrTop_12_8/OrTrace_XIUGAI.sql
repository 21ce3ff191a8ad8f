-- 手持版脚本：OrTrace_XIUGAI 表
CREATE TABLE [HH_OrTrace_XIUGAI]([ID] nvarchar(50), [LinkServer] nvarchar(200))
