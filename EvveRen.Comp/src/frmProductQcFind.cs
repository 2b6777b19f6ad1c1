namespace EvveRen.Comp
{
    /// <summary>
    /// 品检单查找，选中后 No 为品检单号
    /// </summary>
    public class frmProductQcFind : frmFindByNo
    {
        public frmProductQcFind()
            : base("品检单查找", "品检单号", "送检日期",
                "SELECT RTRIM(P.QcNo) QcNo, RTRIM(P.PlateNo) PlateNo, RTRIM(W.WcName) WcName, P.QcDate, P.IsAudit FROM dbo.ProductQc_m P LEFT JOIN dbo.WorkCentre W ON W.WcCode = P.WcCode",
                "P.QcNo", "P.PlateNo", "P.QcDate",
                new string[] { "QcNo", "PlateNo", "WcName", "QcDate", "IsAudit" },
                new string[] { "品检单号", "盘号", "送检中心", "送检日期", "已审核" })
        {
        }
    }
}
