-- 账套数据库结构（SQL Server / T-SQL）
-- 只含代码读写的表和列；启动命令与测试用它新建账套库

-- 用户表：DBUtilityInstance.GetDepNoByUserID 按用户 ID 查所属部门
CREATE TABLE Users (
    Id nvarchar(50) NOT NULL PRIMARY KEY,
    Dept int NULL
);

-- ==== 安装程序（006_WELRENIX）：预置数据、版本配置 ====
-- 用户表：Install.PresetData 写入系统管理员
ALTER TABLE Users ADD LoginName nvarchar(200) NULL;
ALTER TABLE Users ADD Password nvarchar(200) NULL;
ALTER TABLE Users ADD Name nvarchar(200) NULL;
ALTER TABLE Users ADD ETSource nvarchar(200) NULL;
ALTER TABLE Users ADD Position nvarchar(200) NULL;
ALTER TABLE Users ADD ExtRight nvarchar(200) NULL;
ALTER TABLE Users ADD DelFlag nvarchar(200) NULL;
ALTER TABLE Users ADD DataSource nvarchar(200) NULL;
ALTER TABLE Users ADD OpUserId nvarchar(200) NULL;
ALTER TABLE Users ADD OpLastDateTime nvarchar(200) NULL;
-- 联系人地址表：Install.PresetData
CREATE TABLE LinkmanAddress (
    PartnerCode nvarchar(200) NULL,
    Address nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- 机构表：Install.PresetData
CREATE TABLE Organization (
    Code nvarchar(200) NULL,
    Name nvarchar(200) NULL,
    SubName nvarchar(200) NULL,
    ETSource nvarchar(200) NULL,
    Address nvarchar(200) NULL,
    READTYPE nvarchar(200) NULL,
    HLEVEL nvarchar(200) NULL,
    GROUPFLAG nvarchar(200) NULL,
    DBSID nvarchar(200) NULL,
    RGROUP nvarchar(200) NULL,
    HGROUP nvarchar(200) NULL,
    COMPUTERID nvarchar(200) NULL,
    DATAPUBLISHAPPLY nvarchar(200) NULL,
    EDITPAREA nvarchar(200) NULL,
    SMARTSOUL nvarchar(200) NULL,
    PROMAPPLY nvarchar(200) NULL,
    CAPITALLEVEL nvarchar(200) NULL,
    READPAERA nvarchar(200) NULL,
    TUTOR nvarchar(200) NULL,
    VPN nvarchar(200) NULL,
    DATATRANSMODE nvarchar(200) NULL,
    USCCSOURCE nvarchar(200) NULL,
    HALL nvarchar(200) NULL,
    DOWNURI nvarchar(200) NULL,
    USCC nvarchar(200) NULL,
    CREDIT nvarchar(200) NULL,
    BLACKLIST nvarchar(200) NULL,
    INDEM nvarchar(200) NULL,
    EID nvarchar(200) NULL,
    INDUSTRY nvarchar(200) NULL,
    EXTRA nvarchar(200) NULL,
    DFLAG nvarchar(200) NULL,
    OPUSERID nvarchar(200) NULL,
    OPLASTDATETIME nvarchar(200) NULL
);
-- 用户组映射：Install.PresetData
CREATE TABLE UserGroupMap (
    UserId nvarchar(200) NULL,
    GroupId nvarchar(200) NULL,
    OrgCode nvarchar(200) NULL,
    Flag nvarchar(200) NULL,
    OrgDeptLinkGuid nvarchar(200) NULL,
    IsMain nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- 信息管理：Install.PresetData
CREATE TABLE Information (
    GUId nvarchar(200) NULL,
    InfoType nvarchar(200) NULL,
    InTime nvarchar(200) NULL,
    ImpUrgLvl nvarchar(200) NULL,
    Title nvarchar(200) NULL,
    FileName nvarchar(200) NULL,
    FilePath nvarchar(200) NULL,
    DataCode nvarchar(200) NULL,
    UpdateTime nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL,
    UpdateTimeTmp nvarchar(200) NULL,
    Content nvarchar(max) NULL
);
-- 机箱表：Install.PresetData
CREATE TABLE Box (
    BoxID nvarchar(200) NULL,
    BoxName nvarchar(200) NULL,
    IPAddr nvarchar(200) NULL,
    Telnet nvarchar(200) NULL,
    WebAccess nvarchar(200) NULL,
    AccessIP nvarchar(200) NULL,
    AccessPort nvarchar(200) NULL,
    BoxVender nvarchar(200) NULL,
    BoxModel nvarchar(200) NULL,
    BoxType nvarchar(200) NULL,
    CompoSlotNum nvarchar(200) NULL,
    AttribSlotNum nvarchar(200) NULL,
    PowerSlotNum nvarchar(200) NULL,
    ManageSlotNum nvarchar(200) NULL,
    MonitorSlotNum nvarchar(200) NULL,
    SelfPort nvarchar(200) NULL,
    SuperBoxID nvarchar(200) NULL,
    OpUserID nvarchar(200) NULL,
    OpLastDataTime nvarchar(200) NULL
);
-- WServer表：Install.PresetData
CREATE TABLE WServer (
    WSID nvarchar(200) NULL,
    WServerIP nvarchar(200) NULL,
    WServerPort nvarchar(200) NULL,
    CurrLogin nvarchar(200) NULL,
    AverLogin nvarchar(200) NULL,
    MinLogin nvarchar(200) NULL,
    MaxLogin nvarchar(200) NULL,
    OpLastTime nvarchar(200) NULL,
    DataSource nvarchar(200) NULL,
    OpUserID nvarchar(200) NULL,
    OpLastDataTime nvarchar(200) NULL
);
-- 光纤表：Install.PresetData
CREATE TABLE Fiber (
    FiberID nvarchar(200) NULL,
    FiberName nvarchar(200) NULL,
    FiberType nvarchar(200) NULL,
    Footstep nvarchar(200) NULL,
    Purpose nvarchar(200) NULL,
    PrimaryUser nvarchar(200) NULL,
    Wavelength nvarchar(200) NULL,
    Parameter nvarchar(200) NULL,
    FiberCode nvarchar(200) NULL,
    FiberNum nvarchar(200) NULL,
    SrcBoxID nvarchar(200) NULL,
    SrcSlotID nvarchar(200) NULL,
    SrcPortID nvarchar(200) NULL,
    DestBoxID nvarchar(200) NULL,
    DestSlotID nvarchar(200) NULL,
    DestPortID nvarchar(200) NULL,
    VectorBoxList nvarchar(200) NULL,
    VectorSlotList nvarchar(200) NULL,
    VectorPortList nvarchar(200) NULL,
    BaseFiberPortID nvarchar(200) NULL,
    BaseFiberNode nvarchar(200) NULL,
    BaseFiberPort nvarchar(200) NULL,
    TransportCode nvarchar(200) NULL,
    TransportCoure nvarchar(200) NULL,
    Length nvarchar(200) NULL,
    OccupyFlag nvarchar(200) NULL,
    RemoteMonitorPort nvarchar(200) NULL,
    FiberFlow nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- SDH通道表：Install.PresetData
CREATE TABLE Sdh (
    SdhID nvarchar(200) NULL,
    SdhName nvarchar(200) NULL,
    FootStep nvarchar(200) NULL,
    Level nvarchar(200) NULL,
    AMID nvarchar(200) NULL,
    FiberSys nvarchar(200) NULL,
    Direction nvarchar(200) NULL,
    SrcBoxID nvarchar(200) NULL,
    SrcSlotID nvarchar(200) NULL,
    SrcPortID nvarchar(200) NULL,
    DestBoxID nvarchar(200) NULL,
    DestSlotID nvarchar(200) NULL,
    DestPortID nvarchar(200) NULL,
    VectorBoxList nvarchar(200) NULL,
    VectorSlotList nvarchar(200) NULL,
    VectorPortList nvarchar(200) NULL,
    BaseSdhID nvarchar(200) NULL,
    BusinessType nvarchar(200) NULL,
    BusinessNum nvarchar(200) NULL,
    CIR nvarchar(200) NULL,
    CBS nvarchar(200) NULL,
    EIR nvarchar(200) NULL,
    EBS nvarchar(200) NULL,
    RequestBW nvarchar(200) NULL,
    OpUserID nvarchar(200) NULL,
    OpLastDataTime nvarchar(200) NULL
);
-- 资源表：Install.PresetData；观光版设置 ViewType
CREATE TABLE Resource (
    ResId nvarchar(200) NULL,
    ResType nvarchar(200) NULL,
    OrgId nvarchar(200) NULL,
    ResName nvarchar(200) NULL,
    AddinId nvarchar(200) NULL,
    NId nvarchar(200) NULL,
    RootUrl nvarchar(200) NULL,
    BusUrl nvarchar(200) NULL,
    BusParam nvarchar(200) NULL,
    BusPageAction nvarchar(200) NULL,
    Wizard nvarchar(200) NULL,
    Template nvarchar(200) NULL,
    CreateTime nvarchar(200) NULL,
    Sn nvarchar(200) NULL,
    PId nvarchar(200) NULL,
    ViewType nvarchar(200) NULL,
    ImageMiddle nvarchar(200) NULL,
    ImageBig nvarchar(200) NULL,
    OpGrade nvarchar(200) NULL,
    BelongOrgId nvarchar(200) NULL,
    VisitControl nvarchar(200) NULL,
    BelongUserId nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL,
    Summary nvarchar(max) NULL
);
-- 系统菜单表：Install.PresetData
CREATE TABLE SystemMenus (
    MenuId nvarchar(200) NULL,
    MenuName nvarchar(200) NULL,
    PMenuId nvarchar(200) NULL,
    GroupId nvarchar(200) NULL,
    LinkURL nvarchar(200) NULL,
    Notes nvarchar(200) NULL,
    DataSource nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- 权限控制项：Install.PresetData
CREATE TABLE RightControlItems (
    RCId nvarchar(200) NULL,
    ItemType nvarchar(200) NULL,
    ItemName nvarchar(200) NULL,
    PCId nvarchar(200) NULL,
    SCId nvarchar(200) NULL,
    SV nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- 授权：Install.PresetData
CREATE TABLE RCPowers (
    UserId nvarchar(200) NULL,
    RCId nvarchar(200) NULL,
    OpRight nvarchar(200) NULL,
    OpUserId nvarchar(200) NULL,
    OpLastDateTime nvarchar(200) NULL
);
-- 公共配置：版本配置（Name=版本名，Property=VER）、软件数据源（Property=SoftDataSource）、版本串（Property=EditionStr）
CREATE TABLE PubConfig (
    Name nvarchar(200) NULL,
    Property nvarchar(200) NULL,
    Value nvarchar(max) NULL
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
