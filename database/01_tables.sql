-- Tables of the EvveRen database (SQL Server). Columns are the ones the modules read, write, bind or join.
-- Codes the code RTRIMs are char; plate numbers are varchar (they are built by concatenation);
-- keys the code never inserts, or reads back with SCOPE_IDENTITY/fn_GetNextIdent, are IDENTITY.

-- users and rights ---------------------------------------------------------------------------------

-- UID is what PMModules.Censor.UserId holds; Operator/Auditor/ApOperator/Confirmor columns store it.
CREATE TABLE dbo.UserInfo (
    UID int NOT NULL PRIMARY KEY,
    UserName varchar(30) NOT NULL UNIQUE,          -- login name
    UserAlias nvarchar(30) NOT NULL,               -- shown by every operator/auditor lookup
    Password varchar(50) NULL
)
GO

-- Module rights: a row grants right PopedomId (int value of ModulePopedomEnum) on module ModuleId
-- (int value of ModuleIdEnum) to user UID. Censor.License(m, r) is true when the row exists.
CREATE TABLE dbo.ModulePopedom (
    UID int NOT NULL,
    ModuleId int NOT NULL,
    PopedomId int NOT NULL,
    PRIMARY KEY (UID, ModuleId, PopedomId)
)
GO

-- Organisation rights: user UID may see organisation OrganCode of class OrganClass
-- (OrganCategoryEnum: 2 work centre = WcCode, 3 warehouse = WhId as text).
-- OrganCode '*' grants every organisation of that class, also ones created later.
CREATE TABLE dbo.OrganPopedom (
    UID int NOT NULL,
    OrganClass int NOT NULL,
    OrganCode varchar(20) NOT NULL,
    PRIMARY KEY (UID, OrganClass, OrganCode)
)
GO

-- dictionary and base data -------------------------------------------------------------------------

CREATE TABLE dbo.IDItems (
    IDCode varchar(10) NOT NULL,
    DICode varchar(10) NOT NULL,
    DIText nvarchar(30) NOT NULL,
    PRIMARY KEY (IDCode, DICode)
)
GO

CREATE TABLE dbo.Department (
    DeptId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DeptName char(30) NOT NULL,
    PaDeptId int NOT NULL DEFAULT 0
)
GO

CREATE TABLE dbo.Calendar (
    CalId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CalName char(30) NOT NULL,
    Mon bit NULL, Tues bit NULL, Wed bit NULL, Thur bit NULL, Fri bit NULL, Sat bit NULL, Sun bit NULL,
    Mon2 int NULL, Tues2 int NULL, Wed2 int NULL, Thur2 int NULL, Fri2 int NULL, Sat2 int NULL, Sun2 int NULL
)
GO

CREATE TABLE dbo.WorkSection (
    SectId int NOT NULL PRIMARY KEY,
    SectName varchar(30) NOT NULL
)
GO

-- Features: IDItems '2001' (7 = QC centre); CalcMode: IDItems '2002'.
CREATE TABLE dbo.WorkCentre (
    WcCode char(20) NOT NULL PRIMARY KEY,
    WcName char(30) NOT NULL,
    Note varchar(100) NULL,
    DeptId int NOT NULL,
    SectId int NULL,
    CalId int NOT NULL,
    TotalTime int NULL,
    IsQc bit NULL,
    Features int NOT NULL,
    CalcMode int NOT NULL
)
GO

CREATE TABLE dbo.Employee (
    EmpId varchar(20) NOT NULL PRIMARY KEY,
    WcCode char(20) NOT NULL,
    EmpName varchar(30) NOT NULL,
    Duty varchar(30) NULL,
    Skill varchar(30) NULL,
    Memo varchar(100) NULL
)
GO

CREATE TABLE dbo.Equipment (
    EquiId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WcCode char(20) NOT NULL,
    EquiName varchar(30) NOT NULL,
    EquiQry int NULL,
    Memo varchar(100) NULL
)
GO

