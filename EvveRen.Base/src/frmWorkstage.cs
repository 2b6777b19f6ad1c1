/*
 * Manages workstage records, shown in the tree as children of level-0 work-center nodes. On load
 * the form checks the user's edit right, then fills the tree with CommonOper.BindWorkstage, which
 * is called again with a node whenever that node is expanded. New adds a blank child under a work
 * center and opens label editing. Committing the label inserts a row if the node has no Node_Value
 * yet, or updates the row whose WsId it holds, then rebinds the parent. Delete is refused while
 * ManuDispatch_d references the workstage. The IsAdd and isAdds flags tie New, AfterExpand and
 * AfterLabelEdit together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BaseLibary.BaseForm;
using EvveRen.ManuManage;
using EvveRen.Common;
namespace EvveRen.Base
{
    public partial class frmWorkstage : BaseForm
    {

        #region 变量定义

        DataTable TB_Workstage = new DataTable();
        /// <summary>
        /// Set once from the license check; when false, adding, deleting and renaming stay off for
        /// the form's lifetime.
        /// </summary>
        bool allowEdit = false;
        /// <summary>
        /// True only while tool_New_Click runs, so that its Expand() call does not rebind the
        /// parent and drop the blank node it just added.
        /// </summary>
        bool IsAdd = false;
        /// <summary>
        /// Marks an unsaved blank node added by New; a cancelled label edit removes the node only
        /// while this is set.
        /// </summary>
        bool isAdds = false;

        #endregion

        #region 事件处理


        public frmWorkstage()
        {
            InitializeComponent();
        }
        private void FrmDeptDefine2_Load(object sender, EventArgs e)
        {

            // Runs before binding so that LabelEdit is already off for users without edit rights.
            ProcessPopedom();
            EvveRen.Common.CommonOper.BindWorkstage(ref Trvw_Navigation, null);

        }

        private void ProcessPopedom()
        {
            // Without edit rights, the toolbar keeps only Close, and labels cannot be edited.
            allowEdit = PMModules.Censor.License(ModuleIdEnum.工序, ModulePopedomEnum.编辑);
            if (!allowEdit)
            {
                tool_New.Visible = false;
                tool_Del.Visible = false;
                toolStripSeparator1.Visible = false;
                Trvw_Navigation.LabelEdit = false;
            }
        }

        private void Trvw_Navigation_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if ((e.Node != null) && (!IsAdd))
            {
                // Passes the expanded node so BindWorkstage works on that branch rather than the
                // whole tree.
                EvveRen.Common.CommonOper.BindWorkstage(ref Trvw_Navigation, (CreateTreeNode)e.Node);

            }
        }

        private void Trvw_Navigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Level-0 nodes are work centers and are never renamed; deeper nodes are renamable
            // only with edit rights.
            if (allowEdit && e.Node.Level != 0)
            {
                Trvw_Navigation.LabelEdit = true;
            }
            else
            {
                Trvw_Navigation.LabelEdit = false;
            }
        }
        private void Trvw_Navigation_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            string sqlStr = string.Empty;
            // Label is null when the edit is cancelled.
            if (e.Label != null)
            {
                if (e.Label.Trim() == string.Empty)
                {
                    MessageBox.Show("‘工序名称’不允许为空！");
                    e.CancelEdit = true;
                    // Cancelling and then reopening the edit keeps the user in the node until a
                    // valid name is entered.
                    e.Node.BeginEdit();
                }
                else if (e.Label.Trim().Length > 30)
                {
                    MessageBox.Show("无法设置列‘工序名称’。此值违反了此列的 MaxLength 限制。");
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                }
                else
                { 
                    // An empty Node_Value marks a node from New that has no database row yet. Its
                    // parent's Node_Value supplies WcCode, and single quotes are doubled to stay
                    // inside the SQL literals.
                    if (((EditBaseFormTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim() == string.Empty)
                    {
                        sqlStr = " INSERT INTO dbo.Workstage(WcCode, WsName) VALUES('"
                        + ((EditBaseFormTreeNode)e.Node.Parent).Node_Value.ToString().Trim().Replace("'", "''") + "','" + e.Label.Trim().Replace("'", "''")
                        +"') ";
                    }
                    else
                    {
                        // For an existing node, Node_Value holds the WsId used in the WHERE
                        // clause.
                        sqlStr = " UPDATE dbo.Workstage SET WsName='" + e.Label.Trim().Replace("'", "''") + "' WHERE WsId= "
                        + ((EditBaseFormTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim();
                    }
                    try
                    {
                        SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, sqlStr);

                        // Rebinding the parent reloads its children from the database, so the
                        // saved row replaces the edited node.
                        EvveRen.Common.CommonOper.BindWorkstage(ref Trvw_Navigation, (CreateTreeNode)Trvw_Navigation.SelectedNode.Parent);
                        Trvw_Navigation.LabelEdit = isAdds = false;
                    }
                    catch (System.Data.SqlClient.SqlException exp)
                    {
                        // On failure only the message is shown; isAdds stays set and the node
                        // keeps its typed label.
                        MessageBox.Show(exp.Message.ToString());
                    }

                }
            }
            else
            {
                if (isAdds)
                {
                    // Removes the blank node from a cancelled New so no unsaved entry is left in
                    // the tree.
                    Trvw_Navigation.SelectedNode.Remove();
                    isAdds = false;
                }
            }


        }

        #endregion

        #region 工具栏

        private void tool_New_Click(object sender, EventArgs e)
        {
            // New works only on a selected work center with non-blank text; with nothing selected,
            // nothing happens.
            if (Trvw_Navigation.SelectedNode != null && Trvw_Navigation.SelectedNode.Level != 0)
            {
                MessageBox.Show("请在工作中心节点上新增数据！");
            }
            else
            {
                if (Trvw_Navigation.SelectedNode != null
                    && Trvw_Navigation.SelectedNode.Text.Trim() != string.Empty)
                {
                    IsAdd = isAdds = true;
                    CreateTreeNode node = new CreateTreeNode();
                    // Ends any edit in progress on the work center without cancelling it, before
                    // the selection moves to the new node.
                    Trvw_Navigation.SelectedNode.EndEdit(false);
                    node.Node_Text = string.Empty;
                    node.ImageIndex = 9;
                    node.SelectedImageIndex = 9;
                    Trvw_Navigation.SelectedNode.Nodes.Add(node);
                    Trvw_Navigation.SelectedNode.Expand();
                    Trvw_Navigation.SelectedNode = node;
                    Trvw_Navigation.LabelEdit = true;
                    // Starting the edit on the new node means its label commit goes through
                    // AfterLabelEdit as an insert.
                    Trvw_Navigation.SelectedNode.BeginEdit();

                    IsAdd = false;
                }
            }
        }

        private void tool_Del_Click(object sender, EventArgs e)
        {
            // Roots, nodes being edited and nodes not yet saved (empty Node_Value) are never
            // deleted.
            if (Trvw_Navigation.SelectedNode == null || Trvw_Navigation.SelectedNode.Level == 0)
            {
                return;
            }
            else if (!Trvw_Navigation.SelectedNode.IsEditing
                    && Trvw_Navigation.SelectedNode != null
                    && Trvw_Navigation.SelectedNode.Text.Trim() != string.Empty
                    && ((EditBaseFormTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim() != string.Empty)
            {
                CreateTreeNode node = (CreateTreeNode)Trvw_Navigation.SelectedNode;
                //验证
                System.Data.DataTable dt = new System.Data.DataTable();
                // Any row in ManuDispatch_d with this WsId blocks the delete.
                dt = FormDalTool.FillDataTable("select 1 from dbo.ManuDispatch_d where WsId = " + int.Parse(node.Node_Value.ToString()), PMModules.DbConnectionString);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("该工序已被生产派工明细被引用，不允许删除！");
                    return;
                }

                // Button2 makes No the default answer.
                if (MessageBox.Show("确认删除当前工序？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;



                string sqlStr = string.Empty;
                sqlStr = " delete Workstage WHERE WsId=" + node.Node_Value;

                try
                {
                    SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, sqlStr);

                    // The deleted node is still the selected node, so its Parent is the work
                    // center to rebind.
                    EvveRen.Common.CommonOper.BindWorkstage(ref Trvw_Navigation, (CreateTreeNode)Trvw_Navigation.SelectedNode.Parent);
                }
                catch (System.Data.SqlClient.SqlException exp)
                {
                    MessageBox.Show(exp.Message.ToString());
                }

            }
        }

        private void tool_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region 菜单栏
        private void 刷新树ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null node rebinds the whole tree from the root.
            EvveRen.Common.CommonOper.BindWorkstage(ref Trvw_Navigation, null);
        }

        private void 全部展开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Trvw_Navigation.ExpandAll();
        }

        private void 全部折叠ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Trvw_Navigation.CollapseAll();
        }
        #endregion

    }
}
