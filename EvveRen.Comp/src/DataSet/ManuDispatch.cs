/*
 * Defines the ManuDispatch DataSet through TableBuilder: a dispatch header table, and a detail
 * table sharing its MdNo column that holds work stage, employee, dates, quantity and hours.
 */
namespace EvveRen.Comp.DataSet
{
    /// <summary>
    /// 车间派工数据集
    /// </summary>
    public class ManuDispatch : System.Data.DataSet
    {
        public ManuDispatch()
        {
            DataSetName = "ManuDispatch";
            TableBuilder.Add(this, "ManuDispatch_m", "MdNo,MdDate:t,WcCode,DpNum:i,PlateNo,GageFinish:t,FactFinish:t,DelayNote,Memo,MgId:i,IsSettlement:b,BlankCastsWeight:d,EdgeMaterialWeight:d,DeviceWeight:d");
            TableBuilder.Add(this, "ManuDispatch_d", "Mddd:i,MdNo,WsId:i,EmpId,PcDate:t,RcDate:t,CoQty:d,Note,ActualHours:d");
        }
    }
}
