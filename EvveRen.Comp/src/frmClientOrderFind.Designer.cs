namespace EvveRen.Comp
{
    partial class frmClientOrderFind
    {

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ConfirmState = new DevExpress.XtraEditors.RadioGroup();
            this.date_OrderDateE = new DevExpress.XtraEditors.DateEdit();
            this.date_OrderDateB = new DevExpress.XtraEditors.DateEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.lue_OrderType = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colOrderNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_DOrderType = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colAccepter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFreight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientPO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesman = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAudit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAuditor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_DAuditor = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_WsNo = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConfirmState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDateE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDateB.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDateB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_OrderType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_DOrderType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_DAuditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WsNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Search
            // 
            this.btn_Search.Location = new System.Drawing.Point(349, 474);
            this.btn_Search.TabIndex = 6;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // btn_Confirm
            // 
            this.btn_Confirm.Location = new System.Drawing.Point(428, 474);
            this.btn_Confirm.TabIndex = 7;
            this.btn_Confirm.Click += new System.EventHandler(this.btn_Confirm_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.txt_WsNo);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.panelControl3);
            this.panelControl2.Controls.Add(this.lue_OrderType);
            this.panelControl2.Controls.Add(this.labelControl12);
            this.panelControl2.Controls.Add(this.date_OrderDateE);
            this.panelControl2.Controls.Add(this.date_OrderDateB);
            this.panelControl2.Controls.Add(this.labelControl8);
            this.panelControl2.Controls.Add(this.labelControl7);
            this.panelControl2.Controls.Add(this.ConfirmState);
            this.panelControl2.Size = new System.Drawing.Size(571, 401);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.BackColor2 = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Appearance.Options.UseBorderColor = true;
            this.panelControl1.Size = new System.Drawing.Size(594, 502);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(507, 474);
            this.btn_Cancel.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.Text = "订单查找";
            // 
            // ConfirmState
            // 
            this.ConfirmState.Location = new System.Drawing.Point(5, 5);
            this.ConfirmState.Name = "ConfirmState";
            this.ConfirmState.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.ConfirmState.Properties.Appearance.Options.UseBackColor = true;
            this.ConfirmState.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "全部"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "已审核"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "未审核")});
            this.ConfirmState.Size = new System.Drawing.Size(561, 35);
            this.ConfirmState.TabIndex = 0;
            // 
            // date_OrderDateE
            // 
            this.date_OrderDateE.EditValue = null;
            this.date_OrderDateE.Location = new System.Drawing.Point(290, 73);
            this.date_OrderDateE.Name = "date_OrderDateE";
            this.date_OrderDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_OrderDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_OrderDateE.Size = new System.Drawing.Size(140, 21);
            this.date_OrderDateE.TabIndex = 4;
            // 
            // date_OrderDateB
            // 
            this.date_OrderDateB.EditValue = null;
            this.date_OrderDateB.Location = new System.Drawing.Point(59, 73);
            this.date_OrderDateB.Name = "date_OrderDateB";
            this.date_OrderDateB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_OrderDateB.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_OrderDateB.Size = new System.Drawing.Size(140, 21);
            this.date_OrderDateB.TabIndex = 3;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(236, 76);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(12, 14);
            this.labelControl8.TabIndex = 11;
            this.labelControl8.Text = "至";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(5, 76);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 9;
            this.labelControl7.Text = "订单日期";
            // 
            // lue_OrderType
            // 
            this.lue_OrderType.Location = new System.Drawing.Point(59, 46);
            this.lue_OrderType.Name = "lue_OrderType";
            this.lue_OrderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_OrderType.Properties.NullText = "";
            this.lue_OrderType.Size = new System.Drawing.Size(140, 21);
            this.lue_OrderType.TabIndex = 1;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(5, 49);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(48, 14);
            this.labelControl12.TabIndex = 13;
            this.labelControl12.Text = "订单类型";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.gridControl1);
            this.panelControl3.Location = new System.Drawing.Point(5, 102);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(561, 294);
            this.panelControl3.TabIndex = 14;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(2, 2);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lue_DOrderType,
            this.lue_DAuditor});
            this.gridControl1.Size = new System.Drawing.Size(557, 290);
            this.gridControl1.TabIndex = 5;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colOrderNo,
            this.colOrderDate,
            this.colOrderType,
            this.colAccepter,
            this.colClientNo,
            this.colFreight,
            this.colClientPO,
            this.colSalesman,
            this.colIsAudit,
            this.colAuditor});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // colOrderNo
            // 
            this.colOrderNo.Caption = "订单号";
            this.colOrderNo.FieldName = "OrderNo";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.OptionsColumn.AllowEdit = false;
            this.colOrderNo.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colOrderNo.Visible = true;
            this.colOrderNo.VisibleIndex = 0;
            // 
            // colOrderDate
            // 
            this.colOrderDate.Caption = "订单日期";
            this.colOrderDate.FieldName = "OrderDate";
            this.colOrderDate.Name = "colOrderDate";
            this.colOrderDate.OptionsColumn.AllowEdit = false;
            this.colOrderDate.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colOrderDate.Visible = true;
            this.colOrderDate.VisibleIndex = 1;
            // 
            // colOrderType
            // 
            this.colOrderType.Caption = "订单类型";
            this.colOrderType.ColumnEdit = this.lue_DOrderType;
            this.colOrderType.FieldName = "OrderType";
            this.colOrderType.Name = "colOrderType";
            this.colOrderType.OptionsColumn.AllowEdit = false;
            this.colOrderType.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colOrderType.Visible = true;
            this.colOrderType.VisibleIndex = 2;
            // 
            // lue_DOrderType
            // 
            this.lue_DOrderType.AutoHeight = false;
            this.lue_DOrderType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_DOrderType.Name = "lue_DOrderType";
            this.lue_DOrderType.NullText = "";
            // 
            // colAccepter
            // 
            this.colAccepter.Caption = "做单人";
            this.colAccepter.FieldName = "Accepter";
            this.colAccepter.Name = "colAccepter";
            this.colAccepter.OptionsColumn.AllowEdit = false;
            this.colAccepter.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colAccepter.Visible = true;
            this.colAccepter.VisibleIndex = 3;
            // 
            // colClientNo
            // 
            this.colClientNo.Caption = "客户代码";
            this.colClientNo.FieldName = "ClientNo";
            this.colClientNo.Name = "colClientNo";
            this.colClientNo.OptionsColumn.AllowEdit = false;
            this.colClientNo.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colClientNo.Visible = true;
            this.colClientNo.VisibleIndex = 4;
            // 
            // colFreight
            // 
            this.colFreight.Caption = "货运公司";
            this.colFreight.FieldName = "Freight";
            this.colFreight.Name = "colFreight";
            this.colFreight.OptionsColumn.AllowEdit = false;
            this.colFreight.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colFreight.Visible = true;
            this.colFreight.VisibleIndex = 5;
            // 
            // colClientPO
            // 
            this.colClientPO.Caption = "客户PO";
            this.colClientPO.FieldName = "ClientPO";
            this.colClientPO.Name = "colClientPO";
            this.colClientPO.OptionsColumn.AllowEdit = false;
            this.colClientPO.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colClientPO.Visible = true;
            this.colClientPO.VisibleIndex = 6;
            // 
            // colSalesman
            // 
            this.colSalesman.Caption = "业务员";
            this.colSalesman.FieldName = "Salesman";
            this.colSalesman.Name = "colSalesman";
            this.colSalesman.OptionsColumn.AllowEdit = false;
            this.colSalesman.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colSalesman.Visible = true;
            this.colSalesman.VisibleIndex = 7;
            // 
            // colIsAudit
            // 
            this.colIsAudit.Caption = "是否审核";
            this.colIsAudit.FieldName = "IsAudit";
            this.colIsAudit.Name = "colIsAudit";
            this.colIsAudit.OptionsColumn.AllowEdit = false;
            this.colIsAudit.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colIsAudit.Visible = true;
            this.colIsAudit.VisibleIndex = 8;
            // 
            // colAuditor
            // 
            this.colAuditor.Caption = "审核人";
            this.colAuditor.ColumnEdit = this.lue_DAuditor;
            this.colAuditor.FieldName = "Auditor";
            this.colAuditor.Name = "colAuditor";
            this.colAuditor.OptionsColumn.AllowEdit = false;
            this.colAuditor.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.colAuditor.Visible = true;
            this.colAuditor.VisibleIndex = 9;
            // 
            // lue_DAuditor
            // 
            this.lue_DAuditor.AutoHeight = false;
            this.lue_DAuditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_DAuditor.Name = "lue_DAuditor";
            this.lue_DAuditor.NullText = "";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(236, 49);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "加工单号";
            // 
            // txt_WsNo
            // 
            this.txt_WsNo.Location = new System.Drawing.Point(290, 46);
            this.txt_WsNo.Name = "txt_WsNo";
            this.txt_WsNo.Properties.MaxLength = 30;
            this.txt_WsNo.Size = new System.Drawing.Size(140, 21);
            this.txt_WsNo.TabIndex = 2;
            // 
            // frmClientOrderFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 502);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClientOrderFind";
            this.Load += new System.EventHandler(this.frmClientOrderFind_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ConfirmState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDateE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDateB.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDateB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_OrderType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_DOrderType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_DAuditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WsNo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

       

        #endregion

        private DevExpress.XtraEditors.RadioGroup ConfirmState;
        private DevExpress.XtraEditors.DateEdit date_OrderDateE;
        private DevExpress.XtraEditors.DateEdit date_OrderDateB;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit lue_OrderType;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNo;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderDate;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderType;
        private DevExpress.XtraGrid.Columns.GridColumn colAccepter;
        private DevExpress.XtraGrid.Columns.GridColumn colClientNo;
        private DevExpress.XtraGrid.Columns.GridColumn colFreight;
        private DevExpress.XtraGrid.Columns.GridColumn colSalesman;
        private DevExpress.XtraGrid.Columns.GridColumn colIsAudit;
        private DevExpress.XtraGrid.Columns.GridColumn colAuditor;
        private DevExpress.XtraGrid.Columns.GridColumn colClientPO;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_DOrderType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_DAuditor;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txt_WsNo;

    }
}
