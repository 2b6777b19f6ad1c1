namespace EvveRen.Inve
{
    partial class frmProductIn_d
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductIn_d));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.btn_QcNo = new DevExpress.XtraEditors.ButtonEdit();
            this.txt_PlateNo = new DevExpress.XtraEditors.TextEdit();
            this.txt_CryNo = new DevExpress.XtraEditors.TextEdit();
            this.lue_Level = new DevExpress.XtraEditors.LookUpEdit();
            this.txt_QryQc = new DevExpress.XtraEditors.TextEdit();
            this.spin_Qry = new DevExpress.XtraEditors.SpinEdit();
            this.txt_Location = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txt_PpNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txt_CryID = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_QcNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PlateNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CryNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Level.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_QryQc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Qry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Location.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PpNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CryID.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(249, 7);
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(127, 7);
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.txt_PpNo);
            this.panelControl2.Controls.Add(this.labelControl16);
            this.panelControl2.Controls.Add(this.txt_Location);
            this.panelControl2.Controls.Add(this.labelControl15);
            this.panelControl2.Controls.Add(this.txt_CryID);
            this.panelControl2.Controls.Add(this.labelControl8);
            this.panelControl2.Controls.Add(this.spin_Qry);
            this.panelControl2.Controls.Add(this.txt_QryQc);
            this.panelControl2.Controls.Add(this.lue_Level);
            this.panelControl2.Controls.Add(this.txt_CryNo);
            this.panelControl2.Controls.Add(this.txt_PlateNo);
            this.panelControl2.Controls.Add(this.btn_QcNo);
            this.panelControl2.Controls.Add(this.labelControl12);
            this.panelControl2.Controls.Add(this.labelControl13);
            this.panelControl2.Controls.Add(this.labelControl14);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Size = new System.Drawing.Size(444, 141);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(28, 21);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "品检单号";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(233, 49);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "晶体编号";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(233, 77);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "品检数量";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(28, 105);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(48, 14);
            this.labelControl12.TabIndex = 9;
            this.labelControl12.Text = "入库数量";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(28, 77);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(48, 14);
            this.labelControl13.TabIndex = 8;
            this.labelControl13.Text = "等      级";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(233, 21);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(48, 14);
            this.labelControl14.TabIndex = 7;
            this.labelControl14.Text = "盘      号";
            // 
            // btn_QcNo
            // 
            this.btn_QcNo.Location = new System.Drawing.Point(82, 18);
            this.btn_QcNo.Name = "btn_QcNo";
            this.btn_QcNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btn_QcNo.Properties.MaxLength = 30;
            this.btn_QcNo.Size = new System.Drawing.Size(120, 21);
            this.btn_QcNo.TabIndex = 0;
            this.btn_QcNo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_QcNo_ButtonClick);
            // 
            // txt_PlateNo
            // 
            this.txt_PlateNo.Location = new System.Drawing.Point(287, 18);
            this.txt_PlateNo.Name = "txt_PlateNo";
            this.txt_PlateNo.Properties.ReadOnly = true;
            this.txt_PlateNo.Size = new System.Drawing.Size(120, 21);
            this.txt_PlateNo.TabIndex = 1;
            // 
            // txt_CryNo
            // 
            this.txt_CryNo.EditValue = "";
            this.txt_CryNo.Location = new System.Drawing.Point(287, 46);
            this.txt_CryNo.Name = "txt_CryNo";
            this.txt_CryNo.Properties.ReadOnly = true;
            this.txt_CryNo.Size = new System.Drawing.Size(120, 21);
            this.txt_CryNo.TabIndex = 3;
            // 
            // lue_Level
            // 
            this.lue_Level.Location = new System.Drawing.Point(82, 74);
            this.lue_Level.Name = "lue_Level";
            this.lue_Level.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Level.Properties.NullText = "";
            this.lue_Level.Properties.ReadOnly = true;
            this.lue_Level.Size = new System.Drawing.Size(120, 21);
            this.lue_Level.TabIndex = 4;
            // 
            // txt_QryQc
            // 
            this.txt_QryQc.Location = new System.Drawing.Point(287, 74);
            this.txt_QryQc.Name = "txt_QryQc";
            this.txt_QryQc.Properties.DisplayFormat.FormatString = "#########.####";
            this.txt_QryQc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txt_QryQc.Properties.EditFormat.FormatString = "#########.####";
            this.txt_QryQc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txt_QryQc.Properties.Mask.EditMask = "#########.####";
            this.txt_QryQc.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txt_QryQc.Properties.NullText = "0";
            this.txt_QryQc.Properties.ReadOnly = true;
            this.txt_QryQc.Size = new System.Drawing.Size(120, 21);
            this.txt_QryQc.TabIndex = 5;
            // 
            // spin_Qry
            // 
            this.spin_Qry.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_Qry.Location = new System.Drawing.Point(82, 102);
            this.spin_Qry.Name = "spin_Qry";
            this.spin_Qry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_Qry.Properties.DisplayFormat.FormatString = "#########.####";
            this.spin_Qry.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_Qry.Properties.EditFormat.FormatString = "#########.####";
            this.spin_Qry.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_Qry.Properties.Mask.EditMask = "#########.####";
            this.spin_Qry.Size = new System.Drawing.Size(120, 21);
            this.spin_Qry.TabIndex = 6;
            // 
            // txt_Location
            // 
            this.txt_Location.Location = new System.Drawing.Point(287, 102);
            this.txt_Location.Name = "txt_Location";
            this.txt_Location.Properties.MaxLength = 30;
            this.txt_Location.Size = new System.Drawing.Size(120, 21);
            this.txt_Location.TabIndex = 7;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(233, 105);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(48, 14);
            this.labelControl15.TabIndex = 28;
            this.labelControl15.Text = "库      位";
            // 
            // txt_PpNo
            // 
            this.txt_PpNo.EditValue = "";
            this.txt_PpNo.Location = new System.Drawing.Point(82, 46);
            this.txt_PpNo.Name = "txt_PpNo";
            this.txt_PpNo.Properties.ReadOnly = true;
            this.txt_PpNo.Size = new System.Drawing.Size(120, 21);
            this.txt_PpNo.TabIndex = 2;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(28, 49);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(48, 14);
            this.labelControl16.TabIndex = 30;
            this.labelControl16.Text = "计划单号";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(221, 170);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(60, 14);
            this.labelControl8.TabIndex = 26;
            this.labelControl8.Text = "品检明细ID";
            this.labelControl8.Visible = false;
            // 
            // txt_CryID
            // 
            this.txt_CryID.Location = new System.Drawing.Point(287, 167);
            this.txt_CryID.Name = "txt_CryID";
            this.txt_CryID.Properties.ReadOnly = true;
            this.txt_CryID.Size = new System.Drawing.Size(120, 21);
            this.txt_CryID.TabIndex = 1;
            this.txt_CryID.Visible = false;
            // 
            // frmProductIn_d
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 183);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProductIn_d";
            this.ShowInTaskbar = false;
            this.Text = "产品入库明细编辑";
            this.Load += new System.EventHandler(this.frmWorkTime_d_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_QcNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PlateNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CryNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Level.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_QryQc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Qry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Location.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PpNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CryID.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spin_Qry;
        private DevExpress.XtraEditors.TextEdit txt_QryQc;
        private DevExpress.XtraEditors.LookUpEdit lue_Level;
        private DevExpress.XtraEditors.TextEdit txt_CryNo;
        private DevExpress.XtraEditors.TextEdit txt_PlateNo;
        private DevExpress.XtraEditors.ButtonEdit btn_QcNo;
        private DevExpress.XtraEditors.TextEdit txt_Location;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txt_PpNo;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.TextEdit txt_CryID;
        private DevExpress.XtraEditors.LabelControl labelControl8;

    }
}
