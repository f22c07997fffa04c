-- 商户数据库（<商户编号>.MDB）、HelpInfo.MDB 的表。新库由 ClassDataBase.Open 按本文件建立。
CREATE TABLE 员工信息 (员工名称 TEXT PRIMARY KEY, 密码 TEXT NOT NULL DEFAULT '', 所属店铺 TEXT NOT NULL DEFAULT '', 查看成本 TEXT NOT NULL DEFAULT '是', 修改单据 TEXT NOT NULL DEFAULT '是', 修改单据日期 TEXT NOT NULL DEFAULT '是', 选择经手人 TEXT NOT NULL DEFAULT '是', 状态 TEXT NOT NULL DEFAULT '正常');
CREATE TABLE 员工权限 (员工名称 TEXT NOT NULL, 功能名称 TEXT NOT NULL, PRIMARY KEY (员工名称, 功能名称));
CREATE TABLE 系统参数 (参数名称 TEXT PRIMARY KEY, 参数值 TEXT NOT NULL DEFAULT '');
INSERT INTO 员工信息 (员工名称, 密码) VALUES ('管理员', '');
CREATE TABLE 记事 (记事编号 INTEGER PRIMARY KEY AUTOINCREMENT, 时间 DATETIME NOT NULL, 记事员工 TEXT NOT NULL DEFAULT '', 记事内容 TEXT NOT NULL DEFAULT '', 提醒类型 TEXT NOT NULL DEFAULT '不提醒', 提醒时间 DATETIME, 处理状态 TEXT NOT NULL DEFAULT '尚未提醒');
CREATE TABLE 帮助信息 (窗口标题 TEXT PRIMARY KEY, 帮助内容 TEXT);
CREATE TABLE 进货单 (进货单编号 TEXT PRIMARY KEY, 进货日期 TEXT, 业务类型 TEXT, 供货商 TEXT, 总金额 REAL, 付款金额 REAL, 结算状态 TEXT, 货款支出账户 TEXT, 经手人 TEXT, 备注 TEXT); -- temporary (issue 6 owns it)
CREATE TABLE 进货单明细 (进货单编号 TEXT NOT NULL, 单内序号 INTEGER NOT NULL, 商品内码 INTEGER, 商品名称 TEXT, 计量单位 TEXT, 进货单价 REAL, 进货数量 REAL, 金额 REAL, 仓库 TEXT, 序列号 TEXT, 到期日期 TEXT, PRIMARY KEY (进货单编号, 单内序号)); -- temporary (issue 6 owns it)
CREATE TABLE 往来单位 (往来单位名称 TEXT PRIMARY KEY, 类型 TEXT, 联系电话 TEXT, 邮政地址 TEXT, 客户等级 TEXT, 状态 TEXT NOT NULL DEFAULT '正常'); -- temporary (issue 5 owns it)
CREATE TABLE 资金账户 (账户名称 TEXT PRIMARY KEY, 初始余额 REAL NOT NULL DEFAULT 0, 状态 TEXT NOT NULL DEFAULT '正常', 说明 TEXT); -- temporary (issue 4 owns it)
