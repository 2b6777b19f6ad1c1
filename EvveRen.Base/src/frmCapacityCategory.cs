/*
 * Shows capacity categories as a tree and lets users with edit permission add, rename and delete
 * them, writing each change straight to the CapacityCategory table. On load the permission check
 * runs first, then CommonOper.BindCapacityCategory fills the tree; the same call reloads one
 * node's children after an expand, a save or a delete. The New button adds a blank child node and
 * starts a label edit, and the AfterLabelEdit handler turns the finished label into an INSERT
 * (node has no Node_Value yet) or an UPDATE (node already has one). The IsAdd and isAdds flags
 * carry the state of that pending new node between the button and the tree events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace EvveRen.Base
{
    public partial class frmCapacityCategory : BaseLibary.BaseForm.BaseForm
    {
          DataTable TB_CapacityCategory= new DataTable();
          /// <summary>
          /// Set once by ProcessPopedom; AfterSelect reads it so that selecting a node never turns
          /// label editing back on for a user without edit rights.
          /// </summary>
          bool allowEdit = false;
          /// <summary>
          /// True only while tool_New expands the parent, so AfterExpand skips rebinding that
          /// parent and keeps the unsaved blank node it just added.
          /// </summary>
          bool IsAdd = false;
          /// <summary>
          /// Marks that the node being edited was just added and has no database row, so a
          /// cancelled edit removes it instead of leaving a blank node.
          /// </summary>
          bool isAdds=false;

          public frmCapacityCategory()
          {
              InitializeComponent();
          }
          private void FrmDeptDefine2_Load(object sender, EventArgs e)
          {
              // Runs before the first bind so the toolbar and LabelEdit already match the user's
              // rights when the tree appears.
              ProcessPopedom();
              EvveRen.Common.CommonOper.BindCapacityCategory(ref this.Trvw_Navigation, null, false);
          }

          private void ProcessPopedom()
          {
              allowEdit = ManuManage.PMModules.Censor.License(ManuManage.ModuleIdEnum.CapacityCategory_00800, ManuManage.ModulePopedomEnum.編輯);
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
              if ((e.Node != null) && !IsAdd)
              {
                  EvveRen.Common.CommonOper.BindCapacityCategory(ref this.Trvw_Navigation, (EvveRen.Common.CreateTreeNode)e.Node, false);
              }
          }
        private void Trvw_Navigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Level 0 is the top of the tree and can never be renamed; any deeper node can, but
            // only with edit permission.
            if (e.Node.Level > 0 && allowEdit)
            {
                Trvw_Navigation.LabelEdit = true;
            }
            else
            {
                Trvw_Navigation.LabelEdit = false;
            }
          
        }
        //保存
        private void Trvw_Navigation_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Label is null when the edit is cancelled or the text is left unchanged, which sends
            // control to the branch that may remove a pending new node.
            if (e.Label != null)
            {
                //输入的长度不对
                if (e.Label.Trim() == string.Empty)
                {
                    // Cancelling and calling BeginEdit again keeps the user in the editor until a
                    // valid name is given or the edit is abandoned.
                    MessageBox.Show(("‘产能类别’不允许为空！"));
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                }
                else if (e.Label.Trim().Length > 30)
                {
                    MessageBox.Show(("无法设置列‘产能类别’。此值违反了此列的 MaxLength 限制。"));
                    e.CancelEdit = true;
                    e.Node.BeginEdit();

                }
                else
                {
                    string strMsg = string.Empty;
                    string[] strSqls = new string[1];
                    //新增 数据库节点没有另存时
                    if (((EvveRen.Common.CreateTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim() == string.Empty)
                    {
                        // WcCode comes from the parent's Tag and PaCaId from the parent's
                        // Node_Value, written unquoted as a number; single quotes are doubled, so
                        // "O'Neil" is stored as O''Neil.
                        strSqls[0] = " INSERT INTO dbo.CapacityCategory(WcCode, CaCaName, PaCaId) "
                         + "VALUES('" + e.Node.Parent.Tag.ToString().Replace("'", "''") + "','" +
                         e.Label.Trim().Replace("'", "''") + "',"
                        + ((EvveRen.Common.CreateTreeNode)e.Node.Parent).Node_Value.Replace("'", "''")+") ";

                    }
                    //更改 值
                    else
                    {
                        strSqls[0] = " UPDATE dbo.CapacityCategory SET CaCaName='" + e.Label.Trim().Replace("'", "''") + "' WHERE CaCaId= " +
                            ((EvveRen.Common.CreateTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim();
                    }
                    if (FormDalTool.ExecstrSqls(strSqls, EvveRen.ManuManage.PMModules.DbConnectionString, ref strMsg))
                    {
                        // Reloading the parent replaces the edited node with rows read back from
                        // the database, which gives a newly inserted node its Node_Value; the
                        // chained assignment then clears both LabelEdit and isAdds.
                        EvveRen.Common.CommonOper.BindCapacityCategory(ref this.Trvw_Navigation, (EvveRen.Common.CreateTreeNode)Trvw_Navigation.SelectedNode.Parent, false);
                        this.Trvw_Navigation.LabelEdit = isAdds = false;
                    }

                }
               
            }
           
            else
            {
                //无效的数据中新加入的
                if (isAdds == true)
                {
                    // Only a node added by tool_New and never saved is removed; cancelling a
                    // rename of an existing node leaves it as it was.
                    Trvw_Navigation.SelectedNode.Remove();
                    isAdds = false;
                }
            }
            
        }

        private void tool_New_Click(object sender, EventArgs e)
        {
            // A new child needs a selected non-root parent that is not being edited and has a
            // name, so an unsaved blank node cannot receive children.
            if ((Trvw_Navigation.SelectedNode != null) && Trvw_Navigation.SelectedNode.Level > 0 && (Trvw_Navigation.SelectedNode.IsEditing == false) && (Trvw_Navigation.SelectedNode.Text.Trim() != string.Empty))
            {
                IsAdd = true;
                isAdds = true;
                EvveRen.Common.CreateTreeNode newNode = new EvveRen.Common.CreateTreeNode();
                newNode.Node_Text = string.Empty;
                newNode.ImageIndex = 8;
                newNode.SelectedImageIndex = 8;
                Trvw_Navigation.SelectedNode.Nodes.Add(newNode);
                Trvw_Navigation.SelectedNode.Expand();
                Trvw_Navigation.SelectedNode = newNode;
                // BeginEdit only opens the editor when LabelEdit is true, so it is set first even
                // if AfterSelect cleared it while the selection moved.
                Trvw_Navigation.LabelEdit = true;
                Trvw_Navigation.SelectedNode.BeginEdit();
                IsAdd = false;
            }
        }

        private void tool_Del_Click(object sender, EventArgs e)
        {
            if (Trvw_Navigation.SelectedNode != null && Trvw_Navigation.SelectedNode.Level != 0)
            {

                // Only saved nodes can be deleted: a node that is being edited, has no name or has
                // no Node_Value never gets to the database checks.
                if ((Trvw_Navigation.SelectedNode.IsEditing == false) && (Trvw_Navigation.SelectedNode.Text.Trim() != string.Empty) &&
                    ((EvveRen.Common.CreateTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim() != string.Empty)
                {
                    EvveRen.Common.CreateTreeNode NewNode = (EvveRen.Common.CreateTreeNode)Trvw_Navigation.SelectedNode;
                    DataTable TB_RleDefine2 = new DataTable();
                    //查找是否有下级节点
                    TB_RleDefine2 = FormDalTool.FillDataTable("select 1 from dbo.CapacityCategory where PaCaId = " + int.Parse(NewNode.Node_Value.ToString()), EvveRen.ManuManage.PMModules.DbConnectionString);
                    if (TB_RleDefine2.Rows.Count > 0)
                    {
                        MessageBox.Show("该产能下还有子级产能，不允许删除！");
                    }
                    //查找是否被引用
                    else
                    {


                        TB_RleDefine2 = FormDalTool.FillDataTable("select 1 from dbo.CapacitySheet where CaCaId = " + int.Parse(NewNode.Node_Value.ToString()), EvveRen.ManuManage.PMModules.DbConnectionString);
                        if (TB_RleDefine2.Rows.Count > 0)
                        {
                            MessageBox.Show("该产能已被产能计算表被引用，不允许删除！");
                        }
                        else
                        {
                            TB_RleDefine2 = FormDalTool.FillDataTable("SELECT 1 FROM ManuRoute WHERE CaCaId= " + int.Parse(NewNode.Node_Value.ToString()), EvveRen.ManuManage.PMModules.DbConnectionString);

                            if (TB_RleDefine2.Rows.Count > 0)
                            {
                                MessageBox.Show("该产能已被生产路线引用，不允许删除！");
                            }
                            else
                            {

                                // The second button, No, is the default, so pressing Enter does
                                // not delete.
                                if (MessageBox.Show("确认删除当前产能分类？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    return;
                                }


                                string strMsg = string.Empty;
                                string[] strSqls = new string[1];

                                strSqls[0] = " delete CapacityCategory WHERE CaCaId=" + NewNode.Node_Value;
                                if (FormDalTool.ExecstrSqls(strSqls, EvveRen.ManuManage.PMModules.DbConnectionString, ref strMsg))
                                {
                                    // Rebinding the parent removes the deleted node from the tree;
                                    // if the delete fails the tree is left unchanged.
                                    EvveRen.Common.CommonOper.BindCapacityCategory(ref this.Trvw_Navigation, (EvveRen.Common.CreateTreeNode)Trvw_Navigation.SelectedNode.Parent, false);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                return;
            }
        }

        private void tool_Close_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        private void 刷新树ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes no node, the same call Load makes, to rebuild the tree from its top.
            EvveRen.Common.CommonOper.BindCapacityCategory(ref this.Trvw_Navigation, null, false);
        }

        private void 全部展开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Trvw_Navigation.ExpandAll();
        }

        private void 全部折叠ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Trvw_Navigation.CollapseAll();
        }
     }
}
