/*
 * Edits production progress records: one master row in ManuGuage_m plus its detail rows in
 * ManuGuage_d, both held in the typed dataset manuGuage1. The header editors and the grid are
 * bound to that dataset. A navigation tree drives loading: the root lists month labels, a month
 * node lists record numbers, and a record-number node loads that record through GetData. Toolbar
 * events from the base form switch editors between read-only and editable through SetReadOnly and
 * write changes through FormDalTool. Save and cancel use the currency managers captured in Load,
 * so Load must run first. Detail rows are viewed or edited in a separate dialog opened by
 * double-clicking the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseLibary.BaseDefine;
using BaseLibary.DAL;


namespace EvveRen.Comp
{
    /// <summary>
    /// The navigation tree, header panel, tab region, toolbar and the edit-mode and record-status
    /// properties used below are not declared here, so they come from EditBaseForm.
    /// </summary>
    public class frmManuGuage_m : BaseLibary.BaseForm.EditBaseForm
    {
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.TextEdit txt_MgNo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.ComponentModel.IContainer components = null;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lue_WcCode;
        private DevExpress.XtraEditors.DateEdit date_GuageDate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_OWcCode;
        /// <summary>
        /// Set by ProcessPopedom from the module licence check; it stays false until Load runs.
        /// </summary>
        private bool allowEdit = false;
        /// <summary>
        /// A single search dialog instance is reused for every search, so its SQL and IsClose
        /// values reflect the most recent time it was shown.
        /// </summary>
        private frmManuGuageSearch frmSearch = new frmManuGuageSearch();
        private DevExpress.XtraEditors.CalcEdit calcEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colMgID;
        private DevExpress.XtraGrid.Columns.GridColumn colMgNo;
        private DevExpress.XtraGrid.Columns.GridColumn colPpNo;
        private DevExpress.XtraGrid.Columns.GridColumn colPlateNo;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colMemo;
        /// <summary>
        /// Typed dataset holding both the master and detail tables; every bound control and GetData
        /// fill targets it.
        /// </summary>
        private EvveRen.Comp.DataSet.ManuGuage manuGuage1;
        private DevExpress.XtraEditors.LookUpEdit lue_Operator;
        /// <summary>
        /// Currency managers for the master and detail tables, fetched in Load; they are null
        /// before then, so save and cancel depend on Load having run.
        /// </summary>
        private BindingManagerBase CurrManuGuage_m;
        private BindingManagerBase CurrManuGuage_d;

        #region 构造函数
        public frmManuGuage_m()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗体设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Header editors bind EditValue to ManuGuage_m columns and the grid binds to ManuGuage_d.
        /// All six grid columns have AllowEdit set to false, so detail changes go through the
        /// double-click dialog rather than in-cell editing. The base form's toolbar events are
        /// wired here to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManuGuage_m));
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.manuGuage1 = new EvveRen.Comp.DataSet.ManuGuage();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMgID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMgNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPpNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPlateNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMemo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_OWcCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.lue_WcCode = new DevExpress.XtraEditors.LookUpEdit();
            this.date_GuageDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_MgNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.calcEdit1 = new DevExpress.XtraEditors.CalcEdit();
            this.lue_Operator = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
            this.XTBC_OptRegion.SuspendLayout();
            this.PAN_HeadRegion.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.manuGuage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_OWcCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WcCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_GuageDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_GuageDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MgNo.Properties)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Operator.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.ContextMenuStrip = this.contextMenuStrip1;
            this.Trvw_Navigation.LineColor = System.Drawing.Color.Black;
            this.Trvw_Navigation.Location = new System.Drawing.Point(0, 28);
            this.Trvw_Navigation.Size = new System.Drawing.Size(269, 617);
            this.Trvw_Navigation.TabIndex = 3;
            this.Trvw_Navigation.Resize += new System.EventHandler(this.Trvw_Navigation_Resize);
            this.Trvw_Navigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Trvw_Navigation_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(269, 28);
            this.splitter1.Size = new System.Drawing.Size(3, 617);
            // 
            // XTBC_OptRegion
            // 
            this.XTBC_OptRegion.Appearance.BackColor = System.Drawing.Color.White;
            this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
            this.XTBC_OptRegion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.XTBC_OptRegion.Location = new System.Drawing.Point(272, 130);
            this.XTBC_OptRegion.SelectedTabPage = this.xtraTabPage1;
            this.XTBC_OptRegion.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.XTBC_OptRegion.Size = new System.Drawing.Size(690, 515);
            this.XTBC_OptRegion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            this.XTBC_OptRegion.Resize += new System.EventHandler(this.XTBC_OptRegion_Resize);
            // 
            // PAN_HeadRegion
            // 
            this.PAN_HeadRegion.Controls.Add(this.lue_Operator);
            this.PAN_HeadRegion.Controls.Add(this.lue_WcCode);
            this.PAN_HeadRegion.Controls.Add(this.labelControl2);
            this.PAN_HeadRegion.Controls.Add(this.date_GuageDate);
            this.PAN_HeadRegion.Controls.Add(this.labelControl1);
            this.PAN_HeadRegion.Controls.Add(this.txt_MgNo);
            this.PAN_HeadRegion.Controls.Add(this.labelControl4);
            this.PAN_HeadRegion.Controls.Add(this.labelControl3);
            this.PAN_HeadRegion.Dock = System.Windows.Forms.DockStyle.None;
            this.PAN_HeadRegion.Location = new System.Drawing.Point(272, 28);
            this.PAN_HeadRegion.Size = new System.Drawing.Size(690, 100);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(681, 506);
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip2;
            this.gridControl1.DataMember = "ManuGuage_d";
            this.gridControl1.DataSource = this.manuGuage1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lue_OWcCode});
            this.gridControl1.Size = new System.Drawing.Size(681, 506);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(131, 26);
            this.contextMenuStrip2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem2.Text = "删除选中行";
            // 
            // manuGuage1
            // 
            this.manuGuage1.DataSetName = "ManuGuage";
            this.manuGuage1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMgID,
            this.colMgNo,
            this.colPpNo,
            this.colPlateNo,
            this.colQty,
            this.colMemo});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
            // 
            // colMgID
            // 
            this.colMgID.Caption = "进度明细ID";
            this.colMgID.FieldName = "MgID";
            this.colMgID.Name = "colMgID";
            this.colMgID.OptionsColumn.AllowEdit = false;
            this.colMgID.OptionsColumn.ReadOnly = true;
            // 
            // colMgNo
            // 
            this.colMgNo.Caption = "进度单号";
            this.colMgNo.FieldName = "MgNo";
            this.colMgNo.Name = "colMgNo";
            this.colMgNo.OptionsColumn.AllowEdit = false;
            // 
            // colPpNo
            // 
            this.colPpNo.Caption = "计划单号";
            this.colPpNo.FieldName = "PpNo";
            this.colPpNo.Name = "colPpNo";
            this.colPpNo.OptionsColumn.AllowEdit = false;
            this.colPpNo.Visible = true;
            this.colPpNo.VisibleIndex = 0;
            this.colPpNo.Width = 120;
            // 
            // colPlateNo
            // 
            this.colPlateNo.Caption = "盘号";
            this.colPlateNo.FieldName = "PlateNo";
            this.colPlateNo.Name = "colPlateNo";
            this.colPlateNo.OptionsColumn.AllowEdit = false;
            this.colPlateNo.Visible = true;
            this.colPlateNo.VisibleIndex = 1;
            this.colPlateNo.Width = 120;
            // 
            // colQty
            // 
            this.colQty.Caption = "完工数量";
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowEdit = false;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 2;
            this.colQty.Width = 100;
            // 
            // colMemo
            // 
            this.colMemo.Caption = "备注";
            this.colMemo.FieldName = "Memo";
            this.colMemo.Name = "colMemo";
            this.colMemo.OptionsColumn.AllowEdit = false;
            this.colMemo.Visible = true;
            this.colMemo.VisibleIndex = 3;
            this.colMemo.Width = 400;
            // 
            // lue_OWcCode
            // 
            this.lue_OWcCode.AutoHeight = false;
            this.lue_OWcCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_OWcCode.Name = "lue_OWcCode";
            this.lue_OWcCode.NullText = "";
            // 
            // lue_WcCode
            // 
            this.lue_WcCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.manuGuage1, "ManuGuage_m.WcCode", true));
            this.lue_WcCode.Location = new System.Drawing.Point(87, 19);
            this.lue_WcCode.Name = "lue_WcCode";
            this.lue_WcCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_WcCode.Properties.NullText = "";
            this.lue_WcCode.Size = new System.Drawing.Size(150, 21);
            this.lue_WcCode.TabIndex = 0;
            // 
            // date_GuageDate
            // 
            this.date_GuageDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.manuGuage1, "ManuGuage_m.GuageDate", true));
            this.date_GuageDate.EditValue = null;
            this.date_GuageDate.Location = new System.Drawing.Point(362, 19);
            this.date_GuageDate.Name = "date_GuageDate";
            this.date_GuageDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_GuageDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_GuageDate.Size = new System.Drawing.Size(150, 21);
            this.date_GuageDate.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(21, 58);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(44, 14);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "操 作 员";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(296, 22);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "日      期";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(21, 22);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "工作中心";
            // 
            // txt_MgNo
            // 
            this.txt_MgNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.manuGuage1, "ManuGuage_m.MgNo", true));
            this.txt_MgNo.Location = new System.Drawing.Point(362, 55);
            this.txt_MgNo.Name = "txt_MgNo";
            this.txt_MgNo.Size = new System.Drawing.Size(150, 21);
            this.txt_MgNo.TabIndex = 3;
            this.txt_MgNo.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(296, 58);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "进度单号";
            this.labelControl1.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(107, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(106, 22);
            this.toolStripMenuItem1.Text = "刷新树";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // calcEdit1
            // 
            this.calcEdit1.Location = new System.Drawing.Point(64, 128);
            this.calcEdit1.Name = "calcEdit1";
            this.calcEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.calcEdit1.Size = new System.Drawing.Size(100, 21);
            this.calcEdit1.TabIndex = 4;
            // 
            // lue_Operator
            // 
            this.lue_Operator.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.manuGuage1, "ManuGuage_m.Operator", true));
            this.lue_Operator.Location = new System.Drawing.Point(87, 55);
            this.lue_Operator.Name = "lue_Operator";
            this.lue_Operator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Operator.Properties.NullText = "";
            this.lue_Operator.Size = new System.Drawing.Size(150, 21);
            this.lue_Operator.TabIndex = 12;
            // 
            // frmManuGuage_m
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 670);
            this.Controls.Add(this.calcEdit1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "frmManuGuage_m";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.StatusToolExecRecordAndTimeMsg_Visible = true;
            this.StatusToolExecRecordSTMsg_Visible = true;
            this.StatusToolHotKeyMsg_Visible = true;
            this.Text = "生产进度";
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
            this.FormAddEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmWorkTime_m_FormAddEvent);
            this.FormHelpEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmWorkTime_m_FormHelpEvent);
            this.FormCancelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmWorkTime_m_FormCancelEvent);
            this.FormSearchEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmWorkTime_m_FormSearchEvent);
            this.FormDelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmWorkTime_m_FormDelEvent);
            this.FormPrintEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmWorkTime_m_FormPrintEvent);
            this.FormEditEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmWorkTime_m_FormEditEvent);
            this.FormCloseEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmManuGuage_m_FormCloseEvent);
            this.Load += new System.EventHandler(this.frmWorkTime_m_Load);
            this.FormSaveEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmWorkTime_m_FormSaveEvent);
            this.Controls.SetChildIndex(this.calcEdit1, 0);
            this.Controls.SetChildIndex(this.PAN_HeadRegion, 0);
            this.Controls.SetChildIndex(this.Trvw_Navigation, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.XTBC_OptRegion, 0);
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
            this.XTBC_OptRegion.ResumeLayout(false);
            this.PAN_HeadRegion.ResumeLayout(false);
            this.PAN_HeadRegion.PerformLayout();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.manuGuage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_OWcCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WcCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_GuageDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_GuageDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MgNo.Properties)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Operator.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 窗体加载事件
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWorkTime_m_Load(object sender, EventArgs e)
        {
            // The connection string is set before any FormDalTool call, because BindCmd and
            // BindTree both query through it.
            FormDalTool.DBConnString = EvveRen.ManuManage.PMModules.DbConnectionString;
            // Permissions are checked before the read-only setup so that an unlicensed user's edit
            // bar is adjusted from the start.
            this.ProcessPopedom();
            this.ToolPrintVisible = this.ToolSeparatorThreeVisible = false;
            this.SetReadOnly(true);
            this.BindCmd();
            // The currency managers are taken for the same dataset and member pairs the controls
            // bind to, so EndCurrentEdit and CancelCurrentEdit act on the rows the editors show.
            this.CurrManuGuage_m = this.BindingContext[this.manuGuage1, "ManuGuage_m"];
            this.CurrManuGuage_d = this.BindingContext[this.manuGuage1, "ManuGuage_d"];

            // A null node builds only the root; child nodes are queried when a node is selected.
            this.BindTree(null);
            EvveRen.Base.Commonality.ClearFoot(this);
        }

        /// <summary>
        /// 权限处理
        /// </summary>
        private void ProcessPopedom()
        {
            //创建编辑权限
            allowEdit = EvveRen.ManuManage.PMModules.Censor.License(EvveRen.ManuManage.ModuleIdEnum.MES_mrpgage, EvveRen.ManuManage.ModulePopedomEnum.Edit);
            // When editing is not licensed, the shared helper adjusts the toolbar's edit buttons
            // on this form.
            if (!allowEdit) EvveRen.Base.Commonality.ProcessPopedomEditBar(this);
        }

        /// <summary>
        /// 选项卡尺寸随父容器发生变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XTBC_OptRegion_Resize(object sender, EventArgs e)
        {
            // The header panel has Dock set to None, so it is kept aligned by hand with the tab
            // region's width and left edge.
            this.PAN_HeadRegion.Width = this.XTBC_OptRegion.Width;
            this.PAN_HeadRegion.Left = this.XTBC_OptRegion.Left;
        }

        /// <summary>
        /// 窗体尺寸改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Trvw_Navigation_Resize(object sender, EventArgs e)
        {
            //导航远大小改变事件
            this.XTBC_OptRegion.Height = this.Trvw_Navigation.Height - this.PAN_HeadRegion.Height;
            // Stacks the tab region directly under the header. For example, with a 617-pixel tree
            // and a 100-pixel header, the region gets 517 pixels of height.
            this.XTBC_OptRegion.Top = this.PAN_HeadRegion.Bottom;
        }

        #endregion

        #region 加载下拉列表
        /// <summary>
        /// 加载下拉列表
        /// </summary>
        private void BindCmd()
        {
            // The work-centre lookup displays the trimmed WcName but stores WcCode, which is the
            // value bound to ManuGuage_m.WcCode.
            FormDalTool.DevBindCmb(ref lue_WcCode,
                EvveRen.ManuManage.PMModules.DbConnectionString,
                "WcName",
                "WcCode",
                false,
                "", "",
                  "select WcCode,RTRIM(WcName) WcName from dbo.WorkCentre",
                BaseEnum.DataSortType.WithoutSort);

            // The operator lookup displays UserAlias for a UID. SetReadOnly always locks it, and
            // save overwrites its value with the current user.
            FormDalTool.DevBindCmb(ref lue_Operator,
                EvveRen.ManuManage.PMModules.DbConnectionString,
                "UserAlias",
                "UID",
                false,
                "", "",
                " SELECT UID, UserAlias FROM dbo.UserInfo ",
                BaseEnum.DataSortType.WithoutSort);
        }
        #endregion

        #region 绑定导航树
        /// <summary>
        /// 选择节点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Trvw_Navigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every node added by this form is a NodeCodeTyMaterial, so the cast holds. Clearing
            // SelectedNode elsewhere lets a later click on the same node raise this event again.
            if (this.Trvw_Navigation.SelectedNode != null)
                this.BindTree((NodeCodeTyMaterial)this.Trvw_Navigation.SelectedNode);
        }

        /// <summary>
        /// 绑定导航树
        /// </summary>
        /// <param name="node"></param>
        private void BindTree(NodeCodeTyMaterial node)
        {
            // Any query failure is shown in a message box, and the tree keeps whatever nodes were
            // added before the error.
            try
            {
                this.Trvw_Navigation.ImageList = EvveRen.Common.CommonSource.GetTreeImageList();

                // A null node resets the tree to a single root at level "0" with an empty value.
                if (node == null)
                {
                    this.Trvw_Navigation.Nodes.Clear();
                    NodeCodeTyMaterial frstNode = new NodeCodeTyMaterial();
                    frstNode.Node_LevelId = "0"; frstNode.Node_Value = "";
                    frstNode.Node_Text = "进度列表";
                    this.Trvw_Navigation.Nodes.Add(frstNode);
                }
                else
                {
                    // Children are cleared first, so reselecting a node rebuilds its list from the
                    // database instead of duplicating entries.
                    node.Nodes.Clear();
                    switch (node.Node_LevelId.Trim())
                    {
                        case "0":
                            // Month labels are built from substrings of GuageDate. The level-1
                            // query below filters with the identical expression, so the two must
                            // stay textually the same or month nodes will list nothing.
                            DataTable dtDates = FormDalTool.FillDataTable("SELECT DISTINCT LEFT(RIGHT(GuageDate,12),4)+'年'+LEFT (GuageDate,2)+'月' AS GuageDate FROM dbo.ManuGuage_m order by GuageDate desc ", EvveRen.ManuManage.PMModules.DbConnectionString);
                            foreach (DataRow row in dtDates.Rows)
                            {
                                NodeCodeTyMaterial nodeDate = new NodeCodeTyMaterial();
                                nodeDate.Node_LevelId = "1";
                                nodeDate.Node_Text = row["GuageDate"].ToString();
                                nodeDate.Node_Value = row["GuageDate"].ToString();
                                nodeDate.ImageIndex = 0;
                                nodeDate.SelectedImageIndex = 0;
                                node.Nodes.Add(nodeDate);
                            }
                            // Clearing ExistOptRecord and filtering with 1=2 empties both bound
                            // tables, so no record stays displayed while a non-record node is
                            // selected.
                            this.ExistOptRecord = false;
                            this.GetData(" WHERE 1=2 ");
                            break;
                        case "1":
                            // A search node carries a ready-made WHERE clause from the search
                            // dialog in Node_Value. That clause is appended as-is, and its results
                            // are tagged in the node text.
                            if (node.Node_IsSearch)
                            {//搜索
                                DataTable dt = FormDalTool.FillDataTable("SELECT MgNo FROM dbo.ManuGuage_m " + node.Node_Value + " order by GuageDate desc ", EvveRen.ManuManage.PMModules.DbConnectionString);
                                foreach (DataRow row in dt.Rows)
                                {
                                    NodeCodeTyMaterial nodeN = new NodeCodeTyMaterial();
                                    nodeN.Node_LevelId = "2";
                                    nodeN.Node_Value = row["MgNo"].ToString();
                                    nodeN.Node_Text = row["MgNo"].ToString().Trim() + "(筛选)";
                                    nodeN.ImageIndex = 4;
                                    nodeN.SelectedImageIndex = 4;
                                    node.Nodes.Add(nodeN);
                                }
                                node.ExpandAll();
                            }
                            else
                            {//未搜索
                                // Single quotes in the month label are doubled before the label is
                                // embedded as an SQL string literal.
                                string SQL = "SELECT RTRIM(MgNo) MgNo FROM dbo.ManuGuage_m where LEFT(RIGHT(GuageDate,12),4)+'年'+LEFT (GuageDate,2)+'月' = '" + (node.Node_Value ?? string.Empty).Replace("'", "''") + "' order by GuageDate desc ";
                                DataTable dt = FormDalTool.FillDataTable(SQL, EvveRen.ManuManage.PMModules.DbConnectionString);
                                foreach (DataRow row in dt.Rows)
                                {
                                    NodeCodeTyMaterial nodeN = new NodeCodeTyMaterial();
                                    nodeN.Node_LevelId = "2";
                                    nodeN.Node_Value = row["MgNo"].ToString();
                                    nodeN.Node_Text = row["MgNo"].ToString();
                                    nodeN.ImageIndex = 4;
                                    nodeN.SelectedImageIndex = 4;
                                    node.Nodes.Add(nodeN);
                                }
                            }
                            this.ExistOptRecord = false;
                            this.GetData(" WHERE 1=2 ");
                            break;
                        case "2":
                            // A level-2 node is a single record: both tables are loaded for its
                            // MgNo and ExistOptRecord is set so the base form treats a record as
                            // present.
                            this.ExistOptRecord = true;
                            this.GetData(" WHERE MgNo = '" + (node.Node_Value ?? string.Empty).Replace("'", "''") + "' ");
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception Err)
            {
                MessageBox.Show(Err.Message);
            }
        }

        /// <summary>
        /// 获取数据集
        /// </summary>
        private void GetData(string SQL)
        {
            // The same clause is appended to both queries, so it may only reference columns that
            // exist in both tables, such as MgNo. A "WHERE 1=2" clause returns no rows and empties
            // the tables.
            string SQLmain = @" SELECT MgNo, WcCode, GuageDate, Operator FROM ManuGuage_m" + SQL;
            string SQLSub = @" SELECT MgID, MgNo, RTRIM(PpNo) PpNo,RTRIM(PlateNo) PlateNo, Qty, Memo FROM dbo.ManuGuage_d " + SQL;


            DataTable dt1 = this.manuGuage1.Tables["ManuGuage_m"];
            DataTable dt2 = this.manuGuage1.Tables["ManuGuage_d"];
            int Rec1 = 0, Rec2 = 0;
            // Rec1 and Rec2 are shared by both fills and are not read afterwards.
            FormDalTool.FillDataTable(ref dt1, true, SQLmain, EvveRen.ManuManage.PMModules.DbConnectionString, ref Rec1, ref Rec2);
            FormDalTool.FillDataTable(ref dt2, true, SQLSub, EvveRen.ManuManage.PMModules.DbConnectionString, ref Rec1, ref Rec2);
        }

        #endregion

        #region 写数据

        /// <summary>
        /// 写数据
        /// </summary>
        private void SetReadOnly(bool IsSet)
        {
            //设置控件是否为只读状态
            this.txt_MgNo.Properties.ReadOnly = true;
            // Only the work centre and the date follow IsSet; the record number and the operator
            // editors are locked in every mode.
            this.lue_WcCode.Properties.ReadOnly = IsSet;
            this.date_GuageDate.Properties.ReadOnly = IsSet;
            this.lue_Operator.Properties.ReadOnly = true;
            if (IsSet)
            {
                // In read-only mode the grid shows no new-item row; in edit mode one appears at
                // the bottom.
                this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.None;
            }
            else
            {
                this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            }
            // The delete-row menu is usable only while editing.
            this.contextMenuStrip2.Enabled = !IsSet;
        }
        #endregion

        #region 窗体按钮事件
        /// <summary>
        /// “添加”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWorkTime_m_FormAddEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // Both tables are cleared before the placeholder master row is added. Its "**New**"
            // number is replaced at save by the generated number.
            this.SetReadOnly(false);

            this.CurrRecStatusEnum = BaseEnum.RecordStatus.New;
            DataRow dr = this.manuGuage1.Tables["ManuGuage_m"].NewRow();
            dr["MgNo"] = "**New**";
            dr["WcCode"] = string.Empty;
            dr["GuageDate"] = DateTime.Now;
            this.manuGuage1.Tables["ManuGuage_m"].Rows.Clear();
            this.manuGuage1.Tables["ManuGuage_d"].Rows.Clear();
            this.manuGuage1.Tables["ManuGuage_m"].Rows.Add(dr);
            this.manuGuage1.Tables["ManuGuage_d"].BeginInit();

        }

        /// <summary>
        /// “编辑”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWorkTime_m_FormEditEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // Editing is refused and the base action cancelled when no master row is loaded.
            if (this.manuGuage1.Tables["ManuGuage_m"].Rows.Count > 0)
            {
                this.SetReadOnly(false);
                this.manuGuage1.Tables["ManuGuage_m"].BeginInit();
            }
            else
            {
                MessageBox.Show("没有可编辑数据！");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// “删除”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWorkTime_m_FormDelEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            if (this.manuGuage1.Tables["ManuGuage_m"].Rows.Count <= 0)
            {
                e.Cancel = true;
                MessageBox.Show("没有可删除数据！"); return;
            }
            // The confirmation defaults to Cancel (Button2), so pressing Enter does not delete.
            if (MessageBox.Show("确认删除当前记录？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2)
                == DialogResult.Cancel)
            { e.Cancel = true; return; }
            string strErr = string.Empty;
            string[] StrHsSql = new string[2];
            // The delete targets the MgNo of the first master row, with single quotes doubled
            // before it is embedded.
            StrHsSql[0] = " delete ManuGuage_m WHERE MgNo='" + this.manuGuage1.Tables["ManuGuage_m"].Rows[0]["MgNo"].ToString().Replace("'", "''") + "'";
            if (!(FormDalTool.ExecstrSqls(StrHsSql, EvveRen.ManuManage.PMModules.DbConnectionString, ref strErr)))
            {
                e.Cancel = true;
                return;
            }
            // After a successful delete, the tree is reset to its root and both bound tables are
            // emptied.
            this.BindTree(null);
            this.GetData(" WHERE 1=2 ");
        }

        /// <summary>
        /// “保存”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWorkTime_m_FormSaveEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            FormDalTool.RefreshDevGridViewRow(ref this.gridView1);

            // CheckInput returns true when something is missing, so true here cancels the save.
            if (this.CheckInput())
            {
                e.Cancel = true;//保存数据验证
                return;
            }
            // Pending editor values are pushed into the data rows before the tables are handed to
            // the update helper.
            CurrManuGuage_m.EndCurrentEdit();
            CurrManuGuage_d.EndCurrentEdit();
            DataTable dtMain = this.manuGuage1.Tables["ManuGuage_m"];
            DataTable dtSub = this.manuGuage1.Tables["ManuGuage_d"];

            System.Collections.Hashtable Hst = new System.Collections.Hashtable();
            UpdateTBSelsql dataAdapter0 = new UpdateTBSelsql();
            UpdateTBSelsql dataAdapter2 = new UpdateTBSelsql();

            // The "WHERE 1>2" select returns no rows, so it supplies only the table schema; the
            // rows to write come from TB_Select. The master adapter is keyed 0 and the detail
            // adapter 1.
            dataAdapter0.strSelectTablesql = "SELECT MgNo, WcCode, GuageDate, Operator FROM ManuGuage_m WHERE 1>2";
            dataAdapter0.TB_Select = dtMain;
            Hst.Add(0, dataAdapter0);

            if (this.CurrFormEditMode == BaseEnum.FormEditMode.Add)
            {
                //主表自动产生单号保存时使
                dataAdapter0.IsCreateNo = true;
                //主表自动单号功能所需设置属性
                dataAdapter0.strCreateNoColFieldNm = "MgNo";
                // Takes the highest last-three-digit suffix among today's MG-yyyymmdd numbers and
                // adds 1, left-padding to three digits. With 007 as the highest, the new number is
                // MG-yyyymmdd-008. With no rows for the day, isnull gives 0, so the first number
                // is 001.
                dataAdapter0.strCreateNoSql = "SELECT 'MG-'+CONVERT(char(8),GETDATE(),112)+'-'+ right('000'+ltrim(isnull(max(right(RTRIM(MgNo),3)),0)+1),3) FROM dbo.ManuGuage_m  WHERE  MgNo LIKE 'MG-'+CONVERT(char(8),GETDATE(),112)+'%'";
                //以下属性控制自动单号所需设置
                dataAdapter2.IsSetNoValue = true;
                dataAdapter2.strCreateNoColFieldNm = "MgNo";
            }
            else
            {//主要用于子表为新建时
                // Copies the master's MgNo into each detail row so rows added through the dialog
                // carry the key. Deleted rows are skipped because writing to a deleted DataRow
                // throws.
                foreach (DataRow dr in manuGuage1.Tables["ManuGuage_d"].Rows)
                {
                    //指定主表ID为主表ID
                    if (dr.RowState != DataRowState.Deleted)
                        dr["MgNo"] = manuGuage1.Tables["ManuGuage_m"].Rows[0]["MgNo"];
                }
            }
            // The operator is always set to the logged-in user at save, whatever the lookup
            // showed.
            dtMain.Rows[0]["Operator"] = EvveRen.ManuManage.PMModules.Censor.UserId;
            dataAdapter2.strSelectTablesql = "SELECT MgID, MgNo, PpNo, PlateNo, Qty, Memo FROM dbo.ManuGuage_d WHERE 1>2 ";
            dataAdapter2.TB_Select = dtSub;
            Hst.Add(1, dataAdapter2);

            // On success the form returns to read-only, and the selected node's children are
            // rebuilt; with no node selected, BindTree(null) resets to the root. Clearing the
            // selection lets the user reopen the same node.
            if (FormDalTool.AutoUpdateDataSet(Hst, EvveRen.ManuManage.PMModules.DbConnectionString))
            {
                this.SetReadOnly(true);
                e.IsOptSuccess = true;
                this.BindTree((NodeCodeTyMaterial)this.Trvw_Navigation.SelectedNode);
                this.Trvw_Navigation.SelectedNode = null;
            }
            else
            {
                e.IsOptSuccess = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Every check runs even after one fails, so both error texts can be shown in one pass.
        /// DefaultView counts only current rows, so details marked deleted do not satisfy the
        /// minimum of one.
        /// </summary>
        private bool CheckInput()
        {
            bool b = false;
            if (this.lue_WcCode.Text == string.Empty)
            {
                this.lue_WcCode.ErrorText = "工作中心不允许为空！";
                b = true;
            }
            if (this.date_GuageDate.Text == string.Empty)
            {
                this.date_GuageDate.ErrorText = "日期不允许为空！";
                b = true;
            }
            if (this.manuGuage1.Tables["ManuGuage_d"].DefaultView.Count <= 0)
            {
                MessageBox.Show("至少需要一条转出明细！");
                b = true;
            }
            return b;
        }

        /// <summary>
        /// “取消”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWorkTime_m_FormCancelEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // The dataset changes are rolled back first, then any edit still pending in the
            // currency managers is discarded, before the editors are locked again.
            this.manuGuage1.RejectChanges();
            this.CurrManuGuage_m.CancelCurrentEdit();
            this.CurrManuGuage_d.CancelCurrentEdit();
            this.SetReadOnly(true);
            if (this.CurrFormEditMode == BaseEnum.FormEditMode.Add)
            {//暂时解决新建时取消后，在树节点无法打开进度中新建的问题
                // After a cancelled add, clearing the selection lets a click on the same tree node
                // raise AfterSelect and reload.
                this.Trvw_Navigation.SelectedNode = null;
            }
        }

        /// <summary>
        /// “搜索”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWorkTime_m_FormSearchEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // When the dialog reports IsClose, the tree is replaced by a single level-1 search
            // node holding the dialog's SQL. BindTree then lists the matching record numbers under
            // that node.
            this.frmSearch.ShowDialog();
            if (this.frmSearch.IsClose == true)
            {
                this.Trvw_Navigation.Nodes.Clear();
                NodeCodeTyMaterial nodeSearch = new NodeCodeTyMaterial();
                nodeSearch.Node_Value = this.frmSearch.SQL;
                nodeSearch.Node_IsSearch = true;
                nodeSearch.Node_LevelId = "1";
                nodeSearch.Node_Text = "进度列表";
                this.Trvw_Navigation.Nodes.Add(nodeSearch);
                this.Trvw_Navigation.ExpandAll();
                this.BindTree(nodeSearch);
            }
        }

        /// <summary>
        /// “打印”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWorkTime_m_FormPrintEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {

        }

        /// <summary>
        /// “帮助”按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWorkTime_m_FormHelpEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {

        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmManuGuage_m_FormCloseEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            //往上抛一层
            e.Cancel = true;
            // The base handling is cancelled and the form is closed directly.
            this.Close();
        }
        #endregion

        #region GridView事件
        /// <summary>
        /// GridControl双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_DoubleClick(object sender, EventArgs e)
        {
            // The detail dialog opens read-only unless the form is in add or edit mode. It
            // receives the detail table and the focused row, which is null when no row is focused.
            frmManuGuage_d frm = new frmManuGuage_d();
            if (this.CurrFormEditMode == BaseEnum.FormEditMode.Add || this.CurrFormEditMode == BaseEnum.FormEditMode.Edit)
            {
                frm.IsR = false;
            }
            else
            {
                frm.IsR = true;
            }
            frm.Dt = manuGuage1.Tables["ManuGuage_d"];
            frm.Dr = this.gridView1.GetFocusedDataRow();
            frm.ShowDialog();
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// 右键菜单事件单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Rebuilds the tree from a single root node.
            this.BindTree(null);
        }

        /// <summary>
        /// 删除选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Delete removes a row that was added and not yet saved. A loaded row is only marked
            // deleted and is sent as a deletion on the next save.
            if (gridView1.GetFocusedDataRow() != null)
                gridView1.GetFocusedDataRow().Delete();
        }
        #endregion
    }
}
