/*
 * Edits one production transfer detail line held in a caller's DataTable row, without writing to
 * the database itself. The caller sets Dt, and optionally Dr, IsR and WcCode, before the form
 * loads. Load binds the work centre list, locks fields if needed, and then either copies Dr into
 * the editors or makes a detached new row. Leaving the plate box looks up the plan number for that
 * plate at WcCode. OK checks the required fields, writes the editors back into the row, appends a
 * new row to Dt and closes; Cancel closes without writing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseLibary.BaseForm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace EvveRen.Comp
{
    /// <summary>
    /// 生产移转编辑
    /// </summary>
    public class frmManuDisplace_d : SearchBaseForm
    {
        private LabelControl labelControl5;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        /// <summary>
        /// Shows WcName but holds WcCode, so its EditValue is the code that is saved into IWcCode.
        /// </summary>
        private LookUpEdit lue_IWcCode;
        private MemoEdit memo_Memo;
        private SpinEdit spin_InceptQty;
        private SpinEdit spin_SendQty;
        /// <summary>
        /// Read-only in the designer; shown from the row but never written back.
        /// </summary>
        private DateEdit date_InceptDate;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private TextEdit txt_Confirmor;
        private CheckEdit ck_IsConfirm;
        private LabelControl labelControl9;
        private ButtonEdit btn_PpNo;
        private LabelControl labelControl8;
        private SpinEdit spin_RealHour;
        private LabelControl labelControl11;
        private CheckEdit ck_IsComp;
        private LabelControl labelControl10;
        /// <summary>
        /// Its Validating handler fills txt_PpNo, which is how the plan number is normally set.
        /// </summary>
        private TextEdit txt_PlateNo;
        /// <summary>
        /// Read-only in the designer and left out of SetReadOnly, so it changes only through the
        /// row or the plate lookup.
        /// </summary>
        private TextEdit txt_PpNo;

        /// <summary>
        /// In add mode the new row is made from this table and appended to it on save.
        /// </summary>
        private DataTable _dt = null;
        /// <summary>
        /// In add mode Load replaces a null value with a detached new row, so btn_Ok can always
        /// write to it.
        /// </summary>
        private DataRow _dr = null;
        /// <summary>
        /// When true, Load locks the editable fields and the plate lookup is skipped.
        /// </summary>
        private bool _IsR = false;
        /// <summary>
        /// Matched against IWcCode in vw_PlatePlace by the plate lookup; this is separate from the
        /// receiving work centre picked in lue_IWcCode.
        /// </summary>
        private string _WcCode = string.Empty;

        /// <summary>
        /// Set in Load; btn_Ok uses it to decide whether to set MdNo and whether to append the row
        /// to Dt.
        /// </summary>
        private bool IsAdd = false;

        private IContainer components = null;
        #region - 属性字段 -
        /// <summary>
        /// 由调用者提供的数据表.
        /// </summary>
        public DataTable Dt
        {
            get { return this._dt; }
            set { this._dt = value; }
        }
        /// <summary>
        /// 由调用者外加的数据源数据行
        /// </summary>
        public DataRow Dr
        {
            get { return this._dr; }
            set { this._dr = value; }
        }
        /// <summary>
        /// 是不是只读
        /// </summary>
        public bool IsR
        {
            get { return this._IsR; }
            set { this._IsR = value; }
        }
        /// <summary>
        /// 工作中心
        /// </summary>
        public string WcCode
        {
            get { return this._WcCode; }
            set { this._WcCode = value; }
        }
        #endregion
        /// <summary>
        /// 生产移转编辑.
        /// </summary>
        public frmManuDisplace_d()
        {
            // Load reads Dt, Dr, IsR and WcCode, so the caller must set them after construction
            // and before showing the form.
            InitializeComponent();
        }
        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmManuDisplace_d_Load(object sender, EventArgs e)
        {
            // Must be set before BindCmd, since the lookup binding and the plate query both go
            // through FormDalTool.
            FormDalTool.DBConnString=EvveRen.ManuManage.PMModules.DbConnectionString;
            // The list is bound before the row is copied in, so it is already present when IWcCode
            // is assigned below.
            BindCmd();
            // Only the editable fields are toggled; the receive and confirm fields are read-only
            // by design whatever IsR is.
            SetReadOnly(this.IsR);

            // A row from the caller means edit mode; changes go straight into that row when saved.
            if (Dr != null)
            {
                IsAdd = false;

                // Setting EditValue does not raise Validating, so the plan number here comes from
                // the row and not from a new lookup.
                this.txt_PlateNo.EditValue = this.Dr["PlateNo"];
                // PpNo is trimmed here and again on save, so padded database values do not carry
                // trailing spaces.
                this.txt_PpNo.Text = this.Dr["PpNo"].ToString().Trim();
                this.lue_IWcCode.EditValue = this.Dr["IWcCode"];
                this.spin_SendQty.EditValue = this.Dr["SendQty"];
                this.ck_IsComp.EditValue = this.Dr["IsComp"];
                this.spin_RealHour.EditValue = this.Dr["RealHour"];
                this.spin_InceptQty.EditValue = this.Dr["InceptQty"];
                this.date_InceptDate.EditValue = this.Dr["InceptDate"];
                this.ck_IsConfirm.EditValue = this.Dr["IsConfirm"];
                this.txt_Confirmor.EditValue = this.Dr["Confirmor"];
                // ToString turns DBNull into an empty string, so a null memo is shown empty and
                // saved back as an empty string.
                this.memo_Memo.Text = this.Dr["Memo"].ToString();
            }
            else
            {
                this.IsAdd = true;
                // In add mode Dt must be set by the caller, otherwise NewRow fails. The row is
                // created but not yet attached to the table.
                this.Dr = this.Dt.NewRow();
            }
        }
        /// <summary>
        /// 绑定数据源.
        /// </summary>
        private void BindCmd()
        {
            string strTxt;

            // Names are trimmed in SQL so padded values show cleanly in the drop-down; WcCode is
            // the stored value.
            strTxt = "select WcCode,RTRIM(WcName) WcName from dbo.WorkCentre";
            // WcName is the displayed member, WcCode the value member, and the list is sorted
            // ascending.
            FormDalTool.DevBindCmb(ref this.lue_IWcCode, EvveRen.ManuManage.PMModules.DbConnectionString, "WcName", "WcCode", false, "", "", strTxt,BaseLibary.BaseDefine.BaseEnum.DataSortType.DataSortType_Asc);
        }
        /// <summary>
        /// 设置字段只读.
        /// </summary>
        /// <param name="IsSet"></param>
        private void SetReadOnly(bool IsSet)
        {
            this.txt_PlateNo.Properties.ReadOnly = IsSet;
            this.lue_IWcCode.Properties.ReadOnly = IsSet;
            this.spin_SendQty.Properties.ReadOnly =  IsSet;
            this.ck_IsComp.Properties.ReadOnly = IsSet;
            this.spin_RealHour.Properties.ReadOnly = IsSet;
            this.memo_Memo.Properties.ReadOnly = IsSet;            
        }
        /// <summary>
        /// 保存事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // CheCkInput returns true when something is wrong, so true means stop here and leave
            // the form open.
            if (this.CheCkInput())
                return;

            // MdNo is always written as 0, whether the row is new or edited.
            if (this.IsAdd) this.Dr["MdNo"] = 0;
            // EditValue is the selected WcCode, not the displayed name.
            this.Dr["IWcCode"] = this.lue_IWcCode.EditValue;
            // Only the editable fields are written back; InceptQty, InceptDate, IsConfirm and
            // Confirmor in the row are left as they were.
            this.Dr["PpNo"] = this.txt_PpNo.Text.Trim();
            this.Dr["PlateNo"] = this.txt_PlateNo.EditValue;
            this.Dr["SendQty"] = this.spin_SendQty.EditValue;
            this.Dr["IsComp"] = this.ck_IsComp.EditValue;
            this.Dr["RealHour"] = this.spin_RealHour.EditValue;
            this.Dr["Memo"] = this.memo_Memo.Text;

            // A new row is added to Dt only on save, so cancelling a new line leaves the caller's
            // table unchanged.
            if (this.IsAdd)
                this.Dt.Rows.Add(this.Dr);

            this.Close();

        }
        /// <summary>
        /// 检查输入.
        /// </summary>
        /// <returns></returns>
        private Boolean CheCkInput()
        {
            // Both checks run even if the first fails, so every empty required field shows its
            // error at once.
            bool flag = false;

            // This tests the displayed text, so a value not found in the lookup list also counts
            // as empty.
            if (this.lue_IWcCode.Text ==string.Empty)
            {
                // ErrorText puts an error mark on the editor, so the message appears next to the
                // field.
                this.lue_IWcCode.ErrorText = "接收工作中心不允许为空！";
                flag = true;
            }
            // Since txt_PpNo is read-only, it is usually empty only when no plate was entered or
            // the plate lookup found nothing.
            if (this.txt_PpNo.Text.Trim() == string.Empty)
            {
                this.txt_PpNo.ErrorText = "计划单号不允许为空！";
                flag = true;
            }    
            // Example: a work centre is chosen but the plate had no match, so the plan number is
            // empty; flag becomes true and btn_Ok returns without writing.
            return flag;
        }
        /// <summary>
        /// 取消编辑,关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Nothing is written, so an edited row keeps its old values and a new detached row is
            // never added to Dt.
            this.Close();
        }
        /// <summary>
        /// 盘号验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_PlateNo_Validating(object sender, CancelEventArgs e)
        {
            // Only looks up when the form is editable and a plate number is entered; an empty
            // plate clears the plan number so a stale one cannot be saved against it.
            if (!this.IsR && this.txt_PlateNo.Text.Trim() != string.Empty)
            {
                DataTable dt = new DataTable();
                string StrText = string.Empty;
                // The lookup is scoped to this form's WcCode, so the same plate at another work
                // centre does not match. Single quotes are doubled before being placed in the SQL
                // text.
                StrText = string.Format("SELECT PpNo,InceptQty FROM vw_PlatePlace vpp WHERE vpp.HasStore=0 AND HasStore=0 AND IWcCode ='{0}' AND PlateNo = '{1}' ",
                            WcCode.ToString().Trim().Replace("'", "''") ,txt_PlateNo.Text.Trim().Replace("'", "''"));
                // The result replaces the empty table made above; only PpNo from the first row is
                // read.
                dt = FormDalTool.FillDataTable(StrText, EvveRen.ManuManage.PMModules.DbConnectionString);

                // When several rows match, only the first row's plan number is taken; InceptQty is
                // selected but not used here.
                if (dt.Rows.Count > 0)
                    this.txt_PpNo.Text = dt.Rows[0]["PpNo"].ToString().Trim();
                else
                {
                    // No match clears the plan number, so CheCkInput then blocks saving until a
                    // valid plate is entered.
                    this.txt_PpNo.Text = string.Empty;
                    // e.Cancel is never set, so focus can still leave the plate box; only the
                    // error mark and the empty plan number remain.
                    this.txt_PlateNo.ErrorText = "该工作中心不存在此盘号！";
                }
            }
            else if (this.txt_PlateNo.Text.Trim() == string.Empty)
            {
                // No lookup runs for an empty plate, even when the form is read-only.
                this.txt_PpNo.Text = string.Empty;
            }
        }

        /// <summary>
        /// Releases the components container when it exists, then lets the base form free its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the editors on the inherited panelControl2 and wires Load, the inherited OK and
        /// Cancel buttons, and plate validation. The send quantity, receive quantity and real hours
        /// editors use a regex mask of up to seven digits, so only whole numbers such as 0 to
        /// 9999999 can be typed. The receive quantity, receive date, confirm flag, confirmor and
        /// plan number editors start read-only.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmManuDisplace_d));
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl5 = new LabelControl();
            this.lue_IWcCode = new LookUpEdit();
            this.spin_SendQty = new SpinEdit();
            this.spin_InceptQty = new SpinEdit();
            this.memo_Memo = new MemoEdit();
            this.date_InceptDate = new DateEdit();
            this.labelControl6 = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.btn_PpNo = new ButtonEdit();
            this.labelControl8 = new LabelControl();
            this.labelControl9 = new LabelControl();
            this.ck_IsConfirm = new CheckEdit();
            this.txt_Confirmor = new TextEdit();
            this.ck_IsComp = new CheckEdit();
            this.labelControl10 = new LabelControl();
            this.spin_RealHour = new SpinEdit();
            this.labelControl11 = new LabelControl();
            this.txt_PlateNo = new TextEdit();
            this.txt_PpNo = new TextEdit();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize)(this.lue_IWcCode.Properties)).BeginInit();
            ((ISupportInitialize)(this.spin_SendQty.Properties)).BeginInit();
            ((ISupportInitialize)(this.spin_InceptQty.Properties)).BeginInit();
            ((ISupportInitialize)(this.memo_Memo.Properties)).BeginInit();
            ((ISupportInitialize)(this.date_InceptDate.Properties.VistaTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.date_InceptDate.Properties)).BeginInit();
            ((ISupportInitialize)(this.btn_PpNo.Properties)).BeginInit();
            ((ISupportInitialize)(this.ck_IsConfirm.Properties)).BeginInit();
            ((ISupportInitialize)(this.txt_Confirmor.Properties)).BeginInit();
            ((ISupportInitialize)(this.ck_IsComp.Properties)).BeginInit();
            ((ISupportInitialize)(this.spin_RealHour.Properties)).BeginInit();
            ((ISupportInitialize)(this.txt_PlateNo.Properties)).BeginInit();
            ((ISupportInitialize)(this.txt_PpNo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new Point(298, 7);
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new Point(168, 5);
            this.btn_Ok.Click += new EventHandler(this.btn_Ok_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = SystemColors.Control;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.txt_PpNo);
            this.panelControl2.Controls.Add(this.txt_PlateNo);
            this.panelControl2.Controls.Add(this.spin_RealHour);
            this.panelControl2.Controls.Add(this.labelControl11);
            this.panelControl2.Controls.Add(this.ck_IsComp);
            this.panelControl2.Controls.Add(this.labelControl10);
            this.panelControl2.Controls.Add(this.txt_Confirmor);
            this.panelControl2.Controls.Add(this.ck_IsConfirm);
            this.panelControl2.Controls.Add(this.labelControl9);
            this.panelControl2.Controls.Add(this.btn_PpNo);
            this.panelControl2.Controls.Add(this.labelControl8);
            this.panelControl2.Controls.Add(this.labelControl7);
            this.panelControl2.Controls.Add(this.date_InceptDate);
            this.panelControl2.Controls.Add(this.labelControl6);
            this.panelControl2.Controls.Add(this.memo_Memo);
            this.panelControl2.Controls.Add(this.spin_InceptQty);
            this.panelControl2.Controls.Add(this.spin_SendQty);
            this.panelControl2.Controls.Add(this.lue_IWcCode);
            this.panelControl2.Controls.Add(this.labelControl5);
            this.panelControl2.Controls.Add(this.labelControl4);
            this.panelControl2.Controls.Add(this.labelControl3);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Size = new Size(526, 213);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(23, 47);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(72, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "接收工作中心";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(47, 20);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(48, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "盘      号";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new Point(298, 47);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(48, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "转出数量";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new Point(47, 101);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new Size(48, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "接收数量";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new Point(49, 155);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new Size(48, 14);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "移转备注";
            // 
            // lue_IWcCode
            // 
            this.lue_IWcCode.Location = new Point(103, 44);
            this.lue_IWcCode.Name = "lue_IWcCode";
            this.lue_IWcCode.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.lue_IWcCode.Properties.NullText = "";
            this.lue_IWcCode.Size = new Size(140, 21);
            this.lue_IWcCode.TabIndex = 2;
            // 
            // spin_SendQty
            // 
            this.spin_SendQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_SendQty.Location = new Point(352, 44);
            this.spin_SendQty.Name = "spin_SendQty";
            this.spin_SendQty.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.spin_SendQty.Properties.Mask.EditMask = "\\d{0,7}";
            this.spin_SendQty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.spin_SendQty.Properties.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.spin_SendQty.Properties.NullText = "0";
            this.spin_SendQty.Size = new Size(140, 21);
            this.spin_SendQty.TabIndex = 3;
            // 
            // spin_InceptQty
            // 
            this.spin_InceptQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_InceptQty.Location = new Point(103, 98);
            this.spin_InceptQty.Name = "spin_InceptQty";
            this.spin_InceptQty.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.spin_InceptQty.Properties.Mask.EditMask = "\\d{0,7}";
            this.spin_InceptQty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.spin_InceptQty.Properties.NullText = "0";
            this.spin_InceptQty.Properties.ReadOnly = true;
            this.spin_InceptQty.Size = new Size(140, 21);
            this.spin_InceptQty.TabIndex = 6;
            // 
            // memo_Memo
            // 
            this.memo_Memo.Location = new Point(103, 152);
            this.memo_Memo.Name = "memo_Memo";
            this.memo_Memo.Size = new Size(389, 44);
            this.memo_Memo.TabIndex = 10;
            // 
            // date_InceptDate
            // 
            this.date_InceptDate.EditValue = null;
            this.date_InceptDate.Location = new Point(352, 98);
            this.date_InceptDate.Name = "date_InceptDate";
            this.date_InceptDate.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.date_InceptDate.Properties.DisplayFormat.FormatString = "g";
            this.date_InceptDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.date_InceptDate.Properties.EditFormat.FormatString = "g";
            this.date_InceptDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.date_InceptDate.Properties.Mask.EditMask = "g";
            this.date_InceptDate.Properties.ReadOnly = true;
            this.date_InceptDate.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.date_InceptDate.Size = new Size(140, 21);
            this.date_InceptDate.TabIndex = 7;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new Point(298, 101);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new Size(48, 14);
            this.labelControl6.TabIndex = 13;
            this.labelControl6.Text = "接收日期";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new Point(47, 128);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new Size(48, 14);
            this.labelControl7.TabIndex = 14;
            this.labelControl7.Text = "是否确认";
            // 
            // btn_PpNo
            // 
            this.btn_PpNo.Location = new Point(139, 125);
            this.btn_PpNo.Name = "btn_PpNo";
            this.btn_PpNo.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.btn_PpNo.Properties.MaxLength = 60;
            this.btn_PpNo.Properties.ReadOnly = true;
            this.btn_PpNo.Size = new Size(140, 21);
            this.btn_PpNo.TabIndex = 1;
            this.btn_PpNo.Visible = false;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new Point(298, 20);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new Size(48, 14);
            this.labelControl8.TabIndex = 15;
            this.labelControl8.Text = "计划单号";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new Point(302, 128);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new Size(44, 14);
            this.labelControl9.TabIndex = 17;
            this.labelControl9.Text = "确 认 人";
            // 
            // ck_IsConfirm
            // 
            this.ck_IsConfirm.Location = new Point(103, 126);
            this.ck_IsConfirm.Name = "ck_IsConfirm";
            this.ck_IsConfirm.Properties.Caption = "";
            this.ck_IsConfirm.Properties.ReadOnly = true;
            this.ck_IsConfirm.Size = new Size(75, 19);
            this.ck_IsConfirm.TabIndex = 8;
            // 
            // txt_Confirmor
            // 
            this.txt_Confirmor.Location = new Point(352, 125);
            this.txt_Confirmor.Name = "txt_Confirmor";
            this.txt_Confirmor.Properties.ReadOnly = true;
            this.txt_Confirmor.Size = new Size(140, 21);
            this.txt_Confirmor.TabIndex = 9;
            // 
            // ck_IsComp
            // 
            this.ck_IsComp.Location = new Point(101, 72);
            this.ck_IsComp.Name = "ck_IsComp";
            this.ck_IsComp.Properties.Caption = "";
            this.ck_IsComp.Size = new Size(75, 19);
            this.ck_IsComp.TabIndex = 4;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new Point(47, 74);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new Size(48, 14);
            this.labelControl10.TabIndex = 20;
            this.labelControl10.Text = "是否完成";
            // 
            // spin_RealHour
            // 
            this.spin_RealHour.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_RealHour.Location = new Point(352, 71);
            this.spin_RealHour.Name = "spin_RealHour";
            this.spin_RealHour.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.spin_RealHour.Properties.Mask.EditMask = "\\d{0,7}";
            this.spin_RealHour.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.spin_RealHour.Properties.MaxValue = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.spin_RealHour.Properties.NullText = "0";
            this.spin_RealHour.Size = new Size(140, 21);
            this.spin_RealHour.TabIndex = 5;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new Point(298, 74);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new Size(48, 14);
            this.labelControl11.TabIndex = 22;
            this.labelControl11.Text = "实际产时";
            // 
            // txt_PlateNo
            // 
            this.txt_PlateNo.Location = new Point(103, 17);
            this.txt_PlateNo.Name = "txt_PlateNo";
            this.txt_PlateNo.Size = new Size(140, 21);
            this.txt_PlateNo.TabIndex = 0;
            this.txt_PlateNo.Validating += new CancelEventHandler(this.txt_PlateNo_Validating);
            // 
            // txt_PpNo
            // 
            this.txt_PpNo.Location = new Point(352, 17);
            this.txt_PpNo.Name = "txt_PpNo";
            this.txt_PpNo.Properties.ReadOnly = true;
            this.txt_PpNo.Size = new Size(140, 21);
            this.txt_PpNo.TabIndex = 23;
            // 
            // frmManuDisplace_d
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(526, 255);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ImeMode.KatakanaHalf;
            this.Name = "frmManuDisplace_d";
            this.ShowInTaskbar = false;
            this.Text = "生产移转明细编辑";
            this.Load += new EventHandler(this.frmManuDisplace_d_Load);
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((ISupportInitialize)(this.lue_IWcCode.Properties)).EndInit();
            ((ISupportInitialize)(this.spin_SendQty.Properties)).EndInit();
            ((ISupportInitialize)(this.spin_InceptQty.Properties)).EndInit();
            ((ISupportInitialize)(this.memo_Memo.Properties)).EndInit();
            ((ISupportInitialize)(this.date_InceptDate.Properties.VistaTimeProperties)).EndInit();
            ((ISupportInitialize)(this.date_InceptDate.Properties)).EndInit();
            ((ISupportInitialize)(this.btn_PpNo.Properties)).EndInit();
            ((ISupportInitialize)(this.ck_IsConfirm.Properties)).EndInit();
            ((ISupportInitialize)(this.txt_Confirmor.Properties)).EndInit();
            ((ISupportInitialize)(this.ck_IsComp.Properties)).EndInit();
            ((ISupportInitialize)(this.spin_RealHour.Properties)).EndInit();
            ((ISupportInitialize)(this.txt_PlateNo.Properties)).EndInit();
            ((ISupportInitialize)(this.txt_PpNo.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
