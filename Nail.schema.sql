-- Nail database: the tables in their state after every step of loginForm.UpdateDataBase (version
-- 20140901, so no step runs), in Jet SQL; the OleDb replacement (stubs/OleDb) makes the data file
-- that App.config's DataSource names from this script when the file is missing.
-- Types: COUNTER autonumber, INT, SINGLE, DECIMAL, BIT (Yes/No, true = -1), DATETIME, TEXT(n), MEMO, OLEOBJECT.

-- 收银
CREATE TABLE ReceiptBill (编号 TEXT(50) PRIMARY KEY, 顾客编号 TEXT(50), 顾客姓名 TEXT(20), 性别 TEXT(10), 卡号 TEXT(50),
	总数量 SINGLE, 总金额 SINGLE, 应收金额 SINGLE, 免单 SINGLE, 现金 SINGLE, 会员卡 SINGLE, 银行卡 SINGLE, 欠款 DECIMAL(8,2),
	折扣率 SINGLE, 日期 DATETIME, 操作员 TEXT(20), 状态 TEXT(10), 类型 TEXT(10), 备注 TEXT(255));
CREATE TABLE ItemReceiptDetail (单据号 TEXT(50), 项目名称 TEXT(50), 项目次数 SINGLE, 项目单价 SINGLE, 项目折扣 SINGLE, 项目金额 SINGLE,
	其他支付 TEXT(20), 其他金额 SINGLE, 服务师 TEXT(20), 服务师点客 TEXT(2), 助理 TEXT(20), 助理点客 TEXT(2), 第二助理 TEXT(20), 第二助理点客 TEXT(2),
	第三助理 TEXT(20), 第三助理点客 TEXT(2), 第四助理 TEXT(20), 第四助理点客 TEXT(2));
CREATE TABLE ProductReceiptDetail (单据号 TEXT(50), 产品编号 TEXT(50), 产品名称 TEXT(50), 产品数量 SINGLE, 产品单价 SINGLE, 产品折扣 SINGLE,
	产品金额 SINGLE, 成本价 SINGLE, 其他金额 SINGLE, 其他支付 TEXT(20), 仓库 TEXT(50), 销售员1 TEXT(10), 销售员2 TEXT(10), 销售员3 TEXT(10), 销售员4 TEXT(10));
CREATE TABLE ShortMoneyTable (编号 COUNTER PRIMARY KEY, 业务单号 TEXT(50), 新业务单号 TEXT(50), 顾客编号 TEXT(50), 顾客姓名 TEXT(20),
	欠款 SINGLE, 还款 SINGLE, 操作员 TEXT(20), 日期 DATETIME, 备注 TEXT(255));
CREATE TABLE ChangeWork (编号 COUNTER PRIMARY KEY, 收银员 TEXT(20), 分店 TEXT(50), 接班时间 DATETIME, 交班时间 DATETIME, 状态 TEXT(10),
	期初现金 SINGLE, 本期实收现金 SINGLE, 备注 TEXT(255));

-- 消费卡
CREATE TABLE ConsumptionCardInfor (卡号 TEXT(50) PRIMARY KEY, 顾客编号 TEXT(50), 顾客姓名 TEXT(20), 单号 TEXT(50), 密码 TEXT(50), 卡级 TEXT(50),
	金额 SINGLE, 余额 DECIMAL(8,2), 积分 SINGLE, 办卡日期 DATETIME, 终止日期 DATETIME, 经办人 TEXT(20), 日期 DATETIME, 备注 TEXT(255));
CREATE TABLE ConsumptionCardFill (单号 TEXT(20), 类别 TEXT(20), 卡号 TEXT(50), 顾客编号 TEXT(50), 顾客姓名 TEXT(20), 存入金额 SINGLE,
	前次余额 SINGLE, 本次余额 SINGLE, 日期 DATETIME, 经办人 TEXT(20), 备注 TEXT(255));
CREATE TABLE ConsumptionCardClass (类别编号 COUNTER PRIMARY KEY, 类别名称 TEXT(50), 类型 TEXT(20), 金额 SINGLE, 折扣率 SINGLE, 提成比例 SINGLE,
	有效期 INT, 消费提成系数 SINGLE, 发卡积分比例 SINGLE, 充值积分比例 SINGLE);
