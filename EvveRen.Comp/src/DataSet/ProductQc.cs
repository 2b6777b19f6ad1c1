/*
 * Defines the ProductQc DataSet through TableBuilder with four tables: an inspection header,
 * detail rows sharing QcNo, and two item tables. The two item tables have identical column lists,
 * each linking QcNo and CryID to an item id and a string value.
 */
namespace EvveRen.Comp.DataSet
{
    /// <summary>
    /// 生产品检数据集
    /// </summary>
    public class ProductQc : System.Data.DataSet
    {
        public ProductQc()
        {
            DataSetName = "ProductQc";
            TableBuilder.Add(this, "ProductQc_m", "QcNo,PlateNo,WcCode,QcDate:t,EmpId,QfDate:t,IsComp:b,IsSpot:b,Memo,IsSerial:b,IsAudit:b,Auditor:i,MgId:i,WsId:i,"
                + "PpNo,mQty:d,IsMake:b,ManuPersonnel,Totality:d,Previous:d,IsFinish:b,QcClId:i");
            TableBuilder.Add(this, "ProductQc_d", "CryID:i,QcNo,CryNo,Level:i,IsIn:b,Qty:d,Memo,RemQty:d");
            TableBuilder.Add(this, "ProductQcd_Items", "QcdId:i,QcNo,CryID:i,QiId:i,QiValue");
            TableBuilder.Add(this, "ProductQcd_Items1", "QcdId:i,QcNo,CryID:i,QiId:i,QiValue");
        }
    }
}
