-- 账套数据库结构（SQL Server / T-SQL）
-- 只含代码读写的表和列；启动命令与测试用它新建账套库

-- 用户表：DBUtilityInstance.GetDepNoByUserID 按用户 ID 查所属部门
CREATE TABLE Users (
    Id nvarchar(50) NOT NULL PRIMARY KEY,
    Dept int NULL
);

-- ===== 桌面工具 001_ZenraRo =====
-- 账套登记：SetIntercalate 新增、修改、按虚拟目录读取
CREATE TABLE SetIntercalate (
    ZTCode nvarchar(50) NOT NULL PRIMARY KEY,
    ZTName nvarchar(100) NULL,
    EditionTypeVlues nvarchar(50) NULL,
    EditionName nvarchar(100) NULL,
    ShowEditionName nvarchar(100) NULL,
    dbname nvarchar(100) NULL,
    VirtualName nvarchar(100) NULL
);
-- 账套版本号：DAL.TbVerNo 读取，与服务器版本一致时无需升级
CREATE TABLE TbVerNo (
    VerNo nvarchar(50) NULL
);
-- 安装的版本：DAL.TbEdition 按安装标识读取 ver（ver_general/ver_hrp）和版本名称
CREATE TABLE TbEdition (
    rowguid_e nvarchar(50) NOT NULL,
    ver nvarchar(20) NOT NULL,
    EditionName nvarchar(100) NULL
);
