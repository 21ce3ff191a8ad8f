-- 手持版脚本：SENDXINDANGWEI 表
CREATE TABLE [HH_SENDXINDANGWEI]([ID] nvarchar(50), [LinkServer] nvarchar(200))
