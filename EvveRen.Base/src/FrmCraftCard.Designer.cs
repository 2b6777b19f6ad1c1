namespace EvveRen.Base
{
    partial class FrmCraftCard
    {
        private DevExpress.XtraEditors.LabelControl lbl_gykcm;
        private DevExpress.XtraEditors.TextEdit txt_gykmc;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private System.Windows.Forms.BindingSource craftCardBindingSource;
        private EvveRen.Base.DataSet.Ds_BaseTableAdapters.CraftCardTableAdapter craftCardTableAdapter;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private EvveRen.Base.DataSet.Ds_Base ds_Base1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit Spin_PageNo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.ToolStripMenuItem tool_Add;
        private System.Windows.Forms.ToolStripMenuItem Tool_Down;
        private DevExpress.XtraGrid.Columns.GridColumn colWcCode;
        private DevExpress.XtraEditors.PanelControl panelControl1;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCraftCard));
            this.txt_gykmc = new DevExpress.XtraEditors.TextEdit();
            this.ds_Base1 = new EvveRen.Base.DataSet.Ds_Base();
            this.lbl_gykcm = new DevExpress.XtraEditors.LabelControl();
            this.craftCardBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tool_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.Tool_Down = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Spin_PageNo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWcCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.craftCardTableAdapter = new EvveRen.Base.DataSet.Ds_BaseTableAdapters.CraftCardTableAdapter();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
            this.XTBC_OptRegion.SuspendLayout();
            this.PAN_HeadRegion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_gykmc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds_Base1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.craftCardBindingSource)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_PageNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.ContextMenuStrip = this.contextMenuStrip1;
            this.Trvw_Navigation.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.Trvw_Navigation.LineColor = System.Drawing.Color.Black;
            this.Trvw_Navigation.Location = new System.Drawing.Point(0, 0);
            this.Trvw_Navigation.Size = new System.Drawing.Size(200, 590);
            this.Trvw_Navigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Trvw_Navigation_AfterSelect);
            this.Trvw_Navigation.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.Trvw_Navigation_BeforeSelect);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 28);
            this.splitter1.Size = new System.Drawing.Size(3, 590);
            // 
            // XTBC_OptRegion
            // 
            this.XTBC_OptRegion.Appearance.BackColor = System.Drawing.Color.White;
            this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
            this.XTBC_OptRegion.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.XTBC_OptRegion.Location = new System.Drawing.Point(0, 0);
            this.XTBC_OptRegion.SelectedTabPage = this.xtraTabPage1;
            this.XTBC_OptRegion.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.XTBC_OptRegion.Size = new System.Drawing.Size(780, 540);
            this.XTBC_OptRegion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // PAN_HeadRegion
            // 
            this.PAN_HeadRegion.Controls.Add(this.panel2);
            this.PAN_HeadRegion.Controls.Add(this.panel1);
            this.PAN_HeadRegion.Controls.Add(this.Trvw_Navigation);
            this.PAN_HeadRegion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PAN_HeadRegion.Size = new System.Drawing.Size(980, 590);
            this.PAN_HeadRegion.Controls.SetChildIndex(this.Trvw_Navigation, 0);
            this.PAN_HeadRegion.Controls.SetChildIndex(this.panel1, 0);
            this.PAN_HeadRegion.Controls.SetChildIndex(this.panel2, 0);
            // 
            // txt_gykmc
            // 
            this.txt_gykmc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_Base1, "CraftCard.CardName", true));
            this.txt_gykmc.Location = new System.Drawing.Point(85, 18);
            this.txt_gykmc.Name = "txt_gykmc";
            this.txt_gykmc.Properties.MaxLength = 20;
            this.txt_gykmc.Size = new System.Drawing.Size(100, 21);
            this.txt_gykmc.TabIndex = 0;
            // 
            // ds_Base1
            // 
            this.ds_Base1.DataSetName = "Ds_Base";
            this.ds_Base1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lbl_gykcm
            // 
            this.lbl_gykcm.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lbl_gykcm.Location = new System.Drawing.Point(19, 21);
            this.lbl_gykcm.Name = "lbl_gykcm";
            this.lbl_gykcm.Size = new System.Drawing.Size(60, 14);
            this.lbl_gykcm.TabIndex = 0;
            this.lbl_gykcm.Text = "工艺卡名称";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.splitContainerControl2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(771, 531);
            this.xtraTabPage1.Text = "工艺卡详细";
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            this.splitContainerControl2.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl2.Panel1.Controls.Add(this.gridControl1);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            this.splitContainerControl2.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitContainerControl2.Panel2.Controls.Add(this.gridControl2);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.ShowCaption = true;
            this.splitContainerControl2.Size = new System.Drawing.Size(771, 531);
            this.splitContainerControl2.SplitterPosition = 318;
            this.splitContainerControl2.TabIndex = 0;
            this.splitContainerControl2.Text = "splitContainerControl2";
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip2;
            this.gridControl1.DataMember = "CrCardDiagram";
            this.gridControl1.DataSource = this.ds_Base1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.Spin_PageNo});
            this.gridControl1.Size = new System.Drawing.Size(318, 531);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.tool_Add,
            this.Tool_Down});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(119, 70);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem2.Text = "删除";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // tool_Add
            // 
            this.tool_Add.Image = global::EvveRen.Base.Properties.Resources.Append;
            this.tool_Add.Name = "tool_Add";
            this.tool_Add.Size = new System.Drawing.Size(118, 22);
            this.tool_Add.Text = "添加文档";
            this.tool_Add.Click += new System.EventHandler(this.tool_Add_Click);
            // 
            // Tool_Down
            // 
            this.Tool_Down.Image = global::EvveRen.Base.Properties.Resources.MoveDown;
            this.Tool_Down.Name = "Tool_Down";
            this.Tool_Down.Size = new System.Drawing.Size(118, 22);
            this.Tool_Down.Text = "下载文档";
            this.Tool_Down.Click += new System.EventHandler(this.tool_Down_Click);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn3});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            this.gridView1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridView1_ValidatingEditor);
            this.gridView1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView1_InvalidRowException);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "CrCaNo";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "页号";
            this.gridColumn3.FieldName = "PageNo";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.SummaryItem.DisplayFormat = "记录条数：{0}";
            this.gridColumn3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            this.gridColumn3.Width = 139;
            // 
            // Spin_PageNo
            // 
            this.Spin_PageNo.AutoHeight = false;
            this.Spin_PageNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Spin_PageNo.Mask.EditMask = "\\d{0,7}";
            this.Spin_PageNo.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.Spin_PageNo.Name = "Spin_PageNo";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            // 
            // gridControl2
            // 
            this.gridControl2.DataMember = "WorkCentre";
            this.gridControl2.DataSource = this.ds_Base1;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gridView3;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit1,
            this.repositoryItemCheckEdit1});
            this.gridControl2.Size = new System.Drawing.Size(447, 531);
            this.gridControl2.TabIndex = 3;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3,
            this.gridView4});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.colWcCode});
            this.gridView3.GridControl = this.gridControl2;
            this.gridView3.GroupPanelText = "工作中心访问控制";
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsCustomization.AllowColumnMoving = false;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowGroup = false;
            this.gridView3.OptionsCustomization.AllowSort = false;
            this.gridView3.OptionsView.ShowDetailButtons = false;
            this.gridView3.OptionsView.ShowIndicator = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "选择";
            this.gridColumn4.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn4.FieldName = "colsel";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 68;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "工作中心";
            this.gridColumn5.FieldName = "WcName";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 150;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "说明";
            this.gridColumn6.FieldName = "Note";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 208;
            // 
            // colWcCode
            // 
            this.colWcCode.Caption = "编号";
            this.colWcCode.FieldName = "WcCode";
            this.colWcCode.Name = "colWcCode";
            // 
            // repositoryItemLookUpEdit1
            // 
            this.repositoryItemLookUpEdit1.AutoHeight = false;
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            this.repositoryItemLookUpEdit1.NullText = "";
            // 
            // gridView4
            // 
            this.gridView4.GridControl = this.gridControl2;
            this.gridView4.Name = "gridView4";
            // 
            // craftCardTableAdapter
            // 
            this.craftCardTableAdapter.ClearBeforeFill = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(95, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(94, 22);
            this.toolStripMenuItem1.Text = "刷新";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(200, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(780, 50);
            this.panel1.TabIndex = 13;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txt_gykmc);
            this.panelControl1.Controls.Add(this.lbl_gykcm);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(780, 50);
            this.panelControl1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.XTBC_OptRegion);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(200, 50);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(780, 540);
            this.panel2.TabIndex = 14;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FrmCraftCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 643);
            this.CurrFormEditMode = BaseLibary.BaseDefine.BaseEnum.FormEditMode.AfterAdd;
            this.CurrRecStatusEnum = BaseLibary.BaseDefine.BaseEnum.RecordStatus.Browse;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "FrmCraftCard";
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StatusToolExecRecordAndTimeMsg_Visible = true;
            this.StatusToolExecRecordSTMsg_Visible = true;
            this.StatusToolHotKeyMsg_Text = "F5:新增 F6:修改 F7:删除 F8:保存 F9:取消";
            this.StatusToolHotKeyMsg_Visible = true;
            this.StatusToolRecCountAndExecTimeMsg_Text = "";
            this.StatusToolRecordStatusMsg_Text = "";
            this.Text = "工艺卡";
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
            this.FormAddEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCraftCard_FormAddEvent);
            this.FormCancelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCraftCard_FormCancelEvent);
            this.FormDelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCraftCard_FormDelEvent);
            this.FormEditEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCraftCard_FormEditEvent);
            this.FormCloseEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCraftCard_FormCloseEvent);
            this.Load += new System.EventHandler(this.FrmCraftCard_Load);
            this.FormSaveEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCraftCard_FormSaveEvent);
            this.Controls.SetChildIndex(this.PAN_HeadRegion, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
            this.XTBC_OptRegion.ResumeLayout(false);
            this.PAN_HeadRegion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txt_gykmc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds_Base1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.craftCardBindingSource)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_PageNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
