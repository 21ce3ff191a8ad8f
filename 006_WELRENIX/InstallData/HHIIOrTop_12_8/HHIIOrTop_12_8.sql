-- 手持版主脚本：管理设置（ZXPURORK_NO_* 由安装程序替换）
CREATE TABLE [HH_ManageSet]([ManageCode] nvarchar(50), [ManageName] nvarchar(100), [localip] nvarchar(50), [localNet] nvarchar(50), [localNetMask] nvarchar(50), [localGateway] nvarchar(50), [ver_No] int, [LinkServer] nvarchar(200))
INSERT INTO [HH_ManageSet]([ManageCode],[ManageName],[localip],[localNet],[localNetMask],[localGateway],[ver_No],[LinkServer]) VALUES('ZXPURORK_NO_ONE','ZXPURORK_NO_TWO','ZXPURORK_NO_THREE','ZXPURORK_NO_FOUR','ZXPURORK_NO_FIVE','ZXPURORK_NO_SIX',ZXPURORK_NO_SEVEN,'ZXPURORK_NO_EIGHT')
