-- 手持版脚本：GxBasFrm_Caption 表
CREATE TABLE [HH_GxBasFrm_Caption]([ID] nvarchar(50), [LinkServer] nvarchar(200))
