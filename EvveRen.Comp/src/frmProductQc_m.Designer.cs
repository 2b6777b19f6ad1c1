namespace EvveRen.Comp
{
    partial class frmProductQc_m
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductQc_m));
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.ck_IsSpot = new DevExpress.XtraEditors.CheckEdit();
            this.productQc1 = new EvveRen.Comp.DataSet.ProductQc();
            this.Ck_IsComp = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ck_IsAudit = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.date_QfDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.date_QcDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lue_WcCode = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.ck_IsSerial = new DevExpress.XtraEditors.CheckEdit();
            this.lue_QcClId = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Memo = new DevExpress.XtraEditors.MemoEdit();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.vGridControl1 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.V_Level = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.lue_Auditor = new DevExpress.XtraEditors.LookUpEdit();
            this.txt_PlateNo = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.ck_IsFinish = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txt_QcEmp = new DevExpress.XtraEditors.TextEdit();
            this.lue_WsId = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txt_mQcQty = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txt_QcNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txt_PpNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.vGridControl2 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.txt_ManuPersonnel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Previous = new DevExpress.XtraEditors.TextEdit();
            this.txt_Totality = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
            this.XTBC_OptRegion.SuspendLayout();
            this.PAN_HeadRegion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsSpot.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productQc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ck_IsComp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsAudit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_QfDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_QfDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_QcDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_QcDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WcCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsSerial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_QcClId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Memo.Properties)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.V_Level)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Auditor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PlateNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsFinish.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_QcEmp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WsId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_mQcQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_QcNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PpNo.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ManuPersonnel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Previous.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Totality.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.LineColor = System.Drawing.Color.Black;
            this.Trvw_Navigation.Location = new System.Drawing.Point(0, 253);
            this.Trvw_Navigation.Size = new System.Drawing.Size(1, 292);
            this.Trvw_Navigation.TabIndex = 1;
            this.Trvw_Navigation.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(1, 253);
            this.splitter1.Size = new System.Drawing.Size(1, 292);
            this.splitter1.Visible = false;
            // 
            // XTBC_OptRegion
            // 
            this.XTBC_OptRegion.Appearance.BackColor = System.Drawing.Color.White;
            this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
            this.XTBC_OptRegion.Location = new System.Drawing.Point(2, 253);
            this.XTBC_OptRegion.SelectedTabPage = this.xtraTabPage2;
            this.XTBC_OptRegion.Size = new System.Drawing.Size(790, 292);
            this.XTBC_OptRegion.TabIndex = 15;
            this.XTBC_OptRegion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage2,
            this.xtraTabPage1});
            // 
            // PAN_HeadRegion
            // 
            this.PAN_HeadRegion.Controls.Add(this.panelControl1);
            this.PAN_HeadRegion.Size = new System.Drawing.Size(792, 225);
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(512, 125);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(48, 14);
            this.labelControl16.TabIndex = 16;
            this.labelControl16.Text = "是否成品";
            // 
            // ck_IsSpot
            // 
            this.ck_IsSpot.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.IsSpot", true));
            this.ck_IsSpot.Location = new System.Drawing.Point(72, 123);
            this.ck_IsSpot.Name = "ck_IsSpot";
            this.ck_IsSpot.Properties.Caption = "";
            this.ck_IsSpot.Size = new System.Drawing.Size(75, 19);
            this.ck_IsSpot.TabIndex = 9;
            // 
            // productQc1
            // 
            this.productQc1.DataSetName = "ProductQc";
            this.productQc1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Ck_IsComp
            // 
            this.Ck_IsComp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.IsComp", true));
            this.Ck_IsComp.Location = new System.Drawing.Point(566, 123);
            this.Ck_IsComp.Name = "Ck_IsComp";
            this.Ck_IsComp.Properties.Caption = "";
            this.Ck_IsComp.Size = new System.Drawing.Size(75, 19);
            this.Ck_IsComp.TabIndex = 11;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(271, 71);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(44, 14);
            this.labelControl9.TabIndex = 7;
            this.labelControl9.Text = "检 验 者";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(22, 44);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(44, 14);
            this.labelControl10.TabIndex = 6;
            this.labelControl10.Text = "盘     号";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(18, 125);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "是否抽检";
            // 
            // ck_IsAudit
            // 
            this.ck_IsAudit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.IsAudit", true));
            this.ck_IsAudit.Location = new System.Drawing.Point(319, 149);
            this.ck_IsAudit.Name = "ck_IsAudit";
            this.ck_IsAudit.Properties.Caption = "";
            this.ck_IsAudit.Size = new System.Drawing.Size(75, 19);
            this.ck_IsAudit.TabIndex = 12;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(267, 151);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "是否审核";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(516, 151);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(44, 14);
            this.labelControl6.TabIndex = 10;
            this.labelControl6.Text = "审 核 人";
            // 
            // date_QfDate
            // 
            this.date_QfDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.QfDate", true));
            this.date_QfDate.EditValue = null;
            this.date_QfDate.Location = new System.Drawing.Point(566, 68);
            this.date_QfDate.Name = "date_QfDate";
            this.date_QfDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_QfDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_QfDate.Size = new System.Drawing.Size(140, 21);
            this.date_QfDate.TabIndex = 7;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(512, 71);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(48, 14);
            this.labelControl14.TabIndex = 7;
            this.labelControl14.Text = "检完日期";
            // 
            // date_QcDate
            // 
            this.date_QcDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.QcDate", true));
            this.date_QcDate.EditValue = null;
            this.date_QcDate.Location = new System.Drawing.Point(321, 14);
            this.date_QcDate.Name = "date_QcDate";
            this.date_QcDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_QcDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_QcDate.Size = new System.Drawing.Size(140, 21);
            this.date_QcDate.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(267, 17);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "送检日期";
            // 
            // lue_WcCode
            // 
            this.lue_WcCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.WcCode", true));
            this.lue_WcCode.Location = new System.Drawing.Point(566, 41);
            this.lue_WcCode.Name = "lue_WcCode";
            this.lue_WcCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_WcCode.Properties.NullText = "";
            this.lue_WcCode.Size = new System.Drawing.Size(140, 21);
            this.lue_WcCode.TabIndex = 5;
            this.lue_WcCode.EditValueChanged += new System.EventHandler(this.lue_WcCode_EditValueChanged);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(512, 44);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(48, 14);
            this.labelControl15.TabIndex = 6;
            this.labelControl15.Text = "送检中心";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(255, 125);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(60, 14);
            this.labelControl12.TabIndex = 9;
            this.labelControl12.Text = "必须晶体ID";
            // 
            // ck_IsSerial
            // 
            this.ck_IsSerial.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.IsSerial", true));
            this.ck_IsSerial.Location = new System.Drawing.Point(319, 123);
            this.ck_IsSerial.Name = "ck_IsSerial";
            this.ck_IsSerial.Properties.Caption = "";
            this.ck_IsSerial.Size = new System.Drawing.Size(75, 19);
            this.ck_IsSerial.TabIndex = 10;
            this.ck_IsSerial.CheckedChanged += new System.EventHandler(this.ck_IsSerial_CheckedChanged);
            // 
            // lue_QcClId
            // 
            this.lue_QcClId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.QcClId", true));
            this.lue_QcClId.Location = new System.Drawing.Point(768, 18);
            this.lue_QcClId.Name = "lue_QcClId";
            this.lue_QcClId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_QcClId.Properties.NullText = "";
            this.lue_QcClId.Size = new System.Drawing.Size(140, 21);
            this.lue_QcClId.TabIndex = 8;
            this.lue_QcClId.Visible = false;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(712, 21);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(48, 14);
            this.labelControl17.TabIndex = 20;
            this.labelControl17.Text = "品检类别";
            this.labelControl17.Visible = false;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(18, 177);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(48, 14);
            this.labelControl11.TabIndex = 10;
            this.labelControl11.Text = "备      注";
            // 
            // txt_Memo
            // 
            this.txt_Memo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.Memo", true));
            this.txt_Memo.Location = new System.Drawing.Point(72, 174);
            this.txt_Memo.Name = "txt_Memo";
            this.txt_Memo.Properties.MaxLength = 100;
            this.txt_Memo.Size = new System.Drawing.Size(634, 40);
            this.txt_Memo.TabIndex = 14;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.vGridControl1);
            this.xtraTabPage1.Controls.Add(this.panelControl2);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1015, 361);
            this.xtraTabPage1.Text = "品检明细";
            // 
            // vGridControl1
            // 
            this.vGridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.vGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridControl1.Location = new System.Drawing.Point(0, 0);
            this.vGridControl1.Name = "vGridControl1";
            this.vGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.V_Level});
            this.vGridControl1.Size = new System.Drawing.Size(1015, 338);
            this.vGridControl1.TabIndex = 27;
            this.vGridControl1.InvalidRecordException += new DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventHandler(this.vGridControl1_InvalidRecordException);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripSeparator1,
            this.toolStripMenuItem3});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 76);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "添加新行";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem2.Text = "删除选中行";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem3.Text = "复制行并添加&C";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // V_Level
            // 
            this.V_Level.AutoHeight = false;
            this.V_Level.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.V_Level.Name = "V_Level";
            this.V_Level.NullText = "";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControl18);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 338);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(1015, 23);
            this.panelControl2.TabIndex = 28;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(5, 4);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(264, 14);
            this.labelControl18.TabIndex = 0;
            this.labelControl18.Text = "提示：窗体处于编辑状态时，右键新增行和删除行";
            // 
            // lue_Auditor
            // 
            this.lue_Auditor.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.Auditor", true));
            this.lue_Auditor.Location = new System.Drawing.Point(566, 148);
            this.lue_Auditor.Name = "lue_Auditor";
            this.lue_Auditor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Auditor.Properties.NullText = "";
            this.lue_Auditor.Size = new System.Drawing.Size(140, 21);
            this.lue_Auditor.TabIndex = 13;
            // 
            // txt_PlateNo
            // 
            this.txt_PlateNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productQc1, "ProductQc_m.PlateNo", true));
            this.txt_PlateNo.Location = new System.Drawing.Point(72, 41);
            this.txt_PlateNo.Name = "txt_PlateNo";
            this.txt_PlateNo.Properties.MaxLength = 30;
            this.txt_PlateNo.Size = new System.Drawing.Size(140, 21);
            this.txt_PlateNo.TabIndex = 2;
            this.txt_PlateNo.Validating += new System.ComponentModel.CancelEventHandler(this.txt_PlateNo_Validating);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txt_Previous);
            this.panelControl1.Controls.Add(this.labelControl21);
            this.panelControl1.Controls.Add(this.txt_Totality);
            this.panelControl1.Controls.Add(this.labelControl20);
            this.panelControl1.Controls.Add(this.txt_ManuPersonnel);
            this.panelControl1.Controls.Add(this.labelControl13);
            this.panelControl1.Controls.Add(this.ck_IsFinish);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.txt_QcEmp);
            this.panelControl1.Controls.Add(this.lue_WsId);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.txt_mQcQty);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.txt_QcNo);
            this.panelControl1.Controls.Add(this.labelControl19);
            this.panelControl1.Controls.Add(this.txt_PpNo);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.txt_PlateNo);
            this.panelControl1.Controls.Add(this.lue_Auditor);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.lue_QcClId);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.lue_WcCode);
            this.panelControl1.Controls.Add(this.labelControl17);
            this.panelControl1.Controls.Add(this.labelControl10);
            this.panelControl1.Controls.Add(this.labelControl11);
            this.panelControl1.Controls.Add(this.Ck_IsComp);
            this.panelControl1.Controls.Add(this.date_QcDate);
            this.panelControl1.Controls.Add(this.ck_IsAudit);
            this.panelControl1.Controls.Add(this.labelControl15);
            this.panelControl1.Controls.Add(this.txt_Memo);
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl14);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl16);
            this.panelControl1.Controls.Add(this.ck_IsSpot);
            this.panelControl1.Controls.Add(this.ck_IsSerial);
            this.panelControl1.Controls.Add(this.date_QfDate);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(792, 225);
            this.panelControl1.TabIndex = 23;
            // 
            // ck_IsFinish
            // 
            this.ck_IsFinish.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.IsFinish", true));
            this.ck_IsFinish.Location = new System.Drawing.Point(72, 149);
            this.ck_IsFinish.Name = "ck_IsFinish";
            this.ck_IsFinish.Properties.Caption = "";
            this.ck_IsFinish.Size = new System.Drawing.Size(75, 19);
            this.ck_IsFinish.TabIndex = 31;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(18, 151);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 14);
            this.labelControl8.TabIndex = 32;
            this.labelControl8.Text = "是否完成";
            // 
            // txt_QcEmp
            // 
            this.txt_QcEmp.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.EmpId", true));
            this.txt_QcEmp.Location = new System.Drawing.Point(321, 68);
            this.txt_QcEmp.Name = "txt_QcEmp";
            this.txt_QcEmp.Properties.MaxLength = 30;
            this.txt_QcEmp.Size = new System.Drawing.Size(140, 21);
            this.txt_QcEmp.TabIndex = 30;
            // 
            // lue_WsId
            // 
            this.lue_WsId.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.WsId", true));
            this.lue_WsId.Location = new System.Drawing.Point(72, 68);
            this.lue_WsId.Name = "lue_WsId";
            this.lue_WsId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_WsId.Properties.NullText = "";
            this.lue_WsId.Size = new System.Drawing.Size(140, 21);
            this.lue_WsId.TabIndex = 28;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(18, 71);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 29;
            this.labelControl7.Text = "送检工序";
            // 
            // txt_mQcQty
            // 
            this.txt_mQcQty.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.mQty", true));
            this.txt_mQcQty.EditValue = "";
            this.txt_mQcQty.Location = new System.Drawing.Point(321, 41);
            this.txt_mQcQty.Name = "txt_mQcQty";
            this.txt_mQcQty.Properties.ReadOnly = true;
            this.txt_mQcQty.Size = new System.Drawing.Size(140, 21);
            this.txt_mQcQty.TabIndex = 3;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(267, 44);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 27;
            this.labelControl4.Text = "未检数量";
            // 
            // txt_QcNo
            // 
            this.txt_QcNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.QcNo", true));
            this.txt_QcNo.DataBindings.Add(new System.Windows.Forms.Binding("Tag", this.productQc1, "ProductQc_m.MgId", true));
            this.txt_QcNo.Location = new System.Drawing.Point(72, 14);
            this.txt_QcNo.Name = "txt_QcNo";
            this.txt_QcNo.Properties.ReadOnly = true;
            this.txt_QcNo.Size = new System.Drawing.Size(140, 21);
            this.txt_QcNo.TabIndex = 0;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(18, 17);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(48, 14);
            this.labelControl19.TabIndex = 25;
            this.labelControl19.Text = "品检单号";
            // 
            // txt_PpNo
            // 
            this.txt_PpNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.PpNo", true));
            this.txt_PpNo.Location = new System.Drawing.Point(566, 14);
            this.txt_PpNo.Name = "txt_PpNo";
            this.txt_PpNo.Properties.ReadOnly = true;
            this.txt_PpNo.Size = new System.Drawing.Size(140, 21);
            this.txt_PpNo.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(512, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 23;
            this.labelControl1.Text = "计划单号";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.vGridControl2);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(781, 260);
            this.xtraTabPage2.Text = "品检统计";
            // 
            // vGridControl2
            // 
            this.vGridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vGridControl2.Location = new System.Drawing.Point(0, 0);
            this.vGridControl2.Name = "vGridControl2";
            this.vGridControl2.Size = new System.Drawing.Size(781, 260);
            this.vGridControl2.TabIndex = 0;
            // 
            // txt_ManuPersonnel
            // 
            this.txt_ManuPersonnel.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.ManuPersonnel", true));
            this.txt_ManuPersonnel.EditValue = "";
            this.txt_ManuPersonnel.Location = new System.Drawing.Point(74, 95);
            this.txt_ManuPersonnel.Name = "txt_ManuPersonnel";
            this.txt_ManuPersonnel.Size = new System.Drawing.Size(140, 21);
            this.txt_ManuPersonnel.TabIndex = 33;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(18, 98);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(48, 14);
            this.labelControl13.TabIndex = 34;
            this.labelControl13.Text = "加工人员";
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(267, 98);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(48, 14);
            this.labelControl20.TabIndex = 36;
            this.labelControl20.Text = "总      数";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(512, 98);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(48, 14);
            this.labelControl21.TabIndex = 38;
            this.labelControl21.Text = "前      道";
            // 
            // txt_Previous
            // 
            this.txt_Previous.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.Previous", true));
            this.txt_Previous.EditValue = "";
            this.txt_Previous.Location = new System.Drawing.Point(566, 95);
            this.txt_Previous.Name = "txt_Previous";
            this.txt_Previous.Size = new System.Drawing.Size(140, 21);
            this.txt_Previous.TabIndex = 37;
            // 
            // txt_Totality
            // 
            this.txt_Totality.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.productQc1, "ProductQc_m.Totality", true));
            this.txt_Totality.EditValue = "";
            this.txt_Totality.Location = new System.Drawing.Point(321, 95);
            this.txt_Totality.Name = "txt_Totality";
            this.txt_Totality.Size = new System.Drawing.Size(140, 21);
            this.txt_Totality.TabIndex = 35;
            // 
            // frmProductQc_m
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 570);
            this.DevControlEditBaseFormHotKey = System.Windows.Forms.Keys.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.IsSysManageKeyDownEnter = false;
            this.Name = "frmProductQc_m";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.StatusToolExecRecordAndTimeMsg_Visible = true;
            this.StatusToolExecRecordSTMsg_Visible = true;
            this.StatusToolHotKeyMsg_Visible = true;
            this.Text = "生产品检";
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
            this.FormAddEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmProductQc_m_FormAddEvent);
            this.FormHelpEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmProductQc_m_FormHelpEvent);
            this.FormCancelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmProductQc_m_FormCancelEvent);
            this.FormSearchEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmProductQc_m_FormSearchEvent);
            this.FormConfirmEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmProductQc_m_FormConfirmEvent);
            this.FormDelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmProductQc_m_FormDelEvent);
            this.FormPrintEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmProductQc_m_FormPrintEvent);
            this.FormEditEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmProductQc_m_FormEditEvent);
            this.FormCloseEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmProductQc_m_FormCloseEvent);
            this.Load += new System.EventHandler(this.frmProductQc_m_Load);
            this.FormSaveEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmProductQc_m_FormSaveEvent);
            this.FormTreeVisibleEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmProductQc_m_FormTreeVisibleEvent);
            this.Controls.SetChildIndex(this.PAN_HeadRegion, 0);
            this.Controls.SetChildIndex(this.Trvw_Navigation, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.XTBC_OptRegion, 0);
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
            this.XTBC_OptRegion.ResumeLayout(false);
            this.PAN_HeadRegion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsSpot.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productQc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Ck_IsComp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsAudit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_QfDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_QfDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_QcDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_QcDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WcCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsSerial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_QcClId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Memo.Properties)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.V_Level)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Auditor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PlateNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsFinish.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_QcEmp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_WsId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_mQcQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_QcNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PpNo.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ManuPersonnel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Previous.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Totality.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region[私有变量定义]
        private System.Windows.Forms.BindingManagerBase CProductQc_m;
        private System.Windows.Forms.BindingManagerBase CProductQc_d;
        private System.Windows.Forms.BindingManagerBase CProductQcd_Items;
        private System.Windows.Forms.BindingManagerBase CProductQcd_Items1;
        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.MemoEdit txt_Memo;
        private DevExpress.XtraEditors.CheckEdit ck_IsSerial;
        private DevExpress.XtraEditors.DateEdit date_QfDate;
        private DevExpress.XtraEditors.LookUpEdit lue_WcCode;
        private DevExpress.XtraEditors.CheckEdit ck_IsAudit;
        private DevExpress.XtraEditors.CheckEdit ck_IsSpot;
        private DevExpress.XtraEditors.DateEdit date_QcDate;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DataSet.ProductQc productQc1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.CheckEdit Ck_IsComp;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LookUpEdit lue_QcClId;
        private DevExpress.XtraEditors.LookUpEdit lue_Auditor;
        private DevExpress.XtraEditors.TextEdit txt_PlateNo;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txt_PpNo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit V_Level;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit txt_QcNo;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txt_mQcQty;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit lue_WsId;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txt_QcEmp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private DevExpress.XtraEditors.CheckEdit ck_IsFinish;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit txt_ManuPersonnel;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txt_Previous;
        private DevExpress.XtraEditors.TextEdit txt_Totality;

    }
}
