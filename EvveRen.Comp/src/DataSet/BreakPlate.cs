/*
 * Defines the BreakPlate DataSet through TableBuilder: a header table and detail rows that share
 * the BrpId column, plus a table of CrystalId with LastSN.
 */
namespace EvveRen.Comp.DataSet
{
    /// <summary>
    /// 加工分盘数据集
    /// </summary>
    public class BreakPlate : System.Data.DataSet
    {
        public BreakPlate()
        {
            DataSetName = "BreakPlate";
            TableBuilder.Add(this, "BreakPlate_m", "BrpId:i,PpNo,BrDate:t,PaPlNo,ManuCount:i,BrCount:i,CrySnNum:i,Operator:i");
            TableBuilder.Add(this, "BreakPlate_d", "PlateNo,BrpId:i,Qty:i,CryNoDesc,Priority:i,ApDate:t,ApOperator:i");
            TableBuilder.Add(this, "CrystalIndex", "CrystalId,LastSN:i");
        }
    }
}
