/*
 * Maintains material categories and their column formats, and keeps a per-category database table,
 * MatFormats_<MaCaId>, whose columns mirror the format rows. The left tree starts with one root
 * node; selecting the root lists every category, and selecting a category loads its header row and
 * format rows into dsWarehouseAll1, which the header editors and grid are bound to. Toolbar events
 * from EditBaseForm drive the edit cycle: Add or Edit unlocks the editors, and Save validates,
 * writes both tables through FormDalTool.AutoUpdateDataSet, then issues table and column DDL.
 * BindData_Init must run at load, because Cancel and Save use the binding managers it sets.
 */
namespace EvveRen.Base
{
    using BaseLibary.BaseDefine;
    using BaseLibary.BaseForm;
    using BaseLibary.DAL;
    using EvveRen.Common;
    using EvveRen.ManuManage;
    using EvveRen.Base.DataSet;
    using EvveRen.ManuManage;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Builds on EditBaseForm, which supplies Trvw_Navigation, PAN_HeadRegion, XTBC_OptRegion, the
    /// toolbar events, CurrFormEditMode and ExistOptRecord used throughout.
    /// </summary>
    public class FrmMatCategory : EditBaseForm
    {
        private XtraTabPage xtraTabPage2;
        private GridControl gridControl2;
        private GridView gridView3;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private XtraTabPage xtraTabPage1;
        private dsWarehouseAll dsWarehouseAll1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem2;
        private TextEdit txt_flbm;
        private LookUpEdit lkup_ssck;
        private LabelControl labelControl1;
        private LabelControl labelControl4;
        private TextEdit txt_flmc;
        private LabelControl labelControl3;
        private IContainer components = null;
        /// <summary>
        /// Both tables are replaced with the dataset's own tables in BindDataNo and Save. The name
        /// and code validators read dt_MatCategory.Rows[0], so they depend on a load having run
        /// first.
        /// </summary>
        private DataTable dt_MatCategory = new DataTable();
        private DataTable dt_MatFormats = new DataTable();
        /// <summary>
        /// Has no WHERE clause of its own. Callers append one, so the trailing space keeps the SQL
        /// well formed.
        /// </summary>
        private string strSql_MatCategory = "select  MaCaId,WhId, MaCaCode, MaCaName from MatCategory ";
        /// <summary>
        /// Has no trailing space. Every suffix passed in starts with a space, as in " WHERE 1=2 ".
        /// </summary>
        private string strSql_MatFormats = "select  MaCaId,ColName, ColText, ColType, AllowShow, AllowSum from MatFormats";
        private CommonUnit commonUnit = new CommonUnit();
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        /// <summary>
        /// Set in BindData_Init from the form's BindingContext. Save calls EndCurrentEdit on them
        /// to push typed values into the rows, and Cancel calls CancelCurrentEdit to drop those
        /// values.
        /// </summary>
        private BindingManagerBase bmbMatCategory;
        private BindingManagerBase bmbMatFormats;
        private UserCensor userCensor;

        public FrmMatCategory()
        {
            this.InitializeComponent();
        }

