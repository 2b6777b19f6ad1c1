-- Views read by the modules.

-- Every plate number the system knows: the plan plate WsNo+'-B'+BatchNum of each ManuPlan row and the
-- split plates of BreakPlate_d (the same UNION frmManuDispatch_m builds). One row per plate.
-- IsChild (int) = 1 when the plate has been split into child plates; PaPlNo = parent plate.
CREATE VIEW dbo.vw_ValidBreakPlate
AS
SELECT RTRIM(P.WsNo) + '-B' + CAST(P.BatchNum AS varchar(10)) AS PlateNo,
       P.PpNo,
       P.PlanQty AS Qty,
       P.Priority,
       CAST(NULL AS varchar(60)) AS PaPlNo,
       CASE WHEN EXISTS (SELECT 1 FROM dbo.BreakPlate_m C
                         WHERE C.PaPlNo = RTRIM(P.WsNo) + '-B' + CAST(P.BatchNum AS varchar(10)))
            THEN 1 ELSE 0 END AS IsChild
FROM dbo.ManuPlan P
UNION ALL
SELECT D.PlateNo,
       M.PpNo,
       CAST(D.Qty AS decimal(13,4)) AS Qty,
       D.Priority,
       M.PaPlNo,
       CASE WHEN EXISTS (SELECT 1 FROM dbo.BreakPlate_m C WHERE C.PaPlNo = D.PlateNo) THEN 1 ELSE 0 END AS IsChild
FROM dbo.BreakPlate_d D
JOIN dbo.BreakPlate_m M ON M.BrpId = D.BrpId
GO

-- Transfer lines with their header. IsConfirm is the receipt state: the receiving side's flag when it
-- has been set, otherwise received as soon as the line carries its receipt date (the transfer form
-- stamps InceptDate when it sends; no screen here confirms receipts). InceptQty defaults to SendQty.
CREATE VIEW dbo.vw_PSDisplace
AS
SELECT D.MgId, D.MdNo, D.IWcCode, D.PpNo, D.PlateNo, D.SendQty, D.IsComp, D.RealHour, D.SchId,
       ISNULL(D.InceptQty, D.SendQty) AS InceptQty,
       D.InceptDate,
       CONVERT(bit, CASE WHEN D.IsConfirm = 1 OR (D.IsConfirm IS NULL AND D.InceptDate IS NOT NULL)
                         THEN 1 ELSE 0 END) AS IsConfirm,
       D.Confirmor, D.Memo,
       M.SWcCode, M.SendDate, M.Operator
FROM dbo.ManuDisplace_d D
JOIN dbo.ManuDisplace_m M ON M.MdNo = D.MdNo
GO

-- Where each plate is now: its latest received transfer line (one row per plate).
-- SWcCode sent it, IWcCode holds it, InceptQty arrived there; ReqInQty is what later lines have
-- already sent on from IWcCode and is still on its way (not refused); HasStore = 1 once a stock-in
-- line exists for the plate's QC.
CREATE VIEW dbo.vw_PlatePlace
AS
SELECT D.MgId, D.MdNo, D.PpNo, D.PlateNo, M.SWcCode, D.IWcCode, D.SchId,
       ISNULL(D.InceptQty, D.SendQty) AS InceptQty,
       ISNULL((SELECT SUM(N.SendQty) FROM dbo.ManuDisplace_d N
               JOIN dbo.ManuDisplace_m NM ON NM.MdNo = N.MdNo
               WHERE N.PlateNo = D.PlateNo AND NM.SWcCode = D.IWcCode AND N.MgId > D.MgId
                 AND ISNULL(N.IsConfirm, 1) = 1), 0) AS ReqInQty,
       CASE WHEN EXISTS (SELECT 1 FROM dbo.ProductIn_d I
                         JOIN dbo.ProductQc_m Q ON Q.QcNo = I.QcNo
                         WHERE Q.PlateNo = D.PlateNo) THEN 1 ELSE 0 END AS HasStore
FROM dbo.ManuDisplace_d D
JOIN dbo.ManuDisplace_m M ON M.MdNo = D.MdNo
WHERE D.MgId = (SELECT MAX(X.MgId) FROM dbo.ManuDisplace_d X
                WHERE X.PlateNo = D.PlateNo
                  AND (X.IsConfirm = 1 OR (X.IsConfirm IS NULL AND X.InceptDate IS NOT NULL)))
GO

-- Stock-in lines with their slip, the inspected plate and its plan (audited or not).
CREATE VIEW dbo.vw_ProductIn
AS
SELECT I.PIId, I.QcNo, I.CryID, I.PioNo, I.Location, I.Qty, I.IsAudit, I.Auditor, I.AuditDate,
       H.WhId, H.IoDate,
       Q.PlateNo,
       VB.PpNo
FROM dbo.ProductIn_d I
LEFT JOIN dbo.ProductIO_m H ON H.PioNo = I.PioNo
LEFT JOIN dbo.ProductQc_m Q ON Q.QcNo = I.QcNo
LEFT JOIN dbo.vw_ValidBreakPlate VB ON VB.PlateNo = Q.PlateNo
GO
