-- The site's database (SQLite standing in for the Access database): the tables and views the
-- data-access code uses, and the rows the code relies on. start.sh creates personal.db from it.
-- Integer columns are INT (read back as Int32); keys are INTEGER PRIMARY KEY.

CREATE TABLE ConCategory (c_id INTEGER PRIMARY KEY, c_name VARCHAR(50), c_parentId INT, c_level INT);
CREATE TABLE ConGuestBook (g_Id INTEGER PRIMARY KEY, g_parentId INT, g_Nnames VARCHAR(50), g_Title VARCHAR(100),
  g_Content TEXT, g_Status VARCHAR(20), g_Email VARCHAR(100), g_Photo VARCHAR(50), g_QQ VARCHAR(50), g_MSN VARCHAR(100),
  g_URL VARCHAR(200), g_CreateTime DATETIME);
CREATE TABLE ConJiZhang (jz_id INTEGER PRIMARY KEY, jz_Type INT, jz_Money DECIMAL, jz_Desc TEXT, jz_Date DATETIME,
  jz_Year INT, jz_Month INT, jz_RemarkId INT, jz_xf_Type DECIMAL, jz_xf_Address VARCHAR(200), jz_xf_XFFS DECIMAL,
  jz_temp1 VARCHAR(50), jz_temp2 VARCHAR(200), CategoryId INT, InputBy INT, personId INT);
CREATE TABLE ConLinks (link_id INTEGER PRIMARY KEY, link_url VARCHAR(255), link_name VARCHAR(100), link_image VARCHAR(255),
  link_target VARCHAR(20), link_description TEXT, link_visible VARCHAR(20), link_status VARCHAR(20), link_Pwd VARCHAR(50),
  link_updated DATETIME, link_notes TEXT, PasswordId INT, InputBy INT, CategoryId INT, ExtValue1 VARCHAR(100), ExtValue2 VARCHAR(100));
CREATE TABLE ConPassword (pw_Id INTEGER PRIMARY KEY, pw_Title VARCHAR(100), pw_Detail TEXT, pw_ContentPwd VARCHAR(255),
  pw_inputTime DATETIME, CategoryId INT, inputBy INT);
CREATE TABLE ConRemark (RemarkId INTEGER PRIMARY KEY, RemarkTitle VARCHAR(100), RemarkDetail TEXT, RemarkAddress VARCHAR(200),
  RemarkStatue VARCHAR(20), RemarkPassWord VARCHAR(50), RemarkTime DATETIME, RemarkInputTime DATETIME, RemarkComplete INT DEFAULT 0,
  RemarkCompleteTime DATETIME, CategoryId INT, InputBy INT, PersonId INT, ExtValue1 VARCHAR(100), ExtValue2 VARCHAR(100));
CREATE TABLE ConStatistics (stat_id INTEGER PRIMARY KEY, stat_type VARCHAR(20), stat_inMonty DECIMAL, stat_outMonty DECIMAL,
  stat_money DECIMAL, stat_inputby INT, stat_inputtime DATETIME, stat_year INT, stat_month INT, stat_memo TEXT,
  stat_temp1 VARCHAR(100), stat_temp2 VARCHAR(100));
CREATE TABLE SysAccount (SysAccountId INTEGER PRIMARY KEY, SysPerId INT, AccountName VARCHAR(50), AccountLoginPwd VARCHAR(100),
  AccountEnPwd VARCHAR(255), AccountEmail VARCHAR(100), AccountPhone VARCHAR(50), AccountOrder INT, IsValid INT,
  ExtValue1 VARCHAR(100), ExtValue2 VARCHAR(100), Creator INT, CreateTime DATETIME);
CREATE TABLE SysDict (SysDictId INTEGER PRIMARY KEY, DictType VARCHAR(50), DictName VARCHAR(50), DictDesc VARCHAR(500),
  DictOrder INT, IsValid INT, ExtValue1 VARCHAR(100), ExtValue2 VARCHAR(100), Creator INT, CreateTime DATETIME);
CREATE TABLE SysDictDetail (SysDictDtlId INTEGER PRIMARY KEY, SysDictId INT, DictDtlItem VARCHAR(100), DictDtlValue1 VARCHAR(100),
  DictDtlValue2 VARCHAR(100), DictDtlOrder INT, IsValid INT, ExtValue1 VARCHAR(100), ExtValue2 VARCHAR(100));
