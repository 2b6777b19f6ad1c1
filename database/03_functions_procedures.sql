-- Functions, procedures and the stock trigger the modules rely on.

-- fn_GetNextIdent: the identity value the next INSERT into @TableName will get. The plate-split and
-- material-category forms write it into the new header's key and the detail rows' reference before
-- the adapter inserts (the identity column itself is left out of the INSERT), so it must predict the
-- identity exactly: the seed while the table has never had a row, else the last value + increment
-- (values of deleted rows are not reused).
CREATE FUNCTION dbo.fn_GetNextIdent (@TableName varchar(128))
RETURNS int
AS
BEGIN
    DECLARE @Next int
    IF EXISTS (SELECT 1 FROM sys.identity_columns
               WHERE object_id = OBJECT_ID(@TableName) AND last_value IS NULL)
        SET @Next = CONVERT(int, IDENT_SEED(@TableName))
    ELSE
        SET @Next = CONVERT(int, IDENT_CURRENT(@TableName) + IDENT_INCR(@TableName))
    RETURN @Next
END
GO

-- nuorba ("null or blank"): @Default when @Value is NULL or blank, else @Value. The work-order size
-- text appends dbo.nuorba(OtherSize,'') so that a missing OtherSize does not turn the whole text NULL.
CREATE FUNCTION dbo.nuorba (@Value varchar(200), @Default varchar(200))
RETURNS varchar(200)
AS
BEGIN
    IF @Value IS NULL OR LTRIM(RTRIM(@Value)) = ''
        RETURN @Default
    RETURN @Value
END
GO

-- fn_WsOutQty: quantity of work order @WsNo shipped so far, following each stock-out line back through
-- its stock row, stock-in line, QC sheet, plate and plan to the work order.
CREATE FUNCTION dbo.fn_WsOutQty (@WsNo varchar(30))
RETURNS decimal(18,4)
AS
BEGIN
    DECLARE @Qty decimal(18,4)
    SELECT @Qty = SUM(O.Qty)
    FROM dbo.ProductOut_d O
    JOIN dbo.ProductStore S ON S.PsId = O.PsId
    JOIN dbo.ProductIn_d I ON I.PIId = S.PIId
    JOIN dbo.ProductQc_m Q ON Q.QcNo = I.QcNo
    JOIN dbo.vw_ValidBreakPlate VB ON VB.PlateNo = Q.PlateNo
    JOIN dbo.ManuPlan P ON P.PpNo = VB.PpNo
    WHERE P.WsNo = @WsNo
    RETURN ISNULL(@Qty, 0)
END
GO

-- fj_ProductOut: posting of one new stock-out line @PoId of slip @PioNo, run by the stock-out save
-- right after it inserted the line and took the quantity off ProductStore. It refuses the line when
-- that left the stock row below zero (someone issued the same stock meanwhile; the message reaches the
-- user as "操作失败，原因：…"), and closes the work order the goods belong to (Worksheet.Status 9 完成)
-- once its shipped quantity reaches the ordered quantity.
CREATE PROCEDURE dbo.fj_ProductOut
    @PioNo varchar(60),
    @PoId int
AS
BEGIN
    DECLARE @PsId int, @WsNo varchar(30)
    SELECT @PsId = PsId FROM dbo.ProductOut_d WHERE PoId = @PoId AND PioNo = @PioNo
    IF @PsId IS NULL
    BEGIN
        RAISERROR(N'出库明细不存在！', 16, 1)
        RETURN 1
    END
    IF EXISTS (SELECT 1 FROM dbo.ProductStore WHERE PsId = @PsId AND Qty < 0)
    BEGIN
        RAISERROR(N'出库数量大于库存数量！', 16, 1)
        RETURN 1
    END
    SELECT @WsNo = P.WsNo
    FROM dbo.ProductStore S
    JOIN dbo.ProductIn_d I ON I.PIId = S.PIId
    JOIN dbo.ProductQc_m Q ON Q.QcNo = I.QcNo
    JOIN dbo.vw_ValidBreakPlate VB ON VB.PlateNo = Q.PlateNo
    JOIN dbo.ManuPlan P ON P.PpNo = VB.PpNo
    WHERE S.PsId = @PsId
    IF @WsNo IS NOT NULL
        UPDATE dbo.Worksheet SET Status = 9
        WHERE WsNo = @WsNo AND ISNULL(Status, 0) <> 9 AND dbo.fn_WsOutQty(@WsNo) >= Qty
    RETURN 0
