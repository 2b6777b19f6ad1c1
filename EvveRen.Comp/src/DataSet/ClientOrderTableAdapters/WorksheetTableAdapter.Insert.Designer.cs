#pragma warning disable 1591

namespace EvveRen.Comp.DataSet.ClientOrderTableAdapters {
    
    
    public partial class WorksheetTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        ///Insert a row to the data source using the specified values.
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string WsNo, string OrderNo, global::System.Nullable<int> PrCaId, global::System.Nullable<int> Status, global::System.Nullable<bool> IsReport, string ProductNo, string CrystalId, string ProductName, string ClientProdName, System.DateTime Duedate, global::System.Nullable<decimal> Theta, string ThetaPlus, string ThetaMinus, global::System.Nullable<decimal> Phi, string PhiPlus, string PhiMinus, global::System.Nullable<decimal> Width, string WidthPlus, string WidthMinus, global::System.Nullable<decimal> Height, string HeightPlus, string HeightMinus, global::System.Nullable<decimal> Length, string LengthPlus, string LengthMinus, string OtherAngle, string OtherSize, string Spec, string DrawingNo, string RefDrawingNo, string WedgeAngle, string SAndD, string PAndN, string Parallel, string Flatness, string Side1, string Side2, string Side3, string Side4, string Side5, string Side6, string Curvature, string Stuff, string Wavelength, string Outsource, decimal Qty, string ClientCode, string Memo, string Groovy, global::System.Nullable<bool> IsCoating, string CoolCraftCard, string CoatingCraftCard, string Bracket, string ProjectStaff, string ProcDemand, string BakCraftCard) {
            if ((WsNo == null)) {
                throw new global::System.ArgumentNullException("WsNo");
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((string)(WsNo));
            }
            if ((OrderNo == null)) {
                throw new global::System.ArgumentNullException("OrderNo");
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(OrderNo));
            }
            if ((PrCaId.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[2].Value = ((int)(PrCaId.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            if ((Status.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((int)(Status.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            if ((IsReport.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((bool)(IsReport.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            if ((ProductNo == null)) {
                throw new global::System.ArgumentNullException("ProductNo");
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(ProductNo));
            }
            if ((CrystalId == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(CrystalId));
            }
            if ((ProductName == null)) {
                throw new global::System.ArgumentNullException("ProductName");
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(ProductName));
            }
            if ((ClientProdName == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(ClientProdName));
            }
            this.Adapter.InsertCommand.Parameters[9].Value = ((System.DateTime)(Duedate));
            if ((Theta.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((decimal)(Theta.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((ThetaPlus == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((string)(ThetaPlus));
            }
            if ((ThetaMinus == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(ThetaMinus));
            }
            if ((Phi.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((decimal)(Phi.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            if ((PhiPlus == null)) {
                this.Adapter.InsertCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(PhiPlus));
            }
            if ((PhiMinus == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(PhiMinus));
            }
            if ((Width.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((decimal)(Width.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((WidthPlus == null)) {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((string)(WidthPlus));
            }
            if ((WidthMinus == null)) {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((string)(WidthMinus));
            }
            if ((Height.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((decimal)(Height.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((HeightPlus == null)) {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((string)(HeightPlus));
            }
            if ((HeightMinus == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(HeightMinus));
            }
            if ((Length.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((decimal)(Length.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((LengthPlus == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(LengthPlus));
            }
            if ((LengthMinus == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(LengthMinus));
            }
            if ((OtherAngle == null)) {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((string)(OtherAngle));
            }
            if ((OtherSize == null)) {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((string)(OtherSize));
            }
            if ((Spec == null)) {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((string)(Spec));
            }
            if ((DrawingNo == null)) {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((string)(DrawingNo));
            }
            if ((RefDrawingNo == null)) {
                this.Adapter.InsertCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((string)(RefDrawingNo));
            }
            if ((WedgeAngle == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(WedgeAngle));
            }
            if ((SAndD == null)) {
                this.Adapter.InsertCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((string)(SAndD));
            }
            if ((PAndN == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(PAndN));
            }
            if ((Parallel == null)) {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = ((string)(Parallel));
            }
            if ((Flatness == null)) {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((string)(Flatness));
            }
            if ((Side1 == null)) {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((string)(Side1));
            }
            if ((Side2 == null)) {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((string)(Side2));
            }
            if ((Side3 == null)) {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = ((string)(Side3));
            }
            if ((Side4 == null)) {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((string)(Side4));
            }
            if ((Side5 == null)) {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = ((string)(Side5));
            }
            if ((Side6 == null)) {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((string)(Side6));
            }
            if ((Curvature == null)) {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = ((string)(Curvature));
            }
            if ((Stuff == null)) {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = ((string)(Stuff));
            }
            if ((Wavelength == null)) {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = ((string)(Wavelength));
            }
            if ((Outsource == null)) {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(Outsource));
            }
            this.Adapter.InsertCommand.Parameters[45].Value = ((decimal)(Qty));
            if ((ClientCode == null)) {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((string)(ClientCode));
            }
            if ((Memo == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(Memo));
            }
            if ((Groovy == null)) {
                this.Adapter.InsertCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = ((string)(Groovy));
            }
            if ((IsCoating.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[49].Value = ((bool)(IsCoating.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((CoolCraftCard == null)) {
                this.Adapter.InsertCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = ((string)(CoolCraftCard));
            }
            if ((CoatingCraftCard == null)) {
                this.Adapter.InsertCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = ((string)(CoatingCraftCard));
            }
            if ((Bracket == null)) {
                this.Adapter.InsertCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = ((string)(Bracket));
            }
            if ((ProjectStaff == null)) {
                this.Adapter.InsertCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = ((string)(ProjectStaff));
            }
            if ((ProcDemand == null)) {
                this.Adapter.InsertCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = ((string)(ProcDemand));
            }
            if ((BakCraftCard == null)) {
                this.Adapter.InsertCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = ((string)(BakCraftCard));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}

#pragma warning restore 1591
