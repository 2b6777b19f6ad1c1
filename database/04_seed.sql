-- Seed rows the jobs need and no form maintains.

-- The administrator (PMModules.Censor.UserId = 1, login 'admin', empty password).
INSERT INTO dbo.UserInfo (UID, UserName, UserAlias, Password) VALUES (1, 'admin', N'系统管理员', '')
GO

-- Every module right for the administrator. The ints follow EvveRen.ManuManage's enums, numbered
-- consecutively in the order of manumanage-common-missing.md §1.2/§1.3, aliases sharing one value:
-- ModuleIdEnum 0 CP_NormalInForm_UIInfo, 1 CP_NormalOutFormType_UIInfo, 2 ProcessCalendar,
-- 3 NewCapacitySheet, 4 CRAFTCARDINFORMATION, 5 系统_基础信息_部门Id, 6 Overtime, 7 WorkCenter,
-- 8 CapacityCategory_00800, 9 进入工装夹具产能类别定义, 10 BaseParamSet_Technics, 11 工序,
-- 12 frmBreakPlateModuleId, 13 订单信息管理, 14 车间派工模块, 15 COMP_MANUDISPLACEMENT, 16 MES_mrpgage,
-- 17 ProductQc;
-- ModulePopedomEnum 0 Edit = EditPopedom = LicenseEdit = EDIT = 编辑 = 編輯 = AddModify = 维护 = Edit_Allow
-- = 添加 = 可编辑 = Update, 1 Print, 2 审核 = Audit.
INSERT INTO dbo.ModulePopedom (UID, ModuleId, PopedomId) VALUES
 (1, 0, 0), (1, 0, 1), (1, 0, 2),
 (1, 1, 0), (1, 1, 1), (1, 1, 2),
 (1, 2, 0), (1, 2, 1), (1, 2, 2),
 (1, 3, 0), (1, 3, 1), (1, 3, 2),
 (1, 4, 0), (1, 4, 1), (1, 4, 2),
 (1, 5, 0), (1, 5, 1), (1, 5, 2),
 (1, 6, 0), (1, 6, 1), (1, 6, 2),
 (1, 7, 0), (1, 7, 1), (1, 7, 2),
 (1, 8, 0), (1, 8, 1), (1, 8, 2),
 (1, 9, 0), (1, 9, 1), (1, 9, 2),
 (1, 10, 0), (1, 10, 1), (1, 10, 2),
 (1, 11, 0), (1, 11, 1), (1, 11, 2),
 (1, 12, 0), (1, 12, 1), (1, 12, 2),
 (1, 13, 0), (1, 13, 1), (1, 13, 2),
 (1, 14, 0), (1, 14, 1), (1, 14, 2),
 (1, 15, 0), (1, 15, 1), (1, 15, 2),
 (1, 16, 0), (1, 16, 1), (1, 16, 2),
 (1, 17, 0), (1, 17, 1), (1, 17, 2)
GO

-- Every organisation of every class (OrganCategoryEnum: 2 work centre, 3 warehouse), present and future.
INSERT INTO dbo.OrganPopedom (UID, OrganClass, OrganCode) VALUES (1, 2, '*'), (1, 3, '*')
GO

-- Dictionary groups the code asks for by code.
-- 1001 order types (ClientOrder.OrderType; a new order starts with '0').
INSERT INTO dbo.IDItems (IDCode, DICode, DIText) VALUES
 ('1001', '0', N'正常订单'), ('1001', '1', N'样品订单'), ('1001', '2', N'返修订单')
GO
-- 1002 crystal grades (ProductQc_d.Level): 0 A, 1 B, 2 BM, 3 T, 4 CP, 5 C, 6 N (frmManuDispatch_m).
INSERT INTO dbo.IDItems (IDCode, DICode, DIText) VALUES
 ('1002', '0', 'A'), ('1002', '1', 'B'), ('1002', '2', 'B-'), ('1002', '3', 'T'),
 ('1002', '4', 'C+'), ('1002', '5', 'C'), ('1002', '6', 'N')
GO
-- 2001 work-centre kinds (WorkCentre.Features): 7 = QC centre is tested by the code;
-- 1 = planning centre, the sending centre of plan plates (CommonOper.ReturnPlan).
INSERT INTO dbo.IDItems (IDCode, DICode, DIText) VALUES
 ('2001', '1', N'计划'), ('2001', '2', N'加工'), ('2001', '3', N'倒棱'), ('2001', '4', N'镀膜'),
 ('2001', '5', N'外协'), ('2001', '6', N'包装'), ('2001', '7', N'品检')
GO
-- 2002 capacity calculation modes (WorkCentre.CalcMode), after CapacitySheet's ManHour and Cycle.
INSERT INTO dbo.IDItems (IDCode, DICode, DIText) VALUES
 ('2002', '1', N'按工时'), ('2002', '2', N'按周期')
GO

-- In/out classes and the finished-goods warehouse (WhId 1 is also FrmMatCategory's default).
INSERT INTO dbo.WhIOClass (WiCId, WiCName, Direction) VALUES (1, N'成品入库', 1), (2, N'成品出库', 0)
GO
INSERT INTO dbo.Warehouse (WhId, WhName) VALUES (1, N'成品仓')
GO
