-- 手持版脚本：zhilizhijian 表
CREATE TABLE [HH_zhilizhijian]([ID] nvarchar(50), [LinkServer] nvarchar(200))