        public UserCensor Censor
        {
            get { return this.userCensor; }
            set { this.userCensor = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the tree in panel2 on the left, and puts the header editors above the tab control
        /// in panel3. It binds txt_flbm, txt_flmc and lkup_ssck to MatCategory columns and binds
        /// the grid to MatFormats. It also wires every toolbar event to the handlers below. The
        /// tree's refresh menu item calls BindTree(null), which rebuilds only the root node.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMatCategory));
            this.dsWarehouseAll1 = new dsWarehouseAll();
            this.xtraTabPage1 = new XtraTabPage();
            this.xtraTabPage2 = new XtraTabPage();
            this.gridControl2 = new GridControl();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.gridView3 = new GridView();
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.repositoryItemLookUpEdit1 = new RepositoryItemLookUpEdit();
            this.gridColumn7 = new GridColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.gridColumn8 = new GridColumn();
            this.repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.labelControl3 = new LabelControl();
            this.txt_flmc = new TextEdit();
            this.labelControl4 = new LabelControl();
            this.labelControl1 = new LabelControl();
            this.lkup_ssck = new LookUpEdit();
            this.txt_flbm = new TextEdit();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.panel2 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
            this.XTBC_OptRegion.SuspendLayout();
            this.PAN_HeadRegion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsWarehouseAll1)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_flmc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkup_ssck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_flbm.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.ContextMenuStrip = this.contextMenuStrip1;
            this.Trvw_Navigation.Dock = DockStyle.Fill;
            this.Trvw_Navigation.ImeMode = ImeMode.Close;
            this.Trvw_Navigation.LineColor = Color.Black;
            this.Trvw_Navigation.Location = new Point(0, 0);
            this.Trvw_Navigation.Size = new Size(200, 628);
            this.Trvw_Navigation.AfterSelect += new TreeViewEventHandler(this.Trvw_Navigation_AfterSelect);
            this.Trvw_Navigation.BeforeSelect += new TreeViewCancelEventHandler(this.Trvw_Navigation_BeforeSelect);
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(0, 28);
            this.splitter1.Size = new Size(3, 628);
            // 
            // XTBC_OptRegion
            // 
            this.XTBC_OptRegion.Appearance.BackColor = Color.White;
            this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
            this.XTBC_OptRegion.Location = new Point(0, 50);
            this.XTBC_OptRegion.SelectedTabPage = this.xtraTabPage2;
            this.XTBC_OptRegion.ShowTabHeader = DefaultBoolean.False;
            this.XTBC_OptRegion.Size = new Size(826, 578);
            this.XTBC_OptRegion.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage2 });
            // 
            // PAN_HeadRegion
            // 
            this.PAN_HeadRegion.Controls.Add(this.txt_flbm);
            this.PAN_HeadRegion.Controls.Add(this.lkup_ssck);
            this.PAN_HeadRegion.Controls.Add(this.labelControl1);
            this.PAN_HeadRegion.Controls.Add(this.labelControl4);
            this.PAN_HeadRegion.Controls.Add(this.txt_flmc);
            this.PAN_HeadRegion.Controls.Add(this.labelControl3);
            this.PAN_HeadRegion.Location = new Point(0, 0);
            this.PAN_HeadRegion.Size = new Size(826, 50);
            // 
            // dsWarehouseAll1
            // 
            this.dsWarehouseAll1.DataSetName = "dsWarehouseAll";
            this.dsWarehouseAll1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new Size(814, 396);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new Size(817, 569);
            this.xtraTabPage2.Text = "分类表格式";
            // 
            // gridControl2
            // 
            this.gridControl2.ContextMenuStrip = this.contextMenuStrip2;
            this.gridControl2.DataMember = "MatFormats";
            this.gridControl2.DataSource = this.dsWarehouseAll1;
            this.gridControl2.Dock = DockStyle.Fill;
            this.gridControl2.Location = new Point(0, 0);
            this.gridControl2.MainView = this.gridView3;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new RepositoryItem[] {
                this.repositoryItemLookUpEdit1,
                this.repositoryItemCheckEdit1,
                this.repositoryItemCheckEdit2});
            this.gridControl2.Size = new Size(817, 569);
            this.gridControl2.TabIndex = 3;
            this.gridControl2.ViewCollection.AddRange(new BaseView[] { this.gridView3 });
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem2 });
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new Size(95, 26);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(94, 22);
            this.toolStripMenuItem2.Text = "删除";
            this.toolStripMenuItem2.Click += new EventHandler(this.toolStripMenuItem2_Click);
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new GridColumn[] {
                this.gridColumn3,
                this.gridColumn4,
                this.gridColumn5,
                this.gridColumn6,
                this.gridColumn7,
                this.gridColumn8});
            this.gridView3.GridControl = this.gridControl2;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsCustomization.AllowColumnMoving = false;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsCustomization.AllowSort = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            this.gridView3.FocusedRowChanged += new FocusedRowChangedEventHandler(this.gridView3_FocusedRowChanged);
            this.gridView3.ValidatingEditor += new BaseContainerValidateEditorEventHandler(this.gridView3_ValidatingEditor);
            this.gridView3.CellValueChanged += new CellValueChangedEventHandler(this.gridView3_CellValueChanged);
            this.gridView3.InvalidRowException += new InvalidRowExceptionEventHandler(this.gridView3_InvalidRowException);
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "分类id";
            this.gridColumn3.FieldName = "MaCaId";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "列标识";
            this.gridColumn4.FieldName = "ColName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "列显示名";
            this.gridColumn5.FieldName = "ColText";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "数据类型";
            this.gridColumn6.ColumnEdit = this.repositoryItemLookUpEdit1;
            this.gridColumn6.FieldName = "ColType";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "是否可见";
            this.gridColumn7.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn7.FieldName = "AllowShow";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 3;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "可否合计";
            this.gridColumn8.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn8.FieldName = "AllowSum";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 4;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1 });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(95, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(94, 22);
            this.toolStripMenuItem1.Text = "刷新";
            this.toolStripMenuItem1.Click += delegate { this.BindTree(null); };
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(250, 15);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(48, 14);
            this.labelControl3.TabIndex = 31;
            this.labelControl3.Text = "分类名称";
            // 
            // txt_flmc
            // 
            this.txt_flmc.DataBindings.Add(new Binding("EditValue", this.dsWarehouseAll1, "MatCategory.MaCaName", true));
            this.txt_flmc.Location = new Point(310, 12);
            this.txt_flmc.Name = "txt_flmc";
            this.txt_flmc.Properties.MaxLength = 25;
            this.txt_flmc.Properties.Validating += new CancelEventHandler(this.txt_flmc_Properties_Validating);
            this.txt_flmc.Size = new Size(130, 21);
            this.txt_flmc.TabIndex = 1;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(32, 15);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(48, 14);
            this.labelControl4.TabIndex = 33;
            this.labelControl4.Text = "分类编码";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(468, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(48, 14);
            this.labelControl1.TabIndex = 35;
            this.labelControl1.Text = "所属仓库";
            // 
            // lkup_ssck
            // 
            this.lkup_ssck.DataBindings.Add(new Binding("EditValue", this.dsWarehouseAll1, "MatCategory.WhId", true));
            this.lkup_ssck.Location = new Point(528, 12);
            this.lkup_ssck.Name = "lkup_ssck";
            this.lkup_ssck.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.lkup_ssck.Properties.NullText = "";
            this.lkup_ssck.Size = new Size(130, 21);
            this.lkup_ssck.TabIndex = 2;
            // 
            // txt_flbm
            // 
            this.txt_flbm.DataBindings.Add(new Binding("EditValue", this.dsWarehouseAll1, "MatCategory.MaCaCode", true));
            this.txt_flbm.Location = new Point(92, 12);
            this.txt_flbm.Name = "txt_flbm";
            this.txt_flbm.Properties.MaxLength = 25;
            this.txt_flbm.Properties.Validating += new CancelEventHandler(this.txt_flbm_Properties_Validating);
            this.txt_flbm.Size = new Size(130, 21);
            this.txt_flbm.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1026, 628);
            this.panel1.TabIndex = 13;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.XTBC_OptRegion);
            this.panel3.Controls.Add(this.PAN_HeadRegion);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(200, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(826, 628);
            this.panel3.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Trvw_Navigation);
            this.panel2.Dock = DockStyle.Left;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(200, 628);
            this.panel2.TabIndex = 11;
            // 
            // FrmMatCategory
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1026, 681);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ImeMode.KatakanaHalf;
            this.Name = "FrmMatCategory";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.StatusToolExecRecordAndTimeMsg_Visible = true;
            this.StatusToolExecRecordSTMsg_Visible = true;
            this.StatusToolHotKeyMsg_Text = "F5:新增 F6:修改 F7:删除 F8:保存 F9:取消";
            this.StatusToolHotKeyMsg_Visible = true;
            this.StatusToolRecCountAndExecTimeMsg_Text = "";
            this.StatusToolRecordStatusMsg_Text = "";
            this.Text = "胚料分类";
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
            this.FormAddEvent += new EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmMatCategory_FormAddEvent);
            this.FormHelpEvent += new EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmMatCategory_FormHelpEvent);
            this.FormCancelEvent += new EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmMatCategory_FormCancelEvent);
            this.FormSearchEvent += new EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmMatCategory_FormSearchEvent);
            this.FormConfirmEvent += new EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmMatCategory_FormConfirmEvent);
            this.FormDelEvent += new EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmMatCategory_FormDelEvent);
            this.FormPrintEvent += new EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmMatCategory_FormPrintEvent);
            this.FormEditEvent += new EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmMatCategory_FormEditEvent);
            this.FormCloseEvent += new EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmMatCategory_FormCloseEvent);
            this.Load += new EventHandler(this.FrmMatCategory_Load);
            this.FormSaveEvent += new EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmMatCategory_FormSaveEvent);
            this.FormTreeVisibleEvent += new EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmMatCategory_FormTreeVisibleEvent);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
            this.XTBC_OptRegion.ResumeLayout(false);
            this.PAN_HeadRegion.ResumeLayout(false);
            this.PAN_HeadRegion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsWarehouseAll1)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_flmc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lkup_ssck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_flbm.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Checks the fields in this order and stops at the first failure: code not empty, name not
        /// empty after trimming, a warehouse chosen, then at least one format row. Only the code
        /// editor gets focus on failure.
        /// </summary>
        private bool ContentValidate()
        {
            if (string.IsNullOrEmpty(this.txt_flbm.EditValue.ToString()))
            {
                this.txt_flbm.ErrorText = "分类编号不能为空！";
                this.txt_flbm.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(this.txt_flmc.EditValue.ToString().Trim()))
            {
                this.txt_flmc.ErrorText = "分类名称不能为空！";
                return false;
            }
            if (string.IsNullOrEmpty(this.lkup_ssck.Text.ToString().Trim()))
            {
                this.lkup_ssck.ErrorText = "请选择所属仓库！";
                return false;
            }
            // DefaultView shows current rows only, so rows deleted through the grid do not count.
            // If a user deletes every format row, saving is refused.
            if (this.dsWarehouseAll1.Tables["MatFormats"].DefaultView.Count <= 0)
            {
                MessageBox.Show("至少需要一条明细信息！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Looks up the same data source and member pairs the controls were bound with, so the
        /// managers returned are the ones driving those controls. The warehouse lookup shows WhName
        /// and stores WhId. The type lookup maps stored codes "0", "1" and "2" to three display
        /// labels.
        /// </summary>
        private void BindData_Init()
        {
            this.bmbMatCategory = (CurrencyManager) this.BindingContext[this.dsWarehouseAll1, "MatCategory"];
            this.bmbMatFormats = (CurrencyManager) this.BindingContext[this.dsWarehouseAll1, "MatFormats"];
            FormDalTool.DevBindCmb(ref this.lkup_ssck, PMModules.DbConnectionString, "WhName", "WhId", false, "", "", "select WhId,WhName from Warehouse", BaseEnum.DataSortType.Desc);
            Commonality.LookUpEditData(this.repositoryItemLookUpEdit1, new string[] { "0", "1", "2" }, new string[] { "字符", "数字", "时间" });
        }

        /// <summary>
        /// Toggles the header editors and, through Commonality.GridViewProperty, the format grid
        /// and its delete menu item, all with one flag. True locks them for browsing.
        /// </summary>
        public void SetControlReadOnly(bool bl)
        {
            Commonality.SetControlsReadOnly(this.PAN_HeadRegion, bl);
            Commonality.GridViewProperty(this.gridView3, bl, !bl, this.gridControl2, this.toolStripMenuItem2);
        }

        /// <summary>
        /// Takes a WHERE suffix, appends it to both SELECTs, and refills the two dataset tables in
        /// place. For example, " WHERE MaCaId = 7" loads category 7 and its formats. Errors are
        /// shown as a warning with the full exception text.
        /// </summary>
        private void BindDataNo(string str)
        {
            try
            {
                string sql = "";
                this.dt_MatCategory = this.dsWarehouseAll1.Tables["MatCategory"];
                sql = this.strSql_MatCategory + str;
                FormDalTool.FillDataTable(ref this.dt_MatCategory, true, sql, PMModules.DbConnectionString);
                if (this.dt_MatCategory.Rows.Count <= 0)
                {
                    // When no category row came back, the format query is forced empty, whatever
                    // filter was given, so the grid never shows rows without a header.
                    str = " WHERE 1=2 ";
                }
                this.dt_MatFormats = this.dsWarehouseAll1.Tables["MatFormats"];
                sql = this.strSql_MatFormats + str;
                FormDalTool.FillDataTable(ref this.dt_MatFormats, true, sql, PMModules.DbConnectionString);
                base.ExistOptRecord = true;
            }
            catch (Exception exception)
            {
                Commonality.showMessageWarning(exception.ToString());
            }
        }

        /// <summary>
        /// A null node clears the tree and adds a single root node with an empty tag; its children
        /// are created only when it is selected. A level 0 node gets one child per category. A
        /// level 1 node loads that category. Deeper levels do nothing. The node's children are
        /// always cleared first, so selecting the root again re-queries the list.
        /// </summary>
        private void BindTree(TreeNode node)
        {
            try
            {
                TreeNode node3;
                this.Trvw_Navigation.ImageList = CommonSource.GetTreeImageList();
                if (node == null)
                {
                    this.Trvw_Navigation.Nodes.Clear();
                    node3 = new TreeNode
                    {
                        Tag = "",
                        Text = "胚料格式列表"
                    };
                    this.Trvw_Navigation.Nodes.Add(node3);
                }
                else
                {
                    node.Nodes.Clear();
                    switch (node.Level)
                    {
                        case 0:
                        {
                            // Runs the unfiltered category query, so every category appears. Each
                            // child is tagged with its MaCaId and labelled as code, a dash, then
                            // name.
                            DataTable table = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, this.strSql_MatCategory, null);
                            foreach (DataRow row1 in table.Rows)
                            {
                                TreeNode node2 = new TreeNode
                                {
                                    Tag = row1["MaCaId"].ToString(),
                                    Text = row1["MaCaCode"] + " - " + row1["MaCaName"].ToString()
                                };
                                node.Nodes.Add(node2);
                            }
                            // Empties the bound tables so nothing is shown while the root is
                            // selected, and marks that there is no current record.
                            this.BindDataNo(" WHERE 1=2 ");
                            base.ExistOptRecord = false;
                            break;
                        }
                        case 1:
                            // The tag holds the MaCaId as text; a tag "12" gives " WHERE MaCaId =
                            // 12".
                            this.BindDataNo(" WHERE MaCaId = " + node.Tag);
                            base.ExistOptRecord = true;
                            break;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Paired with AfterSelect: the old node's colour is reset before the new node is
        /// highlighted, so only one node stays highlighted.
        /// </summary>
        private void Trvw_Navigation_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (this.Trvw_Navigation.SelectedNode != null)
            {
                this.Trvw_Navigation.SelectedNode.BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// Selecting any node reloads it through BindTree. This is the only path from the tree into
        /// the editors.
        /// </summary>
        private void Trvw_Navigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.Trvw_Navigation.SelectedNode != null)
            {
                this.Trvw_Navigation.SelectedNode.BackColor = Color.DodgerBlue;
                this.BindTree(this.Trvw_Navigation.SelectedNode);
            }
        }

        /// <summary>
        /// Replaces the header table's contents with one fresh row and empties the format table.
        /// Rows.Clear removes rows outright rather than marking them deleted, so the save sends no
        /// deletes for the rows that were on screen.
        /// </summary>
        private void FrmMatCategory_FormAddEvent(object sender, LFSEventArgs e)
        {
            try
            {
                this.SetControlReadOnly(false);
                DataRow row = this.dsWarehouseAll1.Tables["MatCategory"].NewRow();
                // MaCaId 0 is a placeholder. In ADD mode the save asks fn_GetNextIdent for the
                // real id.
                row["MaCaId"] = 0;
                row["WhId"] = 1;
                row["MaCaCode"] = "";
                row["MaCaName"] = "";
                this.dsWarehouseAll1.Tables["MatCategory"].Rows.Clear();
                this.dsWarehouseAll1.Tables["MatCategory"].Rows.Add(row);
                this.dsWarehouseAll1.Tables["MatFormats"].Rows.Clear();
            }
            catch (Exception exception)
            {
                Commonality.showMessageErr(exception.Message.ToString());
            }
        }

        /// <summary>
        /// RejectChanges rolls the dataset back to its last accepted state. CancelCurrentEdit then
        /// discards values still pending in the bound controls. Error texts are cleared and the
        /// editors are locked. After an Add, the tree selection is also dropped.
        /// </summary>
        private void FrmMatCategory_FormCancelEvent(object sender, LFSEventArgs e)
        {
            try
            {
                this.dsWarehouseAll1.RejectChanges();
                this.bmbMatCategory.CancelCurrentEdit();
                this.bmbMatFormats.CancelCurrentEdit();
                this.txt_flbm.ErrorText = "";
                this.txt_flmc.ErrorText = "";
                this.lkup_ssck.ErrorText = "";
                this.SetControlReadOnly(true);
                if (base.CurrFormEditMode == BaseEnum.FormEditMode.ADD)
                {
                    this.Trvw_Navigation.SelectedNode = null;
                }
            }
            catch (Exception exception)
            {
                Commonality.showMessageErr(exception.Message.ToString());
            }
        }

        private void FrmMatCategory_FormCloseEvent(object sender, LFSEventArgs e)
        {
        }

        private void FrmMatCategory_FormConfirmEvent(object sender, LFSEventArgs e)
        {
            try
            {
            }
            catch (Exception exception)
            {
                Commonality.showMessageErr(exception.Message.ToString());
            }
        }

        /// <summary>
        /// Cancels with a message when no header is loaded. Otherwise, after a Yes, it acts only
        /// when exactly one header row is loaded. The three statements delete that category's
        /// format rows, then its header, then drop its MatFormats_&lt;id&gt; table. For MaCaId 5
        /// these are "delete MatFormats where MaCaId=5", "delete MatCategory where MaCaId=5" and
        /// "drop table MatFormats_5".
        /// </summary>
        private void FrmMatCategory_FormDelEvent(object sender, LFSEventArgs e)
        {
            try
            {
                if (this.dsWarehouseAll1.Tables["MatCategory"].Rows.Count <= 0)
                {
                    MessageBox.Show("没有可删除数据！");
                    e.Cancel = true;
                }
                else if (MessageBox.Show("是否删除数据！", "删除提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3) == DialogResult.Yes)
                {
                    string strMsgErr = string.Empty;
                    string[] strSqls = new string[3];
                    if (this.dsWarehouseAll1.Tables["MatCategory"].Rows.Count == 1)
                    {
                        int id = Convert.ToInt32(this.dsWarehouseAll1.Tables["MatCategory"].Rows[0]["MaCaId"]);
                        strSqls[0] = "delete MatFormats where MaCaId=" + id;
                        strSqls[1] = "delete MatCategory where MaCaId=" + id;
                        strSqls[2] = "drop table MatFormats_" + id;
                        if (!FormDalTool.ExecstrSqls(strSqls, PMModules.DbConnectionString, ref strMsgErr))
                        {
                            // A false return from ExecstrSqls cancels the toolbar action, leaving
                            // the form's state unchanged.
                            e.Cancel = true;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Commonality.showMessageErr(exception.Message.ToString());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Unlocks editing but keeps ColName and ColType fixed on existing rows, since they name
        /// and type columns already in the MatFormats_&lt;id&gt; table. gridView3_FocusedRowChanged
        /// reopens them for rows added in the grid.
        /// </summary>
        private void FrmMatCategory_FormEditEvent(object sender, LFSEventArgs e)
        {
            try
            {
                if (this.dsWarehouseAll1.Tables["MatCategory"].Rows.Count > 0)
                {
                    this.SetControlReadOnly(false);
                    this.gridView3.Columns["ColName"].OptionsColumn.ReadOnly = true;
                    this.gridView3.Columns["ColType"].OptionsColumn.ReadOnly = true;
                }
                else
                {
                    MessageBox.Show("没有可编辑数据！");
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                Commonality.showMessageErr(exception.Message.ToString());
            }
        }

        private void FrmMatCategory_FormHelpEvent(object sender, LFSEventArgs e)
        {
        }

        private void FrmMatCategory_FormPrintEvent(object sender, LFSEventArgs e)
        {
            try
            {
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs in this order: filter the code and name, commit pending control edits, validate,
        /// write both tables, then run DDL for the per-category table. Any failure sets e.Cancel
        /// and e.IsOptSuccess false, so the base form stays in its edit mode.
        /// </summary>
        private void FrmMatCategory_FormSaveEvent(object sender, LFSEventArgs e)
        {
            int maCaId;
            try
            {
                this.txt_flbm.EditValue = Commonality.FiltrateText(this.txt_flbm.EditValue.ToString(), 60);
                this.txt_flmc.EditValue = Commonality.FiltrateText(this.txt_flmc.EditValue.ToString(), 60);
                // Without these two calls, the value still being typed in an editor or grid cell
                // would not be in the rows that are validated and saved.
                this.bmbMatCategory.EndCurrentEdit();
                this.bmbMatFormats.EndCurrentEdit();
                if (!this.ContentValidate())
                {
                    e.Cancel = true;
                }
                else
                {
                    maCaId = 0;
                    FormDalTool.RefreshDevGridViewRow(ref this.gridView3);
                    Hashtable ht = new Hashtable();
                    UpdateTBSelsql sql = new UpdateTBSelsql();
                    UpdateTBSelsql sql2 = new UpdateTBSelsql();
                    this.dt_MatCategory = this.dsWarehouseAll1.Tables["MatCategory"];
                    this.dt_MatFormats = this.dsWarehouseAll1.Tables["MatFormats"];
                    switch (base.CurrFormEditMode)
                    {
                        // The header entry is told to create MaCaId from fn_GetNextIdent. The
                        // format entry is flagged to set a number into its own MaCaId column.
                        case BaseEnum.FormEditMode.ADD:
                            sql.IsCreateNo = true;
                            sql.strCreateNoColFieldNm = "MaCaId";
                            sql.strCreateNoSql = " SELECT dbo.fn_GetNextIdent('MatCategory') AS ID";
                            sql2.IsSetNoValue = true;
                            sql2.strCreateNoColFieldNm = "MaCaId";
                            break;

                        case BaseEnum.FormEditMode.EDIT:
                            // Copies the header's id into each format row, so rows added in the
                            // grid belong to this category. Deleted rows are skipped because
                            // reading or writing their current values throws.
                            foreach (DataRow row in this.dsWarehouseAll1.Tables["MatFormats"].Rows)
                            {
                                if (row.RowState != DataRowState.Deleted)
                                {
                                    row["MaCaId"] = this.dsWarehouseAll1.Tables["MatCategory"].Rows[0]["MaCaId"];
                                }
                            }
                            break;
                    }
                    // The copy keeps each row's pre-save state and original values. The EDIT
                    // branch below reads these after the update call has run, whatever that call
                    // does to the live table.
                    DataTable dataTable = this.dt_MatFormats.Copy();
                    // The WHERE 1=2 query returns no rows, only the column layout of the target
                    // table.
                    sql.strSelectTablesql = " SELECT MaCaId, WhId, MaCaCode, MaCaName FROM dbo.MatCategory WHERE 1=2 ";
                    sql.TB_Select = this.dt_MatCategory;
                    ht.Add(0, sql);
                    sql2.strSelectTablesql = " SELECT MaCaId, ColName, ColText, ColType, AllowShow, AllowSum FROM dbo.MatFormats WHERE 1=2 ";
                    sql2.TB_Select = this.dt_MatFormats;
                    ht.Add(1, sql2);
                    if (FormDalTool.AutoUpdateDataSet(ht, PMModules.DbConnectionString))
                    {
                        base.ExistOptRecord = false;
                        e.IsOptSuccess = true;
                        string strMsgErr = string.Empty;
                        string str2 = string.Empty;
                        if (this.dt_MatCategory.Rows.Count > 0)
                        {
                            if (base.CurrFormEditMode == BaseEnum.FormEditMode.ADD)
                            {
                                // After the write, the id is read back from the header row and
                                // used to name the new table. For id 14 the table is
                                // MatFormats_14, and a format row with ColName "Width" and ColType
                                // "1" becomes EditColumn("MatFormats_14", "add", "1", "Width").
                                maCaId = Convert.ToInt32(this.dt_MatCategory.Rows[0]["MaCaId"]);
                                str2 = "MatFormats_" + maCaId;
                                string[] strSqls = new string[] { "CREATE TABLE [dbo].[" + str2 + "]([ID] [int] IDENTITY(1,1) NOT NULL) ON [PRIMARY]" };
                                // Columns are added only if the CREATE TABLE succeeded and at
                                // least one format row exists. Each row yields one statement, in
                                // row order.
                                if (FormDalTool.ExecstrSqls(strSqls, PMModules.DbConnectionString, ref strMsgErr) && (this.dt_MatFormats.Rows.Count > 0))
                                {
                                    int count = this.dt_MatFormats.Rows.Count;
                                    string[] sSql = new string[count];
                                    for (int i = 0; i < count; i++)
                                    {
                                        string str5 = this.dt_MatFormats.Rows[i]["ColType"].ToString();
                                        string str6 = this.dt_MatFormats.Rows[i]["ColName"].ToString();
                                        sSql[i] = Commonality.EditColumn(str2, "add", str5, str6);
                                    }
                                    if (!FormDalTool.ExecstrSqls(sSql, PMModules.DbConnectionString, ref strMsgErr))
                                    {
                                        maCaId = 0;
                                    }
                                }
                                // By this point the header and format rows are already written. An
                                // error message here cancels the action but leaves those rows in
                                // the database.
                                if (strMsgErr != string.Empty)
                                {
                                    MessageBox.Show("返回错误：" + strMsgErr);
                                    e.IsOptSuccess = false;
                                    e.Cancel = true;
                                    return;
                                }
                            }
                            else
                            {
                                // Walks the pre-save copy and turns each row state into DDL on
                                // MatFormats_<MaCaId>: Deleted rows give "drop", Added rows give
                                // "add" and Modified rows give "alter". Unchanged rows get no
                                // statement.
                                string str7 = string.Empty;
                                string str8 = string.Empty;
                                int num5 = dataTable.Rows.Count;
                                string[] strArray2 = new string[num5];
                                int num6 = 0;
                                foreach (DataRow row2 in dataTable.Rows)
                                {
                                    if (row2.RowState != DataRowState.Deleted)
                                    {
                                        str2 = "MatFormats_" + row2["MaCaId"];
                                        str7 = row2["ColType"].ToString();
                                        str8 = row2["ColName"].ToString();
                                    }
                                    else
                                    {
                                        // A deleted row's current values cannot be read, so its
                                        // table, type and column name come from the Original
                                        // version. For example, deleting a row named "Len" in
                                        // category 3 gives a drop of Len on MatFormats_3.
                                        str2 = "MatFormats_" + row2["MaCaId", DataRowVersion.Original].ToString();
                                        str7 = row2["ColType", DataRowVersion.Original].ToString();
                                        str8 = row2["ColName", DataRowVersion.Original].ToString();
                                    }
                                    if (row2.RowState == DataRowState.Deleted)
                                    {
                                        strArray2[num6] = Commonality.EditColumn(str2, "drop", str7, str8);
                                    }
                                    if (row2.RowState == DataRowState.Added)
                                    {
                                        strArray2[num6] = Commonality.EditColumn(str2, "add", str7, str8);
                                    }
                                    if (row2.RowState == DataRowState.Modified)
                                    {
                                        strArray2[num6] = Commonality.EditColumn(str2, "alter", str7, str8);
                                    }
                                    num6++;
                                }
                                if (!FormDalTool.ExecstrSqls(strArray2, PMModules.DbConnectionString, ref strMsgErr))
                                {
                                    MessageBox.Show("返回错误：" + strMsgErr);
                                    e.IsOptSuccess = false;
                                    e.Cancel = true;
                                    return;
                                }
                            }
                        }
                        // Reloads the selected node from the database so the tree and editors show
                        // the saved data, then clears the selection.
                        this.BindTree(this.Trvw_Navigation.SelectedNode);
                        this.Trvw_Navigation.SelectedNode = null;
                    }
                    else
                    {
                        e.IsOptSuccess = false;
                        e.Cancel = true;
                        return;
                    }
                    this.SetControlReadOnly(true);
                }
            }
            catch (Exception exception)
            {
                // One specific DataTable message, the one saying MaCaId does not allow nulls, is
                // replaced with a message about empty column fields. All other messages are shown
                // as they are.
                if (exception.Message.ToString().Trim().Equals("列“MaCaId”不允许空值。"))
                {
                    Commonality.showMessageErr("列显示名和列标识不允许为空值");
                }
                else
                {
                    Commonality.showMessageErr(exception.Message.ToString());
                }
                e.IsOptSuccess = false;
                e.Cancel = true;
            }
        }

        private void FrmMatCategory_FormSearchEvent(object sender, LFSEventArgs e)
        {
            try
            {
            }
            catch (Exception exception)
            {
                Commonality.showMessageErr(exception.Message.ToString());
            }
        }

        /// <summary>
        /// Shows or hides the left panel that holds the tree.
        /// </summary>
        private void FrmMatCategory_FormTreeVisibleEvent(object sender, LFSEventArgs e)
        {
            this.panel2.Visible = !this.panel2.Visible;
        }

        /// <summary>
        /// Hides the search, print and help buttons and one separator through the chained flag,
        /// which is false throughout. It then binds the lookups, locks the editors and builds the
        /// root node. KeyPreview lets the form see key presses before the focused control does.
        /// </summary>
        private void FrmMatCategory_Load(object sender, EventArgs e)
        {
            try
            {
                bool flag;
                base.ToolSeparatorThreeVisible = flag = false;
                base.ToolHelpVisible = flag = flag;
                base.ToolPrintVisible = flag = flag;
                base.ToolSearchVisible = flag;
                this.BindData_Init();
                this.SetControlReadOnly(true);
                base.ToolHelpVisible = flag = false;
                base.ToolPrintVisible = flag = flag;
                base.ToolSearchVisible = flag;
                this.BindTree(null);
                base.KeyPreview = true;
                Commonality.ClearFoot(this);
            }
            catch (Exception exception)
            {
                Commonality.showMessageErr(exception.Message);
            }
        }

        private void gridView3_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // When a row has both ColText and ColName but a blank MaCaId, MaCaId is set to 0 so
            // the row can be accepted before it belongs to a saved category.
            if ((this.gridView3.GetDataRow(e.RowHandle)["ColText"].ToString().Trim() != "") && (this.gridView3.GetDataRow(e.RowHandle)["ColName"].ToString().Trim() != ""))
            {
                if (this.gridView3.GetDataRow(e.RowHandle)["MaCaId"].ToString().Trim() == "")
                {
                    if (this.gridView3.GetDataRow(e.RowHandle)["MaCaId"].ToString().Trim() != "0")
                    {
                        this.gridView3.GetDataRow(e.RowHandle)["MaCaId"] = 0;
                    }
                }
            }
            DataRow focusedDataRow = this.gridView3.GetFocusedDataRow();
            int num = Convert.ToInt32(this.gridView3.RowCount);
            // Once the focused row has both names filled, focus is moved down, back up, and then
            // to the last row. With RowCount 3, focus ends on handle 2. Leaving the row makes the
            // grid end its row edit.
            if ((focusedDataRow["ColName"].ToString() != string.Empty) && (focusedDataRow["ColText"].ToString() != string.Empty))
            {
                GridView view2 = this.gridView3;
                view2.FocusedRowHandle++;
                GridView view3 = this.gridView3;
                view3.FocusedRowHandle--;
                this.gridView3.FocusedRowHandle = num - 1;
            }
        }

        /// <summary>
        /// ColName and ColType are editable only on rows added since the last load. Negative
        /// handles, such as the new-item row, also stay editable so a new row can be typed in.
        /// </summary>
        private void gridView3_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle >= 0)
            {
                GridView view = sender as GridView;
                if (view.GetDataRow(e.FocusedRowHandle).RowState == DataRowState.Added)
                {
                    this.gridView3.Columns["ColName"].OptionsColumn.ReadOnly = false;
                    this.gridView3.Columns["ColType"].OptionsColumn.ReadOnly = false;
                }
                else
                {
                    this.gridView3.Columns["ColName"].OptionsColumn.ReadOnly = true;
                    this.gridView3.Columns["ColType"].OptionsColumn.ReadOnly = true;
                }
            }
            else
            {
                this.gridView3.Columns["ColName"].OptionsColumn.ReadOnly = false;
                this.gridView3.Columns["ColType"].OptionsColumn.ReadOnly = false;
            }
        }

        /// <summary>
        /// NoAction suppresses the grid's own error dialog for an invalid row.
        /// </summary>
        private void gridView3_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        /// <summary>
        /// For ColName and ColText, removes every space, so " a b " becomes "ab", and rejects an
        /// empty result. A ColName must start with a letter or underscore and then contain only
        /// letters, digits and underscores. For example, "2ab" fails the first check and "a-b"
        /// fails the second. The name is also checked against the other format rows for duplicates.
        /// </summary>
        private void gridView3_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (this.gridView3.FocusedColumn.FieldName != null)
            {
                string fieldName = this.gridView3.FocusedColumn.FieldName;
                if ((((fieldName == "ColName") || (fieldName == "ColText")) && e.Valid) && (e.Value != null))
                {
                    e.Value = e.Value.ToString().Trim().Replace(" ", "");
                    string str = e.Value.ToString();
                    if (!string.IsNullOrEmpty(str))
                    {
                        if (fieldName == "ColName")
                        {
                            string c = str.Substring(0, 1);
                            Regex regex = new Regex("^[A-Za-z_]+$");
                            if (!regex.Match(c).Success)
                            {
                                e.Valid = false;
                                e.ErrorText = "用字母或下划线开头!";
                            }
                            else
                            {
                                regex = new Regex("^[A-Za-z0-9_]+$");
                                if (!regex.Match(str).Success)
                                {
                                    e.Valid = false;
                                    e.ErrorText = "用字母、数字或下划线构成!";
                                }
                                else if (this.dsWarehouseAll1.Tables["MatFormats"].Rows.Count > 0)
                                {
                                    // For a real row, the duplicate check runs only when the value
                                    // differs from that row's current ColName, so re-entering the
                                    // same name passes. Because the pattern checks run first, the
                                    // Select filter only ever receives letters, digits and
                                    // underscores.
                                    if ((this.gridView3.FocusedRowHandle >= 0) && (this.dt_MatFormats.Rows.Count >= this.gridView3.FocusedRowHandle))
                                    {
                                        if (this.gridView3.GetFocusedDataRow()["colname"].ToString().Trim() != str)
                                        {
                                            if (this.dsWarehouseAll1.Tables["MatFormats"].Select("ColName='" + str + "'").Length > 0)
                                            {
                                                e.Valid = false;
                                                e.ErrorText = "输入的列标识已经存在！";
                                            }
                                        }
                                    }
                                    else if (this.dsWarehouseAll1.Tables["MatFormats"].Select("ColName='" + str + "'").Length > 0)
                                    {
                                        e.Valid = false;
                                        e.ErrorText = "输入的列标识已经存在！";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        e.Valid = false;
                        e.ErrorText = "不允许为空！";
                    }
                }
            }
        }

        /// <summary>
        /// Marks the focused row deleted. A row added since the last load is removed outright; an
        /// existing row becomes Deleted, which Save turns into a column drop.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (this.gridView3.GetDataRow(this.gridView3.FocusedRowHandle) != null)
            {
                this.gridView3.GetDataRow(this.gridView3.FocusedRowHandle).Delete();
            }
        }

        /// <summary>
        /// Looks up the trimmed code in MatCategory, with single quotes doubled, so O'Neil is sent
        /// as 'O''Neil'. In EDIT mode the category's own MaCaId is excluded. Modes other than ADD
        /// and EDIT are not checked. Cancelling keeps focus in the editor.
        /// </summary>
        private void txt_flbm_Properties_Validating(object sender, CancelEventArgs e)
        {
            switch (base.CurrFormEditMode)
            {
                case BaseEnum.FormEditMode.ADD:
                    if (this.commonUnit.Exist("MatCategory", "MaCaCode='" + this.txt_flbm.EditValue.ToString().Trim().Replace("'", "''") + "'"))
                    {
                        this.txt_flbm.ErrorText = "分类编号已经存在！";
                        e.Cancel = true;
                    }
                    return;

                case BaseEnum.FormEditMode.EDIT:
                {
                    string str = this.dt_MatCategory.Rows[0]["MaCaId"].ToString();
                    if (this.commonUnit.Exist("MatCategory", "MaCaCode='" + this.txt_flbm.EditValue.ToString().Trim().Replace("'", "''") + "' and MaCaId<>" + str))
                    {
                        this.txt_flbm.ErrorText = "分类编号已经存在！";
                        e.Cancel = true;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Same check as the code validator, applied to the category name.
        /// </summary>
        private void txt_flmc_Properties_Validating(object sender, CancelEventArgs e)
        {
            switch (base.CurrFormEditMode)
            {
                case BaseEnum.FormEditMode.ADD:
                    if (this.commonUnit.Exist("MatCategory", "MaCaName='" + this.txt_flmc.EditValue.ToString().Trim().Replace("'", "''") + "'"))
                    {
                        this.txt_flmc.ErrorText = "分类名称已经存在！";
                        e.Cancel = true;
                    }
                    return;

                case BaseEnum.FormEditMode.EDIT:
                {
                    string str = this.dt_MatCategory.Rows[0]["MaCaId"].ToString();
                    if (this.commonUnit.Exist("MatCategory", "MaCaName='" + this.txt_flmc.EditValue.ToString().Trim().Replace("'", "''") + "' and MaCaId<>" + str))
                    {
                        this.txt_flmc.ErrorText = "分类名称已经存在！";
                        e.Cancel = true;
                    }
                    return;
                }
            }
        }
    }
}