CREATE TABLE dbo.ExLaburHour (
    ExId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WcCode char(20) NOT NULL
)
GO

CREATE TABLE dbo.HolidayRectify (
    HrId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WcCode char(20) NOT NULL
)
GO

CREATE TABLE dbo.Overtime (
    OtId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    DeptId int NULL,
    WcCode char(20) NULL,
    Proposer varchar(30) NOT NULL,
    ApprDate datetime NULL,
    Reason varchar(100) NULL,
    PerNum decimal(9,1) NULL,
    ManHour decimal(9,1) NULL,
    ExecCircs varchar(1000) NULL
)
GO

CREATE TABLE dbo.Technics (
    TeId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WcCode char(20) NOT NULL,
    TeName char(30) NOT NULL
)
GO

CREATE TABLE dbo.Workstage (
    WsId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WcCode char(20) NOT NULL,
    WsName char(30) NOT NULL
)
GO

CREATE TABLE dbo.CapacityCategory (
    CaCaId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WcCode char(20) NOT NULL,
    CaCaName varchar(30) NOT NULL,
    PaCaId int NOT NULL DEFAULT 0
)
GO

CREATE TABLE dbo.CapacityRole (
    CrId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WcCode char(20) NOT NULL,
    CrName varchar(30) NOT NULL
)
GO

CREATE TABLE dbo.CapacitySheet (
    CsId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WcCode char(20) NOT NULL,
    TeId int NULL,
    CaCaId int NULL,
    ManHour decimal(5,1) NULL,
    Cycle decimal(5,1) NULL,
    CsRowId int NULL
)
GO

CREATE TABLE dbo.RatedCapacity (
    RcId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WcCode char(20) NOT NULL,
    CrId int NULL
)
GO

CREATE TABLE dbo.CraftCard (
    CardNo char(20) NOT NULL PRIMARY KEY,          -- 'GY'+yyyymmdd+nnnn
    CardName varchar(20) NOT NULL
)
GO

CREATE TABLE dbo.CrCardAccessList (
    CardNo char(20) NOT NULL,
    PageNo int NOT NULL,
    WcCode char(20) NOT NULL,
    PRIMARY KEY (CardNo, PageNo, WcCode)
)
GO

CREATE TABLE dbo.CrCardDiagram (
    CrCaNo char(20) NOT NULL,                      -- = CraftCard.CardNo
    PageNo int NOT NULL,
    Picture image NULL,
    FileType char(1) NULL,                         -- '1' doc, '2' xls
    WordFile image NULL,
    PRIMARY KEY (CrCaNo, PageNo)
)
GO

CREATE TABLE dbo.Warehouse (
    WhId int NOT NULL PRIMARY KEY,
    WhName varchar(30) NOT NULL
)
GO

-- Direction 1 = in, 0 = out.
CREATE TABLE dbo.WhIOClass (
    WiCId int NOT NULL PRIMARY KEY,
    WiCName varchar(30) NOT NULL,
    Direction bit NOT NULL
)
GO

CREATE TABLE dbo.MatCategory (
    MaCaId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WhId int NULL,
    MaCaCode varchar(25) NOT NULL,
    MaCaName varchar(25) NOT NULL
)
GO

