/*
 * Dispatch-order finder: sets up the shared search over ManuDispatch_m joined to WorkCentre,
 * filtering on MdNo, PlateNo and MdDate, and returns MdNo as No.
 */
namespace EvveRen.Comp
{
    /// <summary>
    /// 派工单查找，选中后 No 为派工单号
    /// </summary>
    public class frmManuDispatchFind : frmFindByNo
    {
        public frmManuDispatchFind()
            : base("派工单查找", "派工单号", "派工日期",
                "SELECT RTRIM(M.MdNo) MdNo, M.MdDate, RTRIM(W.WcName) WcName, RTRIM(M.PlateNo) PlateNo, M.DpNum FROM dbo.ManuDispatch_m M LEFT JOIN dbo.WorkCentre W ON W.WcCode = M.WcCode",
                "M.MdNo", "M.PlateNo", "M.MdDate",
                new string[] { "MdNo", "MdDate", "WcName", "PlateNo", "DpNum" },
                new string[] { "派工单号", "派工日期", "工作中心", "盘号", "派工次数" })
        {
        }
    }
}
