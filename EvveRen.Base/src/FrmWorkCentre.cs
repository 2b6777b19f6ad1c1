/*
 * Maintains the WorkCentre master table in an editable grid and writes each change straight to the
 * database. On load it checks the edit licence, binds the lookup lists, fills the WorkCentre table
 * of ds_Base1 with a department-name join, and builds the first level of a department tree that is
 * shown inside the department popup editor. A row is saved when the grid commits it: RowUpdated
 * runs an insert or an update inside a transaction, then accepts or rejects the table's pending
 * changes. Deletion first looks for the centre code in eighteen other tables and deletes only
 * unreferenced rows, together with their OrganPopedom rows of OrganClass 2. New and Close commit
 * the current row first, and a row that fails to commit blocks adding a row or closing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using EvveRen.Common;
using BaseLibary.BaseForm;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using EvveRen.ManuManage;


namespace EvveRen.Base
{
    public partial class FrmWorkCentre :BaseForm
    {   
        /// <summary>
        /// Currency manager for the WorkCentre table of ds_Base1, the same table the grid is bound
        /// to; it is assigned on load.
        /// </summary>
        private BindingManagerBase CurrencyWorkCentre;

        //数据源
        DataTable TB_WorkCentre = new DataTable();

        //权限
        bool allowEdit = false;
        
        /// <summary>
        /// Only builds the controls; loading data and checking rights wait for the Load event.
        /// </summary>
        public FrmWorkCentre()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: rights are applied before any data is shown, and the lookup editors
        /// are bound before GetData fills the grid, so the code columns show their texts as soon as
        /// the rows appear.
        /// </summary>
        private void FrmWorkCentre2_Load(object sender, EventArgs e)
        {   
            //只读限制
            ProcessPopedom();
            // BindingContext returns the manager for the ds_Base1 / "WorkCentre" pair, which is
            // the DataSource and DataMember pair the grid uses.
            CurrencyWorkCentre = (CurrencyManager)BindingContext[ds_Base1, "WorkCentre"];
            //绑定命令
            BindCmd();
            //获取数据
            GetData(string.Empty);

            // Passing null as the node binds the top level of the department tree; deeper levels
            // are bound one node at a time when a node is about to expand.
            CommonOper.BindTreeView(ref Tree_Dept,null);
            // Selects the first row only when the fill returned rows, since an empty grid has no
            // row 0.
            if (gridView2.RowCount > 0) gridView2.SelectRow(0);
        }
        /// <summary>
        /// 初始化命令
        /// </summary>
        private void BindCmd()
        {
            //下拉菜单
            CommonOper.BindCmd(ref lue_Features, PMModules.DbConnectionString, " select CONVERT(INT,DICode) DICode,DIText from dbo.IDItems WHERE IDCode='2001' ", "DICode", "DIText");
            // Both dictionary lookups convert DICode to INT, so the key type matches the numeric
            // Features and CalcMode values in the rows; without it the lookups would find no text.
            CommonOper.BindCmd(ref lue_CalcMode, PMModules.DbConnectionString, " select CONVERT(INT,DICode) DICode,DIText from dbo.IDItems WHERE IDCode='2002' ", "DICode", "DIText");
            // Calendar names are trimmed, so padded CHAR values do not show trailing spaces in the
            // dropdown.
            CommonOper.BindCmd(ref lue_CalId, PMModules.DbConnectionString, " select CalId,RTRIM(CalName) CalName from dbo.Calendar ", "CalId", "CalName");
            // Links the department column's popup editor to the container holding Tree_Dept, so
            // opening the editor shows the tree.
            pop_DeptId.PopupControl = popupContainerControl1;
        }
        /// <summary>
        /// 限制权限
        /// </summary>
        private void ProcessPopedom()
        {

            // A single AddModify licence check controls adding, editing and deleting on this form.
            allowEdit = PMModules.Censor.License(ModuleIdEnum.WorkCenter, ModulePopedomEnum.AddModify);
            // Without the licence the form becomes read-only: the add and delete buttons and their
            // separator are hidden, and the grid is made non-editable.
            if (allowEdit == false)
            {
                tool_New.Visible = false;
                tool_Del.Visible = false;
                toolStripSeparator1.Visible = false;

                CommonOper.SetAllowEditGrid(ref gridView2, false);
            }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        private void GetData(string _strCd)
        {

            // Any failure, including a failed connection, is shown as the full exception text and
            // the form stays open with whatever the table already held.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The left join keeps centres that have no department or an unknown DeptId, with
                // DeptName null for them.
                string sql = @"select RTRIM(WcCode)WcCode,RTRIM(WcName)WcName, Note, WorkCentre.DeptId,RTRIM(Department.DeptName) DeptName, CalId,TotalTime,IsQc,Features, CalcMode from dbo.WorkCentre "
                                          +"left join dbo.Department on Department.DeptId=WorkCentre.DeptId ";

                // Points TB_WorkCentre at the grid's own table, so the later AcceptChanges and
                // RejectChanges calls act on the rows the user edits.
                TB_WorkCentre = ds_Base1.Tables["WorkCentre"];

                // _strCd is appended to the SQL text unchanged, so it must begin with a space and
                // be a valid clause; on load it is empty and every centre is read.
                FormDalTool.FillDataTable(ref TB_WorkCentre, true, sql + _strCd, PMModules.DbConnectionString);

            }
            catch (Exception objErr)
            {
                MessageBox.Show(objErr.ToString());
            }
            finally
            {
                // Restored in finally so the wait cursor is cleared on success and on error alike.
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 在事务中执行带参数的语句
        /// </summary>
        private void ExecuteTran(string sql, params SqlParameter[] parameters)
        {
            // All statements in sql run as one batch under one transaction, so the two statements
            // of an update or a delete succeed or fail together.
            using (SqlConnection conn = new SqlConnection(PMModules.DbConnectionString))
            {
                conn.Open();
                using (SqlTransaction tran = conn.BeginTransaction())
                {
                    using (SqlCommand cmd = new SqlCommand(sql, conn, tran))
                    {
                        cmd.Parameters.AddRange(parameters);
                        // If this throws, Commit is skipped and disposing the uncommitted
                        // transaction rolls it back, and the exception goes on to the caller.
                        cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
            }
        }
        /// <summary>
        /// 按中心编号查询
        /// </summary>
        private DataTable FillWcCodeTable(string sql, string wcCode)
        {
            // Callers only check whether any row came back, so each query selects the constant 1.
            DataTable dt = new DataTable();
            using (SqlConnection conn = new SqlConnection(PMModules.DbConnectionString))
            using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
            {
                da.SelectCommand.Parameters.AddWithValue("@WcCode", wcCode);
                // Fill opens and closes the connection itself, so no explicit Open is needed.
                da.Fill(dt);
            }
            return dt;
        }
        #region gridView2事件
        private void gridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            string strColName = e.Column.FieldName;
            string strVal = string.Empty;
            // Only the code, name and three lookup fields are checked; Note and the department
            // column are left as entered.
            if (strColName.Equals("WcCode") || strColName.Equals("WcName") || strColName.Equals("CalId") || strColName.Equals("Features") || strColName.Equals("CalcMode"))
            {
                if (e.Value != null && e.Value != System.DBNull.Value)
                {
                    strVal = e.Value.ToString();
                    // Text made only of blanks is replaced with DBNull, so "   " is treated like
                    // an empty cell rather than stored as spaces. The second CellValueChanged
                    // raised by this set carries DBNull and is skipped by the check above.
                    if (strVal.Trim().Length == 0)
                    {
                        gridView2.SetFocusedRowCellValue(e.Column, System.DBNull.Value);
                    }
                }
            }
        }
        /// <summary>
        /// Makes row validation messages readable by swapping each field name found in the text for
        /// its column caption, so a message naming WcCode shows 中心编号.
        /// </summary>
        private void gridView2_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            string strErrInfo = e.ErrorText;
            foreach (GridColumn cLOl in gridView2.Columns)
            {
                // The match is a plain substring search, so a field name contained in a longer
                // word of the message is replaced as well.
                if (strErrInfo.IndexOf(cLOl.FieldName) > -1)
                {
                    strErrInfo = strErrInfo.Replace(cLOl.FieldName, cLOl.Caption);
                }
            }
            e.ErrorText = strErrInfo;
        }
        /// <summary>
        /// 窗体保存数据行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView2_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            // Saves the committed row at once; rows in any state other than Added or Modified
            // leave sql empty and nothing is sent.
            DataRowView view = e.Row as DataRowView;
            string sql = string.Empty;
            object originalWcCode = null;
            switch (view.Row.RowState)
            {
                case DataRowState.Added:
                    sql = " insert into WorkCentre(WcCode, WcName, DeptId, CalId, Features, CalcMode,Note) values("
                            + "@WcCode, @WcName, @DeptId, @CalId, @Features, @CalcMode, @Note) ";
                    break;
                case DataRowState.Modified:
                    // The original WcCode is kept because the code itself may have been edited;
                    // the update finds the row by its old code and moves the OrganPopedom rows of
                    // OrganClass 2 to the new code in the same batch.
                    originalWcCode = gridView2.GetFocusedDataRow()["WcCode", DataRowVersion.Original].ToString();
                    sql = " update WorkCentre set WcCode = @WcCode, WcName = @WcName, DeptId = @DeptId, CalId = @CalId,"
                            + " Features = @Features, CalcMode = @CalcMode, Note = @Note where WcCode = @OrigWcCode "
                            + " Update OrganPopedom set OrganCode = @WcCode"
                            + " where OrganClass = 2 and OrganCode = @OrigWcCode ";
                    break;
            }

            if (sql.Equals("") == false)
            {
                try
                {
                    // WcCode, WcName and Note go through ToString, so a DBNull there is sent as
                    // empty text, while DeptId, CalId, Features and CalcMode pass DBNull through
                    // as SQL NULL. @OrigWcCode is supplied for inserts too, as NULL.
                    SqlParameter[] parameters = {
                        new SqlParameter("@WcCode", view.Row["WcCode"].ToString()),
                        new SqlParameter("@WcName", view.Row["WcName"].ToString()),
                        new SqlParameter("@DeptId", view.Row["DeptId"]),
                        new SqlParameter("@CalId", view.Row["CalId"]),
                        new SqlParameter("@Features", view.Row["Features"]),
                        new SqlParameter("@CalcMode", view.Row["CalcMode"]),
                        new SqlParameter("@Note", view.Row["Note"].ToString()),
                        new SqlParameter("@OrigWcCode", originalWcCode ?? (object)DBNull.Value)
                    };

                    ExecuteTran(sql, parameters);
                   
                    // Marks the whole table unchanged after a successful save, so the row's
                    // current values become its original version for the next update.
                    TB_WorkCentre.AcceptChanges();
                }
                catch (SqlException objErr)
                {
                    // Only SQL errors are caught. RejectChanges reverts every pending change in
                    // the table, so a failed insert removes the new row and a failed update
                    // restores the row's earlier values.
                    TB_WorkCentre.RejectChanges();
                    MessageBox.Show(objErr.Message.ToString());
                }

            }
        }
        #endregion
        #region Tree_Dept事件
        private void Tree_Dept_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {   
            // Level 0 nodes cannot be picked; only their descendants are assigned as a department.
            if (e.Node.Level != 0)
            {
                // Columns is searched by field name, so this sets the hidden DeptId column
                // (colDeptId1), and the next line sets DeptName, the text shown in the department
                // column.
                gridView2.SetFocusedRowCellValue(gridView2.Columns["DeptId"], ((CreateTreeNode)e.Node).Node_Value);
                gridView2.SetFocusedRowCellValue(gridView2.Columns["DeptName"], ((CreateTreeNode)e.Node).Node_Text);

            }

        }
        /// <summary>
        /// Wired to BeforeExpand in the designer, so each node's children are bound just before it
        /// opens.
        /// </summary>
        private void Tree_Dept_AfterExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node != null)
            {
                CommonOper.BindTreeView(ref Tree_Dept, (CreateTreeNode)e.Node);
            }
        }

        /// <summary>
        /// ExpandAll raises BeforeExpand for every node, which binds the tree's deeper levels
        /// before the search; the search then starts from the first root node with the focused
        /// row's DeptId.
        /// </summary>
        private void pop_DeptId_Popup(object sender, EventArgs e)
        {
            Tree_Dept.ExpandAll();
            FindNodes(gridView2.GetFocusedDataRow()["DeptId"].ToString(), (CreateTreeNode)Tree_Dept.Nodes[0]);
        }
        /// <summary>
        /// Depth-first search below Node for a child whose Node_Value text equals NodeValue; Node
        /// itself is never compared. A match selects that node and ends the scan of its own level,
        /// and each child's subtree is searched before the next sibling.
        /// </summary>
        private void FindNodes(string NodeValue, CreateTreeNode Node)
        {
            for (int i = 0; i < Node.Nodes.Count; i++)
            {
                CreateTreeNode CNodes = (CreateTreeNode)Node.Nodes[i];
                if (NodeValue == CNodes.Node_Value.ToString())
                {
                    Tree_Dept.SelectedNode = CNodes;
                    return;
                }
                // The recursion reads the DeptId again from the focused row instead of passing
                // NodeValue along; the value is the same as long as the focused row does not
                // change.
                FindNodes(gridView2.GetFocusedDataRow()["DeptId"].ToString(), CNodes);
            }
        }
        #endregion
        #region ToolStrip事件
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_New_Click(object sender, EventArgs e)
        {
            
            // PostEditor pushes the value still being edited into the row, and UpdateCurrentRow
            // then validates it and raises RowUpdated, which saves it; a new row is added only if
            // that succeeds.
            gridView2.PostEditor();
            if (gridView2.UpdateCurrentRow())
            {
                gridView2.AddNewRow();
                gridView2.ShowEditor();
            }
        }
        /// <summary>
        /// 按行删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_Del_Click(object sender, EventArgs e)
        {
            // In cell-select mode this returns the handles of the rows that have selected cells.
            int[] intSel = gridView2.GetSelectedRows();
            if (intSel.Length > 0 && intSel[0] > -1)
            {
                if (MessageBox.Show("确认删除当前选中" + intSel.Length.ToString() + "条记录？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
                string sql = string.Empty;
                string sInfo = string.Empty;
                // Handles are sorted and walked from highest to lowest, so removing a row never
                // shifts the handles still to be processed; with rows 2, 5 and 7 selected, row 7
                // goes first.
                Array.Sort(intSel);
                for (int i = intSel.Length - 1; i > -1; i--)
                {
                    DataRow row = gridView2.GetDataRow(intSel[i]);
                    string strWcCode = row["WcCode"].ToString().Trim();

                    #region 后台表引用情况

                    //设备资料
                    DataTable dt = FillWcCodeTable("select 1 from dbo.Equipment where WcCode = @WcCode", strWcCode);
                    // Each check that finds a reference adds one line to sInfo and skips to the
                    // next row, so later checks are not run for that row and nothing is deleted
                    // for it.
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在设备资料被引用，不允许删除！\n";
                        continue;
                    }

                    //员工资料
                    dt = FillWcCodeTable("select 1 from dbo.Employee where WcCode = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在员工资料被引用，不允许删除！\n";
                        continue;
                    }
                    //加班记录
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.Overtime WHERE WcCode= @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在加班记录被引用，不允许删除！\n";
                        continue;
                    }

                    //生产移转明细
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.ManuDisplace_d WHERE IWcCode= @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在生产移转明细被引用，不允许删除！\n";
                        continue;
                    }

                    //生产移转
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.ManuDisplace_m WHERE SWcCode= @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在生产移转被引用，不允许删除！\n";
                        continue;
                    }

                    //生产路线
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.ManuRoute WHERE WcCode= @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在生产路线被引用，不允许删除！\n";
                        continue;
                    }

                    //生产排程
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.ManuSchedule WHERE WcCode = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在生产排程被引用，不允许删除！\n";
                        continue;
                    }

                    //生产进度
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.ManuGuage_m WHERE WcCode= @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在生产进度被引用，不允许删除！\n";
                        continue;
                    }

                    //产能类别
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.CapacityCategory WHERE WcCode = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在产能类别被引用，不允许删除！\n";
                        continue;
                    }

                    //工序
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.Workstage WHERE WcCode = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在工序被引用，不允许删除！\n";
                        continue;
                    }

                    //单项产能
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.CapacitySheet WHERE WcCode = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在单项产能被引用，不允许删除！\n";
                        continue;
                    }

                    //额定产能
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.RatedCapacity WHERE WcCode  = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在额定产能被引用，不允许删除！\n";
                        continue;
                    }

                    //QC配置
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.QcConfigure WHERE WcCode = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在品检配置被引用，不允许删除！\n";
                        continue;
                    }

                    //工艺卡访问控制
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.CrCardAccessList WHERE WcCode  = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在工艺卡访问控制被引用，不允许删除！\n";
                        continue;
                    }

                    //例外工时
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.ExLaburHour WHERE WcCode  = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在例外工时被引用，不允许删除！\n";
                        continue;
                    }

                    //产能角色
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.CapacityRole WHERE WcCode  = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在产能角色被引用，不允许删除！\n";
                        continue;
                    }

                    //工艺
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.Technics WHERE WcCode  = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在工艺被引用，不允许删除！\n";
                        continue;
                    }

                    //节假调整
                    dt = FillWcCodeTable(" SELECT 1 FROM dbo.HolidayRectify WHERE WcCode  = @WcCode", strWcCode);
                    if (dt.Rows.Count > 0)
                    {
                        sInfo += "‘" + row["WcName"].ToString().Trim() + "’已在节假调整被引用，不允许删除！\n";
                        continue;
                    }

                    #endregion

                    // Deletes the centre and its OrganPopedom rows of OrganClass 2 in one
                    // transaction, only after all eighteen reference checks found nothing.
                    sql = " delete from WorkCentre where WcCode = @WcCode"
                        + " delete from OrganPopedom where OrganClass =2 and OrganCode = @WcCode ";
                    try
                    {

                        ExecuteTran(sql, new SqlParameter("@WcCode", strWcCode));
                        
                        // The local row is removed only after the database delete committed;
                        // AcceptChanges then drops it from the table so RowUpdated does not see a
                        // deleted row.
                        row.Delete(); //删除某一行
                        TB_WorkCentre.AcceptChanges();
                    }
                    catch (SqlException objErr)
                    {
                        // A failed delete leaves the local row in place and reports the error, and
                        // the loop goes on with the remaining rows.
                        TB_WorkCentre.RejectChanges();
                        MessageBox.Show(objErr.Message.ToString());
                    }
                }

                // All refusal messages are gathered and shown once after the loop; with three rows
                // selected and one referenced, two are deleted and one line is shown.
                if (sInfo != string.Empty)
                {
                    MessageBox.Show(sInfo, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            
        }
        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tool_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 窗体
        /// <summary>
        /// 数据窗体关闭时，保存修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmWorkCentre_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Commits the row being edited before closing; if it fails validation or saving,
            // closing is cancelled so the change is not lost silently.
            gridView2.PostEditor();

            if (!gridView2.UpdateCurrentRow())
                e.Cancel = true;
        }
        #endregion
    }
}
