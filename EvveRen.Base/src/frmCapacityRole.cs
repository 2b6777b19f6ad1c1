/*
 * Maintains capacity-role records as child nodes under the top-level tree nodes, which the
 * messages call work centres. On load, a rights check decides whether the add and delete buttons
 * and label editing are available. New adds a blank child and opens its label for editing.
 * AfterLabelEdit checks the typed name, then inserts a row if the node has no stored value or
 * updates it by CrId, and calls BindCapacityRole with the parent node. Delete refuses roles
 * referenced by RatedCapacity and asks for confirmation. The IsAdd and isAdds flags link the add
 * button with the expand and label-edit handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BaseLibary.BaseForm;
using EvveRen.Common;
using EvveRen.ManuManage;

namespace EvveRen.Base
{
    public partial class frmCapacityRole : BaseForm
    {
        DataTable TB_CapacityRole = new DataTable();
        /// <summary>
        /// Set once by ProcessPopedom; AfterSelect checks it on every selection so label editing
        /// never turns on for users without the maintenance right.
        /// </summary>
        private bool allowEdit = false;
        /// <summary>
        /// True only while tool_New_Click runs, so the Expand call there does not make AfterExpand
        /// call BindCapacityRole while the blank node is being added.
        /// </summary>
        private bool IsAdd = false;
        /// <summary>
        /// Marks a blank node that has not been saved yet; it is cleared after a successful save,
        /// or the node is removed when editing ends with no label.
        /// </summary>
        private bool isAdds = false;
        public frmCapacityRole()
        {
            InitializeComponent();
        }
        private void FrmDeptDefine2_Load(object sender, EventArgs e)
        {
            // Runs before binding, so the toolbar and LabelEdit already reflect the user's rights
            // when the tree first appears.
            this.ProcessPopedom();
            CommonOper.BindCapacityRole(ref this.Trvw_Navigation, null);
            
        }

        void ProcessPopedom()
        {
            //权限的判断
            this.allowEdit = PMModules.Censor.License(ModuleIdEnum.进入工装夹具产能类别定义, ModulePopedomEnum.维护);
            // Without the right, the add, delete and separator items are hidden and label editing
            // is turned off.
            if (!this.allowEdit)
            {
                tool_New.Visible = false;
                tool_Del.Visible = false;
                toolStripSeparator1.Visible = false;
                this.Trvw_Navigation.LabelEdit = false;
                return;
            }
        }

        private void Trvw_Navigation_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && !IsAdd)
            {
                CommonOper.BindCapacityRole(ref this.Trvw_Navigation, (CreateTreeNode)e.Node);
            }
        }

        private void Trvw_Navigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Top-level nodes are never renamed here; only role nodes below them can be edited,
            // and only with the right.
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
            // Label is null when editing ends without a change, such as when Escape is pressed;
            // the else branch handles that case.
            if (e.Label != null)
            {
                if (e.Label.Trim() == string.Empty)
                {
                    MessageBox.Show("‘产能角色’不允许为空！");
                    e.CancelEdit = true;
                    // CancelEdit restores the old text, and BeginEdit reopens the editor so the
                    // user must enter a valid name or cancel.
                    e.Node.BeginEdit();
                    return;
                }
                string strGetData = " SELECT CrId FROM CapacityRole WHERE CrName = '" + e.Label.Trim().Replace("'", "''") + "'";
                DataTable dt = FormDalTool.FillDataTable(strGetData, PMModules.DbConnectionString);
               
                if (dt.Rows.Count > 0)
                {
                    // A row with the same name is a conflict only when its CrId differs from this
                    // node's value. Renaming a role to its own name passes, while a new node,
                    // whose value is empty, fails on any match.
                    if (((EditBaseFormTreeNode)e.Node).Node_Value.ToString().Trim() != dt.Rows[0]["CrId"].ToString().Trim())
                    {
                        MessageBox.Show("系统已存在该‘产能角色’，请重新录入！");
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                        return;
                    }
                }
                // The trimmed length is checked, so a 30-character name is accepted and a
                // 31-character name is rejected.
                if (e.Label.Trim().Length > 30)
                {
                    MessageBox.Show("无法设置列‘产能角色’。此值违反了此列的 MaxLength 限制。");
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                    return;
                }
                string sqlStr = string.Empty;
                // An empty node value marks the node added by tool_New_Click, so it is inserted
                // under the parent's value as WcCode; any other node is updated by its CrId.
                if (((EditBaseFormTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim() == string.Empty)
                {
                    sqlStr = " INSERT INTO dbo.CapacityRole(WcCode,CrName) VALUES('" + ((EditBaseFormTreeNode)e.Node.Parent).Node_Value.Replace("'","''") + "','" +
                       e.Label.Trim().Replace("'", "''") + "') ";
                    
                }
                else
                {
                    sqlStr = " UPDATE dbo.CapacityRole SET CrName='" + e.Label.Trim().Replace("'", "''") +
                        "' WHERE CrId= " + ((EditBaseFormTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim();
                }
                try
                {
                    SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, sqlStr);
                    CommonOper.BindCapacityRole(ref this.Trvw_Navigation, (CreateTreeNode)Trvw_Navigation.SelectedNode.Parent);
                    // LabelEdit and isAdds are reset only after the save succeeds; on a SQL error
                    // both keep their values.
                    Trvw_Navigation.LabelEdit = isAdds = false;
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    MessageBox.Show(ex.Message.ToString());

                }
            }
            else
            {
                if (isAdds == true)
                {
                    // A new node whose edit ended with no label is removed, so no unsaved blank
                    // child stays in the tree.
                    Trvw_Navigation.SelectedNode.Remove();
                    isAdds = false;
                }
            }
        }

        private void tool_New_Click(object sender, EventArgs e)
        {
            if (Trvw_Navigation.SelectedNode == null)
            {
                return;
            }
            // Roles can only be added directly under a top-level node.
            if(Trvw_Navigation.SelectedNode.Level != 0)
            {
                MessageBox.Show("请在工作中心节点上新增数据！");
                return;
            }
            if (Trvw_Navigation.SelectedNode!=null && Trvw_Navigation.SelectedNode.Text.Trim() != string.Empty)
            {
                IsAdd = isAdds = true;
                CreateTreeNode node = new CreateTreeNode();
                // Ends any edit in progress on the parent, keeping its text, before the child is
                // added.
                Trvw_Navigation.SelectedNode.EndEdit(false);
                node.Node_Text = string.Empty;
                node.ImageIndex = 10;
                node.SelectedImageIndex = 10;
                Trvw_Navigation.SelectedNode.Nodes.Add(node);
                Trvw_Navigation.SelectedNode.Expand();
                Trvw_Navigation.SelectedNode = node;
                Trvw_Navigation.LabelEdit = true;
                Trvw_Navigation.SelectedNode.BeginEdit();
                // IsAdd clears here, but isAdds stays true until AfterLabelEdit finishes with this
                // node.
                IsAdd = false;
            }
        }

        private void tool_Del_Click(object sender, EventArgs e)
        {
            if (Trvw_Navigation.SelectedNode == null)
            {
                return;
            }
            if(Trvw_Navigation.SelectedNode.Level == 0)
            {
                return;
            }
            // The node must not be in edit mode and must have text and a stored value, so a blank
            // unsaved node cannot be deleted this way.
            if (!Trvw_Navigation.SelectedNode.IsEditing && Trvw_Navigation.SelectedNode != null && Trvw_Navigation.SelectedNode.Text.Trim() != string.Empty
                && ((EditBaseFormTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim() != string.Empty)
            {
                CreateTreeNode selectedNode = (CreateTreeNode)Trvw_Navigation.SelectedNode;
                DataTable dt = new DataTable();
                // Any RatedCapacity row that uses this CrId blocks deletion before the user is
                // asked to confirm.
                dt = FormDalTool.FillDataTable("SELECT 1 FROM dbo.RatedCapacity WHERE CrId = " +
                    int.Parse(selectedNode.Node_Value.ToString()), PMModules.DbConnectionString);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("该产能角色已被额定产能被引用，不允许删除！"); return;
                }
                else
                {
                    // Button2 (No) is the default, so pressing Enter cancels the delete.
                    if (MessageBox.Show("确认删除当前产能角色？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
                string sqlStr = string.Empty;
                sqlStr = " delete CapacityRole WHERE CrId=" + selectedNode.Node_Value;
                try
                {
                    SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, sqlStr);
                    CommonOper.BindCapacityRole(ref this.Trvw_Navigation, (CreateTreeNode)Trvw_Navigation.SelectedNode.Parent);
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    MessageBox.Show(ex.Message.ToString());

                }
            }
        }

        private void tool_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void 刷新树ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonOper.BindCapacityRole(ref this.Trvw_Navigation, null);
        }

        private void 全部展开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Trvw_Navigation.ExpandAll();
        }

        private void 全部折叠ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Trvw_Navigation.CollapseAll();
        }

    }
}
