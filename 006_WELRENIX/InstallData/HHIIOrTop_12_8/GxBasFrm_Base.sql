-- 手持版脚本：GxBasFrm_Base 表
CREATE TABLE [HH_GxBasFrm_Base]([ID] nvarchar(50), [LinkServer] nvarchar(200))
