/*
 * Defines the ManuDisplace DataSet through TableBuilder: a transfer header and detail rows sharing
 * MdNo, with send and receive quantities, dates and confirmation flags.
 */
namespace EvveRen.Comp.DataSet
{
    /// <summary>
    /// 生产移转数据集
    /// </summary>
    public class ManuDisplace : System.Data.DataSet
    {
        public ManuDisplace()
        {
            DataSetName = "ManuDisplace";
            TableBuilder.Add(this, "ManuDisplace_m", "MdNo,SWcCode,SendDate:t,Operator:i");
            TableBuilder.Add(this, "ManuDisplace_d", "MgId:i,MdNo,IWcCode,PpNo,PlateNo,SendQty:d,IsComp:b,RealHour:d,SchId,InceptQty:d,InceptDate:t,IsConfirm:b,Confirmor:i,Memo");
        }
    }
}
