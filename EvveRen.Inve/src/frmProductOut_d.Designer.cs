namespace EvveRen.Inve
{
    partial class frmProductOut_d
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductOut_d));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.btn_PioNo = new DevExpress.XtraEditors.ButtonEdit();
            this.txt_CryNo = new DevExpress.XtraEditors.TextEdit();
            this.lue_Level = new DevExpress.XtraEditors.LookUpEdit();
            this.spin_Qty = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txt_PsId = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_PioNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CryNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Level.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Qty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PsId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(266, 7);
            this.btn_Cancel.TabIndex = 13;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(142, 7);
            this.btn_Ok.TabIndex = 12;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.txt_PsId);
            this.panelControl2.Controls.Add(this.labelControl8);
            this.panelControl2.Controls.Add(this.spin_Qty);
            this.panelControl2.Controls.Add(this.lue_Level);
            this.panelControl2.Controls.Add(this.txt_CryNo);
            this.panelControl2.Controls.Add(this.btn_PioNo);
            this.panelControl2.Controls.Add(this.labelControl12);
            this.panelControl2.Controls.Add(this.labelControl13);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Size = new System.Drawing.Size(492, 85);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(28, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "入库单号";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(266, 23);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "晶体编号";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(266, 51);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(48, 14);
            this.labelControl12.TabIndex = 9;
            this.labelControl12.Text = "出库数量";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(28, 51);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(48, 14);
            this.labelControl13.TabIndex = 8;
            this.labelControl13.Text = "等      级";
            // 
            // btn_PioNo
            // 
            this.btn_PioNo.Location = new System.Drawing.Point(97, 20);
            this.btn_PioNo.Name = "btn_PioNo";
            this.btn_PioNo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btn_PioNo.Properties.MaxLength = 30;
            this.btn_PioNo.Size = new System.Drawing.Size(120, 21);
            this.btn_PioNo.TabIndex = 0;
            this.btn_PioNo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btn_QcNo_ButtonClick);
            // 
            // txt_CryNo
            // 
            this.txt_CryNo.Location = new System.Drawing.Point(335, 20);
            this.txt_CryNo.Name = "txt_CryNo";
            this.txt_CryNo.Properties.ReadOnly = true;
            this.txt_CryNo.Size = new System.Drawing.Size(120, 21);
            this.txt_CryNo.TabIndex = 1;
            // 
            // lue_Level
            // 
            this.lue_Level.Location = new System.Drawing.Point(97, 48);
            this.lue_Level.Name = "lue_Level";
            this.lue_Level.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Level.Properties.NullText = "";
            this.lue_Level.Properties.ReadOnly = true;
            this.lue_Level.Size = new System.Drawing.Size(120, 21);
            this.lue_Level.TabIndex = 2;
            // 
            // spin_Qty
            // 
            this.spin_Qty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_Qty.Location = new System.Drawing.Point(335, 48);
            this.spin_Qty.Name = "spin_Qty";
            this.spin_Qty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_Qty.Properties.DisplayFormat.FormatString = "#########.####";
            this.spin_Qty.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_Qty.Properties.EditFormat.FormatString = "#########.####";
            this.spin_Qty.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_Qty.Properties.Mask.EditMask = "#########.####";
            this.spin_Qty.Size = new System.Drawing.Size(120, 21);
            this.spin_Qty.TabIndex = 3;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(266, 104);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 14);
            this.labelControl8.TabIndex = 26;
            this.labelControl8.Text = "库存明细";
            this.labelControl8.Visible = false;
            // 
            // txt_PsId
            // 
            this.txt_PsId.Location = new System.Drawing.Point(335, 101);
            this.txt_PsId.Name = "txt_PsId";
            this.txt_PsId.Properties.ReadOnly = true;
            this.txt_PsId.Size = new System.Drawing.Size(120, 21);
            this.txt_PsId.TabIndex = 11;
            this.txt_PsId.Visible = false;
            // 
            // frmProductOut_d
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 127);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProductOut_d";
            this.ShowInTaskbar = false;
            this.Text = "产品出库明细编辑";
            this.Load += new System.EventHandler(this.frmWorkTime_d_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_PioNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CryNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Level.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_Qty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PsId.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spin_Qty;
        private DevExpress.XtraEditors.LookUpEdit lue_Level;
        private DevExpress.XtraEditors.TextEdit txt_CryNo;
        private DevExpress.XtraEditors.ButtonEdit btn_PioNo;
        private DevExpress.XtraEditors.TextEdit txt_PsId;
        private DevExpress.XtraEditors.LabelControl labelControl8;
    }
}