END
GO

-- fj_CoAlteration: "同步变更" of order @OrderNo, the saved order pushed into what depends on it.
-- Plans of its work orders that are not yet in production (Status 0/1) and would finish after the
-- (changed) due date are brought forward to it, and each work order's status is set again from the
-- data: 9 完成 when shipped in full, 1 已配 when plans exist, else 0 未配. Runs inside the caller's
-- transaction; errors are raised for the caller to show.
CREATE PROCEDURE dbo.fj_CoAlteration
    @OrderNo varchar(60)
AS
BEGIN
    IF NOT EXISTS (SELECT 1 FROM dbo.ClientOrder WHERE OrderNo = @OrderNo)
    BEGIN
        RAISERROR(N'订单不存在，请先保存订单！', 16, 1)
        RETURN 1
    END
    UPDATE dbo.ManuPlan
    SET PcDate = (SELECT W.Duedate FROM dbo.Worksheet W WHERE W.WsNo = ManuPlan.WsNo)
    WHERE Status IN (0, 1)
      AND WsNo IN (SELECT W.WsNo FROM dbo.Worksheet W WHERE W.OrderNo = @OrderNo)
      AND (PcDate IS NULL OR PcDate > (SELECT W.Duedate FROM dbo.Worksheet W WHERE W.WsNo = ManuPlan.WsNo))
    UPDATE dbo.Worksheet
    SET Status = CASE WHEN dbo.fn_WsOutQty(WsNo) >= Qty AND dbo.fn_WsOutQty(WsNo) > 0 THEN 9
                      WHEN EXISTS (SELECT 1 FROM dbo.ManuPlan P WHERE P.WsNo = Worksheet.WsNo) THEN 1
                      ELSE 0 END
    WHERE OrderNo = @OrderNo
    RETURN 0
END
GO

-- fj_QcApproved: posting of the audit of QC sheet @QcNo (called right after IsAudit is set; un-audit
-- does not undo it and a re-audit runs it again, so it only sets values from the data).
-- 1. RemQty of every line = inspected quantity minus what stock-in has taken of it (what the stock-in
--    picker offers); 2. when the sheet is a final inspection (IsComp = 1) and now every plate of the
--    plan that was not split further has an audited final inspection, the plan is finished (Status 3).
CREATE PROCEDURE dbo.fj_QcApproved
    @QcNo varchar(20)
AS
BEGIN
    DECLARE @PpNo varchar(30)
    IF NOT EXISTS (SELECT 1 FROM dbo.ProductQc_m WHERE QcNo = @QcNo)
    BEGIN
        RAISERROR(N'品检单不存在！', 16, 1)
        RETURN 1
    END
    UPDATE dbo.ProductQc_d
    SET RemQty = Qty - ISNULL((SELECT SUM(I.Qty) FROM dbo.ProductIn_d I
                               WHERE I.QcNo = ProductQc_d.QcNo AND I.CryID = ProductQc_d.CryID), 0)
    WHERE QcNo = @QcNo
    SELECT @PpNo = VB.PpNo
    FROM dbo.ProductQc_m Q
    JOIN dbo.vw_ValidBreakPlate VB ON VB.PlateNo = Q.PlateNo
    WHERE Q.QcNo = @QcNo AND Q.IsAudit = 1 AND Q.IsComp = 1
    IF @PpNo IS NOT NULL
       AND NOT EXISTS (SELECT 1 FROM dbo.vw_ValidBreakPlate VB
                       WHERE VB.PpNo = @PpNo AND VB.IsChild = 0
                         AND NOT EXISTS (SELECT 1 FROM dbo.ProductQc_m Q
                                         WHERE Q.PlateNo = VB.PlateNo AND Q.IsAudit = 1 AND Q.IsComp = 1))
        UPDATE dbo.ManuPlan SET Status = 3 WHERE PpNo = @PpNo AND Status IN (1, 2)
    RETURN 0
END
GO

