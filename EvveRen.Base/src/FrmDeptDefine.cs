/*
 * Shows the department hierarchy from the Department table as a tree and lets users add, rename
 * and delete departments. On load, the edit permission is checked and the tree is bound through
 * CommonOper.BindTreeView, and each expand rebinds the expanded node's children. A new department
 * starts as a blank child node that goes straight into label editing. AfterLabelEdit validates the
 * name, then runs an INSERT or UPDATE and rebinds the parent level. Deletion first checks work
 * centres, child departments and overtime for references and then asks for confirmation. The IsAdd
 * and isAdds flags link the add flow to the expand and label-edit events.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using EvveRen.ManuManage;
using EvveRen.ManuManage;
using EvveRen.Common;
using BaseLibary.BaseForm;

namespace EvveRen.Base
{
    /// <summary>
    /// 部门
    /// </summary>
    public class FrmDeptDefine : BaseForm
    {
        private ToolStrip toolStrip1;
        /// <summary>
        /// Nodes are cast to CreateTreeNode and EditBaseFormTreeNode. Node_Value holds the
        /// department's DeptId as text and is empty for a node that has not been saved yet.
        /// </summary>
        private TreeView Trvw_Navigation;

        private ToolStripButton tool_Del;
        private ToolStripButton tool_Close;
        private ToolStripButton tool_New;
        private ToolStripSeparator toolStripSeparator1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 刷新树ToolStripMenuItem;
        private ToolStripMenuItem 全部展开ToolStripMenuItem;
        private ToolStripMenuItem 全部折叠ToolStripMenuItem;
        private DataTable TB_Department = new DataTable();
        private Boolean allowEdit = false;//权限
        private Boolean IsAdd = false; //判斷是否是新增
        private System.ComponentModel.IContainer components = null;
        private Boolean isAdds = false;//是否为item新增

        public FrmDeptDefine()
        {
            InitializeComponent();
        }
        #region 事件
        /// <summary>
        /// Permission is processed before binding. The refresh menu item makes the same
        /// BindTreeView call with null, while expand, save and delete pass the node whose children
        /// must be rebound.
        /// </summary>
        private void FrmDeptDefine2_Load(object sender, EventArgs e)
        {
            ProcessPopedom();
            CommonOper.BindTreeView(ref Trvw_Navigation, null);
        }

        /// <summary>
        /// allowEdit is also read by AfterSelect, so selecting a node cannot turn label editing
        /// back on for a user without edit permission.
        /// </summary>
        private void ProcessPopedom()
        {
            // Without edit permission, add, delete and label editing are hidden or disabled for
            // the whole session, because this is checked only on load.
            allowEdit = PMModules.Censor.License(ModuleIdEnum.系统_基础信息_部门Id, ModulePopedomEnum.编辑);
            if (!allowEdit)
            {
                tool_New.Visible = false;
                tool_Del.Visible = false;
                toolStripSeparator1.Visible = false;
                Trvw_Navigation.LabelEdit = false;
            }
        }

        //部门展开事件
        private void Trvw_Navigation_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Each expand reloads that node's children from the database unless an add is in
            // progress.
            if (e.Node != null && !IsAdd)
            {
                // Every node in the tree must be a CreateTreeNode, otherwise this cast throws
                // InvalidCastException.
                CommonOper.BindTreeView(ref Trvw_Navigation, (CreateTreeNode)e.Node);
            }
        }

        //是否允许修改当前节点的文字
        private void Trvw_Navigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Level 0 is the root and never takes a label edit. Other levels are editable only
            // with edit permission.
            if (e.Node.Level != 0 && allowEdit)
            {
                Trvw_Navigation.LabelEdit = true;
            }
            else
            {
                Trvw_Navigation.LabelEdit = false;
            }

        }

        //离开当前节点后的事件
        private void Trvw_Navigation_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A null Label means the edit was cancelled, and the else branch then removes an
            // unsaved placeholder.
            if (e.Label != null)//修改当前节点（新增）
            {
                // A label of only spaces, such as "   ", trims to empty and is rejected here.
                if (e.Label.Trim() == string.Empty)
                {
                    MessageBox.Show("‘部门名称’不允许为空！");
                    e.CancelEdit = true;
                    // Cancelling discards the text, and BeginEdit reopens the editor so the user
                    // stays on the node until a valid name or a cancel.
                    e.Node.BeginEdit();
                }
                else
                {
                    //进行名称重复性效验
                    DataTable TB_Name = FormDalTool.FillDataTable(" SELECT DeptId FROM Department WHERE DeptName = '" + e.Label.Trim().Replace("'", "''") + "'", PMModules.DbConnectionString);
                    // Only the first matching row is compared with the edited node's own id.
                    if (TB_Name.Rows.Count > 0)
                    {
                        // A match is only a conflict when it is another row. Keeping a
                        // department's own name, for example on a re-edit, passes.
                        if (((EditBaseFormTreeNode)e.Node).Node_Value.ToString().Trim() != TB_Name.Rows[0]["DeptId"].ToString().Trim())
                        {
                            MessageBox.Show("系统已存在该‘部门名称’，请重新录入！");
                            e.CancelEdit = true;
                            e.Node.BeginEdit();
                            return;
                        }
                    }
                    // The 30-character limit is checked on the trimmed text, so trailing spaces do
                    // not count.
                    if (e.Label.Trim().Length > 30)
                    {
                        MessageBox.Show("无法设置列‘部门名称’。此值违反了此列的 MaxLength 限制。");
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                    }
                    else
                    {
                        //如果当前单击的节点为虚的，文本不为空则就进行保存
                        string SqlInsertOrUpdate = string.Empty;

                        // A node whose Node_Value is empty was added by tool_New and has not been
                        // saved yet, so it is inserted under its parent. Any other node is updated
                        // in place, and its parent id is written again with the new name.
                        if (((EditBaseFormTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim() == string.Empty)
                        {
                            // The name is quoted with single quotes doubled, so O'Neil is stored
                            // from O''Neil. The parent's Node_Value is written without quotes, so
                            // it must be numeric text.
                            SqlInsertOrUpdate = " INSERT INTO dbo.Department" +
                                "(DeptName,PaDeptId) VALUES('" + e.Label.Trim().Replace("'", "''") + "'," + ((EditBaseFormTreeNode)e.Node.Parent).Node_Value.Replace("'", "''") + ") ";
                        }
                        else
                        {
                            // int.Parse throws FormatException if the selected node's value is not
                            // an integer. Only SqlException is caught below.
                            SqlInsertOrUpdate = " UPDATE dbo.Department SET DeptName='" + e.Label.Trim().Replace("'", "''")
                                                + "',PaDeptId=" + ((EditBaseFormTreeNode)e.Node.Parent).Node_Value.Replace("'", "''")
                                                + " WHERE DeptId= " + int.Parse(((EditBaseFormTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim());
                        }
                        try
                        {
                            SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, SqlInsertOrUpdate);
                            // Only the parent's level is rebound after saving, so sibling order
                            // and ids come from the database.
                            CommonOper.BindTreeView(ref Trvw_Navigation, (CreateTreeNode)Trvw_Navigation.SelectedNode.Parent);
                            // The chained assignment clears both values. Label editing stays off
                            // until the next AfterSelect enables it, and isAdds is reset so a
                            // later cancelled edit does not remove a saved node.
                            Trvw_Navigation.LabelEdit = isAdds = false;
                        }
                        catch (SqlException ex)
                        {
                            // A database error is shown to the user, and the tree keeps its
                            // current state.
                            MessageBox.Show(ex.Message.ToString());
                        }
                    }
                }
            }
            else
            {
                //刪除當前節點（新增節點label取消後remove）
                if (isAdds)
                {
                    // Removes the blank child created by tool_New, so no unsaved department is
                    // left in the tree after a cancel.
                    Trvw_Navigation.SelectedNode.Remove();
                    isAdds = false;
                }

            }
        }
        #endregion
        #region ToolsEvents

        /// <summary>
        /// The guard requires a selected node with non-empty text that is not being edited. An
        /// unsaved blank node therefore cannot get a child until it has a name.
        /// </summary>
        private void tool_New_Click(object sender, EventArgs e)
        {
            if (Trvw_Navigation.SelectedNode != null && !Trvw_Navigation.SelectedNode.IsEditing && Trvw_Navigation.SelectedNode.Text.Trim() != string.Empty)
            {

                // IsAdd stays true only while the child is added and expanded. The Expand call
                // below raises AfterExpand, and rebinding there would drop the unsaved child.
                // isAdds stays set until the label edit ends.
                IsAdd = isAdds = true;
                CreateTreeNode childNode = new CreateTreeNode();
                childNode.Node_Text = string.Empty;
                childNode.ImageIndex = 7;
                childNode.SelectedImageIndex = 7;

                Trvw_Navigation.SelectedNode.Nodes.Add(childNode);//新增子級節點
                Trvw_Navigation.SelectedNode.Expand();//展開當前節點

                // Selecting the child raises AfterSelect. LabelEdit is then set explicitly so
                // BeginEdit opens the editor on the new node.
                Trvw_Navigation.SelectedNode = childNode;
                Trvw_Navigation.LabelEdit = true;
                Trvw_Navigation.SelectedNode.BeginEdit();
                // Cleared once the editor is open, so later expands reload from the database
                // again.
                IsAdd = false;
            }

        }

        private void tool_Del_Click(object sender, EventArgs e)
        {
            // Deletion needs a saved node, meaning a non-empty Node_Value, that is not being
            // edited. An unsaved placeholder cannot be deleted here.
            if (Trvw_Navigation.SelectedNode != null && !Trvw_Navigation.SelectedNode.IsEditing && Trvw_Navigation.SelectedNode.Text.Trim() != string.Empty && ((EditBaseFormTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim() != string.Empty)
            {
                // The same node is cast to EditBaseFormTreeNode in the guard above and to
                // CreateTreeNode here, so both casts have to succeed.
                CreateTreeNode DelNode = (CreateTreeNode)Trvw_Navigation.SelectedNode;

                Trvw_Navigation.SelectedNode.EndEdit(false);

                // References are checked before the confirmation prompt, so the user is never
                // asked to confirm a delete that will be refused. Work centres, child departments
                // and overtime are checked in that order, and the first hit stops the delete.
                DataTable TB_Name = FormDalTool.FillDataTable("select 1 from dbo.WorkCentre where DeptId = "
                        + int.Parse(DelNode.Node_Value) + "", PMModules.DbConnectionString);
                if (TB_Name.Rows.Count > 0)
                {
                    MessageBox.Show("‘" + DelNode.Node_Text + "’已被工作中心被引用，不允许删除！");
                    return;
                }
                // A department that still has child rows is refused, so a branch can only be
                // removed from the leaves upward.
                TB_Name = FormDalTool.FillDataTable("select 1 from dbo.Department where PaDeptId = "
                        + int.Parse(DelNode.Node_Value) + "", PMModules.DbConnectionString);
                if (TB_Name.Rows.Count > 0)
                {
                    MessageBox.Show("‘" + DelNode.Node_Text + "’下还有子级部门，不允许删除！");
                    return;
                }
                TB_Name = FormDalTool.FillDataTable("SELECT 1 FROM Overtime WHERE DeptId= "
                            + int.Parse(DelNode.Node_Value) + "", PMModules.DbConnectionString);
                    if (TB_Name.Rows.Count > 0)
                    {
                        MessageBox.Show("‘" + DelNode.Node_Text + "’已被加班引用，不允许删除！");
                        return;
                    }               
                // The default button is No, so pressing Enter does not delete.
                if (MessageBox.Show("确认删除当前部门？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return;
                }
                string SqlDelete = string.Empty;

                // Node_Value was already parsed as an integer by the reference checks above, so
                // reaching this line means the id is numeric.
                SqlDelete = " delete dbo.Department WHERE DeptId=" + int.Parse(DelNode.Node_Value);

                try
                {
                    SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, SqlDelete);
                    // After deleting, the parent level is rebound so the removed department
                    // disappears from the tree.
                    CommonOper.BindTreeView(ref Trvw_Navigation, (CreateTreeNode)Trvw_Navigation.SelectedNode.Parent);
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }

        private void tool_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region 右键菜单

        /// <summary>
        /// Rebinds with the same null argument as the Load handler.
        /// </summary>
        private void 刷新树ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CommonOper.BindTreeView(ref Trvw_Navigation, null);
        }

        private void 全部展开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // In WinForms, ExpandAll raises AfterExpand for each node, so every node is rebound
            // through the expand handler unless IsAdd is set.
            Trvw_Navigation.ExpandAll();
        }

        private void 全部折叠ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Trvw_Navigation.CollapseAll();
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container, which owns contextMenuStrip1, before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 自动生成代码
        /// <summary>
        /// Designer layout that wires the toolbar, tree and context-menu handlers. LabelEdit starts
        /// true here, but ProcessPopedom and AfterSelect decide its real value at run time. The
        /// tree is added before the tool strip, which is the order the designer uses so the strip
        /// keeps the top edge and the Fill-docked tree takes the remaining area.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDeptDefine));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tool_New = new System.Windows.Forms.ToolStripButton();
            this.tool_Del = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tool_Close = new System.Windows.Forms.ToolStripButton();
            this.Trvw_Navigation = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新树ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部展开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部折叠ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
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
            this.toolStrip1.Size = new System.Drawing.Size(422, 35);
            this.toolStrip1.TabIndex = 0;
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
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.ContextMenuStrip = this.contextMenuStrip1;
            this.Trvw_Navigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Trvw_Navigation.LabelEdit = true;
            this.Trvw_Navigation.Location = new System.Drawing.Point(0, 35);
            this.Trvw_Navigation.Name = "Trvw_Navigation";
            this.Trvw_Navigation.Size = new System.Drawing.Size(422, 435);
            this.Trvw_Navigation.TabIndex = 1;
            this.Trvw_Navigation.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.Trvw_Navigation_AfterLabelEdit);
            this.Trvw_Navigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Trvw_Navigation_AfterSelect);
            this.Trvw_Navigation.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.Trvw_Navigation_AfterExpand);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新树ToolStripMenuItem,
            this.全部展开ToolStripMenuItem,
            this.全部折叠ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 70);
            // 
            // 刷新树ToolStripMenuItem
            // 
            this.刷新树ToolStripMenuItem.Name = "刷新树ToolStripMenuItem";
            this.刷新树ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.刷新树ToolStripMenuItem.Text = "刷新树(&R)";
            this.刷新树ToolStripMenuItem.Click += new System.EventHandler(this.刷新树ToolStripMenuItem_Click);
            // 
            // 全部展开ToolStripMenuItem
            // 
            this.全部展开ToolStripMenuItem.Name = "全部展开ToolStripMenuItem";
            this.全部展开ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.全部展开ToolStripMenuItem.Text = "全部展开(&E)";
            this.全部展开ToolStripMenuItem.Click += new System.EventHandler(this.全部展开ToolStripMenuItem_Click);
            // 
            // 全部折叠ToolStripMenuItem
            // 
            this.全部折叠ToolStripMenuItem.Name = "全部折叠ToolStripMenuItem";
            this.全部折叠ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.全部折叠ToolStripMenuItem.Text = "全部折叠(&C)";
            this.全部折叠ToolStripMenuItem.Click += new System.EventHandler(this.全部折叠ToolStripMenuItem_Click);
            // 
            // FrmDeptDefine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 470);
            this.Controls.Add(this.Trvw_Navigation);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeptDefine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "部门";
            this.Load += new System.EventHandler(this.FrmDeptDefine2_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
