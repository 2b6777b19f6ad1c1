/*
 * Shows technics records in a two-level tree and edits them in place: root nodes (level 0) are
 * work centers and their children are rows of dbo.Technics, loaded by CommonOper.BindTechnics. The
 * New button adds a blank child under a work center and opens its label for editing. When a label
 * edit ends, Trvw_Navigation_AfterLabelEdit checks the text and runs an INSERT if the node has no
 * Node_Value yet, otherwise an UPDATE, then reloads the parent node. Delete first refuses if
 * dbo.CapacitySheet still references the row, then asks for confirmation, deletes, and reloads. On
 * load, the edit permission decides whether any of these editing controls are available.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using BaseLibary.BaseForm;
using EvveRen.ManuManage;
using EvveRen.Common;

namespace EvveRen.Base
{
	public class frmTechnics : BaseLibary.BaseForm.BaseForm
	{
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.TreeView Trvw_Navigation;
        /// <summary>
        /// 数据表
        /// </summary>
		private DataTable TB_Workstage = new DataTable();
		private System.Windows.Forms.ToolStripButton tool_Del;
		private System.Windows.Forms.ToolStripButton tool_Close;
		private System.Windows.Forms.ToolStripButton tool_New;
		//判断或新增节点状态
		private bool allowEdit = false;
		/// <summary>
		/// True only while tool_New_Click runs, so that the Expand() call there does not reload the
		/// children and throw away the blank node it just added.
		/// </summary>
		private bool IsAdd = false;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem 刷新树ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 全部展开ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 全部折叠ToolStripMenuItem;
		/// <summary>
		/// Set by New and kept until the edit is saved or cancelled, so that a cancelled edit can
		/// remove the blank node that was never stored.
		/// </summary>
		private bool isAdds = false;
		public frmTechnics()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void frmTechnics_Load(object sender, System.EventArgs e)
		{
			ProcessPopedom();
			// Passing null loads the top level of the tree, the work centers.
			CommonOper.BindTechnics(ref Trvw_Navigation, null);
		}
							
		/// <summary>
		/// 处理权限
		/// </summary>
		private void ProcessPopedom()
		{
			// allowEdit is read again in AfterSelect, so it must be set before the user can select
			// a node.
			allowEdit = PMModules.Censor.License(ModuleIdEnum.BaseParamSet_Technics, ModulePopedomEnum.Edit_Allow);
			if (!allowEdit)
			{
				tool_New.Visible = false;
				tool_Del.Visible = false;
				toolStripSeparator1.Visible = false;
				// The designer sets LabelEdit to true, so without edit permission it has to be
				// turned off here.
				Trvw_Navigation.LabelEdit = false;
			}
		}
		#region "TreeView控件事件处理"
		private void Trvw_Navigation_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Loads a node's children when it is expanded, except during tool_New_Click.
			if ((e.Node != null) && !IsAdd)
			{
				CommonOper.BindTechnics(ref Trvw_Navigation, (CreateTreeNode)e.Node);
			}
		}

		private void Trvw_Navigation_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Work-center roots are never renamed; only technics nodes get label editing, and only
			// with permission.
			if (allowEdit && e.Node.Level != 0) 
			{
				Trvw_Navigation.LabelEdit = true;
			}
			else
			{
				Trvw_Navigation.LabelEdit = false;
			}
		}

        //添加节点
		private void Trvw_Navigation_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
		{ 
			// Label is null when the edit is cancelled; that case is handled by the isAdds branch
			// below.
			if (e.Label != null)
			{   
				if (e.Label.Trim() == String.Empty)
				{
					MessageBox.Show("‘工艺名称’不允许为空！");
					e.CancelEdit = true;
					// Reopens the editor on the same node so the user can correct the name.
					e.Node.BeginEdit();
				}
				else if (e.Label.Trim().Length > 30)
				{
					MessageBox.Show("无法设置列‘工艺名称’。此值违反了此列的 MaxLength 限制。");
					e.CancelEdit = true;
					e.Node.BeginEdit();
				}
				else
				{
					string TsqlStr = String.Empty;

					//判断是否新增
					if (((EditBaseFormTreeNode)(CreateTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim() == String.Empty)
					{
						TsqlStr = " INSERT INTO dbo.Technics(WcCode, TeName) VALUES('"
						
							+ ((EditBaseFormTreeNode)(CreateTreeNode)e.Node.Parent).Node_Value.Replace("'", "''") + "','"
							+ e.Label.Trim().Replace("'", "''") + "') ";
					}
					else
					{
						// TeId is taken from the node's Node_Value text exactly as it stands.
						TsqlStr = 
							" UPDATE dbo.Technics SET TeName='" + e.Label.Trim().Replace("'", "''") +"'" +
							" WHERE TeId= " + ((EditBaseFormTreeNode)(CreateTreeNode) Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim();
					}

					try
					{
						SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, TsqlStr);
						// Reloading the parent replaces the edited node with rows read back from
						// the table, so a newly inserted row gets its TeId this way.
						CommonOper.BindTechnics(ref Trvw_Navigation, (CreateTreeNode)Trvw_Navigation.SelectedNode.Parent);
						// The chained assignment clears both LabelEdit and isAdds.
						Trvw_Navigation.LabelEdit = isAdds = false;
					}
					catch (SqlException ex)
					{
						MessageBox.Show(ex.Message.ToString());
					}
				}
			}
			else if (isAdds)
			{
				// A cancelled edit on an unsaved blank node removes that node, so no nameless
				// technics stays in the tree.
				Trvw_Navigation.SelectedNode.Remove();
				isAdds = false;
			}
		}

		#endregion

		#region 增删改数据事件处理
		private void tool_New_Click(object sender, System.EventArgs e)
		{
			// Adding works only on a work-center root; with nothing selected, the inner check
			// below does nothing.
			if (Trvw_Navigation.SelectedNode != null && Trvw_Navigation.SelectedNode.Level != 0)
			{
				MessageBox.Show("请在工作中心节点上新增数据！");
			}
			else
			{
				if (Trvw_Navigation.SelectedNode != null && (Trvw_Navigation.SelectedNode.Text.Trim() != String.Empty))
				{
					IsAdd = isAdds = true;

					CreateTreeNode NewNode = new CreateTreeNode();
					// Commits any edit still open on the work-center node before the child is
					// added.
					Trvw_Navigation.SelectedNode.EndEdit(false);

					((EditBaseFormTreeNode)NewNode).Node_Text = String.Empty;
					NewNode.ImageIndex = 9;
					NewNode.SelectedImageIndex = 9;
					Trvw_Navigation.SelectedNode.Nodes.Add(NewNode);
					Trvw_Navigation.SelectedNode.Expand();

					// Selecting the new node raises AfterSelect, which sets LabelEdit from the
					// permission check; the next line forces it on so that BeginEdit works.
					Trvw_Navigation.SelectedNode = NewNode;
					Trvw_Navigation.LabelEdit = true;
					Trvw_Navigation.SelectedNode.BeginEdit();

					IsAdd = false;
				}
			}
		}
		//删除
		private void tool_Del_Click(object sender, System.EventArgs e)
		{
			// Root nodes are work centers and cannot be deleted here.
			if (Trvw_Navigation.SelectedNode == null || Trvw_Navigation.SelectedNode.Level == 0) return;
			
			// Skips a node that is being edited, and also the unsaved blank node, which has no
			// Node_Value.
			if (!Trvw_Navigation.SelectedNode.IsEditing && Trvw_Navigation.SelectedNode != null && (Trvw_Navigation.SelectedNode.Text.Trim() != String.Empty && 
				((EditBaseFormTreeNode)(CreateTreeNode)Trvw_Navigation.SelectedNode).Node_Value.ToString().Trim() != String.Empty
				))
			{
				CreateTreeNode Selectedtreenode =  (CreateTreeNode)Trvw_Navigation.SelectedNode;
				DataTable table= new DataTable();
				// int.Parse requires Node_Value to be numeric text; any returned row means
				// CapacitySheet still refers to this TeId.
				table =  FormDalTool.FillDataTable("select 1 from dbo.CapacitySheet where TeId = " + int.Parse(((EditBaseFormTreeNode)Selectedtreenode).Node_Value.ToString()), PMModules.DbConnectionString); 
				if (table.Rows.Count > 0)
				{
					MessageBox.Show("该工艺已被单项产能被引用，不允许删除！");
				}
				else
				{
					// Button2 makes "No" the default answer.
					if (MessageBox.Show("确认删除当前工艺？", "删除提示",
						MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						return;
					}
					string TsqlStr = String.Empty;
					TsqlStr =  " delete Technics WHERE TeId=" + ((EditBaseFormTreeNode)Selectedtreenode).Node_Value;
					try
					{
						SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, TsqlStr);
						// SelectedNode is still the deleted node at this point, and its parent
						// work center is the one reloaded.
						CommonOper.BindTechnics(ref Trvw_Navigation, (CreateTreeNode)Trvw_Navigation.SelectedNode.Parent);
					}
					catch (SqlException ex)
					{
						MessageBox.Show(ex.Message.ToString());
					}
				}

			}
		}
		#endregion

		#region 关闭事件处理
		private void tool_Close_Click(object sender, System.EventArgs e)
		{
				this.Close();

		}
		#endregion

		#region 右键菜单处理事件
		private void 刷新树ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
            CommonOper.BindTechnics(ref Trvw_Navigation, null);
		}

		private void 全部展开ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Trvw_Navigation.ExpandAll();
		}

		private void 全部折叠ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Trvw_Navigation.CollapseAll();
		}
		#endregion

		#region "Non-UserCode"
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTechnics));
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
			// frmTechnics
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
			this.Name = "frmTechnics";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "工艺";
			this.Load += new System.EventHandler(this.frmTechnics_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion
	}
}
