/*
 * Edits one client order: a header row in the ClientOrder table and its lines in the Worksheet
 * table, both held in the typed dataset clientOrder1 that the header editors and the grid bind to.
 * The Load handler sets the connection, checks permissions, fills the lookups and calls
 * SetReadOnly(true), which loads data through GetData. The base form's toolbar events then drive
 * the rest. Add and Edit call SetReadOnly(false), Save validates with CheckInput and writes header
 * and line changes in one AutoUpdateDataSet call, Cancel rolls back and reloads, and Confirm
 * toggles the audit flag. The OrderNo field and the base form's CurrFormEditMode are the state
 * shared between these handlers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using BaseLibary.BaseForm;
using BaseLibary.BaseDefine;
using BaseLibary.DAL;
using EvveRen.ManuManage;
using EvveRen.Common;
using EvveRen.Base;
using DevExpress.XtraEditors.Controls;

namespace EvveRen.Comp
{
    /// <summary>
    /// The base class provides the toolbar, the Tool* visibility and caption properties,
    /// CurrFormEditMode and CurrRecStatusEnum. InitializeComponent attaches this form's handlers to
    /// the base class's FormXxxEvent events.
    /// </summary>
    public class frmClientOrder : EditBaseForm
    {
        #region Component Designer Generated Code
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.TextEdit txt_Salesman;
        private DevExpress.XtraEditors.LookUpEdit lue_OrderType;
        private DevExpress.XtraEditors.TextEdit txt_Freight;
        private DevExpress.XtraEditors.DateEdit date_OrderDate;
        private DevExpress.XtraEditors.TextEdit txt_ClientNo;
        private DevExpress.XtraEditors.CheckEdit ck_IsAudit;
        private DevExpress.XtraEditors.TextEdit txt_Accepter;

        /// <summary>
        /// Header editors bind to "ClientOrder.&lt;column&gt;", so they show the row the
        /// ClientOrder CurrencyManager points at. The grid binds to the "Worksheet" member of the
        /// same dataset.
        /// </summary>
        private EvveRen.Comp.DataSet.ClientOrder clientOrder1;
        /// <summary>
        /// Set in BindCmd from the form's BindingContext. Save and Confirm call EndCurrentEdit on
        /// it, and Cancel calls CancelCurrentEdit.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase CurrencyClientOrder;
        private DevExpress.XtraGrid.Columns.GridColumn colWsNo;
        private DevExpress.XtraGrid.Columns.GridColumn colOrderNo;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colIsReport;
        private DevExpress.XtraGrid.Columns.GridColumn colProductNo;
        private DevExpress.XtraGrid.Columns.GridColumn colProductName;
        private DevExpress.XtraGrid.Columns.GridColumn colClientProdName;
        private DevExpress.XtraGrid.Columns.GridColumn colDuedate;
        private DevExpress.XtraGrid.Columns.GridColumn colTheta;
        private DevExpress.XtraGrid.Columns.GridColumn colThetaPlus;
        private DevExpress.XtraGrid.Columns.GridColumn colThetaMinus;
        private DevExpress.XtraGrid.Columns.GridColumn colPhi;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiPlus;
        private DevExpress.XtraGrid.Columns.GridColumn colPhiMinus;
        private DevExpress.XtraGrid.Columns.GridColumn colWidth;
        private DevExpress.XtraGrid.Columns.GridColumn colWidthPlus;
        private DevExpress.XtraGrid.Columns.GridColumn colWidthMinus;
        private DevExpress.XtraGrid.Columns.GridColumn colHeight;
        private DevExpress.XtraGrid.Columns.GridColumn colHeightPlus;
        private DevExpress.XtraGrid.Columns.GridColumn colHeightMinus;
        private DevExpress.XtraGrid.Columns.GridColumn colLength;
        private DevExpress.XtraGrid.Columns.GridColumn colLengthPlus;
        private DevExpress.XtraGrid.Columns.GridColumn colLengthMinus;
        private DevExpress.XtraGrid.Columns.GridColumn colOtherAngle;
        private DevExpress.XtraGrid.Columns.GridColumn colOtherSize;
        private DevExpress.XtraGrid.Columns.GridColumn colSpec;
        private DevExpress.XtraGrid.Columns.GridColumn colDrawingNo;
        private DevExpress.XtraGrid.Columns.GridColumn colRefDrawingNo;
        private DevExpress.XtraGrid.Columns.GridColumn colWedgeAngle;
        private DevExpress.XtraGrid.Columns.GridColumn colSAndD;
        private DevExpress.XtraGrid.Columns.GridColumn colParallel;
        private DevExpress.XtraGrid.Columns.GridColumn colFlatness;
        private DevExpress.XtraGrid.Columns.GridColumn colSide1;
        private DevExpress.XtraGrid.Columns.GridColumn colSide2;
        private DevExpress.XtraGrid.Columns.GridColumn colSide3;
        private DevExpress.XtraGrid.Columns.GridColumn colSide4;
        private DevExpress.XtraGrid.Columns.GridColumn colSide5;
        private DevExpress.XtraGrid.Columns.GridColumn colSide6;
        private DevExpress.XtraGrid.Columns.GridColumn colCurvature;
        private DevExpress.XtraGrid.Columns.GridColumn colStuff;
        private DevExpress.XtraGrid.Columns.GridColumn colWavelength;
        /// <summary>
        /// Designer-created inside the components container with this form as its container
        /// control.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectStaff;
        /// <summary>
        /// The grid's CurrencyManager over the Worksheet table, obtained in BindCmd and used in the
        /// same way as the header manager.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase CurrencyWorksheet;
        /// <summary>
        /// Attached to the grid and holding the single delete-line item. SetReadOnly enables it
        /// only while the form is being edited.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private DevExpress.XtraGrid.Columns.GridColumn colCrystalId;
        /// <summary>
        /// A TextEdit bound to ClientOrder.OrderNo with MaxLength 30. Its Validating handler checks
        /// for duplicates, checks the length and normalises the number.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit btn_OrderNo;
        /// <summary>
        /// Registered in the grid's repository items. BindCmd fills it with rows from
        /// ProductCategory, using PrCaId as the value and CateName as the text.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_PrCaId;
        private DevExpress.XtraGrid.Columns.GridColumn colOutsource;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraGrid.Columns.GridColumn colMemo;
        private DevExpress.XtraGrid.Columns.GridColumn colGroovy;
        private DevExpress.XtraGrid.Columns.GridColumn colIsCoating;
        private DevExpress.XtraGrid.Columns.GridColumn colCoolCraftCard;
        private DevExpress.XtraGrid.Columns.GridColumn colCoatingCraftCard;
        private DevExpress.XtraGrid.Columns.GridColumn colBracket;
        private DevExpress.XtraGrid.Columns.GridColumn colClientCode;
        private DevExpress.XtraEditors.TextEdit txt_ClientPO;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn colPAndN;
        /// <summary>
        /// Editor for the Status column. BindCmd fills it with the three fixed status values, so
        /// the grid shows text instead of the stored number.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_Status;
        private DevExpress.XtraEditors.LookUpEdit lue_Auditor;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.MemoEdit memo_Memo;
        private DevExpress.XtraGrid.Columns.GridColumn colProcDemand;
        private DevExpress.XtraGrid.Columns.GridColumn colBakCraftCard;


        /// <summary>
        /// Only the components container is released here. base.Dispose then disposes the form and
        /// the controls it contains.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the data bindings, the Validating handler on the order
        /// number, the grid double-click, the context-menu click and all the base form events.
        /// Every grid column has AllowEdit set to false, so lines are changed through the detail
        /// form that opens on double-click, not in the cells.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClientOrder));
            this.btn_OrderNo = new DevExpress.XtraEditors.TextEdit();
            this.clientOrder1 = new EvveRen.Comp.DataSet.ClientOrder();
            this.ck_IsAudit = new DevExpress.XtraEditors.CheckEdit();
            this.txt_ClientNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Accepter = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_ClientPO = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.date_OrderDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Freight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.lue_OrderType = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Salesman = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWsNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_Status = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colOutsource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsReport = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCrystalId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientProdName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsCoating = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPAndN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDuedate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMemo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTheta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThetaPlus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThetaMinus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhiPlus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhiMinus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWidth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWidthPlus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWidthMinus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHeightPlus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHeightMinus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLengthPlus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLengthMinus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOtherAngle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOtherSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpec = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDrawingNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefDrawingNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWedgeAngle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSAndD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colParallel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFlatness = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSide1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSide2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSide3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSide4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSide5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSide6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurvature = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStuff = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWavelength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProcDemand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroovy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCoolCraftCard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBakCraftCard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCoatingCraftCard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBracket = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProjectStaff = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_PrCaId = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lue_Auditor = new DevExpress.XtraEditors.LookUpEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.memo_Memo = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
            this.XTBC_OptRegion.SuspendLayout();
            this.PAN_HeadRegion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_OrderNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientOrder1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsAudit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ClientNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Accepter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ClientPO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Freight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_OrderType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Salesman.Properties)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_PrCaId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Auditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memo_Memo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.Enabled = false;
            this.Trvw_Navigation.LineColor = System.Drawing.Color.Black;
            this.Trvw_Navigation.Location = new System.Drawing.Point(0, 196);
            this.Trvw_Navigation.Size = new System.Drawing.Size(1, 349);
            this.Trvw_Navigation.TabIndex = 4;
            this.Trvw_Navigation.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(1, 196);
            this.splitter1.Size = new System.Drawing.Size(1, 349);
            this.splitter1.Visible = false;
            // 
            // XTBC_OptRegion
            // 
            this.XTBC_OptRegion.Appearance.BackColor = System.Drawing.Color.White;
            this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
            this.XTBC_OptRegion.Location = new System.Drawing.Point(2, 196);
            this.XTBC_OptRegion.SelectedTabPage = this.xtraTabPage1;
            this.XTBC_OptRegion.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.XTBC_OptRegion.Size = new System.Drawing.Size(790, 349);
            this.XTBC_OptRegion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // PAN_HeadRegion
            // 
            this.PAN_HeadRegion.Controls.Add(this.panelControl1);
            this.PAN_HeadRegion.Size = new System.Drawing.Size(792, 168);
            // 
            // btn_OrderNo
            // 
            this.btn_OrderNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.clientOrder1, "ClientOrder.OrderNo", true));
            this.btn_OrderNo.Location = new System.Drawing.Point(79, 14);
            this.btn_OrderNo.Name = "btn_OrderNo";
            this.btn_OrderNo.Properties.MaxLength = 30;
            this.btn_OrderNo.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.btn_OrderNo_Properties_Validating);
            this.btn_OrderNo.Size = new System.Drawing.Size(152, 21);
            this.btn_OrderNo.TabIndex = 0;
            // 
            // clientOrder1
            // 
            this.clientOrder1.DataSetName = "ClientOrder";
            this.clientOrder1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ck_IsAudit
            // 
            this.ck_IsAudit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.clientOrder1, "ClientOrder.IsAudit", true));
            this.ck_IsAudit.Location = new System.Drawing.Point(81, 96);
            this.ck_IsAudit.Name = "ck_IsAudit";
            this.ck_IsAudit.Properties.Caption = "";
            this.ck_IsAudit.Size = new System.Drawing.Size(50, 19);
            this.ck_IsAudit.TabIndex = 8;
            // 
            // txt_ClientNo
            // 
            this.txt_ClientNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.clientOrder1, "ClientOrder.ClientNo", true));
            this.txt_ClientNo.Location = new System.Drawing.Point(344, 41);
            this.txt_ClientNo.Name = "txt_ClientNo";
            this.txt_ClientNo.Properties.MaxLength = 30;
            this.txt_ClientNo.Size = new System.Drawing.Size(152, 21);
            this.txt_ClientNo.TabIndex = 4;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(25, 98);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "是否审核";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(29, 17);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(44, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "订 单 号";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(290, 44);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "客户代码";
            // 
            // txt_Accepter
            // 
            this.txt_Accepter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.clientOrder1, "ClientOrder.Accepter", true));
            this.txt_Accepter.Location = new System.Drawing.Point(79, 41);
            this.txt_Accepter.Name = "txt_Accepter";
            this.txt_Accepter.Properties.MaxLength = 30;
            this.txt_Accepter.Size = new System.Drawing.Size(152, 21);
            this.txt_Accepter.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(29, 44);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "做 单 人";
            // 
            // txt_ClientPO
            // 
            this.txt_ClientPO.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.clientOrder1, "ClientOrder.ClientPO", true));
            this.txt_ClientPO.Location = new System.Drawing.Point(609, 41);
            this.txt_ClientPO.Name = "txt_ClientPO";
            this.txt_ClientPO.Properties.MaxLength = 30;
            this.txt_ClientPO.Size = new System.Drawing.Size(152, 21);
            this.txt_ClientPO.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(556, 44);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 14);
            this.labelControl1.TabIndex = 9;
            this.labelControl1.Text = "客户PO";
            // 
            // date_OrderDate
            // 
            this.date_OrderDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.clientOrder1, "ClientOrder.OrderDate", true));
            this.date_OrderDate.EditValue = null;
            this.date_OrderDate.Location = new System.Drawing.Point(344, 14);
            this.date_OrderDate.Name = "date_OrderDate";
            this.date_OrderDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_OrderDate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.date_OrderDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.date_OrderDate.Properties.EditFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.date_OrderDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.date_OrderDate.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm";
            this.date_OrderDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_OrderDate.Size = new System.Drawing.Size(152, 21);
            this.date_OrderDate.TabIndex = 1;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(290, 17);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 6;
            this.labelControl7.Text = "接单日期";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(294, 98);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(44, 14);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "审 核 人";
            // 
            // txt_Freight
            // 
            this.txt_Freight.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.clientOrder1, "ClientOrder.Freight", true));
            this.txt_Freight.Location = new System.Drawing.Point(79, 68);
            this.txt_Freight.Name = "txt_Freight";
            this.txt_Freight.Properties.MaxLength = 30;
            this.txt_Freight.Size = new System.Drawing.Size(152, 21);
            this.txt_Freight.TabIndex = 6;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(25, 71);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 14);
            this.labelControl8.TabIndex = 7;
            this.labelControl8.Text = "货运公司";
            // 
            // lue_OrderType
            // 
            this.lue_OrderType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.clientOrder1, "ClientOrder.OrderType", true));
            this.lue_OrderType.Location = new System.Drawing.Point(609, 14);
            this.lue_OrderType.Name = "lue_OrderType";
            this.lue_OrderType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_OrderType.Properties.NullText = "";
            this.lue_OrderType.Size = new System.Drawing.Size(152, 21);
            this.lue_OrderType.TabIndex = 2;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(548, 17);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(48, 14);
            this.labelControl12.TabIndex = 6;
            this.labelControl12.Text = "订单类型";
            // 
            // txt_Salesman
            // 
            this.txt_Salesman.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.clientOrder1, "ClientOrder.Salesman", true));
            this.txt_Salesman.Location = new System.Drawing.Point(344, 68);
            this.txt_Salesman.Name = "txt_Salesman";
            this.txt_Salesman.Properties.MaxLength = 30;
            this.txt_Salesman.Size = new System.Drawing.Size(152, 21);
            this.txt_Salesman.TabIndex = 7;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(294, 71);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(44, 14);
            this.labelControl11.TabIndex = 7;
            this.labelControl11.Text = "业 务 员";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(781, 340);
            this.xtraTabPage1.Text = "订单明细";
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl1.DataMember = "Worksheet";
            this.gridControl1.DataSource = this.clientOrder1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lue_PrCaId,
            this.lue_Status});
            this.gridControl1.Size = new System.Drawing.Size(781, 340);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {this.gridView1});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStrip1.Size = new System.Drawing.Size(131, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem1.Text = "删除选中行";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWsNo,
            this.colOrderNo,
            this.colStatus,
            this.colOutsource,
            this.colIsReport,
            this.colCrystalId,
            this.colProductNo,
            this.colProductName,
            this.colClientProdName,
            this.colClientCode,
            this.colIsCoating,
            this.colPAndN,
            this.colQty,
            this.colDuedate,
            this.colMemo,
            this.colTheta,
            this.colThetaPlus,
            this.colThetaMinus,
            this.colPhi,
            this.colPhiPlus,
            this.colPhiMinus,
            this.colWidth,
            this.colWidthPlus,
            this.colWidthMinus,
            this.colHeight,
            this.colHeightPlus,
            this.colHeightMinus,
            this.colLength,
            this.colLengthPlus,
            this.colLengthMinus,
            this.colOtherAngle,
            this.colOtherSize,
            this.colSpec,
            this.colDrawingNo,
            this.colRefDrawingNo,
            this.colWedgeAngle,
            this.colSAndD,
            this.colParallel,
            this.colFlatness,
            this.colSide1,
            this.colSide2,
            this.colSide3,
            this.colSide4,
            this.colSide5,
            this.colSide6,
            this.colCurvature,
            this.colStuff,
            this.colWavelength,
            this.colProcDemand,
            this.colGroovy,
            this.colCoolCraftCard,
            this.colBakCraftCard,
            this.colCoatingCraftCard,
            this.colBracket,
            this.colProjectStaff});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // colWsNo
            // 
            this.colWsNo.Caption = "加工单号";
            this.colWsNo.FieldName = "WsNo";
            this.colWsNo.Name = "colWsNo";
            this.colWsNo.OptionsColumn.AllowEdit = false;
            this.colWsNo.Visible = true;
            this.colWsNo.VisibleIndex = 0;
            this.colWsNo.Width = 93;
            // 
            // colOrderNo
            // 
            this.colOrderNo.Caption = "订单号";
            this.colOrderNo.FieldName = "OrderNo";
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.OptionsColumn.AllowEdit = false;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "状态";
            this.colStatus.ColumnEdit = this.lue_Status;
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.OptionsColumn.AllowEdit = false;
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 1;
            this.colStatus.Width = 45;
            // 
            // lue_Status
            // 
            this.lue_Status.AutoHeight = false;
            this.lue_Status.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Status.Name = "lue_Status";
            this.lue_Status.NullText = "";
            // 
            // colOutsource
            // 
            this.colOutsource.Caption = "外购选项";
            this.colOutsource.FieldName = "Outsource";
            this.colOutsource.Name = "colOutsource";
            this.colOutsource.OptionsColumn.AllowEdit = false;
            this.colOutsource.Visible = true;
            this.colOutsource.VisibleIndex = 2;
            // 
            // colIsReport
            // 
            this.colIsReport.Caption = "检测报告";
            this.colIsReport.FieldName = "IsReport";
            this.colIsReport.Name = "colIsReport";
            this.colIsReport.OptionsColumn.AllowEdit = false;
            this.colIsReport.Visible = true;
            this.colIsReport.VisibleIndex = 3;
            // 
            // colCrystalId
            // 
            this.colCrystalId.Caption = "晶体ID";
            this.colCrystalId.FieldName = "CrystalId";
            this.colCrystalId.Name = "colCrystalId";
            this.colCrystalId.OptionsColumn.AllowEdit = false;
            this.colCrystalId.Visible = true;
            this.colCrystalId.VisibleIndex = 4;
            // 
            // colProductNo
            // 
            this.colProductNo.Caption = "物料代码";
            this.colProductNo.FieldName = "ProductNo";
            this.colProductNo.Name = "colProductNo";
            this.colProductNo.OptionsColumn.AllowEdit = false;
            this.colProductNo.Visible = true;
            this.colProductNo.VisibleIndex = 5;
            // 
            // colProductName
            // 
            this.colProductName.Caption = "产品名称";
            this.colProductName.FieldName = "ProductName";
            this.colProductName.Name = "colProductName";
            this.colProductName.OptionsColumn.AllowEdit = false;
            this.colProductName.Visible = true;
            this.colProductName.VisibleIndex = 6;
            // 
            // colClientProdName
            // 
            this.colClientProdName.Caption = "客户品名";
            this.colClientProdName.FieldName = "ClientProdName";
            this.colClientProdName.Name = "colClientProdName";
            this.colClientProdName.OptionsColumn.AllowEdit = false;
            this.colClientProdName.Visible = true;
            this.colClientProdName.VisibleIndex = 7;
            // 
            // colClientCode
            // 
            this.colClientCode.Caption = "客户代号";
            this.colClientCode.FieldName = "ClientCode";
            this.colClientCode.Name = "colClientCode";
            this.colClientCode.OptionsColumn.AllowEdit = false;
            this.colClientCode.Visible = true;
            this.colClientCode.VisibleIndex = 8;
            // 
            // colIsCoating
            // 
            this.colIsCoating.Caption = "是否镀膜";
            this.colIsCoating.FieldName = "IsCoating";
            this.colIsCoating.Name = "colIsCoating";
            this.colIsCoating.OptionsColumn.AllowEdit = false;
            this.colIsCoating.Visible = true;
            this.colIsCoating.VisibleIndex = 9;
            // 
            // colPAndN
            // 
            this.colPAndN.Caption = "P/N";
            this.colPAndN.FieldName = "PAndN";
            this.colPAndN.Name = "colPAndN";
            this.colPAndN.OptionsColumn.AllowEdit = false;
            this.colPAndN.Visible = true;
            this.colPAndN.VisibleIndex = 10;
            // 
            // colQty
            // 
            this.colQty.Caption = "数量";
            this.colQty.DisplayFormat.FormatString = "#########.####";
            this.colQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowEdit = false;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 11;
            // 
            // colDuedate
            // 
            this.colDuedate.Caption = "交货日期";
            this.colDuedate.FieldName = "Duedate";
            this.colDuedate.Name = "colDuedate";
            this.colDuedate.OptionsColumn.AllowEdit = false;
            this.colDuedate.Visible = true;
            this.colDuedate.VisibleIndex = 12;
            // 
            // colMemo
            // 
            this.colMemo.Caption = "备注";
            this.colMemo.FieldName = "Memo";
            this.colMemo.Name = "colMemo";
            this.colMemo.OptionsColumn.AllowEdit = false;
            this.colMemo.Visible = true;
            this.colMemo.VisibleIndex = 13;
            this.colMemo.Width = 100;
            // 
            // colTheta
            // 
            this.colTheta.Caption = "θ";
            this.colTheta.DisplayFormat.FormatString = "#########.####";
            this.colTheta.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTheta.FieldName = "Theta";
            this.colTheta.Name = "colTheta";
            this.colTheta.OptionsColumn.AllowEdit = false;
            this.colTheta.Visible = true;
            this.colTheta.VisibleIndex = 14;
            // 
            // colThetaPlus
            // 
            this.colThetaPlus.Caption = "θ+";
            this.colThetaPlus.FieldName = "ThetaPlus";
            this.colThetaPlus.Name = "colThetaPlus";
            this.colThetaPlus.OptionsColumn.AllowEdit = false;
            this.colThetaPlus.Visible = true;
            this.colThetaPlus.VisibleIndex = 15;
            // 
            // colThetaMinus
            // 
            this.colThetaMinus.Caption = "θ-";
            this.colThetaMinus.FieldName = "ThetaMinus";
            this.colThetaMinus.Name = "colThetaMinus";
            this.colThetaMinus.OptionsColumn.AllowEdit = false;
            this.colThetaMinus.Visible = true;
            this.colThetaMinus.VisibleIndex = 16;
            // 
            // colPhi
            // 
            this.colPhi.Caption = "φ ";
            this.colPhi.DisplayFormat.FormatString = "#########.####";
            this.colPhi.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPhi.FieldName = "Phi";
            this.colPhi.Name = "colPhi";
            this.colPhi.OptionsColumn.AllowEdit = false;
            this.colPhi.Visible = true;
            this.colPhi.VisibleIndex = 17;
            // 
            // colPhiPlus
            // 
            this.colPhiPlus.Caption = "φ +";
            this.colPhiPlus.FieldName = "PhiPlus";
            this.colPhiPlus.Name = "colPhiPlus";
            this.colPhiPlus.OptionsColumn.AllowEdit = false;
            this.colPhiPlus.Visible = true;
            this.colPhiPlus.VisibleIndex = 18;
            // 
            // colPhiMinus
            // 
            this.colPhiMinus.Caption = "φ-";
            this.colPhiMinus.FieldName = "PhiMinus";
            this.colPhiMinus.Name = "colPhiMinus";
            this.colPhiMinus.OptionsColumn.AllowEdit = false;
            this.colPhiMinus.Visible = true;
            this.colPhiMinus.VisibleIndex = 19;
            // 
            // colWidth
            // 
            this.colWidth.Caption = "W";
            this.colWidth.DisplayFormat.FormatString = "#########.####";
            this.colWidth.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colWidth.FieldName = "Width";
            this.colWidth.Name = "colWidth";
            this.colWidth.OptionsColumn.AllowEdit = false;
            this.colWidth.Visible = true;
            this.colWidth.VisibleIndex = 20;
            // 
            // colWidthPlus
            // 
            this.colWidthPlus.Caption = "W+";
            this.colWidthPlus.FieldName = "WidthPlus";
            this.colWidthPlus.Name = "colWidthPlus";
            this.colWidthPlus.OptionsColumn.AllowEdit = false;
            this.colWidthPlus.Visible = true;
            this.colWidthPlus.VisibleIndex = 21;
            // 
            // colWidthMinus
            // 
            this.colWidthMinus.Caption = "W-";
            this.colWidthMinus.FieldName = "WidthMinus";
            this.colWidthMinus.Name = "colWidthMinus";
            this.colWidthMinus.OptionsColumn.AllowEdit = false;
            this.colWidthMinus.Visible = true;
            this.colWidthMinus.VisibleIndex = 22;
            // 
            // colHeight
            // 
            this.colHeight.Caption = "H";
            this.colHeight.DisplayFormat.FormatString = "#########.####";
            this.colHeight.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colHeight.FieldName = "Height";
            this.colHeight.Name = "colHeight";
            this.colHeight.OptionsColumn.AllowEdit = false;
            this.colHeight.Visible = true;
            this.colHeight.VisibleIndex = 23;
            // 
            // colHeightPlus
            // 
            this.colHeightPlus.Caption = "H+";
            this.colHeightPlus.FieldName = "HeightPlus";
            this.colHeightPlus.Name = "colHeightPlus";
            this.colHeightPlus.OptionsColumn.AllowEdit = false;
            this.colHeightPlus.Visible = true;
            this.colHeightPlus.VisibleIndex = 24;
            // 
            // colHeightMinus
            // 
            this.colHeightMinus.Caption = "H-";
            this.colHeightMinus.FieldName = "HeightMinus";
            this.colHeightMinus.Name = "colHeightMinus";
            this.colHeightMinus.OptionsColumn.AllowEdit = false;
            this.colHeightMinus.Visible = true;
            this.colHeightMinus.VisibleIndex = 25;
            // 
            // colLength
            // 
            this.colLength.Caption = "L";
            this.colLength.DisplayFormat.FormatString = "#########.####";
            this.colLength.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLength.FieldName = "Length";
            this.colLength.Name = "colLength";
            this.colLength.OptionsColumn.AllowEdit = false;
            this.colLength.Visible = true;
            this.colLength.VisibleIndex = 26;
            // 
            // colLengthPlus
            // 
            this.colLengthPlus.Caption = "L+";
            this.colLengthPlus.FieldName = "LengthPlus";
            this.colLengthPlus.Name = "colLengthPlus";
            this.colLengthPlus.OptionsColumn.AllowEdit = false;
            this.colLengthPlus.Visible = true;
            this.colLengthPlus.VisibleIndex = 27;
            // 
            // colLengthMinus
            // 
            this.colLengthMinus.Caption = "L-";
            this.colLengthMinus.FieldName = "LengthMinus";
            this.colLengthMinus.Name = "colLengthMinus";
            this.colLengthMinus.OptionsColumn.AllowEdit = false;
            this.colLengthMinus.Visible = true;
            this.colLengthMinus.VisibleIndex = 28;
            // 
            // colOtherAngle
            // 
            this.colOtherAngle.Caption = "其它角度";
            this.colOtherAngle.FieldName = "OtherAngle";
            this.colOtherAngle.Name = "colOtherAngle";
            this.colOtherAngle.OptionsColumn.AllowEdit = false;
            this.colOtherAngle.Visible = true;
            this.colOtherAngle.VisibleIndex = 29;
            // 
            // colOtherSize
            // 
            this.colOtherSize.Caption = "其它尺寸";
            this.colOtherSize.FieldName = "OtherSize";
            this.colOtherSize.Name = "colOtherSize";
            this.colOtherSize.OptionsColumn.AllowEdit = false;
            this.colOtherSize.Visible = true;
            this.colOtherSize.VisibleIndex = 30;
            // 
            // colSpec
            // 
            this.colSpec.Caption = "规格型号";
            this.colSpec.FieldName = "Spec";
            this.colSpec.Name = "colSpec";
            this.colSpec.OptionsColumn.AllowEdit = false;
            this.colSpec.Visible = true;
            this.colSpec.VisibleIndex = 31;
            // 
            // colDrawingNo
            // 
            this.colDrawingNo.Caption = "图号";
            this.colDrawingNo.FieldName = "DrawingNo";
            this.colDrawingNo.Name = "colDrawingNo";
            this.colDrawingNo.OptionsColumn.AllowEdit = false;
            this.colDrawingNo.Visible = true;
            this.colDrawingNo.VisibleIndex = 32;
            // 
            // colRefDrawingNo
            // 
            this.colRefDrawingNo.Caption = "参考图号";
            this.colRefDrawingNo.FieldName = "RefDrawingNo";
            this.colRefDrawingNo.Name = "colRefDrawingNo";
            this.colRefDrawingNo.OptionsColumn.AllowEdit = false;
            this.colRefDrawingNo.Visible = true;
            this.colRefDrawingNo.VisibleIndex = 33;
            // 
            // colWedgeAngle
            // 
            this.colWedgeAngle.Caption = "楔角";
            this.colWedgeAngle.FieldName = "WedgeAngle";
            this.colWedgeAngle.Name = "colWedgeAngle";
            this.colWedgeAngle.OptionsColumn.AllowEdit = false;
            this.colWedgeAngle.Visible = true;
            this.colWedgeAngle.VisibleIndex = 34;
            // 
            // colSAndD
            // 
            this.colSAndD.Caption = "S/D";
            this.colSAndD.FieldName = "SAndD";
            this.colSAndD.Name = "colSAndD";
            this.colSAndD.OptionsColumn.AllowEdit = false;
            this.colSAndD.Visible = true;
            this.colSAndD.VisibleIndex = 35;
            // 
            // colParallel
            // 
            this.colParallel.Caption = "平行度";
            this.colParallel.FieldName = "Parallel";
            this.colParallel.Name = "colParallel";
            this.colParallel.OptionsColumn.AllowEdit = false;
            this.colParallel.Visible = true;
            this.colParallel.VisibleIndex = 36;
            // 
            // colFlatness
            // 
            this.colFlatness.Caption = "平面度";
            this.colFlatness.FieldName = "Flatness";
            this.colFlatness.Name = "colFlatness";
            this.colFlatness.OptionsColumn.AllowEdit = false;
            this.colFlatness.Visible = true;
            this.colFlatness.VisibleIndex = 37;
            // 
            // colSide1
            // 
            this.colSide1.Caption = "S1";
            this.colSide1.FieldName = "Side1";
            this.colSide1.Name = "colSide1";
            this.colSide1.OptionsColumn.AllowEdit = false;
            this.colSide1.Visible = true;
            this.colSide1.VisibleIndex = 38;
            // 
            // colSide2
            // 
            this.colSide2.Caption = "S2";
            this.colSide2.FieldName = "Side2";
            this.colSide2.Name = "colSide2";
            this.colSide2.OptionsColumn.AllowEdit = false;
            this.colSide2.Visible = true;
            this.colSide2.VisibleIndex = 39;
            // 
            // colSide3
            // 
            this.colSide3.Caption = "S3";
            this.colSide3.FieldName = "Side3";
            this.colSide3.Name = "colSide3";
            this.colSide3.OptionsColumn.AllowEdit = false;
            this.colSide3.Visible = true;
            this.colSide3.VisibleIndex = 40;
            // 
            // colSide4
            // 
            this.colSide4.Caption = "S4";
            this.colSide4.FieldName = "Side4";
            this.colSide4.Name = "colSide4";
            this.colSide4.OptionsColumn.AllowEdit = false;
            this.colSide4.Visible = true;
            this.colSide4.VisibleIndex = 41;
            // 
            // colSide5
            // 
            this.colSide5.Caption = "S5";
            this.colSide5.FieldName = "Side5";
            this.colSide5.Name = "colSide5";
            this.colSide5.OptionsColumn.AllowEdit = false;
            this.colSide5.Visible = true;
            this.colSide5.VisibleIndex = 42;
            // 
            // colSide6
            // 
            this.colSide6.Caption = "S6";
            this.colSide6.FieldName = "Side6";
            this.colSide6.Name = "colSide6";
            this.colSide6.OptionsColumn.AllowEdit = false;
            this.colSide6.Visible = true;
            this.colSide6.VisibleIndex = 43;
            // 
            // colCurvature
            // 
            this.colCurvature.Caption = "曲率";
            this.colCurvature.FieldName = "Curvature";
            this.colCurvature.Name = "colCurvature";
            this.colCurvature.OptionsColumn.AllowEdit = false;
            this.colCurvature.Visible = true;
            this.colCurvature.VisibleIndex = 44;
            // 
            // colStuff
            // 
            this.colStuff.Caption = "材料";
            this.colStuff.FieldName = "Stuff";
            this.colStuff.Name = "colStuff";
            this.colStuff.OptionsColumn.AllowEdit = false;
            this.colStuff.Visible = true;
            this.colStuff.VisibleIndex = 45;
            // 
            // colWavelength
            // 
            this.colWavelength.Caption = "波长";
            this.colWavelength.FieldName = "Wavelength";
            this.colWavelength.Name = "colWavelength";
            this.colWavelength.OptionsColumn.AllowEdit = false;
            this.colWavelength.Visible = true;
            this.colWavelength.VisibleIndex = 46;
            // 
            // colProcDemand
            // 
            this.colProcDemand.Caption = "加工要求";
            this.colProcDemand.FieldName = "ProcDemand";
            this.colProcDemand.Name = "colProcDemand";
            this.colProcDemand.OptionsColumn.AllowEdit = false;
            this.colProcDemand.Visible = true;
            this.colProcDemand.VisibleIndex = 47;
            this.colProcDemand.Width = 100;
            // 
            // colGroovy
            // 
            this.colGroovy.Caption = "常规品";
            this.colGroovy.FieldName = "Groovy";
            this.colGroovy.Name = "colGroovy";
            this.colGroovy.OptionsColumn.AllowEdit = false;
            this.colGroovy.Visible = true;
            this.colGroovy.VisibleIndex = 48;
            // 
            // colCoolCraftCard
            // 
            this.colCoolCraftCard.Caption = "工艺卡";
            this.colCoolCraftCard.FieldName = "CoolCraftCard";
            this.colCoolCraftCard.Name = "colCoolCraftCard";
            this.colCoolCraftCard.OptionsColumn.AllowEdit = false;
            this.colCoolCraftCard.Visible = true;
            this.colCoolCraftCard.VisibleIndex = 49;
            // 
            // colBakCraftCard
            // 
            this.colBakCraftCard.Caption = "备用工艺卡";
            this.colBakCraftCard.FieldName = "BakCraftCard";
            this.colBakCraftCard.Name = "colBakCraftCard";
            this.colBakCraftCard.OptionsColumn.AllowEdit = false;
            this.colBakCraftCard.Visible = true;
            this.colBakCraftCard.VisibleIndex = 50;
            // 
            // colCoatingCraftCard
            // 
            this.colCoatingCraftCard.Caption = "镀膜工艺卡";
            this.colCoatingCraftCard.FieldName = "CoatingCraftCard";
            this.colCoatingCraftCard.Name = "colCoatingCraftCard";
            this.colCoatingCraftCard.OptionsColumn.AllowEdit = false;
            this.colCoatingCraftCard.Visible = true;
            this.colCoatingCraftCard.VisibleIndex = 51;
            this.colCoatingCraftCard.Width = 90;
            // 
            // colBracket
            // 
            this.colBracket.Caption = "支架";
            this.colBracket.FieldName = "Bracket";
            this.colBracket.Name = "colBracket";
            this.colBracket.OptionsColumn.AllowEdit = false;
            this.colBracket.Visible = true;
            this.colBracket.VisibleIndex = 52;
            // 
            // colProjectStaff
            // 
            this.colProjectStaff.Caption = "工程员";
            this.colProjectStaff.FieldName = "ProjectStaff";
            this.colProjectStaff.Name = "colProjectStaff";
            this.colProjectStaff.OptionsColumn.AllowEdit = false;
            this.colProjectStaff.Visible = true;
            this.colProjectStaff.VisibleIndex = 53;
            // 
            // lue_PrCaId
            // 
            this.lue_PrCaId.AutoHeight = false;
            this.lue_PrCaId.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_PrCaId.Name = "lue_PrCaId";
            this.lue_PrCaId.NullText = "";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataMember = "";
            // 
            // lue_Auditor
            // 
            this.lue_Auditor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.clientOrder1, "ClientOrder.Auditor", true));
            this.lue_Auditor.Location = new System.Drawing.Point(344, 95);
            this.lue_Auditor.Name = "lue_Auditor";
            this.lue_Auditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Auditor.Properties.NullText = "";
            this.lue_Auditor.Size = new System.Drawing.Size(152, 21);
            this.lue_Auditor.TabIndex = 9;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.memo_Memo);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.date_OrderDate);
            this.panelControl1.Controls.Add(this.lue_Auditor);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.txt_Salesman);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.txt_Freight);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.txt_Accepter);
            this.panelControl1.Controls.Add(this.txt_ClientNo);
            this.panelControl1.Controls.Add(this.txt_ClientPO);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.labelControl11);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.lue_OrderType);
            this.panelControl1.Controls.Add(this.ck_IsAudit);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Controls.Add(this.btn_OrderNo);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(792, 168);
            this.panelControl1.TabIndex = 11;
            // 
            // memo_Memo
            // 
            this.memo_Memo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.clientOrder1, "ClientOrder.Note", true));
            this.memo_Memo.Location = new System.Drawing.Point(79, 122);
            this.memo_Memo.Name = "memo_Memo";
            this.memo_Memo.Properties.MaxLength = 100;
            this.memo_Memo.Size = new System.Drawing.Size(682, 39);
            this.memo_Memo.TabIndex = 10;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(25, 125);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 14);
            this.labelControl9.TabIndex = 10;
            this.labelControl9.Text = "说      明";
            // 
            // frmClientOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 570);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "frmClientOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.StatusToolExecRecordAndTimeMsg_Visible = true;
            this.StatusToolExecRecordSTMsg_Visible = true;
            this.StatusToolHotKeyMsg_Visible = true;
            this.Text = "订单";
            this.ToolAddVisible = true;
            this.ToolCancelVisible = true;
            this.ToolConfirmVisible = true;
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
            this.FormAddEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmClientOrder_FormAddEvent);
            this.FormCancelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmClientOrder_FormCancelEvent);
            this.FormSearchEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmClientOrder_FormSearchEvent);
            this.FormConfirmEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmClientOrder_FormConfirmEvent);
            this.FormDelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmClientOrder_FormDelEvent);
            this.FormPrintEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmClientOrder_FormPrintEvent);
            this.FormEditEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmClientOrder_FormEditEvent);
            this.FormCloseEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmClientOrder_FormCloseEvent);
            this.Load += new System.EventHandler(this.frmClientOrder_Load);
            this.FormSaveEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmClientOrder_FormSaveEvent);
            this.FormTreeVisibleEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmClientOrder_FormTreeVisibleEvent);
            this.Controls.SetChildIndex(this.PAN_HeadRegion, 0);
            this.Controls.SetChildIndex(this.Trvw_Navigation, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.XTBC_OptRegion, 0);
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
            this.XTBC_OptRegion.ResumeLayout(false);
            this.PAN_HeadRegion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_OrderNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientOrder1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsAudit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ClientNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Accepter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ClientPO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_OrderDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Freight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_OrderType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Salesman.Properties)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_PrCaId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Auditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memo_Memo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region  == 变量定义 ==
            /// <summary>
            /// The designer code fills this container. Dispose releases it, together with the error
            /// provider and context menu it holds.
            /// </summary>
            private IContainer components = null;

            /// <summary>
            /// Result of the add-permission check in ProcessPopedom.
            /// </summary>
            private bool allowEdit = false;
            /// <summary>
            /// Set once in ProcessPopedom. GetData and SetReadOnly read it each time they decide
            /// whether the Confirm button is shown.
            /// </summary>
            private bool allowAudit = false;

            /// <summary>
            /// A single search form instance is reused, so its OrderNo keeps the last pick.
            /// Edit-mode validation compares against that value.
            /// </summary>
            private frmClientOrderFind frmFind = new frmClientOrderFind();
            /// <summary>
            /// Number of the order loaded or last saved. SetReadOnly(true) reloads by it, an empty
            /// value means nothing to load, and the Edit-mode duplicate check compares the box
            /// against it. The search handler does not set it. Instead, SetReadOnly(false) copies
            /// the box into it when editing starts, so a searched order becomes the reference at
            /// that point.
            /// </summary>
            private string OrderNo = string.Empty;
        #endregion

        #region  == 方法定义 ==

            /// <summary>
            /// Only builds the controls. Connection, permissions, lookups and data are set up later
            /// in the Load handler.
            /// </summary>
            public frmClientOrder()
            {
                InitializeComponent();
            }

            /// <summary>
            /// 窗体加载过程
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void frmClientOrder_Load(object sender, EventArgs e)
            {
                //取得数据库连接字符串
                FormDalTool.DBConnString = PMModules.DbConnectionString;

                //加载该窗体模块功能权限
                ProcessPopedom();

                // This file pairs with the one written in the close handler, so column layout
                // changes persist between sessions.
                gridView1.RestoreLayoutFromXml(Application.StartupPath + "\\LayoutXml\\frmClientOrderLayout.xml"); 

                //绑定命令列表
                BindCmd();

                //设置只读
                SetReadOnly(true);

                Commonality.ClearFoot(this);

                ToolPrintDataText = "同步变更";
                // Index 10 depends on the order of items in the base form's toolbar. Moving
                // toolbar items changes which button gets the refresh image.
                this.TLSP_OptManage.Items[10].Image = Properties.Resources.Refresh;

            }

            /// <summary>
            /// 加载菜单权限
            /// </summary>
            private void ProcessPopedom()
            {
                #region == 编辑权限 ==

                    // The add permission also governs editing. Without it the edit toolbar is
                    // reduced by the shared helper.
                    allowEdit = PMModules.Censor.License(ModuleIdEnum.订单信息管理, ModulePopedomEnum.添加);
                    if (!allowEdit)
                    {
                        Commonality.ProcessPopedomEditBar((EditBaseForm)this);
                    }
                #endregion

                #region == 审核权限 ==

                    // Checked against the same module as the edit permission, but with the audit
                    // right.
                    allowAudit = PMModules.Censor.License(ModuleIdEnum.订单信息管理, ModulePopedomEnum.审核);
                    if (!allowAudit)
                    {
                        // Users without the audit permission never see the Confirm button.
                        ToolConfirmVisible = false;
                    }
                #endregion
            }

            /// <summary>
            /// 绑定命令列表值
            /// </summary>
            private void BindCmd()
            {
                // These managers are kept for EndCurrentEdit and CancelCurrentEdit in the save,
                // confirm and cancel handlers.
                CurrencyClientOrder = (CurrencyManager)BindingContext[clientOrder1, "ClientOrder"];
                // The cast holds because BindingContext returns a CurrencyManager for a list data
                // member such as a table.
                CurrencyWorksheet = (CurrencyManager)this.BindingContext[clientOrder1, "Worksheet"];

                // Order types come from dictionary rows with a fixed group code. DICode is stored
                // in ClientOrder.OrderType and DIText is displayed.
                CommonOper.BindCmd(ref lue_OrderType,
                                             PMModules.DbConnectionString,
                                             " select DICode,DIText from dbo.IDItems WHERE IDCode='1001' ",
                                             "DICode", "DIText");

                // Fills the product-category repository editor. CateName is right-trimmed so
                // padded names display without trailing spaces.
                CommonOper.BindCmd(ref lue_PrCaId,
                                             PMModules.DbConnectionString,
                                             " SELECT PrCaId,RTRIM(CateName) CateName FROM dbo.ProductCategory ",
                                             "PrCaId", "CateName");

                // Line status uses only 0, 1 and 9. Any other value shows as blank because the
                // lookup's NullText is empty.
                CommonOper.BindCmd(ref lue_Status,
                                             PMModules.DbConnectionString,
                                             " SELECT 0 V,'未配' T union select 1 V,'已配' T union select 9 V,'完成' T ",
                                             "V", "T");
                // Displays the UserAlias of the UID stored in ClientOrder.Auditor. The Confirm
                // handler writes the current user's id into that column.
                CommonOper.BindCmd(ref lue_Auditor,
                                             PMModules.DbConnectionString,
                                             "  SELECT UID, UserAlias FROM dbo.UserInfo  ",
                                             "UID", "UserAlias");
            }

            /// <summary>
            /// 取得数据,设置控件默认属性
            /// </summary>
            /// <param name="_strOrderNo"></param>
            private void GetData(string _strOrderNo)
            {
                #region == 获取数据 ==

                // The argument is a WHERE clause appended unchanged to both SELECTs. It must
                // therefore name a column that both tables have, and every caller here filters on
                // OrderNo or uses 1=2.
                string SQL = "";

                System.Data.DataTable dtOrder = new System.Data.DataTable();
                System.Data.DataTable dtWorksheet = new System.Data.DataTable();

                // The locals point at the dataset's own tables, so filling them updates the bound
                // header editors and the grid directly.
                dtOrder = clientOrder1.Tables["ClientOrder"];
                dtWorksheet = clientOrder1.Tables["Worksheet"];

                // OrderNo is right-trimmed on load, so it compares equal to the trimmed text the
                // save handler and the validator take from the box.
                SQL = "SELECT OrderId,RTRIM(OrderNo) OrderNo, OrderDate, OrderType, Accepter, ClientNo,ClientPO, Freight, Salesman, IsAudit,Auditor, Note FROM dbo.ClientOrder " + _strOrderNo;
                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtOrder, CommandType.Text, SQL, null);

                // Line numbers and product fields are also right-trimmed. This is the full line
                // column list that the save handler's schema queries repeat.
                SQL = "SELECT RTRIM(WsNo) WsNo,RTRIM(OrderNo) OrderNo,PrCaId, Status, IsReport,RTRIM(ProductNo) ProductNo,CrystalId,RTRIM(ProductName) ProductName, ClientProdName, Duedate, Theta, ThetaPlus, ThetaMinus, Phi, PhiPlus, PhiMinus, Width, WidthPlus, WidthMinus, Height, HeightPlus, HeightMinus, Length, LengthPlus, LengthMinus, OtherAngle, OtherSize, Spec, DrawingNo, RefDrawingNo, WedgeAngle, SAndD,PAndN, Parallel, Flatness, Side1, Side2, Side3, Side4, Side5, Side6, Curvature, Stuff, Wavelength, Outsource, Qty,ClientCode, Memo, Groovy, IsCoating, CoolCraftCard, CoatingCraftCard, Bracket, ProjectStaff,ProcDemand, BakCraftCard, DelayNote FROM dbo.Worksheet " + _strOrderNo;
                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtWorksheet, CommandType.Text, SQL, null);

                #endregion

                //初始化窗体状态
                CurrRecStatusEnum = BaseEnum.RecordStatus.NotEditRecStatus;
  
                // With no header row the Confirm button is hidden, so audit cannot run on an empty
                // form.
                if (dtOrder.Rows.Count > 0)
                {
                    ExistOptRecord = true;

                    // The Confirm button is shown only to users holding the audit permission.
                    ToolConfirmVisible = allowAudit;
                    ToolSeparatorThreeVisible = true;

                    // IsAudit must hold a value that converts to a boolean, or loading throws.
                    if (Convert.ToBoolean(dtOrder.Rows[0]["IsAudit"].ToString()))
                    {
                        // The caption only labels the button. The Confirm handler reads IsAudit
                        // again to decide which way to toggle.
                        ToolConfirmDataText = "弃审";
                    }
                    else
                    {
                        ToolConfirmDataText = "审核";
                    }
                }
                else
                {
                    ExistOptRecord = false;

                    // Resets the caption so a "弃审" label from a previously loaded audited order
                    // does not survive an empty load.
                    ToolConfirmDataText = "审核";

                    ToolConfirmVisible = false;

                    ToolSeparatorThreeVisible = false;
                }
            }

            /// <summary>
            /// 设置控件状态
            /// </summary>
            /// <param name="IsSet"></param>
            private void SetReadOnly(bool IsSet)
            {
                // True means view mode, which locks the editors and reloads from the database.
                // False means edit mode, which unlocks them and keeps the in-memory rows.
                if (IsSet)
                {
                    ToolConfirmVisible = allowAudit;
                    ToolSeparatorThreeVisible = true;

                    // View mode has no new-item row in the grid.
                    gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.None;

                    // The mode is set to NotEdit before GetData runs, so everything after the
                    // reload sees the form as not editing.
                    CurrFormEditMode = BaseEnum.FormEditMode.NotEdit;

                    // An empty OrderNo means nothing has been loaded or saved yet. The schema-only
                    // query then leaves both tables empty.
                    if (OrderNo != string.Empty)
                    {
                        // Single quotes are doubled so a number such as O'12 stays inside the SQL
                        // string literal.
                        GetData(" WHERE OrderNo = '" + OrderNo.Replace("'", "''") + "'");
                    }
                    else
                    {
                        GetData(" WHERE 1=2 ");
                    }
                }
                else
                {
                    // The current order number is captured before editing starts. A later Cancel
                    // then reloads this order through the read-only branch. In Add mode the box
                    // still shows the previous order at this point, so cancelling a new order
                    // returns to that one.
                    if (this.btn_OrderNo.Text.Trim() != string.Empty)
                    {
                        OrderNo = this.btn_OrderNo.Text.Trim();
                    }

                    // Confirm is hidden while editing, so audit cannot be toggled over unsaved
                    // changes.
                    ToolConfirmVisible = false;
                    ToolSeparatorThreeVisible = false;

                    // An audited order opened for edit only gets its memo unlocked. The return
                    // skips the ReadOnly block below, so the header fields stay locked and no
                    // new-item row appears in the grid.
                    if (CurrFormEditMode == BaseEnum.FormEditMode.Edit 
                        && Convert.ToBoolean(clientOrder1.Tables["ClientOrder"].Rows[0]["IsAudit"].ToString()))
                    {
                        // Only the memo is opened. The rest of the header keeps whatever read-only
                        // state it had from view mode.
                        this.memo_Memo.Properties.ReadOnly = false;
                        return;
                    }
                    else
                    { 
                        // Unaudited orders being edited get a new-item row at the bottom of the
                        // grid.
                        gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
                    }
                }

                // The header editors follow the flag. In view mode they are read-only, and in edit
                // mode they are writable.
                this.btn_OrderNo.Properties.ReadOnly = IsSet;
                this.date_OrderDate.Properties.ReadOnly = IsSet;
                this.lue_OrderType.Properties.ReadOnly = IsSet;
                this.txt_Accepter.Properties.ReadOnly = IsSet;
                this.txt_ClientNo.Properties.ReadOnly = IsSet;
                this.txt_ClientPO.Properties.ReadOnly = IsSet;
                this.txt_Freight.Properties.ReadOnly = IsSet;
                this.txt_Salesman.Properties.ReadOnly = IsSet;
                // The audit flag and auditor are never editable here. Only the Confirm handler
                // changes them.
                this.ck_IsAudit.Properties.ReadOnly = true;
                this.lue_Auditor.Properties.ReadOnly = true;
                // Line deletion through the context menu is possible only in edit mode.
                this.contextMenuStrip1.Enabled = !IsSet;
                // In view mode the memo is locked with everything else. In edit mode it is opened
                // here, or in the audited-order branch above.
                this.memo_Memo.Properties.ReadOnly = IsSet;
            }

            /// <summary>
            /// Starts a new order. SetReadOnly(false) runs first, while the previous order is still
            /// shown, and then the dataset is replaced by a single fresh header row.
            /// </summary>
            private void frmClientOrder_FormAddEvent(object sender, LFSEventArgs e)
            {
                SetReadOnly(false);

                DataRow Row = clientOrder1.Tables["ClientOrder"].NewRow();

                // -1 marks a header row that has no database id yet.
                Row["OrderId"] = -1;
                // An empty number makes CheckInput reject the save until the user types one.
                Row["OrderNo"] = string.Empty;
                // Defaults the order date to the current local time, shown as yyyy-MM-dd HH:mm.
                Row["OrderDate"] = DateTime.Now;
                Row["OrderType"] = 0;
                // IsAudit must be non-null because other handlers parse it with
                // Convert.ToBoolean(ToString()). A DBNull value gives an empty string, which that
                // call rejects.
                Row["IsAudit"] = 0;

                // NewRow does not add the row to the table, so clearing both tables first leaves
                // the new header as the only row. Rows[0] below and elsewhere then refers to it.
                clientOrder1.Tables["ClientOrder"].Rows.Clear();
                clientOrder1.Tables["Worksheet"].Rows.Clear();

                clientOrder1.Tables["ClientOrder"].Rows.Add(Row);

                // Puts the header row into edit mode. Bound changes stay proposed until
                // EndCurrentEdit in the save handler commits them, or until Cancel rejects them.
                clientOrder1.Tables["ClientOrder"].Rows[0].BeginEdit();

                // Focus starts on the order date rather than the order number.
                date_OrderDate.Focus();
            }

            /// <summary>
            /// Editing needs a loaded header. Setting Cancel reports the refusal back to the base
            /// form.
            /// </summary>
            private void frmClientOrder_FormEditEvent(object sender, LFSEventArgs e)
            {
                if ((clientOrder1.Tables["ClientOrder"].Rows.Count > 0))
                {
                    SetReadOnly(false);
                }
                else
                {
                    MessageBox.Show("没有可编辑数据！");
                    e.Cancel = true;
                }
            }

            private void frmClientOrder_FormDelEvent(object sender, LFSEventArgs e)
            {
                // The handler always sets Cancel and runs the delete itself. Every early return
                // below therefore leaves the form state untouched.
                e.Cancel = true;

                // The row-count test comes first so Rows[0] is only read when a header row exists.
                // Audited orders are refused before the empty-table message is considered.
                if (clientOrder1.Tables["ClientOrder"].Rows.Count > 0
                    && Convert.ToBoolean(clientOrder1.Tables["ClientOrder"].Rows[0]["IsAudit"].ToString()))
                {
                    MessageBox.Show("该记录已经审核，不可以删除！");
                    return;
                }

                if ((clientOrder1.Tables["ClientOrder"].Rows.Count < 1))
                {
                    MessageBox.Show("没有删除的数据！");
                    return;
                }

                if ((MessageBox.Show("确认删除当前记录？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel))
                {
                    e.Cancel = true;
                    return;
                }

                // The delete is sent as a one-statement batch through ExecstrSqls, which reports
                // its outcome as a boolean.
                string sError = string.Empty;
                string[] strSqls = new string[1];
               
                // Column index 1 is OrderNo because the header SELECT in GetData lists OrderId
                // first and OrderNo second. Reordering that SELECT changes which value this delete
                // uses.
                strSqls[0] = " delete ClientOrder WHERE OrderNo='" + clientOrder1.Tables["ClientOrder"].Rows[0][1].ToString().Replace("'", "''") + "'";

                // The statement names only the ClientOrder row, matched by order number.
                if (FormDalTool.ExecstrSqls(strSqls, PMModules.DbConnectionString, ref sError))
                {
                    // Loading with "WHERE 1=2" empties both tables while keeping their schema, so
                    // the form shows no order after a successful delete.
                    GetData(" WHERE 1=2 ");
                    MessageBox.Show("删除成功！");
                }
                else
                {
                    MessageBox.Show("删除失败！");
                }
            }

            /// <summary>
            /// The steps run in a fixed order: flush grid edits, validate, commit bound edits,
            /// stamp the order number on lines, collect changes, write, then reload. Each step
            /// depends on the previous one having run.
            /// </summary>
            private void frmClientOrder_FormSaveEvent(object sender, LFSEventArgs e)
            {
                // Refreshing pushes any value still open in a grid cell into the DataTable before
                // validation reads the rows.
                gridView1.RefreshData();
                FormDalTool.RefreshDevGridViewRow(ref gridView1);
                
                // CheckInput returns true when something is wrong, so true cancels the save.
                if (CheckInput())
                {
                    e.Cancel = true;
                    return;
                }

                //结束绑定值
                CurrencyClientOrder.EndCurrentEdit();
                // Committing both managers before GetChanges ensures bound edits that are still
                // pending show up as Added or Modified rows.
                CurrencyWorksheet.EndCurrentEdit();

                // The header table is queued whole with key 0. Line groups follow in the order
                // deleted, added, modified.
                System.Data.DataTable dtOrder = clientOrder1.Tables["ClientOrder"];
                System.Data.DataTable dtWorksheet = clientOrder1.Tables["Worksheet"];
                // A renamed order takes its lines along: each line carries the number in the box.
                foreach (System.Data.DataRow Row in dtWorksheet.Rows)
                    if (Row.RowState != DataRowState.Deleted && Row["OrderNo"].ToString() != btn_OrderNo.Text.Trim()) Row["OrderNo"] = btn_OrderNo.Text.Trim();

                // GetChanges returns null when no row is in the requested state, hence the null
                // checks before each table is queued.
                System.Data.DataTable dtAdded = dtWorksheet.GetChanges(DataRowState.Added);
                // Rows whose only change is the order number stamped above also count as Modified.
                System.Data.DataTable dtModified = dtWorksheet.GetChanges(DataRowState.Modified);
                System.Data.DataTable dtDeleted = dtWorksheet.GetChanges(DataRowState.Deleted);

                Hashtable htbInput = new Hashtable();
                UpdateTBSelsql selOrder = new UpdateTBSelsql();
                UpdateTBSelsql selWorksheetAdd = new UpdateTBSelsql();
                UpdateTBSelsql selWorksheetModify = new UpdateTBSelsql();
                UpdateTBSelsql selWorksheetDelete = new UpdateTBSelsql();

                // The 1=2 query returns no rows, only the column list that AutoUpdateDataSet pairs
                // with the queued table.
                selOrder.strSelectTablesql = " SELECT OrderId, OrderNo, OrderDate, OrderType, Accepter, ClientNo,ClientPO, Freight, Salesman, IsAudit, Auditor, Note FROM dbo.ClientOrder where 1=2 "; ;
                selOrder.TB_Select = dtOrder;
                htbInput.Add(0, selOrder);

                // Keys come from htbInput.Count, so they stay contiguous whichever groups are
                // skipped. For example, with no deletions, the added rows get key 1 and the
                // modified rows get key 2.
                if (dtDeleted != null)
                {
                    selWorksheetDelete.strSelectTablesql = " SELECT WsNo,RTRIM(OrderNo) OrderNo,PrCaId, Status, IsReport, ProductNo, CrystalId, ProductName, ClientProdName, Duedate, Theta, ThetaPlus, ThetaMinus, Phi, PhiPlus, PhiMinus, Width, WidthPlus, WidthMinus, Height, HeightPlus, HeightMinus, Length, LengthPlus, LengthMinus, OtherAngle, OtherSize, Spec, DrawingNo, RefDrawingNo, WedgeAngle, SAndD,PAndN, Parallel, Flatness, Side1, Side2, Side3, Side4, Side5, Side6, Curvature, Stuff, Wavelength, Outsource, Qty,ClientCode, Memo, Groovy, IsCoating, CoolCraftCard, CoatingCraftCard, Bracket, ProjectStaff,ProcDemand, BakCraftCard, DelayNote FROM dbo.Worksheet  WHERE 1=2 "; ;
                    selWorksheetDelete.TB_Select = dtDeleted;
                    htbInput.Add(htbInput.Count, selWorksheetDelete);
                }

                if (dtAdded != null)
                {
                    selWorksheetAdd.strSelectTablesql = " SELECT WsNo, OrderNo,PrCaId, Status, IsReport, ProductNo, CrystalId, ProductName, ClientProdName, Duedate, Theta, ThetaPlus, ThetaMinus, Phi, PhiPlus, PhiMinus, Width, WidthPlus, WidthMinus, Height, HeightPlus, HeightMinus, Length, LengthPlus, LengthMinus, OtherAngle, OtherSize, Spec, DrawingNo, RefDrawingNo, WedgeAngle, SAndD,PAndN, Parallel, Flatness, Side1, Side2, Side3, Side4, Side5, Side6, Curvature, Stuff, Wavelength, Outsource, Qty,ClientCode, Memo, Groovy, IsCoating, CoolCraftCard, CoatingCraftCard, Bracket, ProjectStaff,ProcDemand, BakCraftCard, DelayNote FROM dbo.Worksheet  WHERE 1=2 "; ;
                    selWorksheetAdd.TB_Select = dtAdded;
                    htbInput.Add(htbInput.Count, selWorksheetAdd);
                }

                if (dtModified != null)
                {
                    selWorksheetModify.strSelectTablesql = " SELECT WsNo,OrderNo,PrCaId, Status, IsReport, ProductNo, CrystalId, ProductName, ClientProdName, Duedate, Theta, ThetaPlus, ThetaMinus, Phi, PhiPlus, PhiMinus, Width, WidthPlus, WidthMinus, Height, HeightPlus, HeightMinus, Length, LengthPlus, LengthMinus, OtherAngle, OtherSize, Spec, DrawingNo, RefDrawingNo, WedgeAngle, SAndD,PAndN, Parallel, Flatness, Side1, Side2, Side3, Side4, Side5, Side6, Curvature, Stuff, Wavelength, Outsource, Qty,ClientCode, Memo, Groovy, IsCoating, CoolCraftCard, CoatingCraftCard, Bracket, ProjectStaff,ProcDemand, BakCraftCard, DelayNote FROM dbo.Worksheet  WHERE 1=2 "; ;
                    selWorksheetModify.TB_Select = dtModified;
                    htbInput.Add(htbInput.Count, selWorksheetModify);
                }

                // A single call writes the header and all line groups. It returns false on
                // failure.
                if (FormDalTool.AutoUpdateDataSet(htbInput, PMModules.DbConnectionString))
                {
                    // The saved order number becomes the one SetReadOnly(true) reloads from the
                    // database.
                    OrderNo = this.btn_OrderNo.Text.Trim();
                    // Marks the record as existing in the base form's record status.
                    CurrRecStatusEnum = BaseEnum.RecordStatus.ExistRec;

                    // Reloading replaces the in-memory rows with what the database now holds, and
                    // the form returns to view mode.
                    SetReadOnly(true);
                }
                else
                {
                    // On failure the form stays in edit mode with the unsaved rows intact.
                    e.Cancel = true;
                }
            }

            /// <summary>
            /// All checks run, so every problem is reported in one pass. Each bad line can raise
            /// two message boxes. For example, two lines each missing both WsNo and Qty produce
            /// four boxes.
            /// </summary>
            private bool CheckInput()
            {
                bool HasErr = false;

                // Each empty header field gets an error icon through ErrorText instead of a
                // message box.
                if (btn_OrderNo.Text == string.Empty)
                {
                    btn_OrderNo.ErrorText = "订单号不允许为空！";
                    HasErr = true;
                }

                if (date_OrderDate.Text == string.Empty)
                {
                    date_OrderDate.ErrorText = "订单日期不允许为空！";
                    HasErr = true;
                }

                if (lue_OrderType.Text == string.Empty)
                {
                    lue_OrderType.ErrorText = "订单类型不允许为空！";
                    HasErr = true;
                }

                // Rows marked Deleted are skipped because their fields can no longer be read in
                // the current version.
                foreach (System.Data.DataRow Row in clientOrder1.Tables["Worksheet"].Rows)
                {
                    if (Row.RowState != DataRowState.Deleted)
                    {
                        if (string.IsNullOrEmpty(Row["WsNo"].ToString()))
                        {
                            MessageBox.Show(" 行工单号不允许为空！");
                            HasErr = true;
                        }

                        // A null Qty converts to an empty string through ToString, so it fails
                        // this check in the same way as an empty one.
                        if (string.IsNullOrEmpty(Row["ProductNo"].ToString()) || string.IsNullOrEmpty(Row["ProductName"].ToString()) || string.IsNullOrEmpty(Row["Qty"].ToString()))
                        {
                            MessageBox.Show(" 物料代码、产品名称或数量都不允许为空！");
                            HasErr = true;
                        }
                    }
                }

                // DefaultView excludes deleted rows, so an order whose lines were all removed
                // fails this check.
                if (clientOrder1.Tables["Worksheet"].DefaultView.Count <= 0)
                {
                    MessageBox.Show("操作至少需要一条订单明细！");
                    HasErr = true;
                }


                return HasErr;
            }

            /// <summary>
            /// The handler runs in three stages: a duplicate check in Add mode, a duplicate check
            /// in Edit mode, and a length check in both modes. Only a number that passes every
            /// stage is normalised.
            /// </summary>
            private void btn_OrderNo_Properties_Validating(object sender, System.ComponentModel.CancelEventArgs e)
            {
                // In Add mode any non-empty number is checked against existing orders and the
                // field keeps focus if one matches.
                if (CurrFormEditMode == BaseEnum.FormEditMode.Add)
                {
                    // The previous error is cleared first, so a corrected number loses its icon.
                    if (btn_OrderNo.ErrorText != "") { btn_OrderNo.ErrorText = ""; }
                    // A read-only box is never checked against the database.
                    if (!btn_OrderNo.Properties.ReadOnly)
                    {
                        if (!btn_OrderNo.Text.Trim().Equals(""))
                        {
                            // The count query matches the exact typed text, with quotes doubled
                            // for the SQL literal.
                            string strSQL = " SELECT COUNT(1) FROM dbo.ClientOrder WHERE OrderNo =  '" + btn_OrderNo.Text.Replace("'", "''") + "' ";
                            System.Data.DataTable dtOrder = FormDalTool.FillDataTable(strSQL, PMModules.DbConnectionString);

                            // Any count other than 0 means the number is already taken. The field
                            // then keeps focus because Cancel is set.
                            if (dtOrder != null && dtOrder.Rows.Count > 0 && dtOrder.Rows[0][0].ToString().Trim() != "0")
                            {
                                btn_OrderNo.ErrorText = "系统内已存在该订单号,请确认单号是否正确！";
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }

                // The number in the box is trimmed before being compared with the loaded number.
                if (CurrFormEditMode == BaseEnum.FormEditMode.Edit)
                {
                    // In Edit mode the duplicate check runs only when the number differs from the
                    // loaded one (OrderNo), so keeping the loaded number is not
                    // reported as its own duplicate.
                    if (btn_OrderNo.Text.Trim() != OrderNo)
                    {
                        if (btn_OrderNo.ErrorText != "") { btn_OrderNo.ErrorText = ""; }
                        if (!btn_OrderNo.Properties.ReadOnly)
                        {
                            if (!btn_OrderNo.Text.Trim().Equals(""))
                            {
                                string strSQL = " SELECT COUNT(1) FROM dbo.ClientOrder WHERE OrderNo =  '" + btn_OrderNo.Text.Replace("'", "''") + "' ";
                                System.Data.DataTable dtOrder = FormDalTool.FillDataTable(strSQL, PMModules.DbConnectionString);

                                if (dtOrder != null && dtOrder.Rows.Count > 0 && dtOrder.Rows[0][0].ToString().Trim() != "0")
                                {
                                    btn_OrderNo.ErrorText = "系统内已存在该订单号,请确认单号是否正确！";
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                    }
                }

                // The length check uses the raw text, spaces included. For example, 58 characters
                // with three surrounding spaces count as 61 and are rejected.
                if (CurrFormEditMode == BaseEnum.FormEditMode.Add || CurrFormEditMode == BaseEnum.FormEditMode.Edit)
                {
                    if (this.btn_OrderNo.Text.Length > 60)   //单据编号不允许超过60个字符
                    {
                        btn_OrderNo.ErrorText = "超出限制字符长度！";
                        e.Cancel = true;
                        return;
                    }
                }

                // The stored order number is always trimmed and upper-cased once validation
                // passes.
                this.btn_OrderNo.Text = this.btn_OrderNo.Text.Trim().ToUpper();
            }

            /// <summary>
            /// Cancel undoes everything since the last load. A header row created by the Add
            /// handler is removed by RejectChanges because it was never accepted.
            /// </summary>
            private void frmClientOrder_FormCancelEvent(object sender, LFSEventArgs e)
            {
                // RejectChanges restores both tables to their last loaded state. The
                // CurrencyManagers are then told to drop any pending control edits before the
                // reload.
                clientOrder1.RejectChanges();

                CurrencyClientOrder.CancelCurrentEdit();
                CurrencyWorksheet.CancelCurrentEdit();

                // The reload fetches the order held in OrderNo from the database. After Add, that
                // is the previously shown order. If OrderNo is empty, the reload leaves both
                // tables empty.
                SetReadOnly(true);
            }

            /// <summary>
            /// Confirm toggles between audit and un-audit, depending on the current IsAudit value.
            /// </summary>
            private void frmClientOrder_FormConfirmEvent(object sender, LFSEventArgs e)
            {
                // Auditing needs a loaded header.
                if (clientOrder1.Tables["ClientOrder"].Rows.Count <= 0)
                {
                    MessageBox.Show("没有可审核数据！");
                    e.Cancel = true;
                    return;
                }

                // Both lookups only block un-auditing. Auditing an unaudited order proceeds even
                // if lines are already referenced.
                string strRouteSQL = @"SELECT 1 FROM dbo.ManuRoute WHERE WsNo in 
                                                            (
                                                            SELECT W.WsNo FROM dbo.Worksheet W LEFT JOIN dbo.ClientOrder C ON C.OrderNo=W.OrderNo WHERE C.OrderNo='" + clientOrder1.Tables["ClientOrder"].Rows[0]["OrderNo"].ToString().Replace("'", "''") + @"'
                                                            )";

                // The lines of this order are matched by joining on the order number stored in the
                // header row.
                System.Data.DataTable dtRoute = FormDalTool.FillDataTable(strRouteSQL, PMModules.DbConnectionString);

                // This check blocks un-auditing when any line is used in ManuRoute.
                if (Convert.ToBoolean(clientOrder1.Tables["ClientOrder"].Rows[0]["IsAudit"].ToString()) && dtRoute.Rows.Count > 0)
                {
                    MessageBox.Show("该订单的加工单已在生产路线被引用，不允许弃审！");
                    e.Cancel = true;
                    return;
                }

                string strSQL = @"SELECT 1 FROM dbo.ManuPlan WHERE WsNo in  
                                                            (
                                                            SELECT W.WsNo FROM dbo.Worksheet W LEFT JOIN dbo.ClientOrder C ON C.OrderNo=W.OrderNo WHERE C.OrderNo='" + clientOrder1.Tables["ClientOrder"].Rows[0]["OrderNo"].ToString().Replace("'", "''") + @"'
                                                            )";

                System.Data.DataTable dtManu = FormDalTool.FillDataTable(strSQL, PMModules.DbConnectionString);

                // A second check does the same for ManuPlan, and it runs only after the route
                // check has passed.
                if (Convert.ToBoolean(clientOrder1.Tables["ClientOrder"].Rows[0]["IsAudit"].ToString()) && dtManu.Rows.Count > 0)
                {
                    MessageBox.Show("该订单的加工单已在生产计划被引用，不允许弃审！");
                    e.Cancel = true;
                    return;
                }

                // Cancel is set before the update, so the base form's own confirm handling does
                // not run in either outcome.
                e.Cancel = true;
                
                    // Pending bound values are committed, so the update writes the row as
                    // currently shown, together with the new audit fields.
                    CurrencyClientOrder.EndCurrentEdit();

                    Hashtable htbInput = new Hashtable();
                    UpdateTBSelsql selOrder = new UpdateTBSelsql();
                    System.Data.DataTable dtOrder = clientOrder1.Tables["ClientOrder"];

                    // Only the header table is queued. Lines are not written when the audit flag
                    // changes.
                    selOrder.strSelectTablesql = " SELECT OrderId, OrderNo, OrderDate, OrderType, Accepter, ClientNo,ClientPO, Freight, Salesman, IsAudit, Auditor, Note FROM dbo.ClientOrder where 1=2";
                    selOrder.TB_Select = dtOrder;
                    htbInput.Add(0, selOrder);

                    // The action follows the stored flag. A value of 0 audits and a value of 1
                    // un-audits, whatever the button caption says.
                    if (!Convert.ToBoolean(clientOrder1.Tables["ClientOrder"].Rows[0]["IsAudit"].ToString()))
                    {
                        // Auditing records the current user as auditor. Un-auditing below clears
                        // the auditor back to DBNull.
                        dtOrder.Rows[0]["IsAudit"] = 1;
                        // Records the logged-in user's id as the auditor.
                        dtOrder.Rows[0]["Auditor"] = PMModules.Censor.UserId;
                        if (!FormDalTool.AutoUpdateDataSet(htbInput, PMModules.DbConnectionString))
                        {
                            MessageBox.Show("审核失败");
                        }
                        else
                        {
                            MessageBox.Show("审核成功");
                            // The button caption follows IsAudit, matching the text GetData sets
                            // on load.
                            ToolConfirmDataText = "弃审";
                        }

                    }
                    else
                    {
                        // Un-auditing clears both the flag and the auditor.
                        dtOrder.Rows[0]["IsAudit"] = 0;
                        dtOrder.Rows[0]["Auditor"] = DBNull.Value;
                        if (!FormDalTool.AutoUpdateDataSet(htbInput, PMModules.DbConnectionString))
                        {
                            MessageBox.Show("弃审失败");
                        }
                        else
                        {
                            MessageBox.Show("弃审成功");
                            ToolConfirmDataText = "审核";
                        }
                    }
                
            }

            /// <summary>
            /// The same find form is reused on every search, and its OrderNo is reset before it is
            /// shown.
            /// </summary>
            private void frmClientOrder_FormSearchEvent(object sender, LFSEventArgs e)
            {
                frmFind.OrderNo = string.Empty; // a dialog closed without a pick leaves the form as it is
                frmFind.ShowDialog();

                // An empty OrderNo means the dialog was closed without choosing an order, and the
                // current data is left as is.
                if (frmFind.OrderNo != string.Empty)
                {
                    // The chosen order is loaded without changing the OrderNo field or the edit
                    // mode.
                    GetData(" WHERE OrderNo = '" + frmFind.OrderNo.Replace("'", "''") + "'");
                }
            }

            private void frmClientOrder_FormPrintEvent(object sender, LFSEventArgs e)
            {
                // The print button is relabelled as sync on load. It runs the procedure against
                // the second connection string, not the one used for loading and saving.
                string SQL = " EXEC fj_CoAlteration '" + btn_OrderNo.Text.Trim().Replace("'", "''") + "' ";

                try
                {
                    // The stored procedure receives the trimmed order number from the box as its
                    // only argument.
                    SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString2, SQL);

                    MessageBox.Show("同步成功！");

                    // The reload uses the number in the box, the order just synchronised.
                    this.GetData(" WHERE OrderNo = '" + btn_OrderNo.Text.Trim().Replace("'", "''") + "'");
                }
                catch(System.Data.SqlClient.SqlException exceptionCad)
                {
                    // Only SqlException is caught here. Any other exception from the call
                    // propagates.
                    MessageBox.Show("同步失败！原因："+exceptionCad.Message.ToString());
                }
            }

            private void frmClientOrder_FormTreeVisibleEvent(object sender, LFSEventArgs e)
            {

            }

            /// <summary>
            /// Cancel stops the base form's own close handling. The handler saves the grid layout
            /// and then closes the form itself.
            /// </summary>
            private void frmClientOrder_FormCloseEvent(object sender, LFSEventArgs e)
            {
                // The layout is saved before closing, to the same file that the Load handler
                // restores.
                e.Cancel = true;

                gridView1.SaveLayoutToXml(Application.StartupPath + "\\LayoutXml\\frmClientOrderLayout.xml"); 

                // Close raises the normal closing events of the form.
                this.Close();          
            }

            /// <summary>
            /// The detail form needs a header row and an order number, because new lines are tied
            /// to that number.
            /// </summary>
            private void gridView1_DoubleClick(object sender, EventArgs e)
            {
                // With no header row there is nothing to attach a line to, so the double-click
                // does nothing.
                if (clientOrder1.Tables["ClientOrder"].Rows.Count <= 0)
                { 
                    return;
                }

                // A missing number is flagged on the box, and the detail form is not opened.
                if (btn_OrderNo.Text.Trim() == string.Empty)
                {
                    btn_OrderNo.ErrorText = "请填写订单号！";
                    return;
                }

                // A new detail form is created for each double-click and shown modally.
                frmWorksheet frmW = new frmWorksheet();

                // The detail form receives this form's current edit mode.
                frmW.CurrFormEditMode = CurrFormEditMode;

                // The flag passed to the detail form is false in Add mode, and in Edit mode for an
                // unaudited order. It is true for audited orders and whenever the form is not
                // being edited.
                if (CurrFormEditMode == BaseEnum.FormEditMode.Add)
                {
                    frmW.IsR = false;
                }
                else if (CurrFormEditMode == BaseEnum.FormEditMode.Edit)
                {
                    if (Convert.ToBoolean(clientOrder1.Tables["ClientOrder"].Rows[0]["IsAudit"].ToString()))
                    {
                        frmW.IsR = true;
                    }
                    else
                    {
                        frmW.IsR = false;
                    }
                }
                else
                {
                    frmW.IsR = true;
                }

                // The same Worksheet table is handed over, so rows changed in the detail form
                // appear here and are included in the next save.
                frmW.Dt = clientOrder1.Tables["Worksheet"];
                
                // GetFocusedDataRow gives null when the focused row is not a data row, for example
                // in an empty grid.
                frmW.Dr = gridView1.GetFocusedDataRow();

                

                // The detail form receives the trimmed number from the box, which may differ from
                // the stored header value while editing.
                frmW.OrderNo = btn_OrderNo.Text.Trim() ;

                // Modal, so the grid shows the detail form's changes once it closes.
                frmW.ShowDialog();

            }

            private void toolStripMenuItem1_Click(object sender, EventArgs e)
            {
                // A line referenced by a production route or plan cannot be removed.
                DataRow drTemp = gridView1.GetFocusedDataRow();
                // Nothing happens when no data row is focused.
                if (drTemp != null)
                {
                    // The line number is quoted with doubled single quotes before being placed in
                    // the lookup.
                    string SQL = @"SELECT 1 FROM dbo.ManuRoute WHERE WsNo = '" + drTemp["WsNo"].ToString().Replace("'", "''") + @"'";
                    System.Data.DataTable dtManu=FormDalTool.FillDataTable(SQL, PMModules.DbConnectionString);
                    if (dtManu.Rows.Count > 0)
                    {
                        MessageBox.Show("该加工单已在生产路线被引用，不允许删除！");
                        return;
                    }

                    SQL = @"SELECT 1 FROM dbo.ManuPlan WHERE WsNo = '" + drTemp["WsNo"].ToString().Replace("'", "''") + @"'";
                    dtManu=FormDalTool.FillDataTable(SQL, PMModules.DbConnectionString);
                    if (dtManu.Rows.Count > 0)
                    {
                        MessageBox.Show("该加工单已在生产计划被引用，不允许删除！");
                        return;
                    }

                    // Delete marks a loaded row for removal on save. A row added since the last
                    // load is dropped at once and never reaches the database.
                    gridView1.GetDataRow(gridView1.FocusedRowHandle).Delete();
                }
            }


        #endregion
    }
}
