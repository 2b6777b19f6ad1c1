/*
 * Edits rows of the dbo.Calendar table, each a calendar name plus seven weekday flags, through a
 * tree on the left and bound editors on the right. On load it checks edit permission, creates a
 * binding manager over the dataset's Calendar table and builds only a root tree node. Selecting
 * the root lists every calendar as a child node, and selecting a child loads that calendar into
 * the table the editors are bound to. The base form raises the Add, Edit, Save, Cancel and Delete
 * handlers, which all treat row 0 of that table as the current calendar. Save writes through
 * CommitData and then rebuilds the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using EvveRen.Common;
using EvveRen.ManuManage;
using BaseLibary.BaseForm;

namespace EvveRen.Base
{
    public class FrmCalendar : BaseLibary.BaseForm.EditBaseForm
    {
        /// <summary>
        /// Set in BindData during Load, so every handler that calls EndCurrentEdit or
        /// CancelCurrentEdit depends on Load having run first.
        /// </summary>
        private BindingManagerBase CurrencyCalendar;
        private EvveRen.Base.DataSet.Ds_Base ds_Base1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.CheckEdit ChkMon;
        private DevExpress.XtraEditors.CheckEdit ChkTues;
        private DevExpress.XtraEditors.CheckEdit ChkWed;
        private DevExpress.XtraEditors.CheckEdit ChkThur;
        private DevExpress.XtraEditors.CheckEdit ChkFri;
        private DevExpress.XtraEditors.CheckEdit ChkSat;
        private DevExpress.XtraEditors.CheckEdit ChkSun;
        private DevExpress.XtraEditors.TextEdit txt_CalName;
        private DevExpress.XtraEditors.LabelControl labelControl1;

        /// <summary>
        /// Query behind the tree's child list; unlike the one in GetData it does not trim CalName
        /// in SQL, so BindTree trims the name in code.
        /// </summary>
        String sbToSelectCalendarSql = @"select CalId,CalName, Mon, Tues, Wed, Thur, Fri, Sat, Sun, Mon2, Tues2, Wed2, Thur2, Fri2, Sat2, Sun2 from dbo.Calendar";
        private bool allowEdit = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public FrmCalendar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The permission check runs first so the edit bar is adjusted before use, and the editors
        /// start read-only. BindTree(null) builds only the root node, so no calendar data is loaded
        /// until a node is selected.
        /// </summary>
        private void FrmCalendar_Load(object sender, System.EventArgs e)
        {
            ProcessPopedom();
            ToolSeparatorThreeVisible = ToolHelpVisible = ToolPrintVisible = ToolSearchVisible = false;
            readOnly(true);
            BindData();
            BindTree(null);
            Commonality.ClearFoot(this);
        }
        private void ProcessPopedom()
        {
            // When the license check denies edit rights, the form is passed to
            // Commonality.ProcessPopedomEditBar.
            allowEdit = PMModules.Censor.License(ModuleIdEnum.ProcessCalendar, ModulePopedomEnum.EditPopedom);
            if (!allowEdit)
                Commonality.ProcessPopedomEditBar(this);
        }
        #region 绑定数据、取数据
        private void BindData()
        {
            // Uses the same data member "Calendar" as the designer bindings ("Calendar.CalName"
            // and so on), so ending or cancelling the current edit here acts on the row those
            // editors show.
            CurrencyCalendar = (CurrencyManager)this.BindingContext[ds_Base1, "Calendar"];
        }

        /// <summary>
        /// _strCd is appended directly after the FROM clause, so callers pass a whole clause with a
        /// leading space, for example " WHERE CalId =7" or " WHERE 1=2", which matches no row.
        /// Errors are shown in a message box instead of being thrown, and the cursor is restored in
        /// finally either way.
        /// </summary>
        private void GetData(string _strCd)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                String sqlSelect = @"select CalId,RTRIM(CalName) CalName, Mon, Tues, Wed, Thur, Fri, Sat, Sun, Mon2, Tues2, Wed2, Thur2, Fri2, Sat2, Sun2 from dbo.Calendar " + _strCd;
                DataTable dtable = new DataTable();
                // The new DataTable is replaced at once by the dataset's own table, so the fill by
                // ref lands in the table the editors are bound to.
                dtable = ds_Base1.Tables["Calendar"];
                SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtable, CommandType.Text, sqlSelect);

            }
            catch (Exception er)
            {
                MessageBox.Show(er.ToString());
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion


        /// <summary>
        /// Toggles the name box and all seven weekday boxes together. It is called with true on
        /// load, cancel and successful save, and with false on add and edit.
        /// </summary>
        private void readOnly(bool read)
        {
            txt_CalName.Properties.ReadOnly = read;
            ChkFri.Properties.ReadOnly = read;
            ChkMon.Properties.ReadOnly = read;
            ChkSat.Properties.ReadOnly = read;
            ChkSun.Properties.ReadOnly = read;
            ChkThur.Properties.ReadOnly = read;
            ChkTues.Properties.ReadOnly = read;
            ChkWed.Properties.ReadOnly = read;
        }

        /// <summary>
        /// Builds the new row before clearing the table and then adds it as the only row, so its
        /// RowState is Added and CommitData chooses INSERT. The INSERT names no CalId column, so
        /// the 0 set here is never written.
        /// </summary>
        private void FrmCalendar_FormAddEvent(object sender, LFSEventArgs e)
        {

            readOnly(false);
            DataRow drTmp;
            drTmp = ds_Base1.Tables["Calendar"].NewRow();
            drTmp["CalId"] = 0;
            drTmp["CalName"] = string.Empty;
            drTmp["Mon"] = 0;
            drTmp["Tues"] = 0;
            drTmp["Wed"] = 0;
            drTmp["Thur"] = 0;
            drTmp["Fri"] = 0;
            drTmp["Sat"] = 0;
            drTmp["Sun"] = 0;
               
            ds_Base1.Tables["Calendar"].Rows.Clear();
            ds_Base1.Tables["Calendar"].Rows.Add(drTmp);
            // Opens a pending edit on the row; Save's EndCurrentEdit or Cancel's CancelCurrentEdit
            // closes it.
            ds_Base1.Tables["Calendar"].Rows[0].BeginEdit();

        }

        private void FrmCalendar_FormCancelEvent(object sender, LFSEventArgs e)
        {
            readOnly(true);
            // RejectChanges removes a row that was added and restores a modified row's original
            // values. The binding manager then drops any value still pending in a control.
            ds_Base1.RejectChanges();
            CurrencyCalendar.CancelCurrentEdit();
            if (CurrFormEditMode == BaseLibary.BaseDefine.BaseEnum.FormEditMode.None)
                Trvw_Navigation.SelectedNode = null;
        }

        /// <summary>
        /// Works on row 0 only. Any dbo.WorkCentre row with the same CalId blocks the delete with a
        /// message, before the user is asked to confirm.
        /// </summary>
        private void FrmCalendar_FormDelEvent(object sender, LFSEventArgs e)
        {
            if ((ds_Base1.Tables["Calendar"].Rows.Count > 0))
            {
                DataTable dt;
                dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, " select * from dbo.WorkCentre where CalId = " + Int32.Parse(ds_Base1.Tables["Calendar"].Rows[0]["CalId"].ToString()));
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("该工厂日历已在工作中心被引用，不允许删除！");
                    return;
                }
                if (MessageBox.Show("是否要删除！", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    string m_strSQL; 
                    m_strSQL = " delete from Calendar where CalId = " + ds_Base1.Tables["Calendar"].Rows[0]["CalId"].ToString();
                    try
                    {
                        // The local row is deleted and accepted only if the database delete
                        // returns without a SqlException. Rebuilding from the root node then
                        // reloads the list and runs GetData(" WHERE 1=2").
                        SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, m_strSQL);
                        ds_Base1.Tables["Calendar"].Rows[0].Delete();
                        ds_Base1.AcceptChanges();
                        BindTree((NodeCalendar)Trvw_Navigation.Nodes[0]);
                    }
                    catch(SqlException er)
                    {
                        MessageBox.Show(er.Message.ToString());
                    }
                }
            }
            else
            {
                MessageBox.Show("没有可删除数据！");
            }
        }

        /// <summary>
        /// Editing needs a loaded row. Without one, the handler shows a message and sets e.Cancel
        /// on the event.
        /// </summary>
        private void FrmCalendar_FormEditEvent(object sender, LFSEventArgs e)
        {
            if (ds_Base1.Tables["Calendar"].Rows.Count > 0)
            {
                readOnly(false);
                ds_Base1.Tables["Calendar"].Rows[0].BeginEdit();
            }
            else
            {
                MessageBox.Show("没有可编辑数据！");
                e.Cancel = true;
            }
        }

        private void FrmCalendar_FormSaveEvent(object sender, LFSEventArgs e)
        {
            // Pushes the control values into row 0 first, so CommitData reads what was typed and
            // RowState reflects the change.
            CurrencyCalendar.EndCurrentEdit();
            if (CommitData())
            {
                readOnly(true);
                // Accepting the changes turns the row Unchanged, so a later Cancel has nothing
                // left to reject.
                ds_Base1.Tables["Calendar"].AcceptChanges();
                e.IsOptSuccess = true;
                // A null SelectedNode casts to null, so BindTree rebuilds the whole tree with just
                // the root. A level-1 node reloads that calendar, and the root node reloads the
                // list.
                BindTree((NodeCalendar)Trvw_Navigation.SelectedNode);
                Trvw_Navigation.SelectedNode = null;
            }
            else
            {
                e.Cancel = true;
                CurrencyCalendar.CancelCurrentEdit();
            }
        }

        private void FrmCalendar_FormCloseEvent(object sender, LFSEventArgs e)
        {

        }
        /// <summary>
        /// Returns false when the trimmed name box is empty (setting ErrorText on it) or when a
        /// SqlException occurs. Added rows get an INSERT and Modified rows an UPDATE by CalId. For
        /// any other RowState the SQL stays empty, nothing is executed and the method still returns
        /// true.
        /// </summary>
        private bool CommitData()
        {
            DataTable dtTemp;
            dtTemp = ds_Base1.Tables["Calendar"];
            // Reads the text box rather than the row, so a name of only spaces counts as empty.
            if (!txt_CalName.Text.Trim().Equals(""))
            {
                DataRow drTmp;
                drTmp = dtTemp.Rows[0];
                string m_strSQL = string.Empty;
                switch (drTmp.RowState)
                {
                    case DataRowState.Added:
                        m_strSQL = @" INSERT INTO dbo.Calendar(CalName, Mon, Tues, Wed, Thur, Fri, Sat, Sun)
                                            VALUES(@CalName,@Mon,@Tues,@Wed,@Thur,@Fri,@Sat,@Sun ) ";

                        break;
                    case DataRowState.Modified:
                        m_strSQL = @" UPDATE dbo.Calendar SET CalName=@CalName, Mon=@Mon, Tues=@Tues, Wed=@Wed, Thur=@Thur, Fri=@Fri, Sat=@Sat, Sun=@Sun WHERE CalId = @CalId ";
                        break;
                }
                try
                {
                    if (m_strSQL.Length > 0)
                    {
                        using (SqlConnection conn = new SqlConnection(PMModules.DbConnectionString))
                        using (SqlCommand cmd = new SqlCommand(m_strSQL, conn))
                        {
                            cmd.Parameters.AddWithValue("@CalName", drTmp["CalName"]);
                            cmd.Parameters.AddWithValue("@Mon", drTmp["Mon"]);
                            cmd.Parameters.AddWithValue("@Tues", drTmp["Tues"]);
                            cmd.Parameters.AddWithValue("@Wed", drTmp["Wed"]);
                            cmd.Parameters.AddWithValue("@Thur", drTmp["Thur"]);
                            cmd.Parameters.AddWithValue("@Fri", drTmp["Fri"]);
                            cmd.Parameters.AddWithValue("@Sat", drTmp["Sat"]);
                            cmd.Parameters.AddWithValue("@Sun", drTmp["Sun"]);
                            // Only the UPDATE text contains @CalId, so the parameter is added for
                            // Modified rows alone.
                            if (drTmp.RowState == DataRowState.Modified)
                                cmd.Parameters.AddWithValue("@CalId", drTmp["CalId"]);
                            conn.Open();
                            cmd.ExecuteNonQuery();
                        }
                    }
                    return true;

                }
                catch (SqlException er)
                {
                    MessageBox.Show(er.Message.ToString());
                    return false;
                }
            }
            else
            {
                txt_CalName.ErrorText = "日历名称不允许为空！";
                return false;
            }
        }

        private void Trvw_Navigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Acts only when a node is actually selected.
            if (Trvw_Navigation.SelectedNode != null)
            {
                BindTree((NodeCalendar)Trvw_Navigation.SelectedNode);
            }
        }
        /// <summary>
        /// With null, clears the whole tree and adds one root at level 0. With a node, clears its
        /// children and then branches on its level. Level 0 adds a level-1 child per calendar,
        /// loads nothing into the editors and sets ExistOptRecord to false. Level 1 loads that
        /// calendar and sets ExistOptRecord to true; for CalId 7 it runs GetData(" WHERE CalId
        /// =7"). Other levels do nothing.
        /// </summary>
        private void BindTree(NodeCalendar node)
        {
            try
            {
                // The image list is reassigned on every call, whichever branch follows.
                Trvw_Navigation.ImageList = CommonSource.GetTreeImageList();
                //将工厂日历添加到树型节点
                if (node == null)
                {
                    Trvw_Navigation.Nodes.Clear();
                    NodeCalendar rootnode = new NodeCalendar();
                    rootnode.Node_LevelId = 0;
                    rootnode.Node_Text = "工厂日历列表";
                    rootnode.Node_Value = "0";
                    rootnode.ImageIndex = 0;
                    rootnode.SelectedImageIndex = 0;
                    Trvw_Navigation.Nodes.Add(rootnode);
                }
                else
                {
                    node.Nodes.Clear();
                    switch (node.Node_LevelId)
                    {
                        case 0:
                            DataTable dt;
                            dt = FormDalTool.FillDataTable(sbToSelectCalendarSql, PMModules.DbConnectionString);
                            foreach (DataRow dr in dt.Rows)
                            {
                                NodeCalendar childnode = new NodeCalendar();
                                childnode.Node_LevelId = 1;
                                // Node_DeptCd and Node_DeptNm hold the CalId and trimmed CalName;
                                // the level-1 branch reads Node_DeptCd back to load the calendar.
                                childnode.Node_DeptCd = Int32.Parse(dr["CalId"].ToString());
                                childnode.Node_DeptNm = dr["CalName"].ToString().Trim();
                                childnode.Node_Text = childnode.Node_DeptNm;
                                childnode.Node_Value = childnode.Node_DeptCd.ToString();
                                node.Nodes.Add(childnode);
                            }
                            GetData(" WHERE 1=2");
                            ExistOptRecord = false;
                            break;
                        case 1:
                            GetData(" WHERE CalId =" + node.Node_DeptCd);
                            ExistOptRecord = true;
                            break;
                        default:
                            break;
                    }
                }

            }
            catch (Exception er)
            {
                MessageBox.Show(er.ToString());
            }
            finally
            {

            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 辅助代码
        /// <summary>
        /// Each weekday box and the name box bind EditValue to a "Calendar." column of ds_Base1,
        /// and the name is capped at 30 characters. The handlers above are wired to the base form's
        /// events near the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCalendar));
            this.ds_Base1 = new EvveRen.Base.DataSet.Ds_Base();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.txt_CalName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ChkSun = new DevExpress.XtraEditors.CheckEdit();
            this.ChkSat = new DevExpress.XtraEditors.CheckEdit();
            this.ChkFri = new DevExpress.XtraEditors.CheckEdit();
            this.ChkThur = new DevExpress.XtraEditors.CheckEdit();
            this.ChkWed = new DevExpress.XtraEditors.CheckEdit();
            this.ChkTues = new DevExpress.XtraEditors.CheckEdit();
            this.ChkMon = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
            this.XTBC_OptRegion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds_Base1)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CalName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkSun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkSat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkFri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkThur.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkWed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTues.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMon.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.LineColor = System.Drawing.Color.Black;
            this.Trvw_Navigation.Location = new System.Drawing.Point(0, 28);
            this.Trvw_Navigation.Size = new System.Drawing.Size(200, 185);
            this.Trvw_Navigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Trvw_Navigation_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 28);
            this.splitter1.Size = new System.Drawing.Size(3, 185);
            // 
            // XTBC_OptRegion
            // 
            this.XTBC_OptRegion.Appearance.BackColor = System.Drawing.Color.White;
            this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
            this.XTBC_OptRegion.Location = new System.Drawing.Point(203, 28);
            this.XTBC_OptRegion.SelectedTabPage = this.xtraTabPage1;
            this.XTBC_OptRegion.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.XTBC_OptRegion.Size = new System.Drawing.Size(380, 185);
            this.XTBC_OptRegion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // PAN_HeadRegion
            // 
            this.PAN_HeadRegion.Size = new System.Drawing.Size(583, 0);
            // 
            // ds_Base1
            // 
            this.ds_Base1.DataSetName = "Ds_Base";
            this.ds_Base1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.txt_CalName);
            this.xtraTabPage1.Controls.Add(this.labelControl1);
            this.xtraTabPage1.Controls.Add(this.ChkSun);
            this.xtraTabPage1.Controls.Add(this.ChkSat);
            this.xtraTabPage1.Controls.Add(this.ChkFri);
            this.xtraTabPage1.Controls.Add(this.ChkThur);
            this.xtraTabPage1.Controls.Add(this.ChkWed);
            this.xtraTabPage1.Controls.Add(this.ChkTues);
            this.xtraTabPage1.Controls.Add(this.ChkMon);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(371, 176);
            this.xtraTabPage1.Text = "工厂日历";
            // 
            // txt_CalName
            // 
            this.txt_CalName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_Base1, "Calendar.CalName", true));
            this.txt_CalName.Location = new System.Drawing.Point(93, 19);
            this.txt_CalName.Name = "txt_CalName";
            this.txt_CalName.Properties.MaxLength = 30;
            this.txt_CalName.Size = new System.Drawing.Size(187, 21);
            this.txt_CalName.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(17, 22);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 28;
            this.labelControl1.Text = "日历名称";
            // 
            // ChkSun
            // 
            this.ChkSun.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_Base1, "Calendar.Sun", true));
            this.ChkSun.Location = new System.Drawing.Point(17, 139);
            this.ChkSun.Name = "ChkSun";
            this.ChkSun.Properties.Caption = "星期日";
            this.ChkSun.Size = new System.Drawing.Size(75, 19);
            this.ChkSun.TabIndex = 7;
            // 
            // ChkSat
            // 
            this.ChkSat.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_Base1, "Calendar.Sat", true));
            this.ChkSat.Location = new System.Drawing.Point(205, 99);
            this.ChkSat.Name = "ChkSat";
            this.ChkSat.Properties.Caption = "星期六";
            this.ChkSat.Size = new System.Drawing.Size(75, 19);
            this.ChkSat.TabIndex = 6;
            // 
            // ChkFri
            // 
            this.ChkFri.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_Base1, "Calendar.Fri", true));
            this.ChkFri.Location = new System.Drawing.Point(110, 99);
            this.ChkFri.Name = "ChkFri";
            this.ChkFri.Properties.Caption = "星期五";
            this.ChkFri.Size = new System.Drawing.Size(75, 19);
            this.ChkFri.TabIndex = 5;
            // 
            // ChkThur
            // 
            this.ChkThur.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_Base1, "Calendar.Thur", true));
            this.ChkThur.Location = new System.Drawing.Point(17, 99);
            this.ChkThur.Name = "ChkThur";
            this.ChkThur.Properties.Caption = "星期四";
            this.ChkThur.Size = new System.Drawing.Size(75, 19);
            this.ChkThur.TabIndex = 4;
            // 
            // ChkWed
            // 
            this.ChkWed.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_Base1, "Calendar.Wed", true));
            this.ChkWed.Location = new System.Drawing.Point(205, 59);
            this.ChkWed.Name = "ChkWed";
            this.ChkWed.Properties.Caption = "星期三";
            this.ChkWed.Size = new System.Drawing.Size(75, 19);
            this.ChkWed.TabIndex = 3;
            // 
            // ChkTues
            // 
            this.ChkTues.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_Base1, "Calendar.Tues", true));
            this.ChkTues.Location = new System.Drawing.Point(110, 59);
            this.ChkTues.Name = "ChkTues";
            this.ChkTues.Properties.Caption = "星期二";
            this.ChkTues.Size = new System.Drawing.Size(75, 19);
            this.ChkTues.TabIndex = 2;
            // 
            // ChkMon
            // 
            this.ChkMon.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.ds_Base1, "Calendar.Mon", true));
            this.ChkMon.Location = new System.Drawing.Point(17, 59);
            this.ChkMon.Name = "ChkMon";
            this.ChkMon.Properties.Caption = "星期一";
            this.ChkMon.Size = new System.Drawing.Size(75, 19);
            this.ChkMon.TabIndex = 1;
            // 
            // FrmCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 238);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCalendar";
            this.ShowInTaskbar = false;
            this.StatusToolExecRecordAndTimeMsg_Visible = true;
            this.StatusToolExecRecordSTMsg_Visible = true;
            this.StatusToolHotKeyMsg_Visible = true;
            this.Text = "工厂日历";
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
            this.FormAddEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCalendar_FormAddEvent);
            this.FormCancelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCalendar_FormCancelEvent);
            this.FormDelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCalendar_FormDelEvent);
            this.FormEditEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCalendar_FormEditEvent);
            this.FormCloseEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCalendar_FormCloseEvent);
            this.Load += new System.EventHandler(this.FrmCalendar_Load);
            this.FormSaveEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.FrmCalendar_FormSaveEvent);
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
            this.XTBC_OptRegion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ds_Base1)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CalName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkSun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkSat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkFri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkThur.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkWed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkTues.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkMon.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }

    /// <summary>
    /// Tree node for the calendar tree. Node_LevelId is 0 for the root and 1 for a calendar, and
    /// BindTree branches on it. The other two properties carry the calendar's id and name for
    /// level-1 nodes.
    /// </summary>
    public class NodeCalendar : EditBaseFormTreeNode
    {
        private int _IntLevel = 0;//定义每个节点的级数
        //工厂日历字段
        private int strDeptCd = 0;
        private string strDeptNm = "";
        public NodeCalendar()
        {

        }

        public int Node_LevelId
        {
            set { _IntLevel = value; }
            get { return _IntLevel; }
        }
        /// <summary>
        /// 日历编号
        /// </summary>
        public int Node_DeptCd
        {
            set
            {
                strDeptCd = value;

            }
            get
            {
                return strDeptCd;
            }
        }
        /// <summary>
        /// 日历名称
        /// </summary>
        public string Node_DeptNm
        {
            set
            {
                strDeptNm = value;

            }
            get
            {
                return strDeptNm;
            }
        }

    }
}
