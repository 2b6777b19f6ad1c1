namespace EvveRen.Base
{
    partial class FrmWorkCentre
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWorkCentre));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.Tree_Dept = new System.Windows.Forms.TreeView();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.ds_Base1 = new EvveRen.Base.DataSet.Ds_Base();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colWcCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeptId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pop_DeptId = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.colSectId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_SectId = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colCalId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_CalId = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colFeatures = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_Features = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colCalcMode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lue_CalcMode = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeptId1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Spin_TotalTime = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tool_New = new System.Windows.Forms.ToolStripButton();
            this.tool_Del = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tool_Close = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds_Base1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_DeptId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_SectId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_CalId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Features)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_CalcMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_TotalTime)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 35);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            this.xtraTabControl1.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(842, 475);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2});
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.popupContainerControl1);
            this.xtraTabPage2.Controls.Add(this.gridControl1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(833, 466);
            this.xtraTabPage2.Text = "xtraTabPage2";
            // 
            // popupContainerControl1
            // 
            this.popupContainerControl1.Controls.Add(this.Tree_Dept);
            this.popupContainerControl1.Location = new System.Drawing.Point(72, 205);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(234, 190);
            this.popupContainerControl1.TabIndex = 1;
            // 
            // Tree_Dept
            // 
            this.Tree_Dept.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Tree_Dept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree_Dept.Location = new System.Drawing.Point(0, 0);
            this.Tree_Dept.Name = "Tree_Dept";
            this.Tree_Dept.Size = new System.Drawing.Size(234, 190);
            this.Tree_Dept.TabIndex = 0;
            this.Tree_Dept.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.Tree_Dept_NodeMouseDoubleClick);
            this.Tree_Dept.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.Tree_Dept_AfterExpand);
            // 
            // gridControl1
            // 
            this.gridControl1.DataMember = "WorkCentre";
            this.gridControl1.DataSource = this.ds_Base1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView2;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lue_SectId,
            this.lue_CalId,
            this.pop_DeptId,
            this.Spin_TotalTime,
            this.lue_Features,
            this.lue_CalcMode});
            this.gridControl1.Size = new System.Drawing.Size(833, 466);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // ds_Base1
            // 
            this.ds_Base1.DataSetName = "Ds_Base";
            this.ds_Base1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colWcCode,
            this.colWcName,
            this.colDeptId,
            this.colSectId,
            this.colCalId,
            this.colFeatures,
            this.colCalcMode,
            this.colNote,
            this.colDeptId1});
            this.gridView2.GridControl = this.gridControl1;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowSort = false;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsMenu.EnableFooterMenu = false;
            this.gridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView2.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView2.OptionsSelection.InvertSelection = true;
            this.gridView2.OptionsSelection.MultiSelect = true;
            this.gridView2.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridView2.OptionsView.ColumnAutoWidth = false;
            this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView2.OptionsView.ShowFooter = true;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            this.gridView2.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colWcCode, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView2.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView2_CellValueChanged);
            this.gridView2.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gridView2_RowUpdated);
            this.gridView2.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView2_InvalidRowException);
            // 
            // colWcCode
            // 
            this.colWcCode.Caption = "中心编号";
            this.colWcCode.FieldName = "WcCode";
            this.colWcCode.Name = "colWcCode";
            this.colWcCode.SummaryItem.DisplayFormat = "记录条数：{0}";
            this.colWcCode.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            this.colWcCode.Visible = true;
            this.colWcCode.VisibleIndex = 0;
            this.colWcCode.Width = 100;
            // 
            // colWcName
            // 
            this.colWcName.Caption = "中心名称";
            this.colWcName.FieldName = "WcName";
            this.colWcName.Name = "colWcName";
            this.colWcName.Visible = true;
            this.colWcName.VisibleIndex = 1;
            this.colWcName.Width = 130;
            // 
            // colDeptId
            // 
            this.colDeptId.Caption = "所属部门";
            this.colDeptId.ColumnEdit = this.pop_DeptId;
            this.colDeptId.FieldName = "DeptName";
            this.colDeptId.Name = "colDeptId";
            this.colDeptId.Visible = true;
            this.colDeptId.VisibleIndex = 2;
            this.colDeptId.Width = 130;
            // 
            // pop_DeptId
            // 
            this.pop_DeptId.AutoHeight = false;
            this.pop_DeptId.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pop_DeptId.Name = "pop_DeptId";
            this.pop_DeptId.Popup += new System.EventHandler(this.pop_DeptId_Popup);
            // 
            // colSectId
            // 
            this.colSectId.Caption = "工段";
            this.colSectId.ColumnEdit = this.lue_SectId;
            this.colSectId.FieldName = "SectId";
            this.colSectId.Name = "colSectId";
            this.colSectId.Width = 100;
            // 
            // lue_SectId
            // 
            this.lue_SectId.AutoHeight = false;
            this.lue_SectId.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_SectId.Name = "lue_SectId";
            this.lue_SectId.NullText = "";
            // 
            // colCalId
            // 
            this.colCalId.Caption = "日历";
            this.colCalId.ColumnEdit = this.lue_CalId;
            this.colCalId.FieldName = "CalId";
            this.colCalId.Name = "colCalId";
            this.colCalId.Visible = true;
            this.colCalId.VisibleIndex = 3;
            this.colCalId.Width = 100;
            // 
            // lue_CalId
            // 
            this.lue_CalId.AutoHeight = false;
            this.lue_CalId.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_CalId.Name = "lue_CalId";
            this.lue_CalId.NullText = "";
            // 
            // colFeatures
            // 
            this.colFeatures.Caption = "中心性质";
            this.colFeatures.ColumnEdit = this.lue_Features;
            this.colFeatures.FieldName = "Features";
            this.colFeatures.Name = "colFeatures";
            this.colFeatures.Visible = true;
            this.colFeatures.VisibleIndex = 4;
            this.colFeatures.Width = 100;
            // 
            // lue_Features
            // 
            this.lue_Features.AutoHeight = false;
            this.lue_Features.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Features.Name = "lue_Features";
            this.lue_Features.NullText = "";
            // 
            // colCalcMode
            // 
            this.colCalcMode.Caption = "计产方式";
            this.colCalcMode.ColumnEdit = this.lue_CalcMode;
            this.colCalcMode.FieldName = "CalcMode";
            this.colCalcMode.Name = "colCalcMode";
            this.colCalcMode.Visible = true;
            this.colCalcMode.VisibleIndex = 5;
            this.colCalcMode.Width = 100;
            // 
            // lue_CalcMode
            // 
            this.lue_CalcMode.AutoHeight = false;
            this.lue_CalcMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_CalcMode.Name = "lue_CalcMode";
            this.lue_CalcMode.NullText = "";
            // 
            // colNote
            // 
            this.colNote.Caption = "说明";
            this.colNote.FieldName = "Note";
            this.colNote.Name = "colNote";
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 6;
            this.colNote.Width = 230;
            // 
            // colDeptId1
            // 
            this.colDeptId1.Caption = "所属部门";
            this.colDeptId1.FieldName = "DeptId";
            this.colDeptId1.Name = "colDeptId1";
            // 
            // Spin_TotalTime
            // 
            this.Spin_TotalTime.AutoHeight = false;
            this.Spin_TotalTime.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Spin_TotalTime.Mask.EditMask = "\\d{0,8}";
            this.Spin_TotalTime.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.Spin_TotalTime.Name = "Spin_TotalTime";
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tool_New,
            this.tool_Del,
            this.toolStripSeparator1,
            this.tool_Close});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(842, 35);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tool_New
            // 
            this.tool_New.Image = global::EvveRen.Base.Properties.Resources.New16;
            this.tool_New.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_New.Name = "tool_New";
            this.tool_New.Size = new System.Drawing.Size(51, 32);
            this.tool_New.Text = "新增(&N)";
            this.tool_New.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tool_New.ToolTipText = "新增 Alt+N";
            this.tool_New.Click += new System.EventHandler(this.tool_New_Click);
            // 
            // tool_Del
            // 
            this.tool_Del.Image = global::EvveRen.Base.Properties.Resources.Delete16;
            this.tool_Del.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_Del.Name = "tool_Del";
            this.tool_Del.Size = new System.Drawing.Size(51, 32);
            this.tool_Del.Text = "删除(&D)";
            this.tool_Del.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tool_Del.ToolTipText = "删除 Alt+D";
            this.tool_Del.Click += new System.EventHandler(this.tool_Del_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // tool_Close
            // 
            this.tool_Close.Image = global::EvveRen.Base.Properties.Resources.Exit16;
            this.tool_Close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tool_Close.Name = "tool_Close";
            this.tool_Close.Size = new System.Drawing.Size(51, 32);
            this.tool_Close.Text = "关闭(&Q)";
            this.tool_Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tool_Close.ToolTipText = "关闭 Alt+Q";
            this.tool_Close.Click += new System.EventHandler(this.tool_Close_Click);
            // 
            // FrmWorkCentre
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 510);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWorkCentre";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工作中心";
            this.Load += new System.EventHandler(this.FrmWorkCentre2_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWorkCentre_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds_Base1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pop_DeptId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_SectId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_CalId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Features)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_CalcMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_TotalTime)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private EvveRen.Base.DataSet.Ds_Base ds_Base1;
        private DevExpress.XtraGrid.Columns.GridColumn colWcCode;
        private DevExpress.XtraGrid.Columns.GridColumn colWcName;
        private DevExpress.XtraGrid.Columns.GridColumn colNote;
        private DevExpress.XtraGrid.Columns.GridColumn colDeptId;
        private DevExpress.XtraGrid.Columns.GridColumn colSectId;
        private DevExpress.XtraGrid.Columns.GridColumn colCalId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_SectId;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_CalId;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit pop_DeptId;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
        private System.Windows.Forms.TreeView Tree_Dept;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tool_New;
        private System.Windows.Forms.ToolStripButton tool_Del;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tool_Close;
        private DevExpress.XtraGrid.Columns.GridColumn colDeptId1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit Spin_TotalTime;
        private DevExpress.XtraGrid.Columns.GridColumn colFeatures;
        private DevExpress.XtraGrid.Columns.GridColumn colCalcMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_Features;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit lue_CalcMode;
    }
}
