/*
 * Maintains workshop dispatch orders. Each order is one header row in the typed table
 * ManuDispatch_m plus its step lines in ManuDispatch_d, both held in manuDispatch1 and bound to
 * the editors and gridControl1. The left panel lists plates for the chosen work centre through
 * GetPlANData. Focusing a plate either loads its dispatch through GetData or prepares a new one,
 * and a change of plate number fills the order and grade boxes through LoadWorkshees. Toolbar
 * events from the base form run add, edit, save, cancel and delete, and SetReadOnly switches
 * between browse and edit. Load must run first, because it sets the connection string and the
 * binding managers used by save and cancel.
 */
using EvveRen.Base;
using EvveRen.Common;
using EvveRen.ManuManage;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BaseLibary;
using BaseLibary.DAL;
using BaseLibary.BaseForm;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Collections;
using EvveRen.Comp.DataSet;
using DevExpress.XtraEditors;

namespace EvveRen.Comp
{
    /// <summary>
    /// 描述：车间派工单维护
    /// </summary>
    public class frmManuDispatch_m : BaseLibary.BaseForm.EditBaseForm
    {
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.MemoEdit memo_Memo;
        private DevExpress.XtraEditors.DateEdit date_GageFinish;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txt_MdNo;
        /// <summary>
        /// Header work centre, bound to ManuDispatch_m.WcCode and always read-only. During add it
        /// is copied from lue_WcCodeT, and CheckInput refuses a save while its text is empty.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lue_WcCode;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txt_ClientNo;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txt_Qty;
        private DevExpress.XtraEditors.TextEdit txt_ProductName;
        private DevExpress.XtraEditors.TextEdit txt_Duedate;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ck_IsSelect;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary>
        /// Its Text is bound to ManuDispatch_m.PlateNo and its Tag to ManuDispatch_m.MgId. Setting
        /// Tag in FocusedRowChanged therefore writes the transfer id into the header row. Its
        /// change event drives LoadWorkshees.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txt_PlateNo;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.DateEdit date_FactFinish;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.DateEdit date_MdDate;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colMddd;
        private DevExpress.XtraGrid.Columns.GridColumn colMdNo;
        private DevExpress.XtraGrid.Columns.GridColumn colEmpId;
        private DevExpress.XtraGrid.Columns.GridColumn colPcDate;
        private DevExpress.XtraGrid.Columns.GridColumn colRcDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCoQty;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_EmpId;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.MemoEdit memo_DelayNote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.TextEdit txt_DpNum;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        /// <summary>
        /// Work-centre filter of the plate list panel. Its EditValue feeds every GetPlANData call,
        /// the step and worker lookups of the detail grid, the header centre during add, and the
        /// centre check on paste.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lue_WcCodeT;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit Spin_CoQty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// Step lookup of the detail grid. It is rebound to the steps of the selected centre each
        /// time lue_WcCodeT changes, so a step id from another centre shows no name.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_WsId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        /// <summary>
        /// Read-only worksheet number filled by LoadWorkshees. Its button opens that worksheet by
        /// the number shown.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit txt_WsNo;
        /// <summary>
        /// Bound to the header's IsSettlement flag and editable only in edit mode. It is separate
        /// from ck_Settlement, which only filters the plate list.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ck_IsSettlement;
        /// <summary>
        /// Typed dataset shared by every binding and both grids. Each load, add, paste and save
        /// works directly on its two tables, ManuDispatch_m and ManuDispatch_d.
        /// </summary>
        private ManuDispatch manuDispatch1;
        /// <summary>
        /// Switches the plate list between the transfer-based query and the list of unsettled
        /// dispatch orders. The argument passed to GetPlANData changes meaning with this box.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ck_Settlement;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraGrid.Columns.GridColumn colActualHours;
        private DevExpress.XtraEditors.TextEdit txt_EdgeMaterialWeight;
        private DevExpress.XtraEditors.TextEdit txt_DeviceWeight;
        private DevExpress.XtraEditors.TextEdit txt_BlankCastsWeight;
        private DevExpress.XtraEditors.TextEdit txt_Spec;
        private DevExpress.XtraEditors.TextEdit txt_Memo;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txt_WedgeAngle;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txt_Angle;
        private DevExpress.XtraEditors.TextEdit txt_Size;
        private DevExpress.XtraEditors.TextEdit txt_DrawingNo;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        /// <summary>
        /// Read-only grade box. This box and the other grade boxes around it (txtA, txtB, txtBM,
        /// txtT, txtCP, txtC, txtPrevious) are written only by LoadWorkshees, and only when the
        /// first header row has an MgId.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtN;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.TextEdit txtT;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.TextEdit txtA;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.TextEdit txtB;
        private DevExpress.XtraEditors.TextEdit txtPrevious;
        private DevExpress.XtraEditors.TextEdit txtBM;
        private LabelControl labelControl27;
        private LabelControl labelControl26;
        private TextEdit txtCP;
        private TextEdit txtC;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Binding managers for the header and detail lists. They stay null until Load assigns
        /// them. Save calls EndCurrentEdit on them and cancel calls CancelCurrentEdit.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase CurrManuDispatch_m;
        private System.Windows.Forms.BindingManagerBase CurrManuDispatch_d;
        /// <summary>
        /// Disposes the designer's component container, which owns contextMenuStrip1, before the
        /// base form releases its own resources.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmManuDispatch_m));
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.manuDispatch1 = new EvveRen.Comp.DataSet.ManuDispatch();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMddd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMdNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_WsId = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colEmpId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_EmpId = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colPcDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRcDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActualHours = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCoQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Spin_CoQty = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.txtCP = new DevExpress.XtraEditors.TextEdit();
            this.txtC = new DevExpress.XtraEditors.TextEdit();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.txtN = new DevExpress.XtraEditors.TextEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.txtT = new DevExpress.XtraEditors.TextEdit();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.txtA = new DevExpress.XtraEditors.TextEdit();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.txtB = new DevExpress.XtraEditors.TextEdit();
            this.txtPrevious = new DevExpress.XtraEditors.TextEdit();
            this.txtBM = new DevExpress.XtraEditors.TextEdit();
            this.txt_EdgeMaterialWeight = new DevExpress.XtraEditors.TextEdit();
            this.txt_DeviceWeight = new DevExpress.XtraEditors.TextEdit();
            this.txt_BlankCastsWeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.ck_IsSettlement = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txt_WsNo = new DevExpress.XtraEditors.ButtonEdit();
            this.txt_Qty = new DevExpress.XtraEditors.TextEdit();
            this.txt_Spec = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Memo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txt_ProductName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txt_WedgeAngle = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Duedate = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Angle = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Size = new DevExpress.XtraEditors.TextEdit();
            this.txt_DrawingNo = new DevExpress.XtraEditors.TextEdit();
            this.txt_ClientNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txt_DpNum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.memo_DelayNote = new DevExpress.XtraEditors.MemoEdit();
            this.date_MdDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.date_FactFinish = new DevExpress.XtraEditors.DateEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.txt_PlateNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.memo_Memo = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.date_GageFinish = new DevExpress.XtraEditors.DateEdit();
            this.lue_WcCode = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txt_MdNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ck_IsSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.ck_Settlement = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.lue_WcCodeT = new DevExpress.XtraEditors.LookUpEdit();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.manuDispatch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WsId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_EmpId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_CoQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrevious.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EdgeMaterialWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DeviceWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BlankCastsWeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsSettlement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WsNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Qty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Spec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WedgeAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Duedate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Angle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Size.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DrawingNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ClientNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DpNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_DelayNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_MdDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_MdDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_FactFinish.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_FactFinish.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PlateNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_Memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_GageFinish.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_GageFinish.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WcCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MdNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ck_Settlement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WcCodeT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.Enabled = false;
            this.Trvw_Navigation.LineColor = System.Drawing.Color.Black;
            this.Trvw_Navigation.Location = new System.Drawing.Point(0, 28);
            this.Trvw_Navigation.Size = new System.Drawing.Size(1, 617);
            this.Trvw_Navigation.TabIndex = 2;
            this.Trvw_Navigation.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(1, 28);
            this.splitter1.Size = new System.Drawing.Size(1, 617);
            this.splitter1.Visible = false;
            // 
            // XTBC_OptRegion
            // 
            this.XTBC_OptRegion.Appearance.BackColor = System.Drawing.Color.White;
            this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
            this.XTBC_OptRegion.Location = new System.Drawing.Point(2, 28);
            this.XTBC_OptRegion.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.XTBC_OptRegion.Size = new System.Drawing.Size(1079, 617);
            // 
            // PAN_HeadRegion
            // 
            this.PAN_HeadRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PAN_HeadRegion.Size = new System.Drawing.Size(1081, 617);
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.groupControl2);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(716, 613);
            this.panelControl4.TabIndex = 0;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.xtraTabControl1);
            this.groupControl2.Controls.Add(this.panelControl3);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Location = new System.Drawing.Point(0, 0);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(716, 613);
            this.groupControl2.TabIndex = 8;
            this.groupControl2.Text = "车间派工";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(2, 369);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(712, 242);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(703, 233);
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl1.DataMember = "ManuDispatch_d";
            this.gridControl1.DataSource = this.manuDispatch1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lue_EmpId,
            this.Spin_CoQty,
            this.lue_WsId});
            this.gridControl1.Size = new System.Drawing.Size(703, 233);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.UseEmbeddedNavigator = true;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "复制派工明细&C";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem2.Text = "粘贴派工明细&V";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // manuDispatch1
            // 
            this.manuDispatch1.DataSetName = "ManuDispatch";
            this.manuDispatch1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMddd,
            this.colMdNo,
            this.gridColumn2,
            this.colEmpId,
            this.colPcDate,
            this.colRcDate,
            this.colActualHours,
            this.colCoQty,
            this.colNote});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView1_InvalidRowException);
            // 
            // colMddd
            // 
            this.colMddd.Caption = "明细ID";
            this.colMddd.FieldName = "Mddd";
            this.colMddd.Name = "colMddd";
            this.colMddd.OptionsColumn.ReadOnly = true;
            // 
            // colMdNo
            // 
            this.colMdNo.Caption = "派工单号";
            this.colMdNo.FieldName = "MdNo";
            this.colMdNo.Name = "colMdNo";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "工序";
            this.gridColumn2.ColumnEdit = this.lue_WsId;
            this.gridColumn2.FieldName = "WsId";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 90;
            // 
            // lue_WsId
            // 
            this.lue_WsId.AutoHeight = false;
            this.lue_WsId.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_WsId.Name = "lue_WsId";
            this.lue_WsId.NullText = "";
            // 
            // colEmpId
            // 
            this.colEmpId.Caption = "加工者";
            this.colEmpId.ColumnEdit = this.lue_EmpId;
            this.colEmpId.FieldName = "EmpId";
            this.colEmpId.Name = "colEmpId";
            this.colEmpId.Visible = true;
            this.colEmpId.VisibleIndex = 1;
            this.colEmpId.Width = 90;
            // 
            // lue_EmpId
            // 
            this.lue_EmpId.AutoHeight = false;
            this.lue_EmpId.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_EmpId.Name = "lue_EmpId";
            this.lue_EmpId.NullText = "";
            // 
            // colPcDate
            // 
            this.colPcDate.Caption = "计划完成日期";
            this.colPcDate.FieldName = "PcDate";
            this.colPcDate.Name = "colPcDate";
            this.colPcDate.Visible = true;
            this.colPcDate.VisibleIndex = 2;
            this.colPcDate.Width = 100;
            // 
            // colRcDate
            // 
            this.colRcDate.Caption = "实际完成日期";
            this.colRcDate.FieldName = "RcDate";
            this.colRcDate.Name = "colRcDate";
            this.colRcDate.Visible = true;
            this.colRcDate.VisibleIndex = 3;
            this.colRcDate.Width = 100;
            // 
            // colActualHours
            // 
            this.colActualHours.Caption = "实际工时";
            this.colActualHours.FieldName = "ActualHours";
            this.colActualHours.Name = "colActualHours";
            this.colActualHours.Visible = true;
            this.colActualHours.VisibleIndex = 4;
            // 
            // colCoQty
            // 
            this.colCoQty.Caption = "数量";
            this.colCoQty.ColumnEdit = this.Spin_CoQty;
            this.colCoQty.DisplayFormat.FormatString = "#########.####";
            this.colCoQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCoQty.FieldName = "CoQty";
            this.colCoQty.Name = "colCoQty";
            this.colCoQty.Visible = true;
            this.colCoQty.VisibleIndex = 5;
            // 
            // Spin_CoQty
            // 
            this.Spin_CoQty.AutoHeight = false;
            this.Spin_CoQty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Spin_CoQty.DisplayFormat.FormatString = "#########.####";
            this.Spin_CoQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Spin_CoQty.EditFormat.FormatString = "#########.####";
            this.Spin_CoQty.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Spin_CoQty.Mask.EditMask = "#########.####";
            this.Spin_CoQty.Name = "Spin_CoQty";
            // 
            // colNote
            // 
            this.colNote.Caption = "说明";
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 6;
            this.colNote.Width = 200;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.labelControl27);
            this.panelControl3.Controls.Add(this.labelControl26);
            this.panelControl3.Controls.Add(this.txtCP);
            this.panelControl3.Controls.Add(this.txtC);
            this.panelControl3.Controls.Add(this.labelControl28);
            this.panelControl3.Controls.Add(this.labelControl29);
            this.panelControl3.Controls.Add(this.txtN);
            this.panelControl3.Controls.Add(this.labelControl31);
            this.panelControl3.Controls.Add(this.labelControl32);
            this.panelControl3.Controls.Add(this.txtT);
            this.panelControl3.Controls.Add(this.labelControl34);
            this.panelControl3.Controls.Add(this.txtA);
            this.panelControl3.Controls.Add(this.labelControl35);
            this.panelControl3.Controls.Add(this.txtB);
            this.panelControl3.Controls.Add(this.txtPrevious);
            this.panelControl3.Controls.Add(this.txtBM);
            this.panelControl3.Controls.Add(this.txt_EdgeMaterialWeight);
            this.panelControl3.Controls.Add(this.txt_DeviceWeight);
            this.panelControl3.Controls.Add(this.txt_BlankCastsWeight);
            this.panelControl3.Controls.Add(this.labelControl25);
            this.panelControl3.Controls.Add(this.labelControl24);
            this.panelControl3.Controls.Add(this.labelControl23);
            this.panelControl3.Controls.Add(this.labelControl20);
            this.panelControl3.Controls.Add(this.ck_IsSettlement);
            this.panelControl3.Controls.Add(this.groupControl1);
            this.panelControl3.Controls.Add(this.labelControl21);
            this.panelControl3.Controls.Add(this.txt_DpNum);
            this.panelControl3.Controls.Add(this.labelControl5);
            this.panelControl3.Controls.Add(this.memo_DelayNote);
            this.panelControl3.Controls.Add(this.date_MdDate);
            this.panelControl3.Controls.Add(this.labelControl19);
            this.panelControl3.Controls.Add(this.date_FactFinish);
            this.panelControl3.Controls.Add(this.labelControl18);
            this.panelControl3.Controls.Add(this.txt_PlateNo);
            this.panelControl3.Controls.Add(this.labelControl17);
            this.panelControl3.Controls.Add(this.memo_Memo);
            this.panelControl3.Controls.Add(this.labelControl2);
            this.panelControl3.Controls.Add(this.date_GageFinish);
            this.panelControl3.Controls.Add(this.lue_WcCode);
            this.panelControl3.Controls.Add(this.labelControl4);
            this.panelControl3.Controls.Add(this.txt_MdNo);
            this.panelControl3.Controls.Add(this.labelControl1);
            this.panelControl3.Controls.Add(this.labelControl3);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(2, 21);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(712, 348);
            this.panelControl3.TabIndex = 0;
            // 
            // labelControl27
            // 
            this.labelControl27.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl27.Appearance.Options.UseForeColor = true;
            this.labelControl27.Location = new System.Drawing.Point(409, 178);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(24, 14);
            this.labelControl27.TabIndex = 47;
            this.labelControl27.Text = "前道";
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(372, 178);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(8, 14);
            this.labelControl26.TabIndex = 46;
            this.labelControl26.Text = "N";
            // 
            // txtCP
            // 
            this.txtCP.Location = new System.Drawing.Point(265, 198);
            this.txtCP.Name = "txtCP";
            this.txtCP.Properties.ReadOnly = true;
            this.txtCP.Size = new System.Drawing.Size(43, 21);
            this.txtCP.TabIndex = 45;
            // 
            // txtC
            // 
            this.txtC.Location = new System.Drawing.Point(310, 198);
            this.txtC.Name = "txtC";
            this.txtC.Properties.ReadOnly = true;
            this.txtC.Size = new System.Drawing.Size(43, 21);
            this.txtC.TabIndex = 44;
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(237, 178);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(8, 14);
            this.labelControl28.TabIndex = 33;
            this.labelControl28.Text = "T";
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(148, 178);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(7, 14);
            this.labelControl29.TabIndex = 35;
            this.labelControl29.Text = "B";
            // 
            // txtN
            // 
            this.txtN.Location = new System.Drawing.Point(355, 198);
            this.txtN.Name = "txtN";
            this.txtN.Properties.ReadOnly = true;
            this.txtN.Size = new System.Drawing.Size(43, 21);
            this.txtN.TabIndex = 32;
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(102, 178);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(8, 14);
            this.labelControl31.TabIndex = 37;
            this.labelControl31.Text = "A";
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(279, 178);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(15, 14);
            this.labelControl32.TabIndex = 39;
            this.labelControl32.Text = "C+";
            // 
            // txtT
            // 
            this.txtT.Location = new System.Drawing.Point(220, 198);
            this.txtT.Name = "txtT";
            this.txtT.Properties.ReadOnly = true;
            this.txtT.Size = new System.Drawing.Size(43, 21);
            this.txtT.TabIndex = 42;
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(191, 178);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(11, 14);
            this.labelControl34.TabIndex = 41;
            this.labelControl34.Text = "B-";
            // 
            // txtA
            // 
            this.txtA.Location = new System.Drawing.Point(85, 198);
            this.txtA.Name = "txtA";
            this.txtA.Properties.ReadOnly = true;
            this.txtA.Size = new System.Drawing.Size(43, 21);
            this.txtA.TabIndex = 38;
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(328, 178);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(7, 14);
            this.labelControl35.TabIndex = 43;
            this.labelControl35.Text = "C";
            // 
            // txtB
            // 
            this.txtB.Location = new System.Drawing.Point(130, 198);
            this.txtB.Name = "txtB";
            this.txtB.Properties.ReadOnly = true;
            this.txtB.Size = new System.Drawing.Size(43, 21);
            this.txtB.TabIndex = 34;
            // 
            // txtPrevious
            // 
            this.txtPrevious.Location = new System.Drawing.Point(400, 198);
            this.txtPrevious.Name = "txtPrevious";
            this.txtPrevious.Properties.ReadOnly = true;
            this.txtPrevious.Size = new System.Drawing.Size(43, 21);
            this.txtPrevious.TabIndex = 40;
            // 
            // txtBM
            // 
            this.txtBM.Location = new System.Drawing.Point(175, 198);
            this.txtBM.Name = "txtBM";
            this.txtBM.Properties.ReadOnly = true;
            this.txtBM.Size = new System.Drawing.Size(43, 21);
            this.txtBM.TabIndex = 36;
            // 
            // txt_EdgeMaterialWeight
            // 
            this.txt_EdgeMaterialWeight.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.manuDispatch1, "ManuDispatch_m.EdgeMaterialWeight", true));
            this.txt_EdgeMaterialWeight.Location = new System.Drawing.Point(85, 85);
            this.txt_EdgeMaterialWeight.Name = "txt_EdgeMaterialWeight";
            this.txt_EdgeMaterialWeight.Size = new System.Drawing.Size(150, 21);
            this.txt_EdgeMaterialWeight.TabIndex = 31;
            // 
            // txt_DeviceWeight
            // 
            this.txt_DeviceWeight.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.manuDispatch1, "ManuDispatch_m.DeviceWeight", true));
            this.txt_DeviceWeight.Location = new System.Drawing.Point(321, 85);
            this.txt_DeviceWeight.Name = "txt_DeviceWeight";
            this.txt_DeviceWeight.Size = new System.Drawing.Size(150, 21);
            this.txt_DeviceWeight.TabIndex = 30;
            // 
            // txt_BlankCastsWeight
            // 
            this.txt_BlankCastsWeight.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.manuDispatch1, "ManuDispatch_m.BlankCastsWeight", true));
            this.txt_BlankCastsWeight.Location = new System.Drawing.Point(557, 60);
            this.txt_BlankCastsWeight.Name = "txt_BlankCastsWeight";
            this.txt_BlankCastsWeight.Size = new System.Drawing.Size(150, 21);
            this.txt_BlankCastsWeight.TabIndex = 29;
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(267, 88);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(48, 14);
            this.labelControl25.TabIndex = 28;
            this.labelControl25.Text = "器件重量";
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(31, 88);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(48, 14);
            this.labelControl24.TabIndex = 27;
            this.labelControl24.Text = "边料重量";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(503, 63);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(48, 14);
            this.labelControl23.TabIndex = 26;
            this.labelControl23.Text = "毛坯重量";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(267, 63);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(48, 14);
            this.labelControl20.TabIndex = 25;
            this.labelControl20.Text = "是否结算";
            // 
            // ck_IsSettlement
            // 
            this.ck_IsSettlement.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.manuDispatch1, "ManuDispatch_m.IsSettlement", true));
            this.ck_IsSettlement.Location = new System.Drawing.Point(321, 61);
            this.ck_IsSettlement.Name = "ck_IsSettlement";
            this.ck_IsSettlement.Properties.Caption = "";
            this.ck_IsSettlement.Size = new System.Drawing.Size(75, 19);
            this.ck_IsSettlement.TabIndex = 24;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txt_WsNo);
            this.groupControl1.Controls.Add(this.txt_Qty);
            this.groupControl1.Controls.Add(this.txt_Spec);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.txt_Memo);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.txt_ProductName);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.labelControl10);
            this.groupControl1.Controls.Add(this.txt_WedgeAngle);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.labelControl12);
            this.groupControl1.Controls.Add(this.txt_Duedate);
            this.groupControl1.Controls.Add(this.labelControl13);
            this.groupControl1.Controls.Add(this.labelControl16);
            this.groupControl1.Controls.Add(this.txt_Angle);
            this.groupControl1.Controls.Add(this.labelControl15);
            this.groupControl1.Controls.Add(this.labelControl14);
            this.groupControl1.Controls.Add(this.txt_Size);
            this.groupControl1.Controls.Add(this.txt_DrawingNo);
            this.groupControl1.Controls.Add(this.txt_ClientNo);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupControl1.Location = new System.Drawing.Point(0, 223);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(712, 125);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "加工单信息";
            // 
            // txt_WsNo
            // 
            this.txt_WsNo.Location = new System.Drawing.Point(72, 26);
            this.txt_WsNo.Name = "txt_WsNo";
            this.txt_WsNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txt_WsNo.Properties.ReadOnly = true;
            this.txt_WsNo.Size = new System.Drawing.Size(150, 21);
            this.txt_WsNo.TabIndex = 11;
            this.txt_WsNo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txt_WsNo_ButtonClick);
            // 
            // txt_Qty
            // 
            this.txt_Qty.Location = new System.Drawing.Point(554, 98);
            this.txt_Qty.Name = "txt_Qty";
            this.txt_Qty.Properties.ReadOnly = true;
            this.txt_Qty.Size = new System.Drawing.Size(150, 21);
            this.txt_Qty.TabIndex = 10;
            // 
            // txt_Spec
            // 
            this.txt_Spec.Location = new System.Drawing.Point(321, 26);
            this.txt_Spec.Name = "txt_Spec";
            this.txt_Spec.Properties.ReadOnly = true;
            this.txt_Spec.Size = new System.Drawing.Size(150, 21);
            this.txt_Spec.TabIndex = 1;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(18, 29);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "加工单号";
            // 
            // txt_Memo
            // 
            this.txt_Memo.Location = new System.Drawing.Point(72, 98);
            this.txt_Memo.Name = "txt_Memo";
            this.txt_Memo.Properties.ReadOnly = true;
            this.txt_Memo.Size = new System.Drawing.Size(399, 21);
            this.txt_Memo.TabIndex = 7;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(267, 29);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "规格型号";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(18, 77);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 14);
            this.labelControl8.TabIndex = 2;
            this.labelControl8.Text = "楔      角";
            // 
            // txt_ProductName
            // 
            this.txt_ProductName.Location = new System.Drawing.Point(554, 26);
            this.txt_ProductName.Name = "txt_ProductName";
            this.txt_ProductName.Properties.ReadOnly = true;
            this.txt_ProductName.Size = new System.Drawing.Size(150, 21);
            this.txt_ProductName.TabIndex = 4;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(291, 53);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(24, 14);
            this.labelControl9.TabIndex = 3;
            this.labelControl9.Text = "尺寸";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(500, 29);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(48, 14);
            this.labelControl10.TabIndex = 4;
            this.labelControl10.Text = "产品名称";
            // 
            // txt_WedgeAngle
            // 
            this.txt_WedgeAngle.Location = new System.Drawing.Point(72, 74);
            this.txt_WedgeAngle.Name = "txt_WedgeAngle";
            this.txt_WedgeAngle.Properties.ReadOnly = true;
            this.txt_WedgeAngle.Size = new System.Drawing.Size(150, 21);
            this.txt_WedgeAngle.TabIndex = 2;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(18, 53);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(48, 14);
            this.labelControl11.TabIndex = 5;
            this.labelControl11.Text = "客户代码";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(524, 53);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(24, 14);
            this.labelControl12.TabIndex = 6;
            this.labelControl12.Text = "角度";
            // 
            // txt_Duedate
            // 
            this.txt_Duedate.Location = new System.Drawing.Point(554, 74);
            this.txt_Duedate.Name = "txt_Duedate";
            this.txt_Duedate.Properties.ReadOnly = true;
            this.txt_Duedate.Size = new System.Drawing.Size(150, 21);
            this.txt_Duedate.TabIndex = 9;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(18, 101);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(48, 14);
            this.labelControl13.TabIndex = 7;
            this.labelControl13.Text = "订单备注";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(291, 77);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(24, 14);
            this.labelControl16.TabIndex = 8;
            this.labelControl16.Text = "图号";
            // 
            // txt_Angle
            // 
            this.txt_Angle.Location = new System.Drawing.Point(554, 50);
            this.txt_Angle.Name = "txt_Angle";
            this.txt_Angle.Properties.ReadOnly = true;
            this.txt_Angle.Size = new System.Drawing.Size(150, 21);
            this.txt_Angle.TabIndex = 6;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(500, 77);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(48, 14);
            this.labelControl15.TabIndex = 9;
            this.labelControl15.Text = "交货日期";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(500, 101);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(48, 14);
            this.labelControl14.TabIndex = 10;
            this.labelControl14.Text = "数      量";
            // 
            // txt_Size
            // 
            this.txt_Size.Location = new System.Drawing.Point(321, 50);
            this.txt_Size.Name = "txt_Size";
            this.txt_Size.Properties.ReadOnly = true;
            this.txt_Size.Size = new System.Drawing.Size(150, 21);
            this.txt_Size.TabIndex = 3;
            // 
            // txt_DrawingNo
            // 
            this.txt_DrawingNo.Location = new System.Drawing.Point(321, 74);
            this.txt_DrawingNo.Name = "txt_DrawingNo";
            this.txt_DrawingNo.Properties.ReadOnly = true;
            this.txt_DrawingNo.Size = new System.Drawing.Size(150, 21);
            this.txt_DrawingNo.TabIndex = 8;
            // 
            // txt_ClientNo
            // 
            this.txt_ClientNo.Location = new System.Drawing.Point(72, 50);
            this.txt_ClientNo.Name = "txt_ClientNo";
            this.txt_ClientNo.Properties.ReadOnly = true;
            this.txt_ClientNo.Size = new System.Drawing.Size(150, 21);
            this.txt_ClientNo.TabIndex = 5;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(267, 38);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(48, 14);
            this.labelControl21.TabIndex = 23;
            this.labelControl21.Text = "派工次数";
            // 
            // txt_DpNum
            // 
            this.txt_DpNum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.manuDispatch1, "ManuDispatch_m.DpNum", true));
            this.txt_DpNum.Location = new System.Drawing.Point(321, 35);
            this.txt_DpNum.Name = "txt_DpNum";
            this.txt_DpNum.Properties.ReadOnly = true;
            this.txt_DpNum.Size = new System.Drawing.Size(150, 21);
            this.txt_DpNum.TabIndex = 4;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(31, 113);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 22;
            this.labelControl5.Text = "延误说明";
            // 
            // memo_DelayNote
            // 
            this.memo_DelayNote.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.manuDispatch1, "ManuDispatch_m.DelayNote", true));
            this.memo_DelayNote.Location = new System.Drawing.Point(85, 110);
            this.memo_DelayNote.Name = "memo_DelayNote";
            this.memo_DelayNote.Properties.MaxLength = 100;
            this.memo_DelayNote.Size = new System.Drawing.Size(621, 30);
            this.memo_DelayNote.TabIndex = 7;
            // 
            // date_MdDate
            // 
            this.date_MdDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.manuDispatch1, "ManuDispatch_m.MdDate", true));
            this.date_MdDate.EditValue = null;
            this.date_MdDate.Location = new System.Drawing.Point(321, 10);
            this.date_MdDate.Name = "date_MdDate";
            this.date_MdDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_MdDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_MdDate.Size = new System.Drawing.Size(150, 21);
            this.date_MdDate.TabIndex = 1;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(267, 13);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(48, 14);
            this.labelControl19.TabIndex = 20;
            this.labelControl19.Text = "派工日期";
            // 
            // date_FactFinish
            // 
            this.date_FactFinish.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.manuDispatch1, "ManuDispatch_m.FactFinish", true));
            this.date_FactFinish.EditValue = null;
            this.date_FactFinish.Location = new System.Drawing.Point(85, 60);
            this.date_FactFinish.Name = "date_FactFinish";
            this.date_FactFinish.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_FactFinish.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_FactFinish.Size = new System.Drawing.Size(150, 21);
            this.date_FactFinish.TabIndex = 6;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(7, 63);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(72, 14);
            this.labelControl18.TabIndex = 18;
            this.labelControl18.Text = "实际完成日期";
            // 
            // txt_PlateNo
            // 
            this.txt_PlateNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.manuDispatch1, "ManuDispatch_m.PlateNo", true));
            this.txt_PlateNo.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.manuDispatch1, "ManuDispatch_m.MgId", true));
            this.txt_PlateNo.Location = new System.Drawing.Point(85, 35);
            this.txt_PlateNo.Name = "txt_PlateNo";
            this.txt_PlateNo.Properties.ReadOnly = true;
            this.txt_PlateNo.Size = new System.Drawing.Size(150, 21);
            this.txt_PlateNo.TabIndex = 3;
            this.txt_PlateNo.EditValueChanged += new System.EventHandler(this.txt_PlateNo_EditValueChanged);
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(31, 38);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(48, 14);
            this.labelControl17.TabIndex = 15;
            this.labelControl17.Text = "盘      号";
            // 
            // memo_Memo
            // 
            this.memo_Memo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.manuDispatch1, "ManuDispatch_m.Memo", true));
            this.memo_Memo.Location = new System.Drawing.Point(85, 144);
            this.memo_Memo.Name = "memo_Memo";
            this.memo_Memo.Properties.MaxLength = 100;
            this.memo_Memo.Size = new System.Drawing.Size(621, 30);
            this.memo_Memo.TabIndex = 8;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(503, 13);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "工作中心";
            // 
            // date_GageFinish
            // 
            this.date_GageFinish.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.manuDispatch1, "ManuDispatch_m.GageFinish", true));
            this.date_GageFinish.EditValue = null;
            this.date_GageFinish.Location = new System.Drawing.Point(557, 35);
            this.date_GageFinish.Name = "date_GageFinish";
            this.date_GageFinish.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_GageFinish.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_GageFinish.Size = new System.Drawing.Size(150, 21);
            this.date_GageFinish.TabIndex = 5;
            // 
            // lue_WcCode
            // 
            this.lue_WcCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.manuDispatch1, "ManuDispatch_m.WcCode", true));
            this.lue_WcCode.Location = new System.Drawing.Point(557, 10);
            this.lue_WcCode.Name = "lue_WcCode";
            this.lue_WcCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_WcCode.Properties.NullText = "";
            this.lue_WcCode.Properties.ReadOnly = true;
            this.lue_WcCode.Size = new System.Drawing.Size(150, 21);
            this.lue_WcCode.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(31, 147);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "备      注";
            // 
            // txt_MdNo
            // 
            this.txt_MdNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.manuDispatch1, "ManuDispatch_m.MdNo", true));
            this.txt_MdNo.Location = new System.Drawing.Point(85, 10);
            this.txt_MdNo.Name = "txt_MdNo";
            this.txt_MdNo.Properties.ReadOnly = true;
            this.txt_MdNo.Size = new System.Drawing.Size(150, 21);
            this.txt_MdNo.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(31, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "派工单号";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(479, 38);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(72, 14);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "预计完成日期";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.gridControl2);
            this.panelControl2.Controls.Add(this.panelControl6);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(349, 613);
            this.panelControl2.TabIndex = 0;
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(0, 48);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit3,
            this.repositoryItemLookUpEdit2,
            this.repositoryItemLookUpEdit1,
            this.ck_IsSelect});
            this.gridControl2.Size = new System.Drawing.Size(349, 565);
            this.gridControl2.TabIndex = 1;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn9,
            this.gridColumn8,
            this.gridColumn7});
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
            this.gridView2.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView2_FocusedRowChanged);
            this.gridView2.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView2_CustomDrawCell);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "盘号";
            this.gridColumn1.FieldName = "PlateNo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 152;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "已有派工";
            this.gridColumn4.FieldName = "Already";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "移转明细";
            this.gridColumn5.FieldName = "MgId";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "数量";
            this.gridColumn6.FieldName = "InceptQty";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "优先";
            this.gridColumn9.FieldName = "Priority";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            this.gridColumn9.Width = 36;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "计划交期";
            this.gridColumn8.FieldName = "EndDate";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "加工者";
            this.gridColumn7.FieldName = "EMP";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            this.gridColumn7.Width = 65;
            // 
            // repositoryItemLookUpEdit3
            // 
            this.repositoryItemLookUpEdit3.AutoHeight = false;
            this.repositoryItemLookUpEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit3.Name = "repositoryItemLookUpEdit3";
            this.repositoryItemLookUpEdit3.NullText = "";
            // 
            // repositoryItemLookUpEdit2
            // 
            this.repositoryItemLookUpEdit2.AutoHeight = false;
            this.repositoryItemLookUpEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit2.Name = "repositoryItemLookUpEdit2";
            this.repositoryItemLookUpEdit2.NullText = "";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            // 
            // ck_IsSelect
            // 
            this.ck_IsSelect.AutoHeight = false;
            this.ck_IsSelect.Name = "ck_IsSelect";
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.ck_Settlement);
            this.panelControl6.Controls.Add(this.labelControl22);
            this.panelControl6.Controls.Add(this.lue_WcCodeT);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl6.Location = new System.Drawing.Point(0, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(349, 48);
            this.panelControl6.TabIndex = 0;
            // 
            // ck_Settlement
            // 
            this.ck_Settlement.Location = new System.Drawing.Point(229, 17);
            this.ck_Settlement.Name = "ck_Settlement";
            this.ck_Settlement.Properties.Caption = "未结算";
            this.ck_Settlement.Size = new System.Drawing.Size(75, 19);
            this.ck_Settlement.TabIndex = 25;
            this.ck_Settlement.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(8, 18);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(48, 14);
            this.labelControl22.TabIndex = 6;
            this.labelControl22.Text = "工作中心";
            // 
            // lue_WcCodeT
            // 
            this.lue_WcCodeT.Location = new System.Drawing.Point(62, 15);
            this.lue_WcCodeT.Name = "lue_WcCodeT";
            this.lue_WcCodeT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_WcCodeT.Properties.NullText = "";
            this.lue_WcCodeT.Size = new System.Drawing.Size(150, 21);
            this.lue_WcCodeT.TabIndex = 0;
            this.lue_WcCodeT.EditValueChanged += new System.EventHandler(this.lue_WcCode_EditValueChanged);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(2, 28);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl2);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.panelControl4);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1079, 617);
            this.splitContainerControl1.SplitterPosition = 353;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "选择";
            this.gridColumn3.FieldName = "IsSelect";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 36;
            // 
            // frmManuDispatch_m
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1081, 670);
            this.Controls.Add(this.splitContainerControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "frmManuDispatch_m";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.StatusToolExecRecordAndTimeMsg_Visible = true;
            this.StatusToolExecRecordSTMsg_Visible = true;
            this.StatusToolHotKeyMsg_Visible = true;
            this.Text = "车间派工";
            this.ToolAddVisible = true;
            this.ToolCancelVisible = true;
            this.ToolDelVisible = true;
            this.ToolEditVisible = true;
            this.ToolExportExcelVisible = true;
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
            this.FormCloseEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmManuDispatch_m_FormCloseEvent);
            this.Load += new EventHandler(this.frmWorkTime_m_Load);
            this.FormSaveEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmWorkTime_m_FormSaveEvent);
            this.FormExportExcelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmManuDispatch_m_FormExportExcelEvent);
            this.Controls.SetChildIndex(this.PAN_HeadRegion, 0);
            this.Controls.SetChildIndex(this.Trvw_Navigation, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.XTBC_OptRegion, 0);
            this.Controls.SetChildIndex(this.splitContainerControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.manuDispatch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WsId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_EmpId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_CoQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrevious.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_EdgeMaterialWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DeviceWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BlankCastsWeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsSettlement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WsNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Qty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Spec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WedgeAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Duedate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Angle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Size.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DrawingNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ClientNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DpNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_DelayNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_MdDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_MdDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_FactFinish.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_FactFinish.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PlateNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_Memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_GageFinish.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_GageFinish.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WcCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MdNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ck_Settlement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WcCodeT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 成员变量

        /// <summary>
        /// Result of the edit-licence check. It is recomputed each time ProcessPopedom runs, which
        /// includes every focus change in the plate list.
        /// </summary>
        private bool allowEdit = false;                 //是否允许维护
        /// <summary>
        /// One find dialog is created with the form and reused by every search. Its No property is
        /// read again after each ShowDialog.
        /// </summary>
        private frmManuDispatchFind frmFind = new frmManuDispatchFind();
        /// <summary>
        /// Detail lines captured by the copy menu item. It is null until the first copy, and paste
        /// does nothing while it is null.
        /// </summary>
        private System.Data.DataTable _CopyData = null;//复制数据
        /// <summary>
        /// Work-centre code in effect when the lines were copied. Paste compares it with the
        /// current lue_WcCodeT value as text.
        /// </summary>
        private string _TempWcCode = string.Empty;
        #endregion

        #region 成员属性
        public string TempWcCode
        {
            get { return _TempWcCode; }
            set { _TempWcCode = value; }
        }
        /// <summary>
        /// Public, so copied lines can also be read or set from outside the form. Paste uses
        /// whatever table is stored here, provided it has the WsId, EmpId, PcDate, RcDate, CoQty
        /// and Note columns.
        /// </summary>
        public DataTable CopyData
        {
            get
            {
                return _CopyData;
            }

            set
            {
                _CopyData = value;
            }
        }
        #endregion

        #region 构造函数
        public frmManuDispatch_m()
            : base()
        {
            // Builds the controls only. Data, lookups, rights and binding managers are set up
            // later in the Load handler.
            InitializeComponent();
        }
        #endregion
        /// <summary>
        /// Number of the current header, used by Cancel to reload it. GetData stores it with quotes
        /// doubled, while SetReadOnly(false) stores the raw text. It stays empty until a header has
        /// been loaded, and Cancel then skips the reload.
        /// </summary>
        private string MdNo = string.Empty;
        /// <summary>
        /// 窗体载入时加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWorkTime_m_Load(object sender, EventArgs e)
        {
            // The data helper needs this connection string before any delete or save can run
            // through it.
            FormDalTool.DBConnString = PMModules.DbConnectionString;
            ProcessPopedom();
            // The designer made print and its separator visible. They are hidden again here, so
            // the empty print handler is never offered.
            ToolPrintVisible = ToolSeparatorThreeVisible = false;
            // Binding the lookups selects the first work centre. That loads the plate list and may
            // run FocusedRowChanged before the binding managers below exist, a path that does not
            // use them.
            BindCmd();

            this.CurrManuDispatch_m = this.BindingContext[this.manuDispatch1, "ManuDispatch_m"];//获取绑定到数据源的 BindingManagerBase 
            this.CurrManuDispatch_d = this.BindingContext[this.manuDispatch1, "ManuDispatch_d"];

            Commonality.ClearFoot(this);    //操作定位按钮清除
            // "WHERE 1=2" returns no rows. It leaves the typed tables empty, and the form starts
            // with nothing shown.
            GetData(" WHERE 1=2 ");
            // Besides locking the editors, this reloads the plate list a second time when a centre
            // is selected, since the read-only branch of SetReadOnly always requeries.
            SetReadOnly(true);
        }
        /// <summary>
        /// 权限设置
        /// </summary>
        private void ProcessPopedom()
        {
            //维护权限
            allowEdit = PMModules.Censor.License(ModuleIdEnum.车间派工模块, ModulePopedomEnum.可编辑);
            // allowEdit is refreshed on each call. The edit bar is restricted only when the
            // licence check fails, and nothing here undoes an earlier restriction.
            if (!allowEdit)
            {
                Commonality.ProcessPopedomEditBar(this);
            }
        }
        /// <summary>
        /// 绑定相关代码值
        /// </summary>
        private void BindCmd()
        {
            // The header lookup and the list-panel lookup are filled by the same helper. Their
            // value lists match, so copying lue_WcCodeT.EditValue into lue_WcCode during add finds
            // the same entry.
            CommonOper.BindPopedomWorkcentreCmd(ref lue_WcCode);
            CommonOper.BindPopedomWorkcentreCmd(ref lue_WcCodeT);
            // Selecting the first centre fires EditValueChanged, which fills the plate list and
            // the step and worker lookups.
            if (lue_WcCodeT.Properties.DataSource != null)
            {
                lue_WcCodeT.ItemIndex = 0;
            }

        }
        /// <summary>
        /// 加载加工单条款
        /// </summary>
        /// <param name="PlateNo">盘号</param>
        private void LoadWorkshees(string PlateNo)
        {
            // Plate numbers come from two sources joined by UNION: split plates from BreakPlate_d,
            // and a made-up number WsNo + "-B" + BatchNum for every ManuPlan row. For example,
            // WsNo "W01" with BatchNum 3 gives "W01-B3". Size is "W*H*L" with each part cast to
            // real, followed by OtherSize. It is empty when all three are null or zero, e.g. 10,
            // 0, 2.5 gives "10*0*2.5".
            string StrSql = @"SELECT W.WsNo,W.Spec,W.ProductName,C.ClientNo,
                            (CASE WHEN (ISNULL(Width,0)+ISNULL(Height,0)+ISNULL(Length,0)) = 0 THEN '' ELSE convert(varchar,ISNULL(cast( Width as real ),'0'))+'*'+convert(varchar,ISNULL(cast(Height as real),'0'))+'*'+convert(varchar,ISNULL(cast(Length as real),'0')) END)+dbo.nuorba(OtherSize,'') [Size],
                            case when isnull(W.Theta,0)=0 and isnull(W.Phi,0)=0 then W.OtherAngle else 'θ='+cast(W.Theta as varchar)+'°,Ф='+cast(W.Phi as varchar)+'°'+isnull(W.OtherAngle,'') END  Angle,
                            W.WedgeAngle,W.DrawingNo,W.Memo,W.Duedate,W.Qty FROM dbo.ManuPlan P
                            LEFT JOIN dbo.Worksheet W ON P.WsNo=W.WsNo
                            LEFT JOIN dbo.ClientOrder C ON C.OrderNo=W.OrderNo
                            LEFT JOIN (SELECT M.PpNo,D.PlateNo FROM dbo.BreakPlate_d D
                            LEFT JOIN  dbo.BreakPlate_m M ON M.BrpId=D.BrpId
                            LEFT JOIN dbo.ManuPlan P ON M.PpNo=P.PpNo
                            union
                            SELECT PpNo,WfNo FROM 
                            (
                            SELECT PpNo,
                            LTRIM(RTRIM(WsNo)) + '-B' + CAST(BatchNum AS VARCHAR) WfNo
                            FROM dbo.ManuPlan) t ) Temp ON P.PpNo=Temp.PpNo
                            WHERE Temp.PlateNo=@PlateNo";
            // The plate number is passed as a parameter, so quotes in it need no escaping. An
            // empty plate number finds no worksheet, and the group is blanked below.
            DataTable dtWS = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, StrSql, new SqlParameter[] { new SqlParameter("@PlateNo", PlateNo) });

            // Only the first matching row is shown. When nothing matches, every text editor in the
            // order-info group is blanked instead. This includes txt_WsNo, because ButtonEdit
            // derives from TextEdit.
            if (dtWS.Rows.Count > 0)
            {
                // DBNull values become empty text through ToString, so missing worksheet fields
                // show as blank boxes. If a plate matches several worksheet rows, the later rows
                // are ignored.
                txt_WsNo.Text = dtWS.Rows[0]["WsNo"].ToString().Trim();
                txt_Spec.Text = dtWS.Rows[0]["Spec"].ToString().Trim();
                txt_WedgeAngle.Text = dtWS.Rows[0]["WedgeAngle"].ToString().Trim();
                txt_Size.Text = dtWS.Rows[0]["Size"].ToString().Trim();
                txt_ProductName.Text = dtWS.Rows[0]["ProductName"].ToString().Trim();
                txt_ClientNo.Text = dtWS.Rows[0]["ClientNo"].ToString().Trim();
                txt_Angle.Text = dtWS.Rows[0]["Angle"].ToString().Trim();
                txt_Memo.Text = dtWS.Rows[0]["Memo"].ToString().Trim();
                txt_Duedate.Text = dtWS.Rows[0]["Duedate"].ToString().Trim();
                txt_Qty.Text = dtWS.Rows[0]["Qty"].ToString().Trim();
            }
            else
            {
                // Only direct children of groupControl1 are visited. The type test skips labels
                // and keeps every TextEdit-derived editor.
                foreach (Control ctlAssay in groupControl1.Controls)
                {
                    if (ctlAssay is DevExpress.XtraEditors.TextEdit)
                    {
                        DevExpress.XtraEditors.TextEdit txtAssay = ctlAssay as DevExpress.XtraEditors.TextEdit;
                        txtAssay.Text = string.Empty;
                    }
                }
            }
            // The grade figures are looked up only when the first dispatch header row carries an
            // MgId. Without one, the grade boxes are left as they were.
            if (manuDispatch1.Tables["ManuDispatch_m"].Rows.Count < 1 || manuDispatch1.Tables["ManuDispatch_m"].Rows[0]["MgId"].ToString().Trim().Equals(""))
            {
            }else{
                // Each column sums ProductQc_d.Qty for one Level of the quality check: 0=A, 1=B,
                // 2=BM, 3=T, 4=CP, 5=C, 6=N. A level with no rows comes back as NULL and shows as
                // an empty box.
                string sql = @" SELECT
                    CAST((SELECT SUM(ISNULL(td.Qty,0)) FROM ProductQc_d td WHERE td.QcNo = pqm.QcNo and [Level] = 0) AS REAL) as A,
                    CAST((SELECT SUM(ISNULL(td.Qty,0)) FROM ProductQc_d td WHERE td.QcNo = pqm.QcNo and [Level] = 1) AS REAL) as B,
                    CAST((SELECT SUM(ISNULL(td.Qty,0)) FROM ProductQc_d td WHERE td.QcNo = pqm.QcNo and [Level] = 2) AS REAL) as BM,
                    CAST((SELECT SUM(ISNULL(td.Qty,0)) FROM ProductQc_d td WHERE td.QcNo = pqm.QcNo and [Level] = 3) AS REAL) as T,
                    CAST((SELECT SUM(ISNULL(td.Qty,0)) FROM ProductQc_d td WHERE td.QcNo = pqm.QcNo and [Level] = 4) AS REAL) as CP,
                    CAST((SELECT SUM(ISNULL(td.Qty,0)) FROM ProductQc_d td WHERE td.QcNo = pqm.QcNo and [Level] = 5) AS REAL) as C,
                    CAST((SELECT SUM(ISNULL(td.Qty,0)) FROM ProductQc_d td WHERE td.QcNo = pqm.QcNo and [Level] = 6) AS REAL) as N,
                    CAST(pqm.Previous AS REAL) Previous
                    FROM dbo.ProductQc_m pqm,dbo.ManuDispatch_m mm WHERE pqm.MgId = mm.MgId AND mm.MgId = @MgId";
                // MgId is read from the first header row and passed as a string parameter. The
                // join with ManuDispatch_m means a header not yet saved finds no row, even when a
                // quality check exists for that MgId, and the boxes are then cleared.
                DataTable dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sql, new SqlParameter[] { new SqlParameter("@MgId", manuDispatch1.Tables["ManuDispatch_m"].Rows[0]["MgId"].ToString().Trim()) });
                // If several quality-check headers share the MgId, only the first returned row
                // fills the boxes.
                if (dt.Rows.Count > 0)
                {
                    txtA.Text = dt.Rows[0]["A"].ToString().Trim();
                    txtB.Text = dt.Rows[0]["B"].ToString().Trim();
                    txtBM.Text = dt.Rows[0]["BM"].ToString().Trim();
                    txtT.Text = dt.Rows[0]["T"].ToString().Trim();
                    txtCP.Text = dt.Rows[0]["CP"].ToString().Trim();
                    txtC.Text = dt.Rows[0]["C"].ToString().Trim();
                    txtN.Text = dt.Rows[0]["N"].ToString().Trim();
                    txtPrevious.Text = dt.Rows[0]["Previous"].ToString().Trim();
                }else{
                    // No quality-check header means all eight grade boxes are cleared at once by
                    // the chained assignment.
                    txtA.Text = txtB.Text = txtBM.Text = txtT.Text = txtCP.Text = txtC.Text = txtN.Text = txtPrevious.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// 获取派工的数据
        /// </summary>
        /// <param name="StrSql">SQL条件</param>
        private void GetPlANData(string StrSql)
        {
            // The finished query is built by string formatting with the argument placed as given.
            // Callers double single quotes in any centre code they pass, as every call in this
            // form does.
            string SQL = string.Empty;
            // The argument means different things in the two modes, and callers must match. With
            // "unsettled" checked it is a bare work-centre code placed inside quotes. Otherwise it
            // is an SQL fragment appended after "vb.IsChild=0", e.g. " AND IWcCode ='X' ". An
            // empty string in unsettled mode therefore matches WcCode = ''.
            if (ck_Settlement.Checked)
            {
                //满足查询条件
                SQL = string.Format(@" SELECT distinct RTRIM(PlateNo) PlateNo,CONVERT(BIT,1) Already,MgId,NULL InceptQty,
                                    (SELECT top 1 emp.EmpName FROM 
                                    dbo.ManuDispatch_d mdd 
                                    LEFT JOIN dbo.Employee emp on emp.EmpId=mdd.EmpId
                                    WHERE mdd.MdNo = MM.MdNo ORDER BY Mddd DESC
                                    )
                                    EMP,NULL Priority,NULL EndDate FROM dbo.ManuDispatch_d DD,dbo.ManuDispatch_m MM
                                    WHERE DD.MdNo = MM.MdNo AND ISNULL(IsSettlement,0) = 0 AND WcCode = '{0}' ", StrSql);
            }
            else
            {
                // Already is true when the latest confirmed transfer (MAX MgId) of this plate into
                // this centre already has a dispatch header with a plate number. Sorting by
                // Already ascending lists plates still waiting for dispatch first.
                SQL = string.Format(@" SELECT 
                                    RTRIM(vpp.PlateNo) PlateNo,
                                    CASE WHEN Exists(
                                    SELECT 1 FROM (SELECT MAX(MgId) as MgId FROM vw_PSDisplace where IsConfirm = '1' and IWcCode =vpp.IWcCode and PlateNo=vpp.PlateNo) temp,ManuDispatch_m mm where temp.MgId=mm.MgId and Isnull(mm.PlateNo,'')!=''
                                    ) THEN CONVERT(BIT,1) ELSE CONVERT(BIT,0) END AS Already,(SELECT MAX(MgId) as MgId FROM vw_PSDisplace where IsConfirm = '1' and IWcCode =vpp.IWcCode and PlateNo=vpp.PlateNo) as MgId,vpp.InceptQty
                                    ,(SELECT top 1 emp.EmpName FROM 
                                    dbo.ManuDispatch_d mdd 
                                    LEFT JOIN dbo.ManuDispatch_m mdm on mdm.MdNo=mdd.MdNo
                                    LEFT JOIN dbo.Employee emp on emp.EmpId=mdd.EmpId
                                    WHERE mdm.PlateNo=vpp.PlateNo and mdm.MgId = (SELECT MAX(MgId) FROM vw_PSDisplace where IsConfirm = '1' and IWcCode =vpp.IWcCode and PlateNo=mdm.PlateNo)
                                    ORDER BY mdd.Mddd desc) AS EMP,(SELECT Priority FROM dbo.vw_ValidBreakPlate WHERE PlateNo = vpp.PlateNo ) Priority,
                                    ( SELECT EndDate FROM dbo.ManuSchedule WHERE SchId = vpp.SchId  ) EndDate
                                    FROM vw_PlatePlace vpp
                                    LEFT JOIN dbo.vw_ValidBreakPlate vb ON vb.PlateNo = vpp.PlateNo
                                    WHERE vb.IsChild=0 {0} ORDER BY Already ASC ", StrSql);
            }
            // The grid is rebound to a fresh table each time, so its focused row resets and
            // FocusedRowChanged runs again.
            DataTable dtNoMgId = EvveRen.ManuManage.SqlHelper.ExecuteDataTable(EvveRen.ManuManage.PMModules.DbConnectionString, CommandType.Text, SQL);
            // The list grid binds its columns by field name. Both query forms must therefore
            // return PlateNo, Already, MgId, InceptQty, EMP, Priority and EndDate, which the
            // unsettled form does by selecting NULL for the last ones.
            gridControl2.DataSource = dtNoMgId;
        }
        /// <summary>
        /// 载入派工信息资料
        /// </summary>
        /// <param name="SQL">SQL条件</param>
        private void GetData(string SQL)
        {
            //主信息
            string strCmdTextm = @" SELECT MdNo, MdDate, RTRIM(WcCode) WcCode,DpNum,RTRIM(PlateNo) PlateNo, GageFinish, FactFinish, DelayNote, Memo,MgId, IsSettlement, BlankCastsWeight, EdgeMaterialWeight, DeviceWeight FROM dbo.ManuDispatch_m  " + SQL;
            // The typed tables are filled in place, so the editors and gridControl1, bound to
            // manuDispatch1, show the new rows without being rebound.
            DataTable dtm = manuDispatch1.Tables["ManuDispatch_m"];
            DataTable dtd = manuDispatch1.Tables["ManuDispatch_d"];
            // The condition is appended unchanged after the FROM clause. Callers pass a full WHERE
            // clause, for example " WHERE MdNo = '...' ", with quotes doubled in the values they
            // embed.
            SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtm, CommandType.Text, strCmdTextm);
            // Detail lines are loaded only for the first header row. A condition matching several
            // headers still shows the details of one.
            if (dtm.Rows.Count > 0)
            {
                // When nothing matches, this flag keeps its previous value here. FocusedRowChanged
                // sets it for the focused plate.
                ExistOptRecord = true;
                // The number is kept with quotes doubled because it goes straight into the detail
                // query. Cancel doubles quotes again when reloading.
                MdNo = dtm.Rows[0]["MdNo"].ToString().Trim().Replace("'","''");
                string strCmdTextd = @" SELECT Mddd, MdNo,(SELECT RTRIM(WsName) WsName FROM Workstage WHERE Workstage.WsId= ManuDispatch_d.WsId ) WsName, WsId,RTRIM((select WsName from Workstage WHERE Workstage.WsId = ManuDispatch_d.WsId )) WsName, WsId, EmpId, PcDate, RcDate, CoQty, Note,ActualHours FROM dbo.ManuDispatch_d WHERE MdNo ='"+MdNo+"' ";
                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtd, CommandType.Text, strCmdTextd);
            }
            else
            {
                // No header matched, so the detail table is refilled empty and does not keep lines
                // from the previous order.
                string strCmdTextd = @" SELECT Mddd, MdNo,(SELECT RTRIM(WsName) WsName FROM Workstage WHERE Workstage.WsId= ManuDispatch_d.WsId ) WsName, WsId,RTRIM((select WsName from Workstage WHERE Workstage.WsId = ManuDispatch_d.WsId )) WsName, WsId, EmpId, PcDate, RcDate, CoQty, Note,ActualHours FROM dbo.ManuDispatch_d WHERE 1=2 ";
                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtd, CommandType.Text, strCmdTextd);
            }
        }
        /// <summary>
        /// 是否只读
        /// </summary>
        /// <param name="IsSet"></param>
        private void SetReadOnly(bool IsSet)
        {
            // Only these header editors follow the mode. The number, work centre, plate number and
            // dispatch count stay read-only in both modes, as set in the designer.
            date_MdDate.Properties.ReadOnly = IsSet;
            date_GageFinish.Properties.ReadOnly = IsSet;
            date_FactFinish.Properties.ReadOnly = IsSet;
            ck_IsSettlement.Properties.ReadOnly = IsSet;
            txt_BlankCastsWeight.Properties.ReadOnly = IsSet;
            txt_EdgeMaterialWeight.Properties.ReadOnly = IsSet;
            txt_DeviceWeight.Properties.ReadOnly = IsSet;
            memo_DelayNote.Properties.ReadOnly = IsSet;
            memo_Memo.Properties.ReadOnly = IsSet;
            // The paste menu item works only in edit mode, while copy stays enabled in both modes.
            toolStripMenuItem2.Enabled = !IsSet;
            // The plate list is usable only while read-only. This keeps the focused plate fixed
            // during add or edit.
            panelControl2.Enabled = IsSet;
            if (!IsSet)
            {
                // In edit mode the detail grid becomes editable and shows its embedded navigator,
                // which is how lines are added and removed.
                gridView1.OptionsBehavior.Editable = true;
                gridControl1.UseEmbeddedNavigator = true;
                //派工单盘号释放
                if (manuDispatch1.Tables["ManuDispatch_m"].Rows.Count > 0)
                {
                    // During add this runs before the new row replaces the old one. MdNo therefore
                    // keeps the number of the record shown before Add, so Cancel can return to it.
                    MdNo = manuDispatch1.Tables["ManuDispatch_m"].Rows[0]["MdNo"].ToString().Trim();
                }
            }
            else
            {
                // Browse mode locks the detail grid and hides its navigator, so lines change only
                // between Add or Edit and Save or Cancel.
                gridView1.OptionsBehavior.Editable = false;
                gridControl1.UseEmbeddedNavigator = false;
                // Leaving edit mode reloads the plate list, so Already flags reflect the record
                // just saved.
                if (!lue_WcCodeT.Text.Trim().Equals(""))
                {
                    if (ck_Settlement.Checked)
                    {
                        // Unsettled mode passes the bare code and normal mode a full AND clause,
                        // matching the two meanings in GetPlANData.
                        GetPlANData(lue_WcCodeT.EditValue.ToString().Replace("'", "''"));
                    }
                    else
                    {
                        GetPlANData(" and IWcCode = '" + lue_WcCodeT.EditValue.ToString().Trim().Replace("'", "''") + "' ");                        
                    }
                }
            }
        }
        private void frmWorkTime_m_FormAddEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // Runs while the previous record is still loaded. The detail grid is unlocked and MdNo
            // is kept before the tables are cleared below.
            SetReadOnly(false);
            CurrRecStatusEnum = BaseLibary.BaseDefine.BaseEnum.RecordStatus.New;
            DataRow drNewOpt = manuDispatch1.Tables["ManuDispatch_m"].NewRow();
            // Placeholder only. On save the generated number replaces it, because IsCreateNo is
            // set in New mode.
            drNewOpt["MdNo"] = "单号自动生成";
            // The dispatch date defaults to today's date with no time part, and it stays editable
            // before saving.
            drNewOpt["MdDate"] = DateTime.Today;
            // The header's work centre is taken from the centre chosen in the list panel, not from
            // lue_WcCode, which is read-only.
            drNewOpt["WcCode"] = lue_WcCodeT.EditValue == null ? string.Empty : lue_WcCodeT.EditValue;
            // Without a focused plate, the new header has no plate, transfer id or count.
            // CheckInput later refuses the save because the plate number is empty.
            if(gridView2.GetFocusedDataRow() != null)
            {
                drNewOpt["PlateNo"] = gridView2.GetFocusedDataRow()["PlateNo"].ToString().Trim();
                // The transfer id is written as trimmed text, and the typed column converts it on
                // assignment.
                drNewOpt["MgId"] = gridView2.GetFocusedDataRow()["MgId"].ToString().Trim();
                // Same rule as in FocusedRowChanged: one more than the highest DpNum already
                // stored for this plate. For example, a highest value of 4 gives 5. The aggregate
                // query always returns exactly one row.
                drNewOpt["DpNum"] = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, "SELECT isnull(MAX(DpNum),0)+1 DpNum FROM  dbo.ManuDispatch_m where PlateNo= @PlateNo ", new SqlParameter[] { new SqlParameter("@PlateNo", drNewOpt["PlateNo"]) }).Rows[0]["DpNum"];
            }
            // Both tables are emptied before the new row is added, so the save writes a single
            // header.
            manuDispatch1.Tables["ManuDispatch_m"].Rows.Clear();
            // Clear removes the rows outright instead of marking them deleted, so the records they
            // were loaded from are not touched on save.
            manuDispatch1.Tables["ManuDispatch_d"].Rows.Clear();
            // After the clear this is the only header row, and the bound editors move to it.
            manuDispatch1.Tables["ManuDispatch_m"].Rows.Add(drNewOpt);
            manuDispatch1.Tables["ManuDispatch_d"].BeginInit();
        }
        private void frmWorkTime_m_FormEditEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // Edit needs a loaded header. With none, a message is shown and the mode switch is
            // cancelled.
            if (manuDispatch1.Tables["ManuDispatch_m"].Rows.Count > 0)
            {
                SetReadOnly(false);
                manuDispatch1.Tables["ManuDispatch_m"].BeginInit();
            }
            else
            {
                MessageBox.Show("没有可编辑数据！");
                // Setting Cancel keeps the base form from entering edit mode.
                e.Cancel = true;
                return;
            }
        }
        private void frmWorkTime_m_FormDelEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // With no header loaded, nothing is deleted and the base form is told to stop.
            if (manuDispatch1.Tables["ManuDispatch_m"].Rows.Count < 1)
            {
                e.Cancel = true;
                MessageBox.Show("没有可删除数据！");
                return;
            }
            // The second button, Cancel, is the default, so pressing Enter keeps the record.
            if (MessageBox.Show("确认删除当前记录？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            // Passed by reference to the helper, which can fill it when the statement fails. Its
            // text is not shown here.
            string errInfo=string.Empty;
            //载入参数SQL语句
            string[] strSqls = new string[2];
            // Only the header delete statement is set. The second slot is passed as null.
            strSqls[0] = " delete ManuDispatch_m WHERE MdNo='" + manuDispatch1.Tables["ManuDispatch_m"].Rows[0]["MdNo"].ToString().Replace("'", "''") + "'";
            // On failure, Cancel is set and the record stays on screen unchanged.
            if (FormDalTool.ExecstrSqls(strSqls, PMModules.DbConnectionString, ref errInfo))
            {
                // A successful delete empties both tables with a query that returns no rows.
                GetData(" WHERE 1=2 ");
                // An empty argument drops the work-centre filter in the normal mode. In unsettled
                // mode it matches WcCode = ''.
                SetReadOnly(true);

            }
            else
            {
                e.Cancel = true;
            }
        }
        private void frmWorkTime_m_FormSaveEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // Commits the detail row being typed first. If that row fails validation, the save
            // stops before anything is written.
            if (!gridView1.UpdateCurrentRow())
            {
                // Cancel keeps the form in edit mode so the invalid line can be corrected.
                e.Cancel = true; return;
            }
            // CheckInput returns true when there is an error.
            if (CheckInput())
            {
                e.Cancel = true;
                return;
            }
            // Ends pending binding edits, so values still in the editors reach the DataTables
            // before they are written.
            CurrManuDispatch_m.EndCurrentEdit();
            // Ends the edit on the detail list as well, so a line still being typed in a bound
            // editor is written into ManuDispatch_d.
            CurrManuDispatch_d.EndCurrentEdit();
            DataTable dt0 = manuDispatch1.Tables["ManuDispatch_m"];
            DataTable dt1 = manuDispatch1.Tables["ManuDispatch_d"];
            Hashtable htTables = new Hashtable();
            // One descriptor per table. The select text gives the column list, TB_Select gives the
            // rows to write, and keys 0 and 1 identify header and detail in the hashtable.
            UpdateTBSelsql selectSql0 = new UpdateTBSelsql();
            UpdateTBSelsql selectSql1 = new UpdateTBSelsql();
            // WHERE 1>2 returns no rows, so this query serves only as the table shape for the
            // update, limited to the listed header columns.
            selectSql0.strSelectTablesql = @" SELECT MdNo, MdDate, WcCode,DpNum, PlateNo, GageFinish, FactFinish, DelayNote, Memo,MgId,IsSettlement, BlankCastsWeight, EdgeMaterialWeight, DeviceWeight FROM dbo.ManuDispatch_m WHERE 1>2";
            selectSql0.TB_Select = dt0; 
            htTables.Add(0, selectSql0);
            if (this.CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.New)
            {
                // In new mode the header number is generated at save time into the MdNo column by
                // the SQL set below.
                selectSql0.IsCreateNo = true;
                selectSql0.strCreateNoColFieldNm = "MdNo";
                // The number is "MD-" + yyyymmdd + "-" + a 3-digit sequence, numbered from the
                // highest suffix of the same day. For example, if today's highest is "...-041",
                // the next is "...-042", and the first of the day is "-001". Past 999 the
                // RIGHT(...,3) cuts 1000 down to "000".
                selectSql0.strCreateNoSql = @"SELECT 'MD-'+CONVERT(char(8),GETDATE(),112)+'-'+ right('000'+ltrim(isnull(max(right(RTRIM(MdNo),3)),0)+1),3) FROM dbo.ManuDispatch_m  WHERE  MdNo LIKE 'MD-'+CONVERT(char(8),GETDATE(),112)+'%'";
                // New detail rows take the generated header number as their MdNo.
                selectSql1.IsSetNoValue = true;
                selectSql1.strCreateNoColFieldNm = "MdNo";
            }
            else
            {
                // In edit mode no number is generated. Instead each remaining line takes the
                // existing header number directly.
                foreach (DataRow row in manuDispatch1.Tables["ManuDispatch_d"].Rows)
                {
                    // On edit, every live detail row, including pasted ones, is tied to the header
                    // number. Deleted rows are skipped because their fields cannot be written.
                    if (row.RowState != DataRowState.Deleted) row["MdNo"] = manuDispatch1.Tables["ManuDispatch_m"].Rows[0]["MdNo"];
                }
            }
            // The detail update covers only these columns. The WsName columns loaded by GetData
            // for display are not written.
            selectSql1.strSelectTablesql = @" SELECT Mddd, MdNo, WsId, EmpId, PcDate, RcDate, CoQty, Note,ActualHours FROM dbo.ManuDispatch_d WHERE 1>2 ";
            selectSql1.TB_Select = dt1;
            htTables.Add(1, selectSql1);
            // Both tables are written through one call. On success the form returns to browse
            // mode, which also reloads the plate list.
            if (FormDalTool.AutoUpdateDataSet(htTables, PMModules.DbConnectionString))
            {
                CurrFormEditMode = BaseLibary.BaseDefine.BaseEnum.FormEditMode.Format;
                SetReadOnly(true);
            }
            else
            {
                // On failure the form stays in edit mode and the user's changes are kept in the
                // tables.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 保存时输入检查
        /// </summary>
        /// <returns></returns>
        private bool CheckInput()
        {
            // The flag collects every failed check, so all problems are marked in one pass instead
            // of stopping at the first.
            bool err = false;
            string errInfo = string.Empty;
            string errNos = string.Empty;
            // Setting ErrorText on a DevExpress editor marks it with an error icon whose tooltip
            // shows this text.
            if (lue_WcCode.Text == string.Empty) { lue_WcCode.ErrorText = "工作中心不允许为空！"; err = true; }
            // The plate number is trimmed first, so text made only of spaces also fails.
            if (txt_PlateNo.Text.Trim() == string.Empty) { txt_PlateNo.ErrorText = "盘号不允许为空！"; err = true; }
            // DefaultView leaves out deleted rows, so deleting every line fails this check.
            if (manuDispatch1.Tables["ManuDispatch_d"].DefaultView.Count < 1)
            {
                MessageBox.Show("至少需要一条转出明细！");
                err = true;
            }
            // A true result means at least one check failed, and the save handler then cancels.
            return err;
        }
        private void frmWorkTime_m_FormCancelEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // An invalid line being typed also blocks the cancel, and the form stays in edit mode.
            if (!gridView1.UpdateCurrentRow())
            {
                e.Cancel = true;
                return;
            }
            // Drops all unsaved changes in both tables. The header is then reloaded from the
            // database by the number kept in MdNo.
            manuDispatch1.RejectChanges();
            // After the tables are reverted, the binding managers drop any edit still open in the
            // editors.
            CurrManuDispatch_m.CancelCurrentEdit();
            CurrManuDispatch_d.CancelCurrentEdit();
            // Switching to read-only first also reloads the plate list. The header reload follows.
            SetReadOnly(true);
            // MdNo is empty until a header has been loaded. After a cancelled add it holds the
            // number of the record shown before Add.
            if (MdNo != string.Empty)
            {
                GetData(" WHERE MdNo = '" + MdNo.Replace("'", "''") + "'");
            }
        }

        private void frmWorkTime_m_FormSearchEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // The dialog is modal, and its chosen number is read only after it closes.
            frmFind.ShowDialog();
            // An empty number means nothing was chosen, and the current record stays as it is.
            if (frmFind.No != string.Empty)
            {
                GetData(" WHERE MdNo = '" + frmFind.No.Replace("'", "''") + "'");
            }
        }
        /// <summary>
        /// Does nothing. Load hides the print button.
        /// </summary>
        private void frmWorkTime_m_FormPrintEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
        }
        private void frmWorkTime_m_FormHelpEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
        }

        /// <summary>
        /// The base close handling is skipped, and the form closes directly.
        /// </summary>
        private void frmManuDispatch_m_FormCloseEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // Cancels the base handling and closes the form directly.
            e.Cancel = true;
            this.Close();
        }
        /// <summary>
        /// The export dialog opens modally on its own and is given nothing from the current record.
        /// </summary>
        private void frmManuDispatch_m_FormExportExcelEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            ManuDispatchExportExcel frmManuDispatchExportExcel = new ManuDispatchExportExcel();
            frmManuDispatchExportExcel.ShowDialog();
        }
        #region 事件处理
        /// <summary>
        /// Wired to lue_WcCodeT, the list-panel centre. It also runs from BindCmd when the first
        /// centre is selected at load.
        /// </summary>
        private void lue_WcCode_EditValueChanged(object sender, EventArgs e)
        {
            // The plate list is reloaded for the chosen centre.
            if (lue_WcCodeT.Text != string.Empty && lue_WcCodeT.EditValue != null)
            {
                // Unsettled mode passes the bare code, and normal mode passes a complete AND
                // clause such as " AND IWcCode ='X' ".
                if (ck_Settlement.Checked)
                {
                    GetPlANData(lue_WcCodeT.EditValue.ToString().Replace("'", "''"));
                }
                else
                {
                    GetPlANData(" AND IWcCode ='" + lue_WcCodeT.EditValue.ToString().Replace("'", "''") + "' ");
                }
                // In add mode, the new header's plate follows the row now focused in the reloaded
                // list.
                if (CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.New && gridView2.RowCount>0)
                {
                    txt_PlateNo.Text = gridView2.GetFocusedDataRow()["PlateNo"].ToString().Trim();
                }
                // Step and worker lookups are rebound to the selected work centre. Detail lines
                // show names only for steps and workers of that centre, which is why paste checks
                // the centre.
                CommonOper.BindCmd(ref lue_WsId, PMModules.DbConnectionString, "SELECT WsId,RTRIM(WsName) WsName  FROM dbo.Workstage WHERE WcCode='" + lue_WcCodeT.EditValue.ToString().Replace("'", "''") + "' ", "WsId", "WsName");
                // Worker lookup is limited to employees of the same centre through an AND clause
                // handed to the helper.
                CommonOper.BindPopedomEmpCmd(ref lue_EmpId, " AND WcCode = '" + lue_WcCodeT.EditValue.ToString().Replace("'", "''") + "' ");
            }
            else
            {
                // With no centre, the normal query lists plates of every centre, and unsettled
                // mode looks for an empty centre code.
                GetPlANData(string.Empty);
            }

            if (this.CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.New)
            {
                // During add, the header centre follows the list-panel centre.
                lue_WcCode.EditValue = lue_WcCodeT.EditValue;
            }
        }
        /// <summary>
        /// Wired to txt_PlateNo. Both branches call the same loader. An empty plate finds no
        /// worksheet, so the order fields are blanked.
        /// </summary>
        private void txt_PlateNo_EditValueChanged(object sender, EventArgs e)
        {
            // A change to the bound plate number, whether typed by code or set by navigation,
            // reloads the order and grade details.
            if (!txt_PlateNo.Text.Trim().Equals(""))
            {
                LoadWorkshees(txt_PlateNo.Text.Trim());
            }
            else
            {
                LoadWorkshees(string.Empty);
            }        
        }
        /// <summary>
        /// Runs on every focus move in the plate list, including the reset after GetPlANData
        /// rebinds the grid. What it does depends on whether the form is browsing (Format) or
        /// adding (New).
        /// </summary>
        private void gridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if (gridView2.GetFocusedDataRow() != null)
            {

                // Format is the browse mode. Focusing a plate that already has a dispatch loads
                // that order by plate and MgId and hides Add. A plate with no dispatch clears the
                // form and shows Add.
                if (Convert.ToBoolean(gridView2.GetFocusedDataRow()["Already"].ToString()))
                {
                    if (CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.Format)
                    {
                        // The dispatch is found by plate number and transfer id together. A plate
                        // dispatched again under a later transfer therefore loads the dispatch for
                        // the MgId shown in the list.
                        GetData(" WHERE PlateNo ='" + gridView2.GetFocusedDataRow()["PlateNo"].ToString().Replace("'", "''") + "' AND MgId = '" + gridView2.GetFocusedDataRow()["MgId"].ToString().Trim().Replace("'", "''") + "'");
                    }
                    ExistOptRecord = true;
                    if (CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.Format)
                    {
                        ToolAddVisible = false;
                    }
                    // Runs after ToolAddVisible is changed, so users without edit rights keep a
                    // restricted tool bar.
                    ProcessPopedom();
                }
                else
                {
                    if (CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.Format)
                    {
                        // While browsing, a plate without a dispatch shows an empty form.
                        GetData(" WHERE 1=2 ");
                    }
                    if (CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.New)
                    {
                        // Setting the text fires txt_PlateNo_EditValueChanged, which loads the
                        // worksheet and grade details for this plate.
                        txt_PlateNo.Text = gridView2.GetFocusedDataRow()["PlateNo"].ToString().Trim();
                        // The dispatch count is one more than the highest for this plate. Two
                        // earlier dispatches give 3, and none gives 1.
                        string sqldp = "SELECT isnull(MAX(DpNum),0)+1 DpNum FROM  dbo.ManuDispatch_m where PlateNo= @PlateNo ";
                        txt_DpNum.Text = EvveRen.ManuManage.SqlHelper.ExecuteDataTable(EvveRen.ManuManage.PMModules.DbConnectionString, CommandType.Text, sqldp, new SqlParameter[] { new SqlParameter("@PlateNo", txt_PlateNo.Text.Trim()) }).Rows[0]["DpNum"].ToString();
                        // The binding stores MgId in Tag, so the new header keeps the transfer
                        // line of the chosen plate.
                        txt_PlateNo.Tag = gridView2.GetFocusedDataRow()["MgId"];
                    }
                    ExistOptRecord = false;
                    if (CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.Format)
                    {
                        // While browsing, Add is offered only for plates that have no dispatch.
                        ToolAddVisible = true;
                    }
                    ProcessPopedom();
                }
                // New detail lines default their quantity to the plate's received quantity. In
                // unsettled mode this is NULL.
                manuDispatch1.Tables["ManuDispatch_d"].Columns["CoQty"].DefaultValue = gridView2.GetFocusedDataRow()["InceptQty"];
            }
            else{
                // With no focused row, for example an empty list, browse mode clears the form.
                if (CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.Format)
                {
                    GetData(" WHERE 1=2 ");
                }
            }
        }


        #endregion

        private void gridView1_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
        }

        /// <summary>
        /// Example: a row error that names the field CoQty is shown with the caption of colCoQty in
        /// its place.
        /// </summary>
        private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            string sErrorText = e.ErrorText;   //合并错误消息  
            // Database field names in the row error text are replaced by the column captions the
            // user sees.
            foreach (GridColumn Col in gridView1.Columns) //替换错误消息里的英文字段名  
            {
                // Plain substring matching is used, so a field name inside a longer word is
                // replaced as well.
                if (sErrorText.IndexOf(Col.FieldName) > -1)
                {
                    sErrorText = sErrorText.Replace(Col.FieldName, Col.Caption);
                }
            }//替换后的消息赋给消息属性完成替换  
            e.ErrorText = sErrorText;
        }

        private void gridView2_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Handles with no data row, such as the auto-filter row at the top of the list, are
            // skipped.
            if (gridView2.GetDataRow(e.RowHandle) != null)
            {
                // Plates that already have a dispatch are drawn in sky blue.
                if (Convert.ToBoolean(gridView2.GetDataRow(e.RowHandle)["Already"].ToString()))
                {
                    e.Appearance.BackColor = Color.SkyBlue;
                }
            }
        }
        /// <summary>
        /// 复制派工明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (manuDispatch1.Tables["ManuDispatch_d"]!=null)
            {
                // A full copy, so later edits to the current order do not change the clipboard
                // lines. The centre is stored for the paste check.
                CopyData = this.manuDispatch1.Tables["ManuDispatch_d"].Copy();
                // The centre is taken from lue_WcCodeT at copy time, not from the header's own
                // centre.
                TempWcCode = lue_WcCodeT.EditValue.ToString();
            }
        }
        /// <summary>
        /// 粘贴派工明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Nothing happens until a copy has been made.
            if ((CopyData != null))
            {
                // Pasting is only allowed into the same work centre the lines were copied from.
                if (!lue_WcCodeT.EditValue.ToString().Equals(TempWcCode))
                {
                    MessageBox.Show("复制的派工数据与当前选中工作中心不相符，不允许粘贴！");
                    return;
                }
                DataTable dt = manuDispatch1.Tables["ManuDispatch_d"];
                // Pasted lines are appended after any lines already in the order. Nothing is
                // replaced, so pasting twice doubles the lines.
                for (int i = 0; i < CopyData.Rows.Count; i++)
                {
                    // Mddd, MdNo and ActualHours are not copied. The new rows get their own id,
                    // take the header number on save and start with no hours.
                    DataRow dr = dt.NewRow();
                    dr["WsId"] = CopyData.Rows[i]["WsId"];
                    dr["EmpId"] = CopyData.Rows[i]["EmpId"];
                    dr["PcDate"] = CopyData.Rows[i]["PcDate"];
                    dr["RcDate"] = CopyData.Rows[i]["RcDate"];
                    dr["CoQty"] = CopyData.Rows[i]["CoQty"];
                    dr["Note"] = CopyData.Rows[i]["Note"];
                    dt.Rows.Add(dr);
                }
            }
        }

        private void txt_WsNo_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens the worksheet whose number LoadWorkshees placed in the box. An empty box
            // passes an empty number.
            PMModules.OpenWorksheetInfo(this, txt_WsNo.Text.Trim());
        }
        /// <summary>
        /// Wired to ck_Settlement. Switching modes reruns the list query for the current centre
        /// with the argument form that mode expects.
        /// </summary>
        private void checkEdit2_CheckedChanged(object sender, EventArgs e)
        {
            if (ck_Settlement.Checked)
            {
                GetPlANData(lue_WcCodeT.EditValue.ToString().Replace("'", "''"));
            }
            else
            {
                GetPlANData(" AND IWcCode ='" + lue_WcCodeT.EditValue.ToString().Replace("'", "''") + "' ");
            }
            // Redraws the list so the Already highlighting matches the new query.
            FormDalTool.RefreshDevGridViewRow(ref gridView2);
        }
    }
}
