-- 手持版脚本：HHIIOrTop_12_7 表
CREATE TABLE [HH_HHIIOrTop_12_7]([ID] nvarchar(50), [LinkServer] nvarchar(200))
