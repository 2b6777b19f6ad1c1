/*
 * Static helpers for WinForms and DevExpress data-entry screens. They switch editors and grids
 * between read-only and editable, show message boxes, and fill lookup editors from parallel
 * value/text arrays. They also build ALTER TABLE statements, clean grid text, and set up the
 * shared toolbar of EditBaseForm screens. SetControlsReadOnly walks panel trees and hands each
 * child to ControlsReadOnly, which only touches seven editor types. ClearFoot addresses toolbar
 * items by fixed position, so it must run on the toolbar's built-in item order before anything
 * else inserts or removes items.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Data;
using DevExpress.XtraEditors.Controls;
using BaseLibary.BaseForm;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace EvveRen.Base
{
    /// <summary>
    /// 窗体通用类
    /// </summary>
    public static class Commonality
    {
        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="ctl">对象</param>
        /// <param name="bl">True,只读显示</param>
        public static void SetControlsReadOnly(Object ctl, bool bl)
        {
            // Types are compared exactly, so a subclass of Panel or PanelControl is not descended
            // into. If ctl is neither type, nothing happens.
            if (ctl.GetType() == typeof(Panel))
            {
                foreach (Control c in ((Panel)ctl).Controls)
                {
                    // Nested containers are handled by recursion. Each child, container or not,
                    // still goes on to ControlsReadOnly, which ignores types outside its list.
                    if (c.GetType() == typeof(PanelControl))
                    {
                        SetControlsReadOnly(c, bl);
                    }
                    if (c.GetType() == typeof(Panel))
                    {
                        SetControlsReadOnly(c, bl);
                    }
                    ControlsReadOnly(c, bl);
                }
            }
            else if (ctl.GetType() == typeof(PanelControl))
            {
                foreach (Control c in ((PanelControl)ctl).Controls)
                {
                    // Under a PanelControl only nested PanelControls are descended into; a plain
                    // Panel child is passed to ControlsReadOnly alone and its own children are
                    // left untouched.
                    if (c.GetType() == typeof(PanelControl))
                    {
                        SetControlsReadOnly(c, bl);
                    }
                    ControlsReadOnly(c, bl);
                }
            }
        }
        public static void ControlsReadOnly(Object c, bool bl)
        {
            // Exact type matching means each editor is caught only by its own branch, e.g. a
            // LookUpEdit does not fall into the ButtonEdit branch. Any type not listed here is
            // left as it is.
            if (c.GetType() == typeof(TextEdit))
            {
                TextEdit ctl = (TextEdit)c;
                ctl.Properties.ReadOnly = bl;
            }
            else if (c.GetType() == typeof(LookUpEdit))
            {
                LookUpEdit ctl = (LookUpEdit)c;
                ctl.Properties.ReadOnly = bl;
            }
            else if (c.GetType() == typeof(MemoExEdit))
            {
                MemoExEdit ctl = (MemoExEdit)c;
                ctl.Properties.ReadOnly = bl;

            }
            else if (c.GetType() == typeof(DateEdit))
            {
                DateEdit ctl = (DateEdit)c;
                ctl.Properties.ReadOnly = bl;
            }
            else if (c.GetType() == typeof(CalcEdit))
            {
                CalcEdit ctl = (CalcEdit)c;
                ctl.Properties.ReadOnly = bl;
            }
            else if (c.GetType() == typeof(ButtonEdit))
            {
                ButtonEdit ctl = (ButtonEdit)c;
                ctl.Properties.ReadOnly = bl;
            }
            else if (c.GetType() == typeof(MemoEdit))
            {
                MemoEdit ctl = (MemoEdit)c;
                ctl.Properties.ReadOnly = bl;
            }
        }
        /// <summary>
        /// Error显示消息框
        /// </summary>
        /// <param name="str"></param>
        public static void showMessageErr(string str)
        {
            // The error, OK and warning helpers all show the same plain box with only the text,
            // with no caption or icon of their own.
            MessageBox.Show(str);
        }
        /// <summary>
        /// OK消息框
        /// </summary>
        public static void showMessageOK(string str)
        {
            MessageBox.Show(str);
        }
        /// <summary>
        /// Warning消息框
        /// </summary>
        /// <param name="str"></param>
        public static void showMessageWarning(string str)
        {
            MessageBox.Show(str);
        }
        /// <summary>
        /// YesNo消息框
        /// </summary>
        public static bool showMessageYesNo(string str)
        {
            // Button2 is the default, so pressing Enter answers No. The method returns true only
            // when Yes is clicked.
            return MessageBox.Show(str, "消息提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes ? true : false;
        }
        /// <summary>
        /// YesNoCancel消息框
        /// </summary>
        public static DialogResult showMessageYesNoCancel(string str)
        {
            // The raw DialogResult is returned, so callers must handle Cancel as well as Yes and
            // No.
            return MessageBox.Show(str, "消息提示", MessageBoxButtons.YesNoCancel);
        }
        /// <summary>
        /// 给一个lookUpEdit控件绑定数据
        /// </summary>
        /// <param name="lookUpEdit">控件名</param>
        /// <param name="strValue">要绑定的Value数据</param>
        /// <param name="strText">要绑定的Text数据</param>
        public static void LookUpEditData(LookUpEdit lookUpEdit, string[] strValue, string[] strText)
        {
            // Values and texts are paired by index; if the array lengths differ, nothing is bound
            // and the editor keeps its old data source.
            if (strValue.Length.Equals(strText.Length))
            {
                DataTable Dt = new DataTable();
                Dt.Columns.Add(new DataColumn("value", typeof(string)));
                Dt.Columns.Add(new DataColumn("text", typeof(string)));
                // For example, strValue {"1","2"} with strText {"A","B"} gives rows (1,A) and
                // (2,B). The editor then stores "1" as its value and shows "A".
                for (int i = 0; i < strValue.Length; i++)
                {
                    DataRow dr = Dt.NewRow();
                    dr["value"] = strValue[i];
                    dr["text"] = strText[i];
                    Dt.Rows.Add(dr);
                }
                lookUpEdit.Properties.ValueMember = "value";
                lookUpEdit.Properties.DisplayMember = "text";
                lookUpEdit.Properties.DataSource = Dt;
                // Hiding the header leaves only the row texts visible in the drop-down list.
                lookUpEdit.Properties.ShowHeader = false;

            }
        }
        public static void LookUpEditData(RepositoryItemLookUpEdit repositoryItemLookUpEdit, string[] strValue, string[] strText)
        {
            if (strValue.Length.Equals(strText.Length))
            {
                DataTable Dt = new DataTable();
                // Unlike the LookUpEdit overload, the value column here is int, so each strValue
                // entry must be numeric text to be stored. The grid cell's edit value is then an
                // int rather than a string.
                Dt.Columns.Add(new DataColumn("value", typeof(int)));
                Dt.Columns.Add(new DataColumn("text", typeof(string)));
                for (int i = 0; i < strValue.Length; i++)
                {
                    DataRow dr = Dt.NewRow();
                    dr["value"] = strValue[i];
                    dr["text"] = strText[i];
                    Dt.Rows.Add(dr);
                }
                repositoryItemLookUpEdit.ValueMember = "value";
                repositoryItemLookUpEdit.DisplayMember = "text";
                repositoryItemLookUpEdit.DataSource = Dt;
                repositoryItemLookUpEdit.ShowHeader = false;
                // Only the text column is listed in the drop-down, so the user sees display texts,
                // not the numeric values.
                repositoryItemLookUpEdit.Columns.Add(new LookUpColumnInfo("text"));
            }
        }
        /// <summary>
        /// 修改表字段
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="action">alter,add,drop</param>
        /// <param name="columnName">列名</param>
        /// <param name="type">列类型</param>
        /// <returns>返回sql</returns>
        public static string EditColumn(string tableName, string action, string type, string columnName)
        {
            // Table and column names are concatenated as given. For example, ("T", "add", "1",
            // "Qty") yields "alter table T add Qty int null".
            string SQL = "alter table " + tableName;
            switch (action)
            {
                case "add":
                    SQL += " add " + columnName;
                    // Type codes: "0" means varchar(60), "1" int, "2" smalldatetime, all nullable;
                    // any other code appends no type at all.
                    switch (type)
                    {
                        case "0":
                            SQL += " varchar(60) null";
                            break;
                        case "1":
                            SQL += " int null";
                            break;
                        case "2":
                            SQL += " smalldatetime null";
                            break;
                    }
                    break;
                case "alter":
                    SQL += " alter COLUMN " + columnName;
                    switch (type)
                    {
                        case "0":
                            SQL += " varchar(60) null";
                            break;
                        case "1":
                            SQL += " int null";
                            break;
                        case "2":
                            SQL += " smalldatetime null";
                            break;
                    }
                    break;
                // Every action other than "add" or "alter", including null or a misspelling,
                // produces a DROP COLUMN statement.
                default:
                    SQL += " drop COLUMN " + columnName;
                    break;

            }
            return SQL;
        }
        public static void GridViewProperty(GridView devGridView, Boolean readOnly,
               bool nirPonsition, GridControl gridControl, ToolStripMenuItem tool)
        {
            int i = 0;
            for (; i < devGridView.Columns.Count; i++)
            {
                // One flag drives all columns, so a grid is either wholly editable or wholly
                // read-only.
                devGridView.Columns[i].OptionsColumn.AllowEdit = !readOnly;
            }
            // A true nirPonsition shows the new-item row at the top of the grid; false removes it.
            if (nirPonsition)
                devGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
            else
                devGridView.OptionsView.NewItemRowPosition = NewItemRowPosition.None;
            // The menu item and the grid control are optional; when null they are skipped. The
            // navigator's Append, Remove and Edit buttons follow the read-only flag.
            if (tool != null)
                tool.Enabled = !readOnly;
            if (gridControl != null)
            {
                gridControl.EmbeddedNavigator.Buttons.Append.Enabled = !readOnly;
                gridControl.EmbeddedNavigator.Buttons.Remove.Enabled = !readOnly;
                gridControl.EmbeddedNavigator.Buttons.Edit.Enabled = !readOnly;
            }
        }
        /// <summary>
        /// 过gridview中传入的字符是否合法
        /// </summary>
        /// <param name="inputString">传入的字符串</param>
        /// <param name="maxLength">要求的最大字符长度</param>
        /// <returns></returns>
        public static string FiltrateText(string inputString, int maxLength)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Null or empty input is returned unchanged.
            if ((inputString != null) && (inputString != String.Empty))
            {
                //去除前后空格
                inputString = inputString.Trim();

                //判断长度是否大于最大字符长度
                if (inputString.Length > maxLength)
                    inputString = inputString.Substring(0, maxLength);


                //将单引号字符替换成两个单引号字符，避免破坏SQL语句
                inputString = inputString.Replace("\'", "\'\'");
            }
            return inputString;
        }
        /// <summary>
        /// (非)字典表初始化表格
        /// </summary>
        /// <param name="frm"></param>
        public static void ClearFoot(EditBaseForm frm)
        {

            // The status strip and its two message labels are hidden. The toolbar is set to 35
            // pixels high, and the header panel is moved to sit right under it.
            frm.toolspST_ExecRecordAndTimeMsg.Visible = false;
            frm.toolspST_ExecRecordSTMsg.Visible = false;
            frm.statusStripMsg.Visible = false;
            frm.statusStripMsg.SizingGrip = false;
            frm.TLSP_OptManage.Size = new System.Drawing.Size(413, 35);
            frm.PAN_HeadRegion.Top = frm.TLSP_OptManage.Bottom;
            // Items are addressed by position, so the toolbar must hold at least sixteen items in
            // its built-in order. Positions 3, 6, 8 and 14 are not changed here, item 1 gets only
            // new text, and item 10 gets only a new image. The & before a letter makes it an Alt
            // access key, e.g. Alt+N for 新增.
            frm.TLSP_OptManage.Items[0].Image = global::EvveRen.Base.Properties.Resources.New16;
            frm.TLSP_OptManage.Items[0].Text = "新增&N";
            frm.TLSP_OptManage.Items[1].Text = "编辑&E"; ;
            frm.TLSP_OptManage.Items[2].Image = global::EvveRen.Base.Properties.Resources.Delete16;
            frm.TLSP_OptManage.Items[2].Text = "删除&D";
            frm.TLSP_OptManage.Items[4].Image = global::EvveRen.Base.Properties.Resources.Confirm;
            frm.TLSP_OptManage.Items[4].Text = "确定&S";
            frm.TLSP_OptManage.Items[5].Image = global::EvveRen.Base.Properties.Resources.Cancel;
            frm.TLSP_OptManage.Items[5].Text = "取消&C";
            frm.TLSP_OptManage.Items[7].Image = global::EvveRen.Base.Properties.Resources.search;
            frm.TLSP_OptManage.Items[7].Text = "查找&F";
            // The confirm button's caption is set through the form's property rather than by
            // toolbar index.
            frm.ToolConfirmDataText = "审核";
            frm.TLSP_OptManage.Items[9].Image = global::EvveRen.Base.Properties.Resources.Print16;
            frm.TLSP_OptManage.Items[9].Text = "打印&P";
            frm.TLSP_OptManage.Items[10].Image = global::EvveRen.Base.Properties.Resources.sh;
            frm.TLSP_OptManage.Items[11].Visible = false;
            frm.TLSP_OptManage.Items[12].Visible = false;
            frm.TLSP_OptManage.Items[13].Visible = false;
            frm.TLSP_OptManage.Items[15].Image = global::EvveRen.Base.Properties.Resources.Exit16;
            frm.TLSP_OptManage.Items[15].Text = "关闭&Q";

            // This runs only for the form named frmBreakPlate_m. It places the item at position 7
            // at the front and a new separator at position 1. This must come after the index-based
            // setup above, because inserting items shifts every later position.
            if (frm.Name == "frmBreakPlate_m")
            {
                frm.TLSP_OptManage.Items.Insert(0, frm.TLSP_OptManage.Items[7]);
                ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
                toolStripSeparator1.Name = "toolStripSeparator1";
                toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
                frm.TLSP_OptManage.Items.Insert(1, toolStripSeparator1);
            }
           
            // The loop runs over the final item list, so items inserted above also get their image
            // placed above their text.
            for (int i = 0; i < frm.TLSP_OptManage.Items.Count; i++)
            {
                frm.TLSP_OptManage.Items[i].TextImageRelation = TextImageRelation.ImageAboveText;
            }
            frm.TLSP_OptManage.GripStyle = ToolStripGripStyle.Hidden;
        }
        /// <summary>
        /// 字典表初始化toolbar
        /// </summary>
        /// <param name="frm"></param>
        public static void SetToolBar(EditBaseForm frm)
        {
            // The chained assignment hides seven toolbar parts at once: tree, print, help, Excel
            // export, copy, confirm and search.
            frm.ToolTreeVisible = frm.ToolPrintVisible = frm.ToolHelpVisible = frm.ToolExportExcelVisible = frm.ToolCopyVisible = frm.ToolConfirmVisible = frm.ToolSearchVisible = false;
        }
        /// <summary>
        /// 初始化toolbar-过程表:工单
        /// </summary>
        /// <param name="frm"></param>
        public static void ProcessPopedomEditBar(EditBaseForm frm)
        {
            // Add, edit, delete, save and cancel are hidden along with both separators, so the
            // toolbar cannot start or commit edits. Buttons not named here keep whatever
            // visibility they had.
            frm.ToolAddVisible = false;
            frm.ToolEditVisible = false;
            frm.ToolDelVisible = false;
            frm.ToolSeparatorOneVisible = false;
            frm.ToolSaveVisible = false;
            frm.ToolCancelVisible = false;
            frm.ToolSeparatorOneVisible = false;
            frm.ToolSeparatorTwoVisible = false;
        }
    }
}