CREATE TABLE CardDiscount (卡级 TEXT(50), 名称 TEXT(50), 折扣率 SINGLE, 次数 INT);
CREATE TABLE CardTimes (卡号 TEXT(50), 名称 TEXT(50), 折扣率 SINGLE, 次数 INT);
CREATE TABLE CardTimesHistory (编号 COUNTER PRIMARY KEY, 卡号 TEXT(20), 名称 TEXT(50), 单据号 TEXT(50), 次数 INT, 金额 DECIMAL(10,2));
CREATE TABLE CardPointConsumption (编号 COUNTER PRIMARY KEY, 卡号 TEXT(50), 顾客编号 TEXT(50), 顾客姓名 TEXT(20), 使用积分 SINGLE,
	经办人 TEXT(20), 日期 DATETIME, 备注 TEXT(255));

-- 顾客
CREATE TABLE MemberInfor (顾客编号 TEXT(50) PRIMARY KEY, 顾客姓名 TEXT(20), 拼音码 TEXT(20), 顾客性别 TEXT(10), 证件号 TEXT(50), 顾客级别 TEXT(50),
	电子邮件 TEXT(50), 固定电话 TEXT(50), 手机号码 TEXT(50), 联系地址 TEXT(100), 邮政编码 TEXT(20), 所在单位 TEXT(100), 阴历 BIT,
	开户日期 DATETIME, 生日 DATETIME, 有无子女 TEXT(10), 备注 MEMO, 照片 OLEOBJECT, 累计消费金额 SINGLE, 更新 INT, 美容顾问 TEXT(20),
	分店 TEXT(20), 介绍人 TEXT(20), 是否提醒 TEXT(1), 指纹1 MEMO, 积分 INT, 微信原始号 TEXT(50));
CREATE TABLE MemberBooking (编号 COUNTER PRIMARY KEY, 顾客编号 TEXT(50), 顾客姓名 TEXT(20), 项目名称 TEXT(50), 手机号码 TEXT(50),
	预约员工 TEXT(20), 房号 TEXT(50), 预约时间 DATETIME, 登记时间 DATETIME, 状态 TEXT(10), 备注 TEXT(255));
CREATE TABLE MemberCareSuggestion (编号 COUNTER PRIMARY KEY, 顾客编号 TEXT(50), 顾客姓名 TEXT(20), 项目名称 TEXT(50), 美容师 TEXT(20),
	美容院护理程序 MEMO, 家居护理程序 MEMO, 内调食品建议 TEXT(255), 美容前状态 TEXT(255), 美容后状态 TEXT(255),
	美容前照片 OLEOBJECT, 美容后照片 OLEOBJECT, 日期 DATETIME, 下次日期 DATETIME);
CREATE TABLE MemberCareInfor (编号 COUNTER PRIMARY KEY, 顾客编号 TEXT(20), 顾客姓名 TEXT(20), 列名 MEMO, 内容 MEMO);
CREATE TABLE WarmHairRecord (编号 COUNTER PRIMARY KEY, 顾客编号 TEXT(50), 顾客姓名 TEXT(20), 卷发员 TEXT(20), 中和员 TEXT(20), 接待员 TEXT(20),
	吹风饰发 TEXT(5), 自然干 TEXT(5), 曲卷持久 TEXT(5), 柔和大波浪 TEXT(5), 希望效果其他 TEXT(255),
	中等至粗 TEXT(5), 幼细 TEXT(5), 普通自然 TEXT(5), 普通染过 TEXT(5), 染过去色过 TEXT(5), 条染过 TEXT(5), 头发状况其他 TEXT(255),
	短过十 TEXT(5), 十到二十 TEXT(5), 长过二十 TEXT(5), 柔 TEXT(5), 中等 TEXT(5), 强 TEXT(5), 烫发效果其他 TEXT(255),
	烫前处理 TEXT(255), 烫发剂 TEXT(255), 卷发技巧 TEXT(255), Climazon SINGLE, 用塑胶帽时间 SINGLE, 不用塑胶帽时间 SINGLE, 总停放时间 SINGLE,
	中和定型产品 TEXT(255), 中和定型时间 SINGLE, 烫后护理 TEXT(255), 家用产品建议 TEXT(255), 备注 TEXT(255), 日期 DATETIME);