-- ColType '0' varchar(60), '1' int, '2' smalldatetime (the form's lookup values are strings).
CREATE TABLE dbo.MatFormats (
    MaCaId int NOT NULL,
    ColName varchar(30) NOT NULL,
    ColText varchar(30) NULL,
    ColType char(1) NULL,
    AllowShow bit NULL,
    AllowSum bit NULL,
    PRIMARY KEY (MaCaId, ColName)
)
GO

-- QiClass 2 = per-crystal item, 3 = summary item.
CREATE TABLE dbo.QcItems (
    QiId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    QiClass int NOT NULL,
    QiName varchar(30) NOT NULL,
    SortNum int NOT NULL DEFAULT 0
)
GO

CREATE TABLE dbo.QcClass (
    QcClId int NOT NULL PRIMARY KEY,
    QcClName varchar(30) NOT NULL
)
GO

CREATE TABLE dbo.QcConfigure (
    WcCode char(20) NOT NULL,
    QiId int NOT NULL,
    DefaultValue varchar(200) NULL,
    SortNum int NOT NULL DEFAULT 0,
    PRIMARY KEY (WcCode, QiId)
)
GO

-- orders, plans and production -----------------------------------------------------------------------

CREATE TABLE dbo.ProductCategory (
    PrCaId int NOT NULL PRIMARY KEY,
    CateName char(30) NOT NULL
)
GO

CREATE TABLE dbo.ClientOrder (
    OrderId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    OrderNo char(30) NOT NULL UNIQUE,
    OrderDate datetime NOT NULL,
    OrderType varchar(10) NOT NULL,                -- IDItems '1001' DICode
    Accepter varchar(30) NULL,
    ClientNo varchar(30) NULL,
    ClientPO varchar(30) NULL,
    Freight varchar(30) NULL,
    Salesman varchar(30) NULL,
    IsAudit bit NOT NULL DEFAULT 0,
    Auditor int NULL,
    Note varchar(100) NULL
)
GO

-- Order lines (work orders). Status 0 未配, 1 已配, 9 完成.
CREATE TABLE dbo.Worksheet (
    WsNo char(30) NOT NULL PRIMARY KEY,
    OrderNo char(30) NOT NULL,
    PrCaId int NULL,
    Status int NULL DEFAULT 0,
    IsReport bit NULL,
    ProductNo char(50) NOT NULL,
    CrystalId varchar(30) NULL,
    ProductName char(30) NOT NULL,
    ClientProdName varchar(30) NULL,
    Duedate datetime NOT NULL,
    Theta decimal(13,4) NULL, ThetaPlus varchar(30) NULL, ThetaMinus varchar(30) NULL,
    Phi decimal(13,4) NULL, PhiPlus varchar(30) NULL, PhiMinus varchar(30) NULL,
    Width decimal(13,4) NULL, WidthPlus varchar(30) NULL, WidthMinus varchar(30) NULL,
    Height decimal(13,4) NULL, HeightPlus varchar(30) NULL, HeightMinus varchar(30) NULL,
    Length decimal(13,4) NULL, LengthPlus varchar(30) NULL, LengthMinus varchar(30) NULL,
    OtherAngle varchar(30) NULL,
    OtherSize varchar(30) NULL,
    Spec varchar(30) NULL,
    DrawingNo varchar(30) NULL,
    RefDrawingNo varchar(30) NULL,
    WedgeAngle varchar(50) NULL,
    SAndD varchar(50) NULL,
    PAndN varchar(50) NULL,
    Parallel varchar(50) NULL,
    Flatness varchar(50) NULL,
    Side1 varchar(100) NULL, Side2 varchar(100) NULL, Side3 varchar(100) NULL,
    Side4 varchar(100) NULL, Side5 varchar(100) NULL, Side6 varchar(100) NULL,
    Curvature varchar(100) NULL,
    Stuff varchar(100) NULL,
    Wavelength varchar(100) NULL,
    Outsource varchar(30) NULL,
    Qty decimal(13,4) NOT NULL,
    ClientCode varchar(25) NULL,
    Memo text NULL,
    Groovy varchar(30) NULL,
    IsCoating bit NULL,
    CoolCraftCard varchar(30) NULL,
    CoatingCraftCard varchar(30) NULL,
    Bracket varchar(30) NULL,
    ProjectStaff varchar(30) NULL,
    ProcDemand text NULL,
    BakCraftCard varchar(30) NULL,
    DelayNote text NULL
)
GO

-- Last crystal serial number handed out per crystal type (maintained by the plate-split form).
CREATE TABLE dbo.CrystalIndex (
    CrystalId varchar(30) NOT NULL PRIMARY KEY,
    LastSN int NOT NULL DEFAULT 0
)
GO

-- Production plan per work-order batch. Status 0 not released, 1 released, 2 in production,
-- 3 finished (set by fj_QcApproved once every plate of the plan passed an audited final QC).
CREATE TABLE dbo.ManuPlan (
    PpNo char(30) NOT NULL PRIMARY KEY,
    WsNo char(30) NOT NULL,
    BatchNum int NOT NULL,
    PlanQty decimal(13,4) NULL,
    PcDate datetime NULL,
    Status int NOT NULL DEFAULT 0,
    Priority int NOT NULL DEFAULT 0
)
GO

CREATE TABLE dbo.ManuRoute (
    MrId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WsNo char(30) NOT NULL,
    WcCode char(20) NOT NULL,
    CaCaId int NULL
)
GO

CREATE TABLE dbo.ManuSchedule (
    SchId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PpNo char(30) NOT NULL,
    WcCode char(20) NOT NULL,
    BeginDate datetime NULL,
    EndDate datetime NULL
)
GO

CREATE TABLE dbo.BreakPlate_m (
    BrpId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PpNo char(30) NOT NULL,
    BrDate datetime NOT NULL,
    PaPlNo varchar(60) NULL,                        -- parent plate
    ManuCount int NULL,
    BrCount int NULL,
    CrySnNum int NULL,
    Operator int NULL
)
GO

CREATE TABLE dbo.BreakPlate_d (
    PlateNo varchar(60) NOT NULL PRIMARY KEY,
    BrpId int NOT NULL,
    Qty int NULL,
    CryNoDesc varchar(60) NULL,
    Priority int NULL,
    ApDate datetime NULL,
    ApOperator int NULL
)
GO

-- Transfer header; MdNo 'MD-'+yyyymmdd+'-'+nnn.
CREATE TABLE dbo.ManuDisplace_m (
    MdNo char(20) NOT NULL PRIMARY KEY,
    SWcCode char(20) NOT NULL,                      -- sending centre
    SendDate datetime NULL,
    Operator int NULL
)
GO

-- Transfer line. InceptDate is stamped when the line is sent; IsConfirm/InceptQty/Confirmor are the
-- receiving side's (no screen here writes them).
CREATE TABLE dbo.ManuDisplace_d (
    MgId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MdNo char(20) NOT NULL,
    IWcCode char(20) NOT NULL,                      -- receiving centre
    PpNo char(30) NULL,
    PlateNo varchar(60) NOT NULL,
    SendQty decimal(13,4) NULL,
    IsComp bit NULL,
    RealHour decimal(9,2) NULL,
    SchId varchar(20) NULL,                         -- ManuSchedule.SchId; '' when no step
    InceptQty decimal(13,4) NULL,
    InceptDate datetime NULL,
    IsConfirm bit NULL,
    Confirmor int NULL,
    Memo varchar(100) NULL
)
GO

CREATE TABLE dbo.ManuDispatch_m (
    MdNo char(20) NOT NULL PRIMARY KEY,
    MdDate datetime NULL,
    WcCode char(20) NOT NULL,
    DpNum int NULL,
    PlateNo varchar(60) NULL,
    GageFinish datetime NULL,
    FactFinish datetime NULL,
    DelayNote varchar(100) NULL,
    Memo varchar(100) NULL,
    MgId int NULL,                                  -- ManuDisplace_d.MgId
    IsSettlement bit NULL,
    BlankCastsWeight decimal(13,4) NULL,
    EdgeMaterialWeight decimal(13,4) NULL,
    DeviceWeight decimal(13,4) NULL
)
GO

CREATE TABLE dbo.ManuDispatch_d (
    Mddd int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MdNo char(20) NOT NULL,
    WsId int NULL,
    EmpId varchar(20) NULL,
    PcDate datetime NULL,
    RcDate datetime NULL,
    CoQty decimal(13,4) NULL,
    Note varchar(100) NULL,
    ActualHours decimal(9,2) NULL
)
GO

CREATE TABLE dbo.ManuGuage_m (
    MgNo char(20) NOT NULL PRIMARY KEY,
    WcCode char(20) NOT NULL,
    GuageDate datetime NOT NULL,
    Operator int NULL
)
GO

CREATE TABLE dbo.ManuGuage_d (
    MgID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MgNo char(20) NOT NULL,
    PpNo char(30) NULL,
    PlateNo varchar(60) NULL,
    Qty decimal(13,4) NULL,
    Memo varchar(100) NULL
)
GO

-- QC header; QcNo 'CK-'+yyyymmdd+'-'+nnn (the generator takes RIGHT(QcNo,3) untrimmed, so varchar).
CREATE TABLE dbo.ProductQc_m (
    QcNo varchar(20) NOT NULL PRIMARY KEY,
    PlateNo varchar(60) NOT NULL,
    WcCode char(20) NOT NULL,
    QcDate datetime NOT NULL,
    EmpId varchar(30) NULL,                         -- inspector, free text
    QfDate datetime NULL,
    IsComp bit NOT NULL DEFAULT 0,                  -- finished product
    IsSpot bit NULL,
    Memo varchar(100) NULL,
    IsSerial bit NULL,
    IsAudit bit NOT NULL DEFAULT 0,
    Auditor int NULL,
    MgId int NULL,                                  -- transfer that brought the plate to QC
    WsId int NULL,
    IsMake bit NULL,
    ManuPersonnel varchar(30) NULL,
    Totality decimal(13,4) NULL,
    Previous decimal(13,4) NULL,
    IsFinish bit NULL,
    QcClId int NULL
)
GO

-- Level: IDItems '1002'. RemQty: inspected quantity not yet taken into stock.
CREATE TABLE dbo.ProductQc_d (
    CryID int NOT NULL,
    QcNo varchar(20) NOT NULL,
    CryNo varchar(60) NULL,
    [Level] int NOT NULL,
    IsIn bit NULL DEFAULT 0,
    Qty decimal(13,4) NOT NULL,
    Memo varchar(100) NULL,
    RemQty decimal(13,4) NULL,
    PRIMARY KEY (QcNo, CryID)
)
GO

-- Item values; CryID NULL = summary item. No unique key on (QcNo, CryID, QiId): the form re-inserts.
CREATE TABLE dbo.ProductQcd_Items (
    QcdId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    QcNo varchar(20) NOT NULL,
    CryID int NULL,
    QiId int NOT NULL,
    QiValue varchar(200) NULL
)
GO

-- finished-goods stock --------------------------------------------------------------------------------

-- PioNo 'PI-'/'PO-'+yyyymmdd+'-'+nnn.
CREATE TABLE dbo.ProductIO_m (
    PioNo char(20) NOT NULL PRIMARY KEY,
    WiCId int NOT NULL,
    WhId int NOT NULL,
    IoDate datetime NOT NULL,
    EmpId varchar(20) NULL,
    Memo varchar(200) NULL
)
GO

CREATE TABLE dbo.ProductIn_d (
    PIId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    QcNo varchar(20) NOT NULL,
    CryID int NOT NULL,
    PioNo char(20) NOT NULL,
    Location varchar(50) NULL,
    Qty decimal(13,4) NOT NULL,
    IsAudit bit NOT NULL DEFAULT 0,
    Auditor int NULL,
    AuditDate datetime NULL
)
GO

-- One stock row per stock-in line (kept by trigger tr_ProductIn_d_Store), decremented by stock-out.
CREATE TABLE dbo.ProductStore (
    PsId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PIId int NOT NULL,
    WhId int NOT NULL,
    Location varchar(50) NULL,
    Qty decimal(13,4) NOT NULL DEFAULT 0
)
GO

CREATE TABLE dbo.ProductOut_d (
    PoId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PioNo char(20) NOT NULL,
    PsId int NOT NULL,
    Qty decimal(13,4) NOT NULL
)
GO
