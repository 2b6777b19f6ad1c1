/*
 * Shows the plates that can move from one work centre to the next, and saves each ticked row as a
 * transfer slip. On load the form sets the connection string, applies permissions, gets binding
 * managers on the typed dataset, fills the two work-centre lookups and calls GetData. GetData
 * builds the grid from plates on hand plus plan plates. It then marks plan rows as finished, and
 * through CellValueChanged that runs SetIsComp, which finds each row's next scheduled step and
 * receiving centre. Confirm validates the ticked rows with CheckInput and writes each one as a
 * master/detail pair through the ManuDisplace_m and ManuDisplace_d tables. It then moves the plan
 * to status 2 and reloads. State shared between handlers: allowEdit, the select-all flag kept in
 * gridColumn1.Tag, and the AllowEdit flags of the finished and receiving-centre columns, which the
 * focus and value-change events rewrite.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms; 
using DevExpress.XtraEditors;
using BaseLibary;
using BaseLibary.BaseForm;
using BaseLibary.DAL;
using BaseLibary.BaseDefine;
using EvveRen.Common;
using EvveRen.Base;
using EvveRen.ManuManage;
using System.Data.SqlClient;

namespace EvveRen.Comp
{
    /// <summary>
    /// 加工移转
    /// </summary>
    public class frmManuDisplace_m : EditBaseForm
    {
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        /// <summary>
        /// Typed dataset whose ManuDisplace_m and ManuDisplace_d tables are only scratch space for
        /// the save in Confirm; the grid is bound to a separate DataTable built by GetData.
        /// </summary>
        private EvveRen.Comp.DataSet.ManuDisplace manuDisplace1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set by ProcessPopedom and read by BindCmd to show the confirm button, so ProcessPopedom
        /// has to run first.
        /// </summary>
        private bool allowEdit = false;
        /// <summary>
        /// 编辑窗口
        /// </summary>
        frmManuDisplaceFind frmFind = new frmManuDisplaceFind();
        /// <summary>
        /// 单据号
        /// </summary>
        private string No = string.Empty;

        /// <summary>
        /// Its DataSource is replaced with a new DataTable on every GetData call, so unsaved ticks
        /// and edits are lost on each reload.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// Editor of the select column; its CheckedChanged copies the header checkbox ck1 into
        /// IsComp for non-plan rows.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ck_IsSelect;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_HSWcCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_DIWcCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit date_SendDate;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        /// <summary>
        /// Editor of the finished column; its CheckedChanged only posts the value so
        /// CellValueChanged runs at once.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ck_IsComp;
        /// <summary>
        /// Header "完工" checkbox, checked by default, whose state is applied to IsComp when a
        /// non-plan row is ticked.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ck1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit Spin_SendQty;
        /// <summary>
        /// Obtained in the load handler; used only to end pending edits on the scratch tables
        /// before a save.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase CurrManuDisplace_m;
        private System.Windows.Forms.BindingManagerBase CurrManuDisplace_d;

        /// <summary>
        /// 对象构造函数
        /// </summary>
        public frmManuDisplace_m()
        {
            // Besides building the controls, this wires the load, search, confirm and grid event
            // handlers that drive the whole form.
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only when called from Dispose(), not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. gridView2 is sorted descending on IsPlan with user sorting turned off,
        /// so plan rows stay at the top. The auto-filter row is on, so loops over RowCount only
        /// visit rows that pass the filter.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManuDisplace_m));
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ck_IsSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ck_IsComp = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_HSWcCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_DIWcCode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.date_SendDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Spin_SendQty = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ck1 = new DevExpress.XtraEditors.CheckEdit();
            this.manuDisplace1 = new EvveRen.Comp.DataSet.ManuDisplace();
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
            this.XTBC_OptRegion.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsComp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_HSWcCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_DIWcCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_SendDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_SendDate.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_SendQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ck1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manuDisplace1)).BeginInit();
            this.SuspendLayout();
            // 
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.LineColor = System.Drawing.Color.Black;
            this.Trvw_Navigation.Location = new System.Drawing.Point(0, 29);
            this.Trvw_Navigation.Size = new System.Drawing.Size(1, 616);
            this.Trvw_Navigation.TabIndex = 2;
            this.Trvw_Navigation.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(1, 29);
            this.splitter1.Size = new System.Drawing.Size(1, 616);
            this.splitter1.Visible = false;
            // 
            // XTBC_OptRegion
            // 
            this.XTBC_OptRegion.Appearance.BackColor = System.Drawing.Color.White;
            this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
            this.XTBC_OptRegion.Location = new System.Drawing.Point(2, 29);
            this.XTBC_OptRegion.SelectedTabPage = this.xtraTabPage1;
            this.XTBC_OptRegion.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.XTBC_OptRegion.Size = new System.Drawing.Size(960, 616);
            this.XTBC_OptRegion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // PAN_HeadRegion
            // 
            this.PAN_HeadRegion.Size = new System.Drawing.Size(962, 1);
            this.PAN_HeadRegion.Visible = false;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl2);
            this.xtraTabPage1.Controls.Add(this.panelControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(951, 607);
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(0, 33);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ck_IsSelect,
            this.lue_HSWcCode,
            this.lue_DIWcCode,
            this.date_SendDate,
            this.ck_IsComp,
            this.Spin_SendQty});
            this.gridControl2.Size = new System.Drawing.Size(951, 574);
            this.gridControl2.TabIndex = 5;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn9,
            this.gridColumn2,
            this.gridColumn10,
            this.gridColumn6,
            this.gridColumn3,
            this.gridColumn11,
            this.gridColumn7,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn8});
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowSort = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsMenu.EnableFooterMenu = false;
            this.gridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView2.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.ShowAutoFilterRow = true;
            this.gridView2.OptionsView.ShowFooter = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn9, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridView2.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView2_FocusedRowChanged);
            this.gridView2.Click += new System.EventHandler(this.gridView2_Click);
            this.gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            this.gridView2.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView2_CustomDrawCell);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "选择";
            this.gridColumn1.ColumnEdit = this.ck_IsSelect;
            this.gridColumn1.FieldName = "IsSelect";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Tag = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 34;
            // 
            // ck_IsSelect
            // 
            this.ck_IsSelect.AutoHeight = false;
            this.ck_IsSelect.Name = "ck_IsSelect";
            this.ck_IsSelect.CheckedChanged += new System.EventHandler(this.ck_IsSelect_CheckedChanged);
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "是否来自计划";
            this.gridColumn9.FieldName = "IsPlan";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "盘号";
            this.gridColumn2.FieldName = "PlateNo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumn2.SummaryItem.DisplayFormat = "记录条数：{0}";
            this.gridColumn2.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 180;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "完工";
            this.gridColumn10.ColumnEdit = this.ck_IsComp;
            this.gridColumn10.FieldName = "IsComp";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 3;
            this.gridColumn10.Width = 36;
            // 
            // ck_IsComp
            // 
            this.ck_IsComp.AutoHeight = false;
            this.ck_IsComp.Name = "ck_IsComp";
            this.ck_IsComp.CheckedChanged += new System.EventHandler(this.ck_IsComp_CheckedChanged);
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "计划单号";
            this.gridColumn6.FieldName = "PpNo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.AllowEdit = false;
            this.gridColumn6.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 120;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "转出工作中心";
            this.gridColumn3.ColumnEdit = this.lue_HSWcCode;
            this.gridColumn3.FieldName = "SWcCode";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 120;
            // 
            // lue_HSWcCode
            // 
            this.lue_HSWcCode.AutoHeight = false;
            this.lue_HSWcCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_HSWcCode.Name = "lue_HSWcCode";
            this.lue_HSWcCode.NullText = "";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "排程道次";
            this.gridColumn11.FieldName = "SchId";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "接收工作中心";
            this.gridColumn7.ColumnEdit = this.lue_DIWcCode;
            this.gridColumn7.FieldName = "IWcCode";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 5;
            this.gridColumn7.Width = 120;
            // 
            // lue_DIWcCode
            // 
            this.lue_DIWcCode.AutoHeight = false;
            this.lue_DIWcCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_DIWcCode.Name = "lue_DIWcCode";
            this.lue_DIWcCode.NullText = "";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "转出日期";
            this.gridColumn4.ColumnEdit = this.date_SendDate;
            this.gridColumn4.DisplayFormat.FormatString = "g";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "SendDate";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 6;
            this.gridColumn4.Width = 120;
            // 
            // date_SendDate
            // 
            this.date_SendDate.AutoHeight = false;
            this.date_SendDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_SendDate.DisplayFormat.FormatString = "g";
            this.date_SendDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.date_SendDate.EditFormat.FormatString = "g";
            this.date_SendDate.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.date_SendDate.Mask.EditMask = "g";
            this.date_SendDate.Name = "date_SendDate";
            this.date_SendDate.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "转出数量";
            this.gridColumn5.ColumnEdit = this.Spin_SendQty;
            this.gridColumn5.DisplayFormat.FormatString = "#########.####";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "SendQty";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 7;
            // 
            // Spin_SendQty
            // 
            this.Spin_SendQty.AutoHeight = false;
            this.Spin_SendQty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Spin_SendQty.DisplayFormat.FormatString = "#########.####";
            this.Spin_SendQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Spin_SendQty.EditFormat.FormatString = "#########.####";
            this.Spin_SendQty.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Spin_SendQty.Mask.EditMask = "#########.####";
            this.Spin_SendQty.Name = "Spin_SendQty";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "移转备注";
            this.gridColumn8.FieldName = "Memo";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 8;
            this.gridColumn8.Width = 250;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.ck1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(951, 33);
            this.panelControl1.TabIndex = 6;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(23, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "完工";
            // 
            // ck1
            // 
            this.ck1.EditValue = true;
            this.ck1.Location = new System.Drawing.Point(53, 8);
            this.ck1.Name = "ck1";
            this.ck1.Properties.Caption = "";
            this.ck1.Size = new System.Drawing.Size(75, 19);
            this.ck1.TabIndex = 0;
            // 
            // manuDisplace1
            // 
            this.manuDisplace1.DataSetName = "ManuDisplace";
            this.manuDisplace1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmManuDisplace_m
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(962, 670);
            this.CurrFormEditMode = BaseLibary.BaseDefine.BaseEnum.FormEditMode.Browse;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "frmManuDisplace_m";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.StatusToolExecRecordAndTimeMsg_Visible = true;
            this.StatusToolExecRecordSTMsg_Visible = true;
            this.StatusToolHotKeyMsg_Visible = true;
            this.StatusToolRecCountAndExecTimeMsg_Text = "";
            this.StatusToolRecordStatusMsg_Text = "";
            this.Text = "加工移转";
            this.ToolAddVisible = true;
            this.ToolCancelVisible = true;
            this.ToolConfirmVisible = true;
            this.ToolDelVisible = true;
            this.ToolEditVisible = true;
            this.ToolHelpVisible = true;
            this.ToolPrintDataText = "刷新";
            this.ToolPrintVisible = true;
            this.ToolSaveVisible = true;
            this.ToolSearchVisible = true;
            this.ToolSeparatorOneVisible = true;
            this.ToolSeparatorThreeVisible = true;
            this.ToolSeparatorTwoVisible = true;
            this.ToolTreeVisible = true;
            this.FormSearchEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmManuDisplace_m_FormSearchEvent);
            this.FormConfirmEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmManuDisplace_m_FormConfirmEvent);
            this.Load += new System.EventHandler(this.frmWorkTime_m_Load);
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
            this.XTBC_OptRegion.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsComp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_HSWcCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_DIWcCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_SendDate.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_SendDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_SendQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ck1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manuDisplace1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 对象加载，执行初始化操作
        /// </summary>
        private void frmWorkTime_m_Load(object sender, System.EventArgs e)
        {
            // Set before any FormDalTool call made during load.
            FormDalTool.DBConnString = PMModules.DbConnectionString;
            // Must come before BindCmd, which reads allowEdit to decide whether the confirm button
            // is shown.
            ProcessPopedom();

            // Both managers need manuDisplace1 to be created, which InitializeComponent has
            // already done.
            CurrManuDisplace_m = this.BindingContext[manuDisplace1, "ManuDisplace_m"];
            CurrManuDisplace_d = this.BindingContext[manuDisplace1, "ManuDisplace_d"];
            Commonality.ProcessPopedomEditBar(this);
            Commonality.ClearFoot(this);
            // Loads the lookups first, so the SWcCode and IWcCode columns show centre names as
            // soon as GetData binds the rows.
            BindCmd();
            GetData(string.Empty);
        }

        /// <summary>
        /// 权限控制
        /// </summary>
        private void ProcessPopedom()
        {
            // Without update rights the edit toolbar is restricted. The load handler then calls
            // ProcessPopedomEditBar again for every user.
            allowEdit = PMModules.Censor.License(ModuleIdEnum.COMP_MANUDISPLACEMENT, ModulePopedomEnum.Update);
            if (!allowEdit)
            {
                Commonality.ProcessPopedomEditBar(this);
            }
        }

        /// <summary>
        /// 初始化界面上的菜单
        /// </summary>
        private void BindCmd()
        {
            // Print (labelled "刷新" in the designer), tree and help are hidden; refresh is offered
            // through the search button relabelled below.
            ToolPrintVisible = ToolTreeVisible = ToolHelpVisible = false;
            ToolConfirmVisible = allowEdit;
            //隐藏分隔符
            ToolSeparatorOneVisible = true;
            // The separator is looked up by its item key in the base form's toolbar.
            this.TLSP_OptManage.Items["toolStripSeparator1"].Visible = false;
            ToolConfirmDataText = "确认&C";
            ToolSearchDataText = "刷新&R";
            this.TLSP_OptManage.Items[0].Image = global::EvveRen.Comp.Properties.Resources.Refresh;
            // Both lookups use the same trimmed WorkCentre list, with WcCode as value and WcName
            // as display, matching the trimmed codes that GetData returns.
            CommonOper.BindCmd(ref lue_HSWcCode, PMModules.DbConnectionString, "select RTRIM(WcCode) WcCode,RTRIM(WcName) WcName from dbo.WorkCentre", "WcCode", "WcName");
            CommonOper.BindCmd(ref lue_DIWcCode, PMModules.DbConnectionString, "select RTRIM(WcCode) WcCode,RTRIM(WcName) WcName from dbo.WorkCentre", "WcCode", "WcName");
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="SQL"></param>
        private void GetData(string SQL)
        {
            // The first part lists plates still held at a work centre the user may see, with
            // SendQty = InceptQty - ReqInQty. For example, 50 received and 20 already requested
            // leaves 30; rows with nothing left are dropped. SchId and IWcCode start empty and are
            // filled in by SetIsComp when the plate is marked finished.
            string sSql = @"SELECT CONVERT(BIT,'0') IsSelect,CONVERT(BIT,'0') IsPlan,CONVERT(BIT,'0') IsComp,"
                        + "RTRIM(VP.IWcCode) SWcCode,"
                        + "CONVERT(DATETIME,NULL) SendDate,'' SchId,'' IWcCode, RTRIM(VP.PpNo) PpNo,"
                        + "RTRIM(VP.PlateNo) PlateNo,(VP.InceptQty - VP.ReqInQty) SendQty,'' Memo FROM dbo.vw_PlatePlace VP "
                        + "LEFT JOIN dbo.vw_ValidBreakPlate VB ON VB.PlateNo = VP.PlateNo "
                        + "WHERE VB.IsChild=0 AND (VP.InceptQty-VP.ReqInQty) > 0 " 
                        + " and VP.IWcCode in (" + CommonOper.ReturnOrganPopedomStr(OrganCategoryEnum.WorkerCenter) + ") ";

            // Supplies the sending work centre used for plan plates.
            DataTable dtWC = CommonOper.ReturnPlan();
            // The plan part is only added when ReturnPlan yields a row. Its first WcCode becomes
            // the sending centre for every plan plate.
            if (dtWC.Rows.Count > 0)
            {
                // Plan part: plates of plans with status 1 or 2 that have never appeared in any
                // transfer detail. They send their full Qty, have IsPlan set to 1, and use the
                // ReturnPlan centre, with quotes doubled, as SWcCode.
                sSql += @" UNION
                                SELECT CONVERT(BIT,'0') IsSelect,CONVERT(BIT,'1') IsPlan,CONVERT(BIT,'0') IsComp,
                                '" + dtWC.Rows[0]["WcCode"].ToString().Trim().Replace("'", "''") + @"' SWcCode,CONVERT(DATETIME,NULL) SendDate,'' SchId,
                                '' IWcCode, RTRIM(VB.PpNo) PpNo,
                                RTRIM(VB.PlateNo) PlateNo,VB.Qty SendQty,
                                '' Memo FROM dbo.vw_ValidBreakPlate VB
                                LEFT JOIN dbo.BreakPlate_d BD ON BD.PlateNo=VB.PlateNo
                                LEFT JOIN dbo.BreakPlate_m BM ON BM.BrpId=BD.BrpId
                                LEFT JOIN dbo.ManuPlan MP ON MP.PpNo=VB.PpNo
                                WHERE (MP.Status = 1 or MP.Status = 2) and VB.IsChild=0 and VB.PlateNo not in (SELECT PlateNo FROM dbo.ManuDisplace_d) ";

            }

            // UNION removes rows that are identical in every column, including the constant ones.
            DataTable dt = FormDalTool.FillDataTable(sSql, PMModules.DbConnectionString);

            // Binding must come before the loop below, which reads and writes through the grid's
            // row handles.
            gridControl2.DataSource = dt;
            // Plan rows are always sent as finished. Setting IsComp here goes through
            // CellValueChanged, which fills in their next step and receiving centre.
            for (int i = 0; i < gridView2.RowCount; i++)
            {//统计计划单必须是转出的；
                // The BIT column reads back as "True" or "False", which Convert.ToBoolean parses.
                if (Convert.ToBoolean(gridView2.GetDataRow(i)["IsPlan"].ToString()))
                {
                    gridView2.SetRowCellValue(i, gridView2.Columns["IsComp"], true);
                }
            }
        }

        /// <summary>
        /// 确认
        /// </summary>
        private void frmManuDisplace_m_FormConfirmEvent(object sender, LFSEventArgs e)
        {
            #region 数据库更新
            // Cancel is set up front so the base form never runs its own save for this screen. All
            // writing happens in this handler.
            e.Cancel = true;
            // Commits the value still in the grid editor, so the check below and the save loop see
            // what the user last typed.
            FormDalTool.RefreshDevGridViewRow(ref gridView2);
            // CheckInput returns true when a selected row has errors. In that case nothing is
            // written and the messages stay on the rows as RowError.
            if (CheckInput()) //数据校验
            {
                e.Cancel = true;
                return;
            }
            // Flushes any pending edit on the scratch tables before the loop clears them.
            CurrManuDisplace_m.EndCurrentEdit();
            CurrManuDisplace_d.EndCurrentEdit();
            // These tables are only used to shape the rows handed to AutoUpdateDataSet; they are
            // not bound to the grid.
            DataTable dtMain = manuDisplace1.Tables["ManuDisplace_m"];
            DataTable dtDetail = manuDisplace1.Tables["ManuDisplace_d"];
            // Each selected row is saved as its own master/detail pair with its own generated
            // MdNo. The two tables are cleared at the top of every pass, so dtMain and dtDetail
            // hold exactly one row each when AutoUpdateDataSet runs. Rows already saved stay saved
            // if a later row fails.
            for (int i = 0; i < gridView2.RowCount; i++)
            {
                // The clear runs on every pass, selected or not, so no row from an earlier slip
                // can be saved twice.
                dtMain.Clear();
                dtDetail.Clear();
                DataRow dr = gridView2.GetDataRow(i);
                // Unticked rows are skipped; only rows that pass the grid's auto-filter are
                // visited at all.
                if (Convert.ToBoolean(dr["IsSelect"].ToString()))
                {
                    // AutoUpdateDataSet receives the master descriptor under key 0 and the detail
                    // descriptor under key 1.
                    Hashtable ht = new Hashtable();

                    BaseLibary.DAL.UpdateTBSelsql oUpdateTBSelsql0 = new BaseLibary.DAL.UpdateTBSelsql();
                    BaseLibary.DAL.UpdateTBSelsql oUpdateTBSelsql1 = new BaseLibary.DAL.UpdateTBSelsql();
                    DataRow dr1 = dtMain.NewRow();
                    // Empty placeholder; the real slip number is generated during the save.
                    dr1["MdNo"] = string.Empty;
                    dr1["SWcCode"] = dr["SWcCode"];
                    // A row with no send date entered gets the current time.
                    if (dr["SendDate"].ToString().Trim().Equals(""))
                    {
                        // The current time at confirm, not at load.
                        dr1["SendDate"] = System.DateTime.Now;
                    }
                    else
                    {
                        dr1["SendDate"] = dr["SendDate"];
                    }
                    // Records the logged-in user as the operator of the slip.
                    dr1["Operator"] = PMModules.Censor.UserId;
                    dtMain.Rows.Add(dr1);

                    DataRow drD = dtDetail.NewRow();
                    // Also a placeholder; it receives the master's generated MdNo through
                    // IsSetNoValue.
                    drD["MdNo"] = string.Empty;
                    // Comes from SetIsComp when the row is finished, or from the user when it is
                    // not. CheckInput has already rejected an empty value.
                    drD["IWcCode"] = dr["IWcCode"];
                    // The receive date is always the save time, whatever send date was entered.
                    drD["InceptDate"] = DateTime.Now;
                    drD["PpNo"] = dr["PpNo"];
                    drD["PlateNo"] = dr["PlateNo"];
                    drD["IsComp"] = dr["IsComp"];
                    drD["SchId"] = dr["SchId"];
                    drD["SendQty"] = dr["SendQty"];
                    drD["Memo"] = dr["Memo"];
                    // IsComp was already copied on the line above. This only forces it to true
                    // again when the grid row is marked finished.
                    if (Convert.ToBoolean(gridView2.GetDataRow(i)["IsComp"].ToString()))
                    {
                        drD["IsComp"] = true;
                    }
                    //如果盘号是倒棱（）
                    string sSys = " SELECT 1 FROM dbo.WorkCentre WHERE Features = 7 AND WcCode = '" + dr1["SWcCode"].ToString().Trim().Replace("'", "''") + "' ";
                    // If the sending centre has Features = 7, the detail is stored as finished
                    // even when the grid row is not.
                    DataTable dtS = EvveRen.ManuManage.SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, System.Data.CommandType.Text, sSys, null);
                    if (dtS.Rows.Count > 0)
                    {
                        drD["IsComp"] = true;
                    }
                    // The detail row is added only after all IsComp overrides have been applied.
                    dtDetail.Rows.Add(drD);

                    // Only the master descriptor generates a number; the detail copies it.
                    oUpdateTBSelsql0.IsCreateNo = true;
                    oUpdateTBSelsql0.strCreateNoColFieldNm = "MdNo";
                    // Builds the slip number as MD-yyyyMMdd-NNN, where NNN is one more than the
                    // highest three-digit suffix among today's slips. For example, if today's
                    // largest is MD-20240105-007, the next slip gets suffix 008. With no slip yet
                    // today, isnull yields 0, so numbering starts at 001. The suffix is only three
                    // digits wide, so the 1000th slip of a day no longer fits the pattern the max
                    // is taken over.
                    oUpdateTBSelsql0.strCreateNoSql = "SELECT 'MD-'+CONVERT(char(8),GETDATE(),112)+ '-'+right('000'+ltrim(isnull(max(right(RTRIM(MdNo),3)),0)+1),3) FROM dbo.ManuDisplace_m  WHERE  MdNo LIKE 'MD-'+CONVERT(char(8),GETDATE(),112)+'%'";
                    // The detail table takes the MdNo generated for the master table. This pairing
                    // relies on the master entry being added to ht under key 0 and the detail
                    // under key 1.
                    oUpdateTBSelsql1.IsSetNoValue = true;
                    oUpdateTBSelsql1.strCreateNoColFieldNm = "MdNo";
                    // WHERE 1>2 returns no rows. The query only supplies the column list that the
                    // rows in TB_Select are written against.
                    oUpdateTBSelsql0.strSelectTablesql = " SELECT MdNo, SWcCode, SendDate, Operator FROM dbo.ManuDisplace_m WHERE 1>2";
                    // The master descriptor writes the single row in dtMain.
                    oUpdateTBSelsql0.TB_Select = dtMain;
                    ht.Add(0, oUpdateTBSelsql0);
                    oUpdateTBSelsql1.strSelectTablesql = " SELECT MgId, MdNo, IWcCode, PpNo, PlateNo, SendQty,IsComp, RealHour,SchId, InceptQty, InceptDate, IsConfirm, Confirmor, Memo FROM dbo.ManuDisplace_d WHERE 1>2 ";
                    // The detail descriptor writes the single row in dtDetail.
                    oUpdateTBSelsql1.TB_Select = dtDetail;
                    ht.Add(1, oUpdateTBSelsql1);
                    // The plan status is set to in production only after the slip has been stored.
                    // A failure here leaves the slip in place and only asks the user to change the
                    // status by hand.
                    if (FormDalTool.AutoUpdateDataSet(ht, PMModules.DbConnectionString))
                    {
                        // Runs only after a successful save and uses the PpNo of the row just
                        // saved. A plan at status 1 moves to 2; one already at 2 is rewritten
                        // unchanged. Quotes are doubled in the value.
                        string sql = " UPDATE dbo.ManuPlan SET Status=2 WHERE PpNo='" + dtDetail.Rows[0]["PpNo"].ToString().Replace("'", "''") + "' ";
                        try
                        {
                            EvveRen.ManuManage.SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, sql);
                        }
                        catch (SqlException)
                        {
                            // The slip stays saved; the loop goes on to the next row.
                            System.Windows.Forms.MessageBox.Show("更改计划单号'" + dtDetail.Rows[0]["PpNo"].ToString() + "'状态为在产时出错，请手动更改！");
                        }
                    }
                }
            }
            // Reloads the list, so saved plates drop out or show their new quantities, and the
            // selection is cleared.
            GetData(string.Empty);
            #endregion
        }

        /// <summary>
        /// 检查输入是否有效
        /// </summary>
        /// <returns>是否有误</returns>
        private bool CheckInput()
        {
            // Stays true once any row fails, and the loop keeps going, so every bad row gets its
            // own RowError and not only the first.
            bool bResult = false;
            for (int i = 0; i < gridView2.RowCount; i++)
            {
                DataRow dr = gridView2.GetDataRow(i);
                string message = string.Empty;
                // Guards against handles that have no data row.
                if (dr != null)
                {
                    // Unticked rows are never checked, even if they are incomplete.
                    if (Convert.ToBoolean(dr["IsSelect"].ToString().Trim()))
                    {
                        // Both checks apply only to selected rows. Errors are kept on the row
                        // rather than shown in a message box.
                        if (dr["IWcCode"].ToString().Trim() == string.Empty)
                        {
                            message += "该行接收工作中心不允许为空！\n ";
                            bResult = true;
                        }
                        // Only a missing quantity fails here; a zero or negative SendQty passes
                        // this check.
                        if (dr["SendQty"].ToString().Trim() == string.Empty)
                        {
                            message += "该行转出数量不允许为空！\n ";
                            bResult = true;
                        }
                        if (message.Length > 0)
                        {
                            // The messages are joined, so a row missing both values shows both
                            // lines.
                            dr.RowError = message;
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void frmManuDisplace_m_FormSearchEvent(object sender, LFSEventArgs e)
        {
            // A reload that drops any ticks and edits not yet confirmed.
            GetData(string.Empty);
        }
       
        /// <summary>
        /// 设置完工
        /// </summary>
        private void ck_IsSelect_CheckedChanged(object sender, System.EventArgs e)
        {
            // Sender is the in-place check editor, whose Checked state is the new value before it
            // is posted to the row.
            CheckEdit edt = sender as CheckEdit;
            // Works on the focused row, which is the row being clicked.
            if (gridView2.GetFocusedDataRow() != null)
            {
                if (!Convert.ToBoolean(gridView2.GetFocusedDataRow()["IsPlan"].ToString()))
                {
                    // Ticking a non-plan row copies the header "完工" checkbox into IsComp;
                    // unticking clears it. Plan rows keep IsComp true.
                    if (edt.Checked)
                    {
                        // Setting IsComp raises CellValueChanged, which runs SetIsComp. With ck1
                        // left checked, ticking a row marks it finished and fills in its next step
                        // and receiving centre.
                        gridView2.SetFocusedRowCellValue(gridView2.Columns["IsComp"], ck1.Checked);
                    }
                    else
                    {
                        // Raises CellValueChanged as well, so SetIsComp clears the step and centre
                        // again.
                        gridView2.SetFocusedRowCellValue(gridView2.Columns["IsComp"], false);
                    }
                }
            }
        }

        /// <summary>
        /// 设置IsCom时更新gridView2的CellValue
        /// </summary>
        private void ck_IsComp_CheckedChanged(object sender, System.EventArgs e)
        {
            // Posts the check state at once, so CellValueChanged fires on the click rather than
            // when the cell loses focus.
            gridView2.PostEditor();
        }

        /// <summary>
        /// 对选中行设置完工并更改工作中心与排程道次
        /// </summary>
        /// <param name="IsComp"></param>
        /// <param name="RowId"></param>
        private void SetIsComp(bool IsComp, int RowId)
        {
            // The target row is RowId, but the method only acts while some row has focus.
            if (gridView2.GetFocusedDataRow() != null)
            {
                // The DataRow is written directly, so the new SchId and IWcCode appear in the grid
                // without raising CellValueChanged again.
                DataRow dr = gridView2.GetDataRow(RowId);
                if (IsComp)//完工
                {
                    string SQL;
                    // For a plan plate, the next step follows the last confirmed, finished step of
                    // its parent plate. With no parent, or no such step, the plate starts at the
                    // plan's first scheduled step.
                    if (Convert.ToBoolean(dr["IsPlan"].ToString()))//统计计划单
                    {
                        // Gets the parent plate, if any, of this plan plate.
                        SQL = @"SELECT PaPlNo FROM dbo.vw_ValidBreakPlate WHERE PlateNo= '" + dr["PlateNo"].ToString().Trim().Replace("'", "''") + @"'";

                        //找盘号的父盘号
                        DataTable dtpan = EvveRen.ManuManage.SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, SQL, null);
                        //获取计划单的所有排程道次
                        SQL = @"select SchId,RTRIM(ms.wccode) wccode 
                                    from ManuSchedule ms
                                    WHERE PpNo='" + dr["PpNo"].ToString().Trim().Replace("'", "''") + @"' 
                                    order by begindate,SchId ";
                        // Steps are ordered by begin date, then SchId. "Next step" means the row
                        // after the matching one in this order.
                        DataTable dtSch = EvveRen.ManuManage.SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, SQL, null);
                        //查询父盘号在计划单中最大的排程道次
                        if (dtpan.Rows.Count > 0 && dtpan.Rows[0]["PaPlNo"] != DBNull.Value && dtSch.Rows.Count > 0)
                        {
                            // The newest confirmed, finished transfer with a step for the parent,
                            // by descending MgId.
                            SQL = @" select top 1 SchId from vw_psdisplace where IsComp =1 and isnull(SchId,'')!='' and IsConfirm=1 AND PlateNo =  '"
                                + dtpan.Rows[0]["PaPlNo"].ToString().Trim().Replace("'", "''") + @"' order by MgId desc ";
                            DataTable dtOne = EvveRen.ManuManage.SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, SQL, null);
                            if (dtOne.Rows.Count > 0)//有父盘转移
                            {
                                // The loop stops one short of the end. If the last recorded step
                                // is the plan's final step, nothing is assigned and the row keeps
                                // its earlier SchId and IWcCode, which is empty for freshly loaded
                                // rows.
                                for (int i = 0; i < dtSch.Rows.Count - 1; i++)//计划单的排程道次减1
                                {
                                    if (dtSch.Rows[i]["SchId"].ToString().Trim().Equals(dtOne.Rows[0]["SchId"].ToString().Trim()))
                                    {
                                        // Example: steps ordered A, B, C with last recorded step A
                                        // gives SchId B and B's centre. If the recorded step is
                                        // not in this plan's list at all, nothing changes.
                                        dr["SchId"] = dtSch.Rows[i + 1]["SchId"];
                                        dr["IWcCode"] = dtSch.Rows[i + 1]["wccode"];
                                    }
                                }
                            }
                            else//无父盘转移时
                            {
                                // A parent with no recorded step starts the plate at the plan's
                                // first step.
                                dr["SchId"] = dtSch.Rows[0]["SchId"];
                                dr["IWcCode"] = dtSch.Rows[0]["wccode"];
                            }
                        }
                        else if (dtSch.Rows.Count > 0)
                        {
                            // Covers plates with no parent; nothing is set when the plan has no
                            // steps.
                            dr["SchId"] = dtSch.Rows[0]["SchId"];
                            dr["IWcCode"] = dtSch.Rows[0]["wccode"];
                        }
                    }
                    else
                    {//非计划单
                     //获取计划单的所有排程道次
                        SQL = @"select SchId,RTRIM(ms.wccode) wccode 
                                    from ManuSchedule ms
                                    WHERE PpNo='" + dr["PpNo"].ToString().Trim().Replace("'", "''") + @"' 
                                    order by begindate,SchId ";
                        // Same step list and order as for plan plates.
                        DataTable dtSch = EvveRen.ManuManage.SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, SQL, null);

                        //查找盘的最大排程道次
                        SQL = @" select top 1 SchId from vw_psdisplace where IsComp =1 and isnull(SchId,'')!='' and IsConfirm=1 AND PlateNo =  '"
                                    + dr["PlateNo"].ToString().Trim().Replace("'", "''") + @"' order by MgId desc ";
                        // Here the plate's own history is searched, not a parent's.
                        DataTable dtNOne = EvveRen.ManuManage.SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, SQL, null);
                        // For a non-plan plate, the next step follows the plate's own last
                        // confirmed, finished step. Without one, it starts at the first step. If
                        // the plan has no steps at all, nothing is set.
                        if (dtNOne.Rows.Count > 0)//查询到排程道次
                        {
                            // Same rule as for plan plates: the match is found and the following
                            // step is taken. Matching the last step, or no step at all, changes
                            // nothing.
                            for (int i = 0; i < dtSch.Rows.Count - 1; i++)//计划单的排程道次减1
                            {
                                if (dtSch.Rows[i]["SchId"].ToString().Trim().Equals(dtNOne.Rows[0]["SchId"].ToString().Trim()))
                                {
                                    dr["SchId"] = dtSch.Rows[i + 1]["SchId"];
                                    dr["IWcCode"] = dtSch.Rows[i + 1]["wccode"];
                                }
                            }
                        }
                        else//没有排程道次的盘
                        {
                            if (dtSch.Rows.Count > 0)
                            {
                                // A plate with no history starts at the plan's first step.
                                dr["SchId"] = dtSch.Rows[0]["SchId"];
                                dr["IWcCode"] = dtSch.Rows[0]["wccode"];
                            }
                        }
                    }
                }
                else//解除完工
                {
                    // Unmarking finished clears the step and receiving centre. CheckInput then
                    // rejects the row if it is still selected, until a centre is chosen by hand.
                    dr["SchId"] = DBNull.Value;
                    // DBNull reads back as an empty string, which CheckInput treats as missing.
                    dr["IWcCode"] = DBNull.Value;
                }
            }
        }

        /// <summary>
        /// 设置gridView2上的列的可写性
        /// </summary>
        private void gridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Runs on every focus move, so the column edit flags always describe the row that now
            // has focus.
            if (gridView2.GetDataRow(e.FocusedRowHandle) != null)
            {
                // Plan rows may not change IsComp or the receiving centre. For other rows, the
                // centre can be typed only while the row is not finished, because finishing sets
                // it from the schedule.
                if (Convert.ToBoolean(gridView2.GetDataRow(e.FocusedRowHandle)["IsPlan"].ToString()))//计划单不能复选
                {
                    // Plan rows must stay finished and keep their scheduled centre, so both
                    // columns lock.
                    gridColumn10.OptionsColumn.AllowEdit = false;
                    gridColumn7.OptionsColumn.AllowEdit = false;
                }
                else
                {
                    gridColumn10.OptionsColumn.AllowEdit = true;
                    // A finished row's centre comes from the schedule, so typing is blocked.
                    if (Convert.ToBoolean(gridView2.GetDataRow(e.FocusedRowHandle)["IsComp"].ToString()))
                    {
                        gridColumn7.OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        // An unfinished row needs its receiving centre picked by hand before
                        // CheckInput lets it save.
                        gridColumn7.OptionsColumn.AllowEdit = true;
                    }
                }
            }
        }

        /// <summary>
        /// 用颜色标识计划道次
        /// </summary>
        private void gridView2_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (gridView2.GetDataRow(e.RowHandle) != null)
            {
                if (Convert.ToBoolean(gridView2.GetDataRow(e.RowHandle)["IsPlan"].ToString()))
                {
                    // Every cell of a plan row is painted, so the whole row shows in sky blue.
                    e.Appearance.BackColor = Color.SkyBlue;
                }
            }
        }

        /// <summary>
        /// 完工更改时更新gridView2的CellValue
        /// </summary>
        private void gridView2_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Posts any editor value that is still pending before the IsComp logic reads the row.
            gridView2.PostEditor();
            // Only IsComp changes trigger the schedule lookup. The centre column locks while
            // finished, to match FocusedRowChanged.
            if (e.Column.FieldName.Equals("IsComp"))
            {
                // e.Value arrives as an object; it is read through its string form, as elsewhere
                // in this form.
                SetIsComp(Convert.ToBoolean(e.Value.ToString()), e.RowHandle);
                if (Convert.ToBoolean(e.Value.ToString()))
                {
                    // Applies the same lock that FocusedRowChanged would set for the current row.
                    gridColumn7.OptionsColumn.AllowEdit = false;
                }
                else
                {
                    gridColumn7.OptionsColumn.AllowEdit = true;
                }
            }
        }
        /// <summary>
        /// 点击复选
        /// </summary>
        private void gridView2_Click(object sender, System.EventArgs e)
        {
            // Turns the mouse position into a grid hit; InColumn is true when the click lands on a
            // column header.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo myHInfo = gridView2.CalcHitInfo(gridControl2.PointToClient(Control.MousePosition));
            if (myHInfo != null && myHInfo.InColumn)
            {
                if (myHInfo.Column.FieldName.Equals("IsSelect"))
                {
                    // The column Tag holds the current select-all state. Each click on the header
                    // area of the select column flips it and applies it to every visible row.
                    gridColumn1.Tag = !Convert.ToBoolean(gridColumn1.Tag);
                    // Loops over filtered rows only, so rows hidden by the auto-filter keep their
                    // selection.
                    for (int i = 0; i < gridView2.RowCount; i++)
                    {
                        // Writing the DataRow directly does not go through ck_IsSelect. Select-all
                        // therefore does not copy ck1 into IsComp the way a single tick does.
                        // Starting from the designer's Tag of false, the first click selects all
                        // rows and the second clears them.
                        gridView2.GetDataRow(i)["IsSelect"] = Convert.ToBoolean(gridColumn1.Tag);
                    }
                }
            }
        }
    }
}