CREATE TABLE DyeHairRecord (编号 COUNTER PRIMARY KEY, 顾客编号 TEXT(50), 顾客姓名 TEXT(20), 涂放员 TEXT(20), 接待员 TEXT(20), 日期 DATETIME,
	头发色度 TEXT(50), 头发色调 TEXT(50), 自然发色 TEXT(50), 白发成份 TEXT(50), 发茎及发梢颜色 TEXT(50), 颜色分析其他 TEXT(255),
	半永久 TEXT(5), 氧化性半永久 TEXT(5), 普通 TEXT(5), 染浅 TEXT(5), 条染 TEXT(5), 去色 TEXT(5), 产品种类其他 TEXT(255),
	发根补染 TEXT(5), 一次涂放 TEXT(5), 分段涂放 TEXT(5), 染发技巧其他 TEXT(255), Climazon INT, 不加热 INT,
	颜色一 TEXT(50), 颜色二 TEXT(50), 颜色三 TEXT(50), 份量一 INT, 份量二 INT, 份量三 INT, 双氧油百分比 INT, 双氧油份量 INT,
	双氧水百分比 INT, 双氧水份量 INT, 丝采乳剂百分比 INT, 丝采乳剂份量 INT, 颜色均衡 TEXT(255), 染后护理 TEXT(255),
	家用产品建议 TEXT(255), 备注 TEXT(255));

-- 项目、产品、库存、供应商
CREATE TABLE ItemInfor (编号 TEXT(50) PRIMARY KEY, 名称 TEXT(50), 拼音码 TEXT(20), 大类 TEXT(50), 单价 SINGLE, 会员价 SINGLE, 是否积分 BIT,
	服务师提成 SINGLE, 助理提成 SINGLE, 第二助理提成 SINGLE, 第三助理提成 SINGLE, 第四助理提成 SINGLE,
	服务师点客 SINGLE, 助理点客 SINGLE, 第二助理点客 SINGLE, 第三助理点客 SINGLE, 第四助理点客 SINGLE,
	项目简介 MEMO, 相关事项 MEMO, 备注 TEXT(255));
CREATE TABLE ProductInfor (产品编号 TEXT(50) PRIMARY KEY, 产品名称 TEXT(50), 拼音码 TEXT(20), 产品类别 TEXT(30), 产品系列 TEXT(30), 条码 TEXT(50),
	销售价 SINGLE, 会员价 SINGLE, 超储界限 SINGLE, 缺货界限 SINGLE, 单位 TEXT(10), 规格 TEXT(50),
	销售提成1 DECIMAL(10,3), 销售提成2 DECIMAL(10,3), 销售提成3 DECIMAL(10,3), 销售提成4 DECIMAL(10,3),
	是否积分 BIT, 是否零售 BIT, 点客提成 SINGLE, 功效 TEXT(255), 使用方法 TEXT(255), 备注 TEXT(255), 照片 OLEOBJECT);
CREATE TABLE ProductBill (单据号 TEXT(50) PRIMARY KEY, 单据类型 TEXT(20), 往来单位 TEXT(50), 经办人 TEXT(20), 存放仓库 TEXT(50), 日期 DATETIME,
	状态 TEXT(10), 支付方式 TEXT(20), 总金额 SINGLE, 备注 TEXT(255));
CREATE TABLE ProductBillDetail (单据号 TEXT(50), 产品编号 TEXT(50), 产品名称 TEXT(50), 规格 TEXT(50), 单位 TEXT(10), 数量 SINGLE, 单价 SINGLE,
	金额 SINGLE, 库存金额 SINGLE, 销售金额 SINGLE);
CREATE TABLE StockLeft (仓库 TEXT(50), 产品编号 TEXT(50), 数量 SINGLE, 金额 SINGLE, 单价 SINGLE);
CREATE TABLE StockCalculateRecord (单据号 TEXT(30), 产品编号 TEXT(50), 产品名称 TEXT(50), 数量 SINGLE, 金额 SINGLE, 库存金额 SINGLE, 销售金额 SINGLE,
	存放仓库 TEXT(50), 经办人 TEXT(20), 日期 DATETIME, 备注 TEXT(255));
