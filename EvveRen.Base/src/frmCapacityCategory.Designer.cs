namespace EvveRen.Base
{
    partial class frmCapacityCategory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCapacityCategory));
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
            // frmCapacityCategory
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
            this.Name = "frmCapacityCategory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产能类别";
            this.Load += new System.EventHandler(this.FrmDeptDefine2_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TreeView Trvw_Navigation;
        private System.Windows.Forms.ToolStripButton tool_Del;
        private System.Windows.Forms.ToolStripButton tool_Close;
        private System.Windows.Forms.ToolStripButton tool_New;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 刷新树ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部展开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部折叠ToolStripMenuItem;



    }
}
