/*
 * Lets the user edit the process capacity rows (man-hours and cycle in days) for one work centre
 * and capacity category. The category tree on the left picks the work centre (node Tag) and
 * category (node Node_Value). Selecting a node reloads the CapacitySheet table in dsWorkCentre1,
 * which the grid is bound to. The base form raises Edit, Save and Cancel events, and the handlers
 * here veto them through e.Cancel. While in EditMode, the side buttons add, remove and reorder
 * rows by rewriting CsRowId. Save stamps the added rows, validates every row and submits the whole
 * table in one update call.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BaseLibary.BaseForm;
using BaseLibary.BaseDefine;
using BaseLibary.DAL;
using DevExpress.XtraEditors;
using EvveRen.Common;
using EvveRen.ManuManage;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace EvveRen.Base
{
    /// <summary>
    /// 产能表(单项产能)
    /// </summary>
    public class FrmCapacitySheet : EditBaseForm
    {
		#region 变量声明

        /// <summary>
        /// 窗体设计器变量
        /// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Declared with new, so it hides the base member of the same name; only ProcessPopedom
		/// writes it.
		/// </summary>
		private new bool allowEdit = false;

        /// <summary>
        /// 窗体构造函数
        /// </summary>
		public FrmCapacitySheet()
		{
			// Windows 窗体设计器支持所必需的 
			InitializeComponent();
		}

		#endregion

		#region 窗体设计器生成的代码
        private System.Windows.Forms.GroupBox groupBox4;
        private DevExpress.XtraEditors.SimpleButton simpleButton10;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        /// <summary>
        /// Holds the CapacitySheet table, the single store that loading, editing, validation and
        /// saving all read and write.
        /// </summary>
        private EvveRen.Base.DataSet.dsWorkCentre dsWorkCentre1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 刷新树ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部展开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部折叠ToolStripMenuItem;
        private PanelControl panelControl1;
        private SimpleButton simpleButton6;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton4;
        private PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colCsRowId;
        private DevExpress.XtraGrid.Columns.GridColumn colWsId;
        /// <summary>
        /// Lookup editor for the process column; BindCmd fills its list with TeId values and TeName
        /// texts.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lok_WsIdct;
        private DevExpress.XtraGrid.Columns.GridColumn colManHour;
        /// <summary>
        /// The regex mask accepts up to four integer digits, a dot and at most one decimal digit,
        /// so the largest value is 9999.9; Spin_Cycle uses the same mask.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit Spin_ManHour;
        private DevExpress.XtraGrid.Columns.GridColumn colCycle;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit Spin_Cycle;
        private DevExpress.XtraGrid.Columns.GridColumn colCsId;
        private DevExpress.XtraGrid.Columns.GridColumn colWcCode;
        private DevExpress.XtraGrid.Columns.GridColumn colCaCaId;
        private DevExpress.XtraGrid.Columns.GridColumn colTeId;
        private PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl L_TreePath;
        private DevExpress.XtraGrid.Columns.GridColumn colCsId1;
        private DevExpress.XtraGrid.Columns.GridColumn colWcCode1;
        private DevExpress.XtraGrid.Columns.GridColumn colCaCaId1;
        private DevExpress.XtraGrid.Columns.GridColumn colTeId1;
        private SimpleButton simpleButton7;
        /// <summary>
        /// Assigned in BindCmd and used by save and cancel to commit or drop the edit on the
        /// current row.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase CurrencyCapacitySheet;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCapacitySheet));
            this.dsWorkCentre1 = new EvveRen.Base.DataSet.dsWorkCentre();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colCsRowId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWsId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lok_WsIdct = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colManHour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Spin_ManHour = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colCycle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Spin_Cycle = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.L_TreePath = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新树ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部展开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部折叠ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colCsId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWcCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCaCaId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTeId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCsId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWcCode1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCaCaId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTeId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
            this.XTBC_OptRegion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsWorkCentre1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lok_WsIdct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_ManHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_Cycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.ContextMenuStrip = this.contextMenuStrip1;
            this.Trvw_Navigation.HideSelection = false;
            this.Trvw_Navigation.LineColor = System.Drawing.Color.Black;
            this.Trvw_Navigation.Location = new System.Drawing.Point(0, 28);
            this.Trvw_Navigation.Size = new System.Drawing.Size(240, 271);
            this.Trvw_Navigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Trvw_Navigation_AfterSelect);
            this.Trvw_Navigation.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.Trvw_Navigation_AfterExpand);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(240, 28);
            this.splitter1.Size = new System.Drawing.Size(3, 271);
            // 
            // XTBC_OptRegion
            // 
            this.XTBC_OptRegion.Appearance.BackColor = System.Drawing.Color.White;
            this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
            this.XTBC_OptRegion.Location = new System.Drawing.Point(243, 28);
            this.XTBC_OptRegion.SelectedTabPage = this.xtraTabPage1;
            this.XTBC_OptRegion.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.XTBC_OptRegion.Size = new System.Drawing.Size(428, 271);
            this.XTBC_OptRegion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // PAN_HeadRegion
            // 
            this.PAN_HeadRegion.Dock = System.Windows.Forms.DockStyle.None;
            this.PAN_HeadRegion.Location = new System.Drawing.Point(243, 28);
            this.PAN_HeadRegion.Size = new System.Drawing.Size(449, 0);
            this.PAN_HeadRegion.Visible = false;
            // 
            // dsWorkCentre1
            // 
            this.dsWorkCentre1.DataSetName = "dsWorkCentre";
            this.dsWorkCentre1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(200, 100);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            // 
            // simpleButton10
            // 
            this.simpleButton10.Location = new System.Drawing.Point(0, 0);
            this.simpleButton10.Name = "simpleButton10";
            this.simpleButton10.Size = new System.Drawing.Size(75, 23);
            this.simpleButton10.TabIndex = 0;
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(0, 0);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(75, 23);
            this.simpleButton3.TabIndex = 0;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new System.Drawing.Point(0, 0);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 0;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(0, 0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 0;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.panelControl2);
            this.xtraTabPage1.Controls.Add(this.panelControl3);
            this.xtraTabPage1.Controls.Add(this.panelControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(419, 262);
            this.xtraTabPage1.Text = "内部工序";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.gridControl2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 21);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(376, 241);
            this.panelControl2.TabIndex = 4;
            // 
            // gridControl2
            // 
            this.gridControl2.DataMember = "CapacitySheet";
            this.gridControl2.DataSource = this.dsWorkCentre1;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(2, 2);
            this.gridControl2.MainView = this.gridView1;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lok_WsIdct,
            this.Spin_ManHour,
            this.Spin_Cycle});
            this.gridControl2.Size = new System.Drawing.Size(372, 237);
            this.gridControl2.TabIndex = 2;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCsRowId,
            this.colWsId,
            this.colManHour,
            this.colCycle});
            this.gridView1.GridControl = this.gridControl2;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colCsRowId, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView1.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView1_CellValueChanged);
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
            // 
            // colCsRowId
            // 
            this.colCsRowId.Caption = "序号";
            this.colCsRowId.FieldName = "CsRowId";
            this.colCsRowId.Name = "colCsRowId";
            this.colCsRowId.OptionsColumn.AllowEdit = false;
            this.colCsRowId.Visible = true;
            this.colCsRowId.VisibleIndex = 0;
            this.colCsRowId.Width = 52;
            // 
            // colWsId
            // 
            this.colWsId.Caption = "工艺";
            this.colWsId.ColumnEdit = this.lok_WsIdct;
            this.colWsId.FieldName = "TeId";
            this.colWsId.Name = "colWsId";
            this.colWsId.Visible = true;
            this.colWsId.VisibleIndex = 1;
            this.colWsId.Width = 125;
            // 
            // lok_WsIdct
            // 
            this.lok_WsIdct.AutoHeight = false;
            this.lok_WsIdct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lok_WsIdct.Name = "lok_WsIdct";
            this.lok_WsIdct.NullText = "";
            this.lok_WsIdct.EditValueChanged += new System.EventHandler(this.lok_WsIdct_EditValueChanged);
            // 
            // colManHour
            // 
            this.colManHour.Caption = "加工工时";
            this.colManHour.ColumnEdit = this.Spin_ManHour;
            this.colManHour.FieldName = "ManHour";
            this.colManHour.Name = "colManHour";
            this.colManHour.Visible = true;
            this.colManHour.VisibleIndex = 2;
            // 
            // Spin_ManHour
            // 
            this.Spin_ManHour.AutoHeight = false;
            this.Spin_ManHour.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Spin_ManHour.Mask.EditMask = "\\d{0,4}\\.\\d{0,1}";
            this.Spin_ManHour.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.Spin_ManHour.Name = "Spin_ManHour";
            // 
            // colCycle
            // 
            this.colCycle.Caption = "周期(天)";
            this.colCycle.ColumnEdit = this.Spin_Cycle;
            this.colCycle.FieldName = "Cycle";
            this.colCycle.Name = "colCycle";
            this.colCycle.Visible = true;
            this.colCycle.VisibleIndex = 3;
            // 
            // Spin_Cycle
            // 
            this.Spin_Cycle.AutoHeight = false;
            this.Spin_Cycle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Spin_Cycle.Mask.EditMask = "\\d{0,4}\\.\\d{0,1}";
            this.Spin_Cycle.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.Spin_Cycle.Name = "Spin_Cycle";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.L_TreePath);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(376, 21);
            this.panelControl3.TabIndex = 5;
            // 
            // L_TreePath
            // 
            this.L_TreePath.Location = new System.Drawing.Point(0, 4);
            this.L_TreePath.Name = "L_TreePath";
            this.L_TreePath.Size = new System.Drawing.Size(0, 14);
            this.L_TreePath.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton7);
            this.panelControl1.Controls.Add(this.simpleButton6);
            this.panelControl1.Controls.Add(this.simpleButton5);
            this.panelControl1.Controls.Add(this.simpleButton4);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Location = new System.Drawing.Point(376, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(43, 262);
            this.panelControl1.TabIndex = 4;
            // 
            // simpleButton7
            // 
            this.simpleButton7.Location = new System.Drawing.Point(4, 30);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(35, 30);
            this.simpleButton7.TabIndex = 4;
            this.simpleButton7.Text = "添加";
            this.simpleButton7.Click += new System.EventHandler(this.simpleButton7_Click);
            // 
            // simpleButton6
            // 
            this.simpleButton6.Location = new System.Drawing.Point(4, 66);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(35, 30);
            this.simpleButton6.TabIndex = 3;
            this.simpleButton6.Text = "移除";
            this.simpleButton6.Click += new System.EventHandler(this.simpleButton6_Click);
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new System.Drawing.Point(4, 186);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(35, 30);
            this.simpleButton5.TabIndex = 1;
            this.simpleButton5.Text = "下移";
            this.simpleButton5.Click += new System.EventHandler(this.simpleButton5_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(4, 150);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(35, 30);
            this.simpleButton4.TabIndex = 0;
            this.simpleButton4.Text = "上移";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新树ToolStripMenuItem,
            this.全部展开ToolStripMenuItem,
            this.全部折叠ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 70);
            // 
            // 刷新树ToolStripMenuItem
            // 
            this.刷新树ToolStripMenuItem.Name = "刷新树ToolStripMenuItem";
            this.刷新树ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.刷新树ToolStripMenuItem.Text = "刷新树(&R)";
            this.刷新树ToolStripMenuItem.Click += new System.EventHandler(this.刷新树ToolStripMenuItem_Click);
            // 
            // 全部展开ToolStripMenuItem
            // 
            this.全部展开ToolStripMenuItem.Name = "全部展开ToolStripMenuItem";
            this.全部展开ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.全部展开ToolStripMenuItem.Text = "全部展开(&E)";
            this.全部展开ToolStripMenuItem.Click += new System.EventHandler(this.全部展开ToolStripMenuItem_Click);
            // 
            // 全部折叠ToolStripMenuItem
            // 
            this.全部折叠ToolStripMenuItem.Name = "全部折叠ToolStripMenuItem";
            this.全部折叠ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.全部折叠ToolStripMenuItem.Text = "全部折叠(&C)";
            this.全部折叠ToolStripMenuItem.Click += new System.EventHandler(this.全部折叠ToolStripMenuItem_Click);
            // 
            // colCsId
            // 
            this.colCsId.Caption = "CsId";
            this.colCsId.FieldName = "CsId";
            this.colCsId.Name = "colCsId";
            this.colCsId.OptionsColumn.ReadOnly = true;
            this.colCsId.Visible = true;
            this.colCsId.VisibleIndex = 0;
            // 
            // colWcCode
            // 
            this.colWcCode.Caption = "WcCode";
            this.colWcCode.FieldName = "WcCode";
            this.colWcCode.Name = "colWcCode";
            this.colWcCode.Visible = true;
            this.colWcCode.VisibleIndex = 1;
            // 
            // colCaCaId
            // 
            this.colCaCaId.Caption = "CaCaId";
            this.colCaCaId.FieldName = "CaCaId";
            this.colCaCaId.Name = "colCaCaId";
            this.colCaCaId.Visible = true;
            this.colCaCaId.VisibleIndex = 2;
            // 
            // colTeId
            // 
            this.colTeId.Caption = "TeId";
            this.colTeId.FieldName = "TeId";
            this.colTeId.Name = "colTeId";
            this.colTeId.Visible = true;
            this.colTeId.VisibleIndex = 4;
            // 
            // colCsId1
            // 
            this.colCsId1.Caption = "CsId";
            this.colCsId1.FieldName = "CsId";
            this.colCsId1.Name = "colCsId1";
            this.colCsId1.OptionsColumn.ReadOnly = true;
            this.colCsId1.Visible = true;
            this.colCsId1.VisibleIndex = 0;
            // 
            // colWcCode1
            // 
            this.colWcCode1.Caption = "WcCode";
            this.colWcCode1.FieldName = "WcCode";
            this.colWcCode1.Name = "colWcCode1";
            this.colWcCode1.Visible = true;
            this.colWcCode1.VisibleIndex = 1;
            // 
            // colCaCaId1
            // 
            this.colCaCaId1.Caption = "CaCaId";
            this.colCaCaId1.FieldName = "CaCaId";
            this.colCaCaId1.Name = "colCaCaId1";
            this.colCaCaId1.Visible = true;
            this.colCaCaId1.VisibleIndex = 2;
            // 
            // colTeId1
            // 
            this.colTeId1.Caption = "TeId";
            this.colTeId1.FieldName = "TeId";
            this.colTeId1.Name = "colTeId1";
            this.colTeId1.Visible = true;
            this.colTeId1.VisibleIndex = 4;
            // 
            // FrmCapacitySheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 324);
            this.CurrFormEditMode = BaseLibary.BaseDefine.BaseEnum.FormEditMode.UpdateMode;
            this.CurrRecStatusEnum = BaseLibary.BaseDefine.BaseEnum.RecordStatus.NormalStatus;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCapacitySheet";
            this.ShowInTaskbar = false;
            this.StatusToolExecRecordAndTimeMsg_Visible = true;
            this.StatusToolExecRecordSTMsg_Visible = true;
            this.StatusToolHotKeyMsg_Visible = true;
            this.StatusToolRecCountAndExecTimeMsg_Text = "";
            this.StatusToolRecordStatusMsg_Text = "";
            this.Text = "单项产能";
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
            this.FormCancelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmWorkCentrecs_FormCancelEvent);
            this.FormEditEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmWorkCentrecs_FormEditEvent);
            this.FormCloseEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCapacitySheet_FormCloseEvent);
            this.Load += new System.EventHandler(this.FrmCapacitySheet_Load);
            this.FormSaveEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmWorkCentrecs_FormSaveEvent);
            this.Controls.SetChildIndex(this.PAN_HeadRegion, 0);
            this.Controls.SetChildIndex(this.Trvw_Navigation, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.XTBC_OptRegion, 0);
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
            this.XTBC_OptRegion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsWorkCentre1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lok_WsIdct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_ManHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_Cycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

		/// <summary>
		/// The order matters: the lookup and currency manager exist before the tree is bound, and
		/// the grid is locked before the permission check adjusts the toolbar.
		/// </summary>
		private void FrmCapacitySheet_Load(object sender, System.EventArgs e)
		{
			ToolSeparatorThreeVisible = false;
			// Add, delete, search, print, tree and help are hidden. Rows are managed with the
			// buttons beside the grid.
			ToolHelpVisible = ToolTreeVisible = ToolPrintVisible = ToolSearchVisible = ToolDelVisible = ToolAddVisible = false;
			// An empty filter loads every process, so the lookup can show names before any work
			// centre is selected.
			BindCmd(string.Empty);
			Commonality.ClearFoot(this);
			CommonOper.BindCapacityCategory(ref Trvw_Navigation, null, false);
			readonlyct(true);
            ProcessPopedom();
		}

		/// <summary>
		/// SQL is appended as-is after the FROM clause, so callers pass either an empty string or a
		/// complete WHERE clause.
		/// </summary>
		private void BindCmd(string SQL)
		{
			CurrencyCapacitySheet = (CurrencyManager)this.BindingContext[dsWorkCentre1, "CapacitySheet"];
			// The process lookup stores TeId and displays TeName, with trailing spaces trimmed by
			// RTRIM.
			CommonOper.BindCmd(ref lok_WsIdct, PMModules.DbConnectionString, " SELECT TeId,RTRIM(TeName) TeName FROM dbo.Technics " + SQL,"TeId","TeName");
		}

		/// <summary>
		/// 初始化权限控制
		/// </summary>
		private void ProcessPopedom()
		{
			// Without edit permission, the edit toolbar is adjusted by the shared helper.
			allowEdit = PMModules.Censor.License(ModuleIdEnum.NewCapacitySheet, ModulePopedomEnum.LicenseEdit);
			// The license check covers edit rights on the capacity sheet module.
			if (!allowEdit)
			{
				Commonality.ProcessPopedomEditBar(this);
			}
		}

		private void Trvw_Navigation_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			CreateTreeNode node = (CreateTreeNode)e.Node;
			// Only nodes below the root carry a work centre and category. Selecting the root
			// clears the grid and disables operations.
			if (node != null && node.Level > 0)
			{
				// The process lookup is narrowed to the work centre's own processes. Single quotes
				// are doubled inside the SQL literal.
				BindCmd(" WHERE WcCode = '" + node.Tag.ToString().Trim().Replace("'", "''") + "' ");
				// The rows are filtered by both keys: the work centre from Tag and the capacity
				// category from Node_Value.
				getbindct(" WHERE WcCode = '" + node.Tag.ToString().Trim().Replace("'", "''") + "' and CaCaId= '" + node.Node_Value.ToString().Trim().Replace("'", "''") + "'");
				ExistOptRecord = true;
			}
			else
			{
				// 1=2 matches nothing, so the grid is emptied while the schema is kept.
				getbindct(" WHERE 1=2 ");
				ExistOptRecord = false;
			}
			// The path label uses the tree's SelectedNode, not e.Node, to show where the grid rows
			// come from.
			L_TreePath.Text = Trvw_Navigation.SelectedNode.FullPath;
		}

		/// <summary>
		/// The same helper is called with a null node at load and on refresh, which rebuilds the
		/// tree from the top.
		/// </summary>
		private void Trvw_Navigation_AfterExpand(object sender, TreeViewEventArgs e)
		{
			if (e.Node != null)
			{
				// Child nodes are loaded when their parent expands, not all at once.
				CommonOper.BindCapacityCategory(ref Trvw_Navigation, (CreateTreeNode)e.Node, false);
			}
		}
		
		/// <summary>
		/// 只读
		/// </summary>
		/// <param name="read"></param>
		private void readonlyct(bool read) 
		{
			// The loop starts at 1, so the first column (the sequence number) is never made
			// editable here.
			for (int i = 1; i < gridView1.Columns.Count; i++)
			{
				// Edit is allowed per column. Column 0 stays as the designer set it, which is not
				// editable.
				gridView1.Columns[i].OptionsColumn.AllowEdit=!read;
			}
			if (read)
			{
				// Leaving read-only mode does not restore the new-item row. Rows are added only
				// through the add button.
				gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
			}
		}

        /// <summary>
        /// The grid is locked first; RejectChanges then restores the table to its last accepted
        /// state, bringing back deleted rows and the original CsRowId order.
        /// </summary>
        private void FrmWorkCentrecs_FormCancelEvent(object sender, LFSEventArgs e)
        {
			readonlyct(true);
			// Unsaved changes are discarded, and any edit in progress on the current row is then
			// cancelled.
			dsWorkCentre1.RejectChanges();
            CurrencyCapacitySheet.CancelCurrentEdit();
        }

        private void FrmWorkCentrecs_FormEditEvent(object sender, LFSEventArgs e)
        {
			// Editing is allowed only if the selected work centre has at least one process
			// defined, since the process lookup would otherwise be empty.
			string sql = "SELECT 1 FROM dbo.Technics "
				+ " WHERE WcCode = '" + Trvw_Navigation.SelectedNode.Tag.ToString().Trim().Replace("'", "''") + "' ";
			// Only the row count is checked; the SELECT 1 values themselves are not used.
			if (FormDalTool.FillDataTable(sql, PMModules.DbConnectionString).Rows.Count == 0)
			{
				MessageBox.Show("该工作中心尚未定义工艺！");
				// Setting e.Cancel refuses the switch into edit mode, and the grid stays
				// read-only.
				e.Cancel = true;
				return;
			}

			readonlyct(false);
			dsWorkCentre1.Tables["CapacitySheet"].BeginInit();
        }

		/// <summary>
		/// The steps run in order: flush the editors, validate, stamp the added rows, then submit.
		/// </summary>
		private void FrmWorkCentrecs_FormSaveEvent(object sender, LFSEventArgs e)
		{
			// Pending editor values are pushed into the DataTable first, so that validation and
			// save see them.
			FormDalTool.RefreshDevGridViewRow(ref gridView1);
			// This commits the current row edit through the currency manager, so that a
			// half-edited row is included in the loop below.
			CurrencyCapacitySheet.EndCurrentEdit();
			// CheCkInput returns true when a row is invalid, and in that case the save is
			// cancelled.
			if (CheCkInput())
			{
                e.Cancel = true;
				return;
			}
			// The update helper takes a Hashtable of UpdateTBSelsql entries keyed by integer; here
			// there is one entry, key 0.
			Hashtable destinationTable = new Hashtable();
			BaseLibary.DAL.UpdateTBSelsql updatesql = new BaseLibary.DAL.UpdateTBSelsql();
			DataTable dt = dsWorkCentre1.Tables["CapacitySheet"];
			CreateTreeNode node = (CreateTreeNode)Trvw_Navigation.SelectedNode;
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				if (dt.Rows[i].RowState == DataRowState.Added)
				{
					// Added rows take the work centre from the node Tag and the category from
					// Node_Value of the current tree selection, overriding whatever was set when
					// they were added.
					dt.Rows[i]["WcCode"] = node.Tag.ToString().Trim();
					dt.Rows[i]["CaCaId"] = node.Node_Value.ToString().Trim();
				}
			}
            // WHERE 1=2 returns no rows, only the table schema the updater needs.
            updatesql.strSelectTablesql = " SELECT CsId,WcCode, TeId, CaCaId, ManHour, Cycle,CsRowId FROM CapacitySheet WHERE 1=2 ";
			// The whole table is handed over, including added, modified and deleted rows.
			updatesql.TB_Select = dt;
			destinationTable.Add(0, updatesql);
			// On success the grid is locked again and the base form is told through IsOptSuccess;
			// on failure the save is cancelled.
			if (FormDalTool.AutoUpdateDataSet(destinationTable, PMModules.DbConnectionString))
			{
				readonlyct(true);
				e.IsOptSuccess = true;
				
			}
			else
			{
                e.Cancel = true;
			}
		}

        /// <summary>
        /// The close event is handled, but nothing is done.
        /// </summary>
        private void FrmCapacitySheet_FormCloseEvent(object sender, LFSEventArgs e)
        {
        }

		/// <summary>
		/// strct is placed between FROM and ORDER BY, so it must be a WHERE clause. Ordering by
		/// CsRowId matches the grid's sort.
		/// </summary>
		private void getbindct(string strct) 
		{
			DataTable dt = dsWorkCentre1.Tables["CapacitySheet"];
			string sql = "SELECT CsId, WcCode, TeId, CaCaId, ManHour, Cycle,CsRowId FROM dbo.CapacitySheet " +
				strct+ " ORDER BY CsRowId ASC ";
			// The table is refilled in place, passed by ref, so the grid stays bound to the same
			// DataTable object.
			FormDalTool.FillDataTable(ref dt, true, sql, PMModules.DbConnectionString);
		}

		private bool CheCkInput() 
		{
			// Validation stops at the first bad row after showing one message, so the user fixes
			// rows one at a time.
			bool rob = false;
			DataTable dt = dsWorkCentre1.Tables["CapacitySheet"];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				// Deleted rows are skipped, because their fields cannot be read through the
				// current version.
				if (dt.Rows[i].RowState != DataRowState.Deleted)
				{
					// A null TeId or -1 means no process has been chosen; -1 is set by the add
					// button and by the duplicate check.
					if (dt.Rows[i].IsNull("TeId") || dt.Rows[i]["TeId"].ToString() == "-1")
					{
						MessageBox.Show("请在新增行中选择工艺！");
						return rob = true;
					}
					// Zero or negative values are rejected, while any positive value passes; for
					// example 0.5 is accepted.
					if (Convert.ToDecimal(dt.Rows[i]["ManHour"].ToString()) <= 0)
					{
						MessageBox.Show("请在新增行中填写加工工时，不允许小于或等于‘0’！");
						return rob = true;
					}
					if (Convert.ToDecimal(dt.Rows[i]["Cycle"].ToString()) <= 0)
					{
						MessageBox.Show("请在新增行中填写加工周期，不允许小于或等于‘0’！");
						return rob = true;
					}
				}
			}
			return rob;
		}

		/// <summary>
		/// The focused row is flushed first, so its TeId already holds the newly chosen value when
		/// it is compared.
		/// </summary>
		private void lok_WsIdct_EditValueChanged(object sender, EventArgs e)
		{
			FormDalTool.RefreshDevGridViewRow(ref gridView1);
			if (gridView1.GetFocusedDataRow() != null)
			{
				// Each view row except the focused one is compared. For example, with TeIds 5 and
				// 7, choosing 5 on the second row matches the first row and resets the choice.
				for (int i = 0; i < gridView1.RowCount; i++)
				{
					if (i != gridView1.FocusedRowHandle)
					{
						// A process may appear only once within a capacity category. If the value
						// is already used, the focused row's TeId is cleared.
						if (gridView1.GetFocusedDataRow()["TeId"].ToString().Trim() ==
						   gridView1.GetDataRow(i)["TeId"].ToString().Trim())
						{
							MessageBox.Show("同一产能类别中工艺不允许重复！");
							// Setting -1 returns the row to the "no process" state, so CheCkInput
							// blocks saving until another process is picked.
							gridView1.GetFocusedDataRow()["TeId"] = -1;
						}
					}
				}
			}
		}

		/// <summary>
		/// Moving is allowed only in EditMode; outside it the click does nothing.
		/// </summary>
		private void simpleButton4_Click(object sender, System.EventArgs e)
		{
			if (CurrFormEditMode == BaseEnum.FormEditMode.EditMode)
			{
				DataRow downOne = gridView1.GetFocusedDataRow();
				// The focused row swaps CsRowId with the row above it. Because the view sorts on
				// CsRowId, this moves the row up; e.g. 3 and 2 become 2 and 3. The top row (handle
				// 0) cannot move up.
				if (downOne != null && gridView1.FocusedRowHandle > 0)
				{
					// The values are read through ToString and then Convert.ToInt32, so CsRowId
					// must hold an integer value.
					int i = Convert.ToInt32(downOne["CsRowId"].ToString().Trim());
					DataRow NewDrowDown = gridView1.GetDataRow(gridView1.FocusedRowHandle - 1);
					int NewDrowDownR = Convert.ToInt32(NewDrowDown["CsRowId"].ToString().Trim());
					downOne["CsRowId"] = NewDrowDownR;
					NewDrowDown["CsRowId"] = i;
				}
			}
		}

		/// <summary>
		/// For example, rows numbered 2 and 3 swap numbers, and the sort then puts the focused row
		/// below the other.
		/// </summary>
		private void simpleButton5_Click(object sender, System.EventArgs e)
		{
			if (CurrFormEditMode == BaseEnum.FormEditMode.EditMode)
			{
				DataRow lastOne = gridView1.GetFocusedDataRow();
				// The last row cannot move down. Otherwise the row swaps CsRowId with the row
				// below it.
				if (lastOne != null && gridView1.FocusedRowHandle < gridView1.RowCount - 1)
				{
					int i = Convert.ToInt32(lastOne["CsRowId"].ToString().Trim());
					DataRow NewDrowLast = gridView1.GetDataRow(gridView1.FocusedRowHandle + 1);
					int NewDrowLastR = Convert.ToInt32(NewDrowLast["CsRowId"].ToString().Trim());
					lastOne["CsRowId"] = NewDrowLastR;
					NewDrowLast["CsRowId"] = i;
				}
			}
		}

		/// <summary>
		/// Only in EditMode. The new row starts with placeholder values and is keyed to the
		/// selected node.
		/// </summary>
		private void simpleButton7_Click(object sender, System.EventArgs e) //添加
		{
			if (CurrFormEditMode == BaseEnum.FormEditMode.EditMode)
			{
				// A new row is refused while any row still fails validation, so only one
				// unfinished row exists at a time.
				if (CheCkInput())
				{
					return;
				}
				DataTable dataTable = dsWorkCentre1.Tables["CapacitySheet"];
				CreateTreeNode node = (CreateTreeNode)Trvw_Navigation.SelectedNode;
				DataRow row = dataTable.NewRow();
				// An empty grid starts numbering at 1.
				if (gridView1.RowCount <= 0)
				{
					row["CsRowId"] = 1;
				}
				else
				{
					// The view is sorted by CsRowId ascending, so the last visible row has the
					// largest number. A new row gets that number plus one, e.g. 1,2,3 gives 4.
					row["CsRowId"] = (Convert.ToInt32(gridView1.GetDataRow(gridView1.RowCount - 1)["CsRowId"].ToString()) + 1);
				}
				// Save overwrites these two values for added rows with the node selected at save
				// time.
				row["WcCode"] = node.Tag.ToString();
				row["CaCaId"] = node.Node_Value.ToString();
				// -1 marks "no process chosen yet", and 0 man-hours and cycle are not yet valid.
				// CheCkInput rejects all three, so the row cannot be saved until the user edits
				// it.
				row["TeId"] = -1;
				row["ManHour"] = 0;
				row["Cycle"] = 0;
				dataTable.Rows.Add(row);
				// The new row has the largest CsRowId, so it sorts last, and focus moves to it.
				gridView1.FocusedRowHandle = gridView1.RowCount - 1;
			}

		}

		private void simpleButton6_Click(object sender, EventArgs e)	//移除
		{
			if (CurrFormEditMode == BaseEnum.FormEditMode.EditMode)
			{
				if (gridView1.GetFocusedDataRow() != null)
				{
					// DataRow.Delete drops an added row at once and marks a loaded row as Deleted,
					// which save then sends as a delete.
					gridView1.GetFocusedDataRow().Delete();
					// The deleted row has already left the view, so the remaining rows are
					// renumbered 1..RowCount in display order. For example, deleting the row
					// numbered 2 of 1,2,3,4 gives 1,2,3.
					for (int i = 1; i <= gridView1.RowCount; i++)
					{
						gridView1.GetDataRow(i - 1)["CsRowId"] = i.ToString();
					}
				}
			}
		}

		private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
		{
			// The new-item row is turned off after any row validates, so rows come only from the
			// add button.
			gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
			
		}

		/// <summary>
		/// i is the number of rows in the view, taken before any focus changes.
		/// </summary>
		private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
		{
			int i=Convert.ToInt32(gridView1.RowCount);
			// An empty CsRowId on the focused row is set to the current row count, so a row that
			// arrives without one takes the last position.
			if (gridView1.GetFocusedDataRow()["CsRowId"].ToString() == "") gridView1.GetFocusedDataRow()["CsRowId"] = i;
			// Moving focus off the row and back pushes the pending edit into the data row. The
			// focus then goes to the last row.
			gridView1.FocusedRowHandle = gridView1.FocusedRowHandle + 1;
			gridView1.FocusedRowHandle = gridView1.FocusedRowHandle - 1;
			// Focus finally lands on the last row (handle i - 1), whatever row was edited.
			gridView1.FocusedRowHandle = i - 1;
		}

		#region 树右键事件
		/// <summary>
		/// The tree is rebuilt from the top, the same way as at load; the grid is not reloaded
		/// here.
		/// </summary>
		private void 刷新树ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CommonOper.BindCapacityCategory(ref Trvw_Navigation, null, false);
		}

		private void 全部展开ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Expands every node that is already loaded in the tree.
			Trvw_Navigation.ExpandAll();
		}

		private void 全部折叠ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Trvw_Navigation.CollapseAll();
		}
		#endregion

	}
}
