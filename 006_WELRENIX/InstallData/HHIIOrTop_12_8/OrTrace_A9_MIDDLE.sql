-- 手持版脚本：OrTrace_A9_MIDDLE 表
CREATE TABLE [HH_OrTrace_A9_MIDDLE]([ID] nvarchar(50), [LinkServer] nvarchar(200))
INSERT INTO [HH_OrTrace_A9_MIDDLE]([ID],[LinkServer]) VALUES('A9','ZXPURORK_NO_EIGHT')
