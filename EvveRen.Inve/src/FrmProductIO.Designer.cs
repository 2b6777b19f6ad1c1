namespace EvveRen.Inve
{
    partial class FrmProductIO
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProductIO));
            this.ds_ProductIO1 = new EvveRen.Inve.DataSet.ds_ProductIO();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.GCProductInData = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.GVProductInData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPIId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCryID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQcNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCryNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLevel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lokLevel = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colQry = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLocation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPioNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAudit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuditor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_Auditor = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colAuditDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.GCProductOutData = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.GVProductOutData = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPoId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPioNo1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPIId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCryNo1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLevel1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lokLevel1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoMemo = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.dateIoDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lokWhId = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lokWiCId = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lue_Emp = new DevExpress.XtraEditors.LookUpEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txt_PioNo = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
            this.XTBC_OptRegion.SuspendLayout();
            this.PAN_HeadRegion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds_ProductIO1)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GCProductInData)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GVProductInData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Auditor)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GCProductOutData)).BeginInit();
            this.contextMenuStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GVProductOutData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokLevel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoMemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokWhId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokWiCId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Emp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PioNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.LineColor = System.Drawing.Color.Black;
            this.Trvw_Navigation.Location = new System.Drawing.Point(0, 150);
            this.Trvw_Navigation.Size = new System.Drawing.Size(1, 395);
            this.Trvw_Navigation.TabIndex = 3;
            this.Trvw_Navigation.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(1, 150);
            this.splitter1.Size = new System.Drawing.Size(1, 395);
            this.splitter1.Visible = false;
            // 
            // XTBC_OptRegion
            // 
            this.XTBC_OptRegion.Appearance.BackColor = System.Drawing.Color.White;
            this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
            this.XTBC_OptRegion.Location = new System.Drawing.Point(2, 150);
            this.XTBC_OptRegion.SelectedTabPage = this.xtraTabPage1;
            this.XTBC_OptRegion.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.XTBC_OptRegion.Size = new System.Drawing.Size(790, 395);
            this.XTBC_OptRegion.TabIndex = 6;
            this.XTBC_OptRegion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // PAN_HeadRegion
            // 
            this.PAN_HeadRegion.Controls.Add(this.panelControl1);
            this.PAN_HeadRegion.Size = new System.Drawing.Size(792, 122);
            // 
            // ds_ProductIO1
            // 
            this.ds_ProductIO1.DataSetName = "ds_ProductIO";
            this.ds_ProductIO1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.GCProductInData);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(781, 386);
            this.xtraTabPage1.Text = "入库明细";
            // 
            // GCProductInData
            // 
            this.GCProductInData.ContextMenuStrip = this.contextMenuStrip2;
            this.GCProductInData.DataMember = "ProductIn_d";
            this.GCProductInData.DataSource = this.ds_ProductIO1;
            this.GCProductInData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GCProductInData.Location = new System.Drawing.Point(0, 0);
            this.GCProductInData.MainView = this.GVProductInData;
            this.GCProductInData.Name = "GCProductInData";
            this.GCProductInData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lokLevel,
            this.lue_Auditor});
            this.GCProductInData.Size = new System.Drawing.Size(781, 386);
            this.GCProductInData.TabIndex = 5;
            this.GCProductInData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GVProductInData});
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.toolStripMenuItem2});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(161, 48);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem4.Text = "打开未入库列表&O";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem2.Text = "删除选中行&R";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // GVProductInData
            // 
            this.GVProductInData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPIId,
            this.colCryID,
            this.colQcNo,
            this.gridColumn3,
            this.gridColumn1,
            this.colCryNo,
            this.colLevel,
            this.colQry,
            this.gridColumn5,
            this.colQty,
            this.colLocation,
            this.colPioNo,
            this.colIsAudit,
            this.colAuditor,
            this.colAuditDate});
            this.GVProductInData.GridControl = this.GCProductInData;
            this.GVProductInData.Name = "GVProductInData";
            this.GVProductInData.OptionsCustomization.AllowColumnMoving = false;
            this.GVProductInData.OptionsCustomization.AllowFilter = false;
            this.GVProductInData.OptionsCustomization.AllowSort = false;
            this.GVProductInData.OptionsView.ColumnAutoWidth = false;
            this.GVProductInData.OptionsView.ShowDetailButtons = false;
            this.GVProductInData.OptionsView.ShowGroupPanel = false;
            this.GVProductInData.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GVProductInData_CustomDrawCell);
            this.GVProductInData.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.GVProductInData_ShowingEditor);
            this.GVProductInData.DoubleClick += new System.EventHandler(this.GVProductInData_DoubleClick);
            // 
            // colPIId
            // 
            this.colPIId.Caption = "入库ID";
            this.colPIId.FieldName = "PIId";
            this.colPIId.Name = "colPIId";
            this.colPIId.OptionsColumn.AllowEdit = false;
            this.colPIId.OptionsColumn.ReadOnly = true;
            // 
            // colCryID
            // 
            this.colCryID.Caption = "品检明细ID";
            this.colCryID.FieldName = "CryID";
            this.colCryID.Name = "colCryID";
            this.colCryID.OptionsColumn.AllowEdit = false;
            this.colCryID.Width = 80;
            // 
            // colQcNo
            // 
            this.colQcNo.Caption = "品检单号";
            this.colQcNo.FieldName = "QcNo";
            this.colQcNo.Name = "colQcNo";
            this.colQcNo.OptionsColumn.AllowEdit = false;
            this.colQcNo.OptionsColumn.ReadOnly = true;
            this.colQcNo.Visible = true;
            this.colQcNo.VisibleIndex = 0;
            this.colQcNo.Width = 150;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "计划单号";
            this.gridColumn3.FieldName = "PpNo";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 120;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "盘号";
            this.gridColumn1.FieldName = "PlateNo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 140;
            // 
            // colCryNo
            // 
            this.colCryNo.Caption = "晶体编号";
            this.colCryNo.FieldName = "CryNo";
            this.colCryNo.Name = "colCryNo";
            this.colCryNo.OptionsColumn.AllowEdit = false;
            this.colCryNo.OptionsColumn.ReadOnly = true;
            this.colCryNo.Visible = true;
            this.colCryNo.VisibleIndex = 3;
            // 
            // colLevel
            // 
            this.colLevel.Caption = "等级";
            this.colLevel.ColumnEdit = this.lokLevel;
            this.colLevel.FieldName = "Level";
            this.colLevel.Name = "colLevel";
            this.colLevel.OptionsColumn.AllowEdit = false;
            this.colLevel.OptionsColumn.ReadOnly = true;
            this.colLevel.Visible = true;
            this.colLevel.VisibleIndex = 4;
            this.colLevel.Width = 50;
            // 
            // lokLevel
            // 
            this.lokLevel.AutoHeight = false;
            this.lokLevel.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lokLevel.Name = "lokLevel";
            this.lokLevel.NullText = "";
            // 
            // colQry
            // 
            this.colQry.Caption = "品检数量";
            this.colQry.DisplayFormat.FormatString = "#########.####";
            this.colQry.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQry.FieldName = "QQty";
            this.colQry.Name = "colQry";
            this.colQry.OptionsColumn.AllowEdit = false;
            this.colQry.OptionsColumn.ReadOnly = true;
            this.colQry.Visible = true;
            this.colQry.VisibleIndex = 5;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "未入库数量";
            this.gridColumn5.DisplayFormat.FormatString = "#########.####";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "RemQty";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 6;
            // 
            // colQty
            // 
            this.colQty.Caption = "入库数量";
            this.colQty.DisplayFormat.FormatString = "G";
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowEdit = false;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 7;
            // 
            // colLocation
            // 
            this.colLocation.Caption = "库位";
            this.colLocation.FieldName = "Location";
            this.colLocation.Name = "colLocation";
            this.colLocation.OptionsColumn.AllowEdit = false;
            this.colLocation.Visible = true;
            this.colLocation.VisibleIndex = 8;
            // 
            // colPioNo
            // 
            this.colPioNo.Caption = "入库主档ID";
            this.colPioNo.FieldName = "PioNo";
            this.colPioNo.Name = "colPioNo";
            this.colPioNo.OptionsColumn.AllowEdit = false;
            // 
            // colIsAudit
            // 
            this.colIsAudit.Caption = "是否审核";
            this.colIsAudit.FieldName = "IsAudit";
            this.colIsAudit.Name = "colIsAudit";
            this.colIsAudit.OptionsColumn.AllowEdit = false;
            this.colIsAudit.Visible = true;
            this.colIsAudit.VisibleIndex = 9;
            // 
            // colAuditor
            // 
            this.colAuditor.Caption = "审核人";
            this.colAuditor.ColumnEdit = this.lue_Auditor;
            this.colAuditor.FieldName = "Auditor";
            this.colAuditor.Name = "colAuditor";
            this.colAuditor.OptionsColumn.AllowEdit = false;
            this.colAuditor.Visible = true;
            this.colAuditor.VisibleIndex = 10;
            // 
            // lue_Auditor
            // 
            this.lue_Auditor.AutoHeight = false;
            this.lue_Auditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Auditor.Name = "lue_Auditor";
            this.lue_Auditor.NullText = "";
            // 
            // colAuditDate
            // 
            this.colAuditDate.Caption = "审核时间";
            this.colAuditDate.FieldName = "AuditDate";
            this.colAuditDate.Name = "colAuditDate";
            this.colAuditDate.OptionsColumn.AllowEdit = false;
            this.colAuditDate.Visible = true;
            this.colAuditDate.VisibleIndex = 11;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.GCProductOutData);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(781, 386);
            this.xtraTabPage2.Text = "出库明细";
            // 
            // GCProductOutData
            // 
            this.GCProductOutData.ContextMenuStrip = this.contextMenuStrip3;
            this.GCProductOutData.DataMember = "ProductOut_d";
            this.GCProductOutData.DataSource = this.ds_ProductIO1;
            this.GCProductOutData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GCProductOutData.Location = new System.Drawing.Point(0, 0);
            this.GCProductOutData.MainView = this.GVProductOutData;
            this.GCProductOutData.Name = "GCProductOutData";
            this.GCProductOutData.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lokLevel1});
            this.GCProductOutData.Size = new System.Drawing.Size(781, 386);
            this.GCProductOutData.TabIndex = 0;
            this.GCProductOutData.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GVProductOutData});
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem3});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(161, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem1.Text = "打开未入库列表&O";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem3.Text = "删除选中行&R";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // GVProductOutData
            // 
            this.GVProductOutData.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPoId,
            this.colPioNo1,
            this.gridColumn2,
            this.colPIId1,
            this.colCryNo1,
            this.colLevel1,
            this.gridColumn4,
            this.colQty1});
            this.GVProductOutData.GridControl = this.GCProductOutData;
            this.GVProductOutData.Name = "GVProductOutData";
            this.GVProductOutData.OptionsCustomization.AllowColumnMoving = false;
            this.GVProductOutData.OptionsCustomization.AllowFilter = false;
            this.GVProductOutData.OptionsCustomization.AllowSort = false;
            this.GVProductOutData.OptionsView.ColumnAutoWidth = false;
            this.GVProductOutData.OptionsView.ShowGroupPanel = false;
            this.GVProductOutData.DoubleClick += new System.EventHandler(this.GVProductOutData_DoubleClick);
            // 
            // colPoId
            // 
            this.colPoId.Caption = "出库明细ID";
            this.colPoId.FieldName = "PoId";
            this.colPoId.Name = "colPoId";
            this.colPoId.OptionsColumn.AllowEdit = false;
            this.colPoId.OptionsColumn.ReadOnly = true;
            // 
            // colPioNo1
            // 
            this.colPioNo1.Caption = "出库主档ID";
            this.colPioNo1.FieldName = "PioNo";
            this.colPioNo1.Name = "colPioNo1";
            this.colPioNo1.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "入库单号";
            this.gridColumn2.FieldName = "PioNo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 121;
            // 
            // colPIId1
            // 
            this.colPIId1.Caption = "库存ID";
            this.colPIId1.FieldName = "PsId";
            this.colPIId1.Name = "colPIId1";
            this.colPIId1.OptionsColumn.AllowEdit = false;
            this.colPIId1.Visible = true;
            this.colPIId1.VisibleIndex = 1;
            this.colPIId1.Width = 65;
            // 
            // colCryNo1
            // 
            this.colCryNo1.Caption = "晶体编号";
            this.colCryNo1.FieldName = "CryNo";
            this.colCryNo1.Name = "colCryNo1";
            this.colCryNo1.OptionsColumn.AllowEdit = false;
            this.colCryNo1.OptionsColumn.ReadOnly = true;
            this.colCryNo1.Visible = true;
            this.colCryNo1.VisibleIndex = 2;
            this.colCryNo1.Width = 116;
            // 
            // colLevel1
            // 
            this.colLevel1.Caption = "等级";
            this.colLevel1.ColumnEdit = this.lokLevel1;
            this.colLevel1.FieldName = "Level";
            this.colLevel1.Name = "colLevel1";
            this.colLevel1.OptionsColumn.AllowEdit = false;
            this.colLevel1.OptionsColumn.ReadOnly = true;
            this.colLevel1.Visible = true;
            this.colLevel1.VisibleIndex = 3;
            this.colLevel1.Width = 57;
            // 
            // lokLevel1
            // 
            this.lokLevel1.AutoHeight = false;
            this.lokLevel1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lokLevel1.Name = "lokLevel1";
            this.lokLevel1.NullText = "";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "库存数量";
            this.gridColumn4.DisplayFormat.FormatString = "G";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "RQty";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.AllowEdit = false;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 60;
            // 
            // colQty1
            // 
            this.colQty1.Caption = "出库数量";
            this.colQty1.DisplayFormat.FormatString = "G";
            this.colQty1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty1.FieldName = "Qty";
            this.colQty1.Name = "colQty1";
            this.colQty1.OptionsColumn.AllowEdit = false;
            this.colQty1.Visible = true;
            this.colQty1.VisibleIndex = 5;
            this.colQty1.Width = 60;
            // 
            // memoMemo
            // 
            this.memoMemo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_ProductIO1, "ProductIO_m.Memo", true));
            this.memoMemo.Location = new System.Drawing.Point(86, 66);
            this.memoMemo.Name = "memoMemo";
            this.memoMemo.Properties.MaxLength = 100;
            this.memoMemo.Size = new System.Drawing.Size(600, 40);
            this.memoMemo.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(32, 69);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(44, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "备     注";
            // 
            // dateIoDate
            // 
            this.dateIoDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_ProductIO1, "ProductIO_m.IoDate", true));
            this.dateIoDate.EditValue = null;
            this.dateIoDate.Location = new System.Drawing.Point(86, 39);
            this.dateIoDate.Name = "dateIoDate";
            this.dateIoDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateIoDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateIoDate.Size = new System.Drawing.Size(140, 21);
            this.dateIoDate.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(32, 42);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "入库日期";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(32, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "入库单号";
            // 
            // lokWhId
            // 
            this.lokWhId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_ProductIO1, "ProductIO_m.WhId", true));
            this.lokWhId.Location = new System.Drawing.Point(546, 12);
            this.lokWhId.Name = "lokWhId";
            this.lokWhId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lokWhId.Properties.NullText = "";
            this.lokWhId.Size = new System.Drawing.Size(140, 21);
            this.lokWhId.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(496, 15);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 14);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "仓     库";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(259, 42);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(44, 14);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "经 手 人";
            // 
            // lokWiCId
            // 
            this.lokWiCId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_ProductIO1, "ProductIO_m.WiCId", true));
            this.lokWiCId.Location = new System.Drawing.Point(309, 12);
            this.lokWiCId.Name = "lokWiCId";
            this.lokWiCId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lokWiCId.Properties.NullText = "";
            this.lokWiCId.Size = new System.Drawing.Size(140, 21);
            this.lokWiCId.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(255, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "入库类别";
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lue_Emp
            // 
            this.lue_Emp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_ProductIO1, "ProductIO_m.EmpId", true));
            this.lue_Emp.Location = new System.Drawing.Point(309, 39);
            this.lue_Emp.Name = "lue_Emp";
            this.lue_Emp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lue_Emp.Properties.NullText = "";
            this.lue_Emp.Size = new System.Drawing.Size(140, 21);
            this.lue_Emp.TabIndex = 4;
            this.lue_Emp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lue_Emp_ButtonClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txt_PioNo);
            this.panelControl1.Controls.Add(this.lokWiCId);
            this.panelControl1.Controls.Add(this.lue_Emp);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.dateIoDate);
            this.panelControl1.Controls.Add(this.memoMemo);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.lokWhId);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(792, 122);
            this.panelControl1.TabIndex = 6;
            // 
            // txt_PioNo
            // 
            this.txt_PioNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ds_ProductIO1, "ProductIO_m.PioNo", true));
            this.txt_PioNo.Location = new System.Drawing.Point(86, 12);
            this.txt_PioNo.Name = "txt_PioNo";
            this.txt_PioNo.Properties.ReadOnly = true;
            this.txt_PioNo.Size = new System.Drawing.Size(140, 21);
            this.txt_PioNo.TabIndex = 0;
            // 
            // FrmProductIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 570);
            this.CurrFormEditMode = BaseLibary.BaseDefine.BaseEnum.FormEditMode.AddMode;
            this.CurrRecStatusEnum = BaseLibary.BaseDefine.BaseEnum.RecordStatus.NoRecord;
            this.DevControlEditBaseFormHotKey = System.Windows.Forms.Keys.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.IsSysManageKeyDownEnter = false;
            this.Name = "FrmProductIO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.StatusToolExecRecordAndTimeMsg_Visible = true;
            this.StatusToolExecRecordSTMsg_Visible = true;
            this.StatusToolHotKeyMsg_Visible = true;
            this.StatusToolRecCountAndExecTimeMsg_Text = "";
            this.StatusToolRecordStatusMsg_Text = "";
            this.Text = "成品出入库";
            this.ToolAddVisible = true;
            this.ToolCancelVisible = true;
            this.ToolDelVisible = true;
            this.ToolEditVisible = true;
            this.ToolHelpVisible = true;
            this.ToolPrintVisible = true;
            this.ToolSaveVisible = true;
            this.ToolSearchVisible = true;
            this.ToolSeparatorOneVisible = true;
            this.ToolSeparatorThreeVisible = true;
            this.ToolSeparatorTwoVisible = true;
            this.ToolTreeVisible = true;
            this.FormAddEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmProductIO_FormAddEvent);
            this.FormCancelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmProductIO_FormCancelEvent);
            this.FormSearchEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmProductIO_FormSearchEvent);
            this.FormDelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmProductIO_FormDelEvent);
            this.FormEditEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmProductIO_FormEditEvent);
            this.FormCloseEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmProductIO_FormCloseEvent);
            this.Load += new System.EventHandler(this.FrmProductIO_Load);
            this.FormSaveEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmProductIO_FormSaveEvent);
            this.Controls.SetChildIndex(this.PAN_HeadRegion, 0);
            this.Controls.SetChildIndex(this.Trvw_Navigation, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.XTBC_OptRegion, 0);
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
            this.XTBC_OptRegion.ResumeLayout(false);
            this.PAN_HeadRegion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ds_ProductIO1)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GCProductInData)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GVProductInData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Auditor)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GCProductOutData)).EndInit();
            this.contextMenuStrip3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GVProductOutData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokLevel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoMemo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokWhId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokWiCId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Emp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PioNo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private EvveRen.Inve.DataSet.ds_ProductIO ds_ProductIO1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl GCProductInData;
        private DevExpress.XtraGrid.Views.Grid.GridView GVProductInData;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl GCProductOutData;
        private DevExpress.XtraGrid.Views.Grid.GridView GVProductOutData;
        private DevExpress.XtraGrid.Columns.GridColumn colPIId;
        private DevExpress.XtraGrid.Columns.GridColumn colCryID;
        private DevExpress.XtraGrid.Columns.GridColumn colPioNo;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colPoId;
        private DevExpress.XtraGrid.Columns.GridColumn colPioNo1;
        private DevExpress.XtraGrid.Columns.GridColumn colPIId1;
        private DevExpress.XtraGrid.Columns.GridColumn colQty1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lokWiCId;
        private DevExpress.XtraEditors.LookUpEdit lokWhId;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dateIoDate;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.MemoEdit memoMemo;
        private DevExpress.XtraGrid.Columns.GridColumn colQcNo;
        private DevExpress.XtraGrid.Columns.GridColumn colCryNo;
        private DevExpress.XtraGrid.Columns.GridColumn colLevel;
        private DevExpress.XtraGrid.Columns.GridColumn colQry;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lokLevel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraGrid.Columns.GridColumn colCryNo1;
        private DevExpress.XtraGrid.Columns.GridColumn colLevel1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lokLevel1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private DevExpress.XtraGrid.Columns.GridColumn colLocation;
        private DevExpress.XtraEditors.LookUpEdit lue_Emp;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txt_PioNo;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAudit;
        private DevExpress.XtraGrid.Columns.GridColumn colAuditor;
        private DevExpress.XtraGrid.Columns.GridColumn colAuditDate;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_Auditor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    }
}
