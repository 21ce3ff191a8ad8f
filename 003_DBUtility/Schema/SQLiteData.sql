-- SQLite 数据库结构（数据目录 SQLiteDataDir 下的 名称.db）
-- pubData：虚拟数据配置；各库：设备注册、配置项、计划年度

CREATE TABLE IF NOT EXISTS pelbebex_data_xakt (wltzc varchar(50), VirtualName varchar(100), iszhuce integer, Cishu integer, registrationCode varchar(20), selectedTime varchar(20), numberOfUsers varchar(10));
CREATE TABLE IF NOT EXISTS pelbebex_user (deviceid varchar(100), power varchar(50), iszhuce integer, VirtualName varchar(100), LoginID varchar(50), LoginName varchar(50), ip varchar(50), usetime varchar(20));
CREATE TABLE IF NOT EXISTS pelbebex_config (configkey varchar(50), configvalue varchar(50));
CREATE TABLE IF NOT EXISTS T_TaskScheduleYear (YearID integer, PlanYearCode integer, PlanName varchar(100));
