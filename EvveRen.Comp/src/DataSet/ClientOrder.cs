/*
 * Defines the ClientOrder DataSet through TableBuilder with an order table and a Worksheet table
 * that share the OrderNo column. No relation is declared between them.
 */
namespace EvveRen.Comp.DataSet
{
    /// <summary>
    /// 订单数据集（订单、加工单）
    /// </summary>
    public class ClientOrder : System.Data.DataSet
    {
        public ClientOrder()
        {
            DataSetName = "ClientOrder";
            TableBuilder.Add(this, "ClientOrder", "OrderId:i,OrderNo,OrderDate:t,OrderType,Accepter,ClientNo,ClientPO,Freight,Salesman,IsAudit:b,Auditor:i,Note");
            // Matches WorksheetTableAdapter.ColumnSpec column for column, plus a trailing
            // DelayNote that the adapter does not insert or update. The adapter's not-null and
            // text markers are dropped.
            TableBuilder.Add(this, "Worksheet", "WsNo,OrderNo,PrCaId:i,Status:i,IsReport:b,ProductNo,CrystalId,ProductName,ClientProdName,Duedate:t,"
                + "Theta:d,ThetaPlus,ThetaMinus,Phi:d,PhiPlus,PhiMinus,Width:d,WidthPlus,WidthMinus,Height:d,HeightPlus,HeightMinus,Length:d,LengthPlus,LengthMinus,"
                + "OtherAngle,OtherSize,Spec,DrawingNo,RefDrawingNo,WedgeAngle,SAndD,PAndN,Parallel,Flatness,Side1,Side2,Side3,Side4,Side5,Side6,"
                + "Curvature,Stuff,Wavelength,Outsource,Qty:d,ClientCode,Memo,Groovy,IsCoating:b,CoolCraftCard,CoatingCraftCard,Bracket,ProjectStaff,ProcDemand,BakCraftCard,DelayNote");
        }
    }
}
