/*
 * Defines the ManuGuage DataSet through TableBuilder: a header and detail rows sharing the MgNo
 * column, recording quantities per plate.
 */
namespace EvveRen.Comp.DataSet
{
    /// <summary>
    /// 生产进度数据集
    /// </summary>
    public class ManuGuage : System.Data.DataSet
    {
        public ManuGuage()
        {
            DataSetName = "ManuGuage";
            TableBuilder.Add(this, "ManuGuage_m", "MgNo,WcCode,GuageDate:t,Operator:i");
            TableBuilder.Add(this, "ManuGuage_d", "MgID:i,MgNo,PpNo,PlateNo,Qty:d,Memo");
        }
    }
}