CREATE TABLE SupplierInfor (往来单位编号 TEXT(50) PRIMARY KEY, 往来单位名称 TEXT(50), 地区 TEXT(50), 类型 TEXT(20), 联系人 TEXT(20), 电话 TEXT(50),
	地址 TEXT(100), 开户行 TEXT(50), 帐号 TEXT(50), 备注 TEXT(255));
CREATE TABLE PaySupplierFare (编号 COUNTER PRIMARY KEY, 往来单位名称 TEXT(50), 采购 SINGLE, 付款 SINGLE, 经办人 TEXT(20), 日期 DATETIME, 备注 TEXT(255));

-- 员工、工资、考勤
CREATE TABLE EmployeeInfor (员工编号 TEXT(50) PRIMARY KEY, 员工姓名 TEXT(20), 员工卡号 TEXT(50), 基本工资 SINGLE, 提成系数 SINGLE, 点客提成 SINGLE,
	生日 DATETIME, 性别 TEXT(10), 身份证号码 TEXT(50), 文化程度 TEXT(20), 进店日期 DATETIME, 户籍 TEXT(50), 部门 TEXT(50), 工种 TEXT(50),
	住址 TEXT(100), 手机号 TEXT(50), 电话号码 TEXT(50), 备注 TEXT(255), 指纹1 MEMO, 照片 OLEOBJECT);
CREATE TABLE EmployeeDeduct (序号 COUNTER PRIMARY KEY, 编号 TEXT(50), 员工姓名 TEXT(20), 类别 TEXT(10), 名称 TEXT(50), 金额 SINGLE, 提成比例 SINGLE,
	提成系数 SINGLE, 点客提成 SINGLE, 是否点客 TEXT(2), 消费提成系数 SINGLE, 数量 SINGLE, 提成额 SINGLE, 日期 DATETIME, 备注 TEXT(255));
CREATE TABLE DeductTable (工种 TEXT(50), 累计金额 SINGLE, 提成比例 SINGLE);
CREATE TABLE DeductRule (编号 COUNTER PRIMARY KEY, 规则类别 TEXT(10), 规则编号 TEXT(2));
CREATE TABLE SalaryBill (月份 TEXT(20), 员工姓名 TEXT(20), 应发工资 SINGLE, 基本工资 SINGLE, 奖金 SINGLE, 项目提成 SINGLE, 产品提成 SINGLE,
	开卡提成 SINGLE, 补贴 SINGLE, 质量扣款 SINGLE, 员工借款 SINGLE, 员工奖励 SINGLE, 备注 TEXT(255));
CREATE TABLE EmployeeLoan (编号 COUNTER PRIMARY KEY, 员工 TEXT(20), 员工借款 SINGLE, 日期 DATETIME, 备注 TEXT(255));
CREATE TABLE EmployeeFine (编号 COUNTER PRIMARY KEY, 员工 TEXT(20), 扣款 SINGLE, 日期 DATETIME, 备注 TEXT(255));
CREATE TABLE EmployeeReward (编号 COUNTER PRIMARY KEY, 员工 TEXT(10), 金额 SINGLE, 日期 DATETIME, 备注 TEXT(200));
CREATE TABLE EmployeeAbility (编号 COUNTER PRIMARY KEY, 员工姓名 TEXT(20), 评定人 TEXT(50), 顾客满意度 TEXT(20), 日期 DATETIME);
CREATE TABLE WorkTime (班次 TEXT(20), 上班时间 DATETIME, 下班时间 DATETIME);
CREATE TABLE CheckSetting (迟到 SINGLE, 早退 SINGLE, 缺勤 SINGLE, 加班 SINGLE, 无效 SINGLE);
CREATE TABLE WorkCheck (编号 COUNTER PRIMARY KEY, 员工姓名 TEXT(20), 日期 DATETIME, 班次 TEXT(20), 上班结果 DATETIME, 下班结果 DATETIME,
	上班 DATETIME, 下班 DATETIME, 迟到时间 SINGLE, 早退时间 SINGLE, 标准工时 SINGLE, 实际工时 SINGLE, 加班工时 SINGLE, 状态 TEXT(50), 备注 TEXT(255));

-- 收支、设备、系统
CREATE TABLE CompanyFare (编号 COUNTER PRIMARY KEY, 凭证编号 TEXT(50), 科目 TEXT(50), 金额 SINGLE, 领用人 TEXT(20), 经办人 TEXT(20), 部门 TEXT(50),
	日期 DATETIME, 备注 TEXT(255));
