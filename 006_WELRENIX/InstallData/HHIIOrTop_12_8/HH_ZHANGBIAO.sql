-- 手持版脚本：HH_ZHANGBIAO 表
CREATE TABLE [HH_HH_ZHANGBIAO]([ID] nvarchar(50), [LinkServer] nvarchar(200))