CREATE TABLE SysPersonnel (PerId INTEGER PRIMARY KEY, DeptId INT, PerNo VARCHAR(20), PerName VARCHAR(500), PerSex VARCHAR(5),
  PerBirthday DATETIME, PerNation VARCHAR(50), PerNativePlace VARCHAR(50), Remark VARCHAR(500), Creator INT, CreateTime DATETIME,
  ExtValue1 VARCHAR(500), ExtValue2 VARCHAR(500));
CREATE TABLE SysPersonnelDept (DeptId INTEGER PRIMARY KEY, DeptCode VARCHAR(50), DeptName VARCHAR(50), DeptDesc VARCHAR(500),
  SuperDeptId INT, DeptOrder INT, IsValid INT, Remark VARCHAR(500), ExtValue1 VARCHAR(100), ExtValue2 VARCHAR(100));
CREATE TABLE SysRole (RoleId INTEGER PRIMARY KEY, RoleName VARCHAR(50), RoleDetail VARCHAR(500), Creator INT, CreateTime DATETIME);
CREATE TABLE SysRoleOper (SysOperId INTEGER PRIMARY KEY, RoleId INT, AccountId INT, ExtValue VARCHAR(100));

CREATE VIEW view_ShouRu AS SELECT * FROM ConJiZhang WHERE jz_Type=1;
CREATE VIEW view_ZhiChu AS SELECT * FROM ConJiZhang WHERE jz_Type=0;

INSERT INTO SysRole VALUES (1, '超级管理员', '系统定义：全部权限', 1, '2026-01-01 00:00:00');
INSERT INTO SysRole VALUES (2, '管理员', '系统定义', 1, '2026-01-01 00:00:00');
INSERT INTO SysRole VALUES (3, '普通用户', '系统定义', 1, '2026-01-01 00:00:00');
INSERT INTO SysPersonnelDept VALUES (1, 'D001', '总部', '', 0, 1, 1, '', NULL, NULL);
INSERT INTO SysPersonnel VALUES (1, 1, 'P001', '管理员', '男', '1980-01-01 00:00:00', '汉', '', '', 1, '2026-01-01 00:00:00', NULL, NULL);
-- Login password admin123, encode password 12345678: the MD5 (strDES.GetMD5) and the DES ciphertext
-- (strDES.EncryptDES of the login password under the encode password) the login compares.
INSERT INTO SysAccount VALUES (1, 1, 'admin', '0192023A7BBD73250516F069DF18B500', '22qaRjsYb4BCf5icL+zUaQ==', 'admin@example.com', '', 1, 1, NULL, NULL, 1, '2026-01-01 00:00:00');
INSERT INTO SysRoleOper VALUES (1, 1, 1, NULL);

INSERT INTO ConCategory VALUES (1, '收入', 0, 0);
INSERT INTO ConCategory VALUES (2, '支出', 0, 0);
INSERT INTO ConCategory VALUES (3, '密码', 0, 0);
INSERT INTO ConCategory VALUES (4, '工资', 1, 1);
INSERT INTO ConCategory VALUES (5, '餐饮', 2, 1);
INSERT INTO ConCategory VALUES (6, '网站帐号', 3, 1);
INSERT INTO ConCategory VALUES (41, '备忘', 0, 0);
INSERT INTO ConCategory VALUES (42, '工作', 41, 1);
INSERT INTO ConCategory VALUES (47, '链接', 0, 0);
INSERT INTO ConCategory VALUES (48, '常用网站', 47, 1);

INSERT INTO SysDict VALUES (1, 'WebSetting', '网站设置', '网站参数', 1, 1, NULL, NULL, 1, '2026-01-01 00:00:00');
INSERT INTO SysDictDetail VALUES (1, 1, '管理员', 'admin', '', 1, 1, NULL, NULL);
INSERT INTO SysDictDetail VALUES (2, 1, '管理员邮箱', 'admin@example.com', '', 2, 1, NULL, NULL);
INSERT INTO SysDictDetail VALUES (3, 1, '网站域名', 'localhost', '', 3, 1, NULL, NULL);
INSERT INTO SysDictDetail VALUES (4, 1, 'QQ', '10000', '', 4, 1, NULL, NULL);