CREATE TABLE CompanyIncome (编号 COUNTER PRIMARY KEY, 凭证编号 TEXT(50), 科目 TEXT(50), 金额 SINGLE, 经办人 TEXT(20), 部门 TEXT(50),
	日期 DATETIME, 备注 TEXT(255));
CREATE TABLE InOutClass (名称 TEXT(50), 类别 TEXT(10));
CREATE TABLE Equipment (编号 COUNTER PRIMARY KEY, 品名 TEXT(50), 型号 TEXT(50), 单位 TEXT(10), 供应商 TEXT(50), 价格 SINGLE, 数量 SINGLE,
	经办人 TEXT(20), 部门 TEXT(50), 日期 DATETIME, 备注 TEXT(255));
CREATE TABLE OtherInfor (名称 TEXT(30), 类别 TEXT(20));
CREATE TABLE UserInfor (用户名称 TEXT(20) PRIMARY KEY, 密码 TEXT(20), 权限 TEXT(255), 项目消费折扣 SINGLE, 产品销售折扣 SINGLE,
	使用简化界面 BIT, 仓库 TEXT(50), 备注 TEXT(255));
CREATE TABLE SendSms (号码 MEMO, 姓名 MEMO, 内容 MEMO, 时间 DATETIME, 结果 TEXT(50), 类别 TEXT(20));
CREATE TABLE Log (编号 COUNTER PRIMARY KEY, 操作员 TEXT(20), 操作时间 DATETIME, 操作内容 TEXT(255));
CREATE TABLE Rules (编号 COUNTER PRIMARY KEY, 名称 TEXT(50), 内容 MEMO);
CREATE TABLE RegData (编号 COUNTER PRIMARY KEY, 结束 TEXT(50));
CREATE TABLE DataBaseVersion (编号 COUNTER PRIMARY KEY, 版本 INT);
CREATE TABLE WeiXin (关键词 TEXT(50) PRIMARY KEY, 内容 MEMO, 类型 TEXT(10));

-- 启动所需的数据
INSERT INTO DataBaseVersion (版本) VALUES (20140901);
INSERT INTO UserInfor (用户名称, 密码, 权限, 项目消费折扣, 产品销售折扣, 使用简化界面, 仓库, 备注) VALUES ('admin', '1234',
	'11111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111',
	1, 1, 0, '所有', '系统管理员');
INSERT INTO DeductRule (规则类别, 规则编号) VALUES ('服务', '0');
INSERT INTO DeductRule (规则类别, 规则编号) VALUES ('产品', '0');
INSERT INTO CheckSetting (迟到, 早退, 缺勤, 加班, 无效) VALUES (10, 10, 240, 60, 60);
INSERT INTO WorkTime (班次, 上班时间, 下班时间) VALUES ('白班', '09:00', '18:00');
INSERT INTO OtherInfor (名称, 类别) VALUES ('总店', '仓库信息');
INSERT INTO OtherInfor (名称, 类别) VALUES ('现金', '支付方式');
INSERT INTO OtherInfor (名称, 类别) VALUES ('银行卡', '支付方式');
INSERT INTO OtherInfor (名称, 类别) VALUES ('护肤系列', '产品系列');
INSERT INTO OtherInfor (名称, 类别) VALUES ('护肤品', '产品类别');
INSERT INTO OtherInfor (名称, 类别) VALUES ('美发', '服务类别');
INSERT INTO OtherInfor (名称, 类别) VALUES ('美容', '服务类别');
INSERT INTO OtherInfor (名称, 类别) VALUES ('普通顾客', '顾客级别');
INSERT INTO OtherInfor (名称, 类别) VALUES ('VIP顾客', '顾客级别');
INSERT INTO OtherInfor (名称, 类别) VALUES ('美发部', '部门信息');
INSERT INTO OtherInfor (名称, 类别) VALUES ('美容部', '部门信息');
INSERT INTO OtherInfor (名称, 类别) VALUES ('发型师', '工种信息');
INSERT INTO OtherInfor (名称, 类别) VALUES ('美容师', '工种信息');
INSERT INTO OtherInfor (名称, 类别) VALUES ('代金券', '其他支付');