-- tr_ProductIn_d_Store: stock follows the stock-in lines. The stock-in save writes only ProductIn_d and
-- the stock-out side only subtracts from ProductStore rows, so each stock-in line gets its stock row
-- (warehouse of its slip), a changed line keeps stock = line quantity minus what was issued from it, a
-- deleted line's unissued stock row goes, and the QC lines' RemQty follow what stock-in has taken.
CREATE TRIGGER dbo.tr_ProductIn_d_Store ON dbo.ProductIn_d
AFTER INSERT, UPDATE, DELETE
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO dbo.ProductStore (PIId, WhId, Location, Qty)
    SELECT I.PIId, H.WhId, I.Location, I.Qty
    FROM inserted I
    JOIN dbo.ProductIO_m H ON H.PioNo = I.PioNo
    WHERE NOT EXISTS (SELECT 1 FROM dbo.ProductStore S WHERE S.PIId = I.PIId)

    UPDATE dbo.ProductStore
    SET Qty = (SELECT I.Qty FROM inserted I WHERE I.PIId = ProductStore.PIId)
              - ISNULL((SELECT SUM(O.Qty) FROM dbo.ProductOut_d O WHERE O.PsId = ProductStore.PsId), 0),
        Location = (SELECT I.Location FROM inserted I WHERE I.PIId = ProductStore.PIId)
    WHERE PIId IN (SELECT PIId FROM inserted)

    DELETE FROM dbo.ProductStore
    WHERE PIId IN (SELECT PIId FROM deleted)
      AND PIId NOT IN (SELECT PIId FROM inserted)
      AND NOT EXISTS (SELECT 1 FROM dbo.ProductOut_d O WHERE O.PsId = ProductStore.PsId)

    UPDATE dbo.ProductQc_d
    SET RemQty = Qty - ISNULL((SELECT SUM(P.Qty) FROM dbo.ProductIn_d P
                               WHERE P.QcNo = ProductQc_d.QcNo AND P.CryID = ProductQc_d.CryID), 0)
    WHERE EXISTS (SELECT 1 FROM inserted I WHERE I.QcNo = ProductQc_d.QcNo AND I.CryID = ProductQc_d.CryID)
       OR EXISTS (SELECT 1 FROM deleted D WHERE D.QcNo = ProductQc_d.QcNo AND D.CryID = ProductQc_d.CryID)
END
GO

-- tr_ProductOut_d_Store: the stock-out save takes a new line's quantity off its stock row itself; a changed
-- or removed line (voucher edit or delete) gives back the difference; a line moved to another stock row
-- gives its quantity back to the old row and takes it from the new one.
CREATE TRIGGER dbo.tr_ProductOut_d_Store ON dbo.ProductOut_d
AFTER UPDATE, DELETE
AS
BEGIN
    SET NOCOUNT ON
    UPDATE dbo.ProductStore
    SET Qty = Qty + ISNULL((SELECT SUM(D.Qty) FROM deleted D WHERE D.PsId = ProductStore.PsId), 0)
                  - ISNULL((SELECT SUM(I.Qty) FROM inserted I WHERE I.PsId = ProductStore.PsId), 0)
    WHERE PsId IN (SELECT PsId FROM deleted) OR PsId IN (SELECT PsId FROM inserted)
END
GO

-- Header deletes: the forms delete only the header row (delete BreakPlate_m/ClientOrder/ManuDispatch_m/
-- ManuGuage_m/ProductQc_m WHERE key), so its lines go with it. Otherwise they would stay behind and
-- come back under a reused number (the MD-/MG-/CK- generators hand out MAX+1 again, and re-splitting a
-- plate makes the same PlateNo keys again).
CREATE TRIGGER dbo.tr_BreakPlate_m_Delete ON dbo.BreakPlate_m
AFTER DELETE
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM dbo.BreakPlate_d WHERE BrpId IN (SELECT BrpId FROM deleted)
END
GO

CREATE TRIGGER dbo.tr_ClientOrder_Delete ON dbo.ClientOrder
AFTER DELETE
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM dbo.Worksheet WHERE OrderNo IN (SELECT OrderNo FROM deleted)
END
GO

CREATE TRIGGER dbo.tr_ManuDispatch_m_Delete ON dbo.ManuDispatch_m
AFTER DELETE
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM dbo.ManuDispatch_d WHERE MdNo IN (SELECT MdNo FROM deleted)
END
GO

CREATE TRIGGER dbo.tr_ManuGuage_m_Delete ON dbo.ManuGuage_m
AFTER DELETE
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM dbo.ManuGuage_d WHERE MgNo IN (SELECT MgNo FROM deleted)
END
GO

CREATE TRIGGER dbo.tr_ProductQc_m_Delete ON dbo.ProductQc_m
AFTER DELETE
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM dbo.ProductQc_d WHERE QcNo IN (SELECT QcNo FROM deleted)
    DELETE FROM dbo.ProductQcd_Items WHERE QcNo IN (SELECT QcNo FROM deleted)
END
GO
