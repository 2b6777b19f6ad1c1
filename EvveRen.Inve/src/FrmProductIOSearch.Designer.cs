using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using EvveRen.ManuManage;

namespace EvveRen.Inve
{
	public class FrmProductIOSearch : BaseLibary.BaseForm.SearchBaseForm
	{
        private DevExpress.XtraEditors.LookUpEdit lokWiCId;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LookUpEdit lokWhId;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit dateIoDateB;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.DateEdit dateIoDateE;
        private DevExpress.XtraEditors.LabelControl labelControl1;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProductIOSearch));
            this.lokWiCId = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lokWhId = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.dateIoDateB = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dateIoDateE = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lokWiCId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokWhId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDateB.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDateB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDateE.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDateE.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(236, 11);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(141, 11);
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.dateIoDateE);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Controls.Add(this.dateIoDateB);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.lokWhId);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.lokWiCId);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Size = new System.Drawing.Size(464, 97);
            // 
            // lokWiCId
            // 
            this.lokWiCId.Location = new System.Drawing.Point(76, 21);
            this.lokWiCId.Name = "lokWiCId";
            this.lokWiCId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lokWiCId.Properties.NullText = "";
            this.lokWiCId.Size = new System.Drawing.Size(140, 21);
            this.lokWiCId.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 24);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "入库类别";
            // 
            // lokWhId
            // 
            this.lokWhId.Location = new System.Drawing.Point(302, 21);
            this.lokWhId.Name = "lokWhId";
            this.lokWhId.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lokWhId.Properties.NullText = "";
            this.lokWhId.Size = new System.Drawing.Size(140, 21);
            this.lokWhId.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(236, 24);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "仓      库";
            // 
            // dateIoDateB
            // 
            this.dateIoDateB.EditValue = null;
            this.dateIoDateB.Location = new System.Drawing.Point(76, 58);
            this.dateIoDateB.Name = "dateIoDateB";
            this.dateIoDateB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateIoDateB.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateIoDateB.Size = new System.Drawing.Size(140, 21);
            this.dateIoDateB.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(10, 61);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "入库日期";
            // 
            // dateIoDateE
            // 
            this.dateIoDateE.EditValue = null;
            this.dateIoDateE.Location = new System.Drawing.Point(302, 58);
            this.dateIoDateE.Name = "dateIoDateE";
            this.dateIoDateE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateIoDateE.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateIoDateE.Size = new System.Drawing.Size(140, 21);
            this.dateIoDateE.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(236, 61);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(12, 14);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "至";
            // 
            // FrmProductIOSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 139);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "FrmProductIOSearch";
            this.ShowInTaskbar = false;
            this.Text = "查询";
            this.Load += new System.EventHandler(this.FrmProductIOSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lokWiCId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lokWhId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDateB.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDateB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDateE.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateIoDateE.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region 变量


		// 要返回的SQL查询语句
		private string _SQL=string.Empty;
        private bool _IsClose = false;
        private bool _IsOI = false;

		private System.ComponentModel.IContainer components = null;

        // 要返回的SQL查询语句
        public string SQL
        {
            get
            {
                return this._SQL;
            }
            set
            {
                this._SQL = value;
            }

        }

        public bool IsClose
        {
            get
            {
                return this._IsClose;
            }
            set
            {
                this._IsClose = value;
            }

        }

        public bool IsOI
        {
            get
            {
                return _IsOI;
            }
            set
            {
                _IsOI = value;
            }
        }
        #endregion

        public FrmProductIOSearch()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

		}

        private void FrmProductIOSearch_Load(object sender, EventArgs e)
        {
            FormDalTool.DBConnString = PMModules.DbConnectionString;
            this.bindCmd();
            if (this.IsOI == true)
            {
                this.labelControl2.Text = "入库类别";
                this.labelControl4.Text = "入库日期";
            }
            else
            {
                this.labelControl2.Text = "出库类别";
                this.labelControl4.Text = "出库日期";
            }
        }
        private void bindCmd()
        {
            if (this.IsOI == false)
                FormDalTool.DevBindCmb(ref this.lokWiCId, PMModules.DbConnectionString, "WiCName", "WiCId", false, "", "", "select * from dbo.WhIOClass where Direction = 0", BaseLibary.BaseDefine.BaseEnum.DataSortType.ADESC);
            else
                if (this.IsOI == true)
                FormDalTool.DevBindCmb(ref this.lokWiCId, PMModules.DbConnectionString, "WiCName", "WiCId", false, "", "", "select * from dbo.WhIOClass where Direction = 1", BaseLibary.BaseDefine.BaseEnum.DataSortType.ADESC);
            FormDalTool.DevBindCmb(ref this.lokWhId, PMModules.DbConnectionString, "WhName", "WhId", false, "", "", "select * from dbo.Warehouse", BaseLibary.BaseDefine.BaseEnum.DataSortType.ADESC);
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            string SqlStr = string.Empty;
            if (this.lokWiCId.Text != string.Empty)
            {
                SqlStr += " and ProductIO_m.WiCId = " + this.lokWiCId.EditValue.ToString() + " ";
            }
            if (lokWhId.Text != string.Empty)
            {
                SqlStr += " and ProductIO_m.WhId = " +this.lokWhId.EditValue.ToString() + " ";
            }
            if (this.dateIoDateB.Text.Trim() != string.Empty && this.dateIoDateE.Text.Trim() != string.Empty)
            {
                SqlStr += " and datediff(day,IoDate,'" + this.dateIoDateB.EditValue.ToString() + "') <=0 and datediff(day,IoDate,'" + this.dateIoDateE.EditValue.ToString() + "')>=0 ";
            }
            else
                if (this.dateIoDateB.Text.Trim() != string.Empty && this.dateIoDateE.Text.Trim() == string.Empty)
                {
                    SqlStr += " and datediff(day,IoDate,' " + this.dateIoDateB.EditValue.ToString() + "') <=0 ";
                }
                else
                    if (this.dateIoDateB.Text.Trim() == string.Empty && this.dateIoDateE.Text.Trim() != string.Empty)
                    {
                        SqlStr += " and datediff(day,IoDate,'" + this.dateIoDateE.EditValue.ToString() + "') >=0 ";
                    }
            this.SQL = SqlStr;
            this.IsClose = true;
            this.Hide();
        }
	}
}
