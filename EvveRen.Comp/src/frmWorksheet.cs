/*
 * Lets the user edit one work order row that the caller owns, or build a new one for the caller's
 * table. On Load the form sets the connection string, binds the status list and applies read-only
 * flags. It then copies Dr into the editors or, when Dr is null, makes a detached row from Dt. OK
 * runs CheInput and writes the editors back into Dr column by column. It appends Dr to Dt only for
 * a new row, then closes. Leaving the work order box runs a duplicate check against the Worksheet
 * table and the rows already in Dt. Dr, Dt, IsAdd, IsR and CurrFormEditMode are shared by these
 * handlers, so the caller must set them before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BaseLibary.BaseForm;
using BaseLibary.BaseDefine;
using EvveRen.Common;
using EvveRen;
using EvveRen.ManuManage;
namespace EvveRen.Comp
{
    /// <summary>
    /// 加工单
    /// </summary>
    public class frmWorksheet : SearchBaseForm
    {
        #region 成员变量 属性 构造
        /// <summary>
        /// Edit mode chosen by the caller; it only matters in SetReadOnly, where NoteAdd keeps the
        /// delay note editable.
        /// </summary>
        BaseEnum.FormEditMode _FormEditMode;
        /// <summary>
        /// 用于控制加工单界面显示
        /// false :可编辑 true : 只读
        /// 默认为false 可编辑
        /// </summary>
        private bool _IsR = false;
        /// <summary>
        /// True when the form opened without a row; only then does btn_Ok_Click append Dr to Dt.
        /// </summary>
        private bool IsAdd = false;
        /// <summary>
        /// Backing field for OrderNo. It starts empty, so a new row shows a blank order number when
        /// the caller sets nothing.
        /// </summary>
        private string _OrderNo = string.Empty;
        /// <summary>
        /// Placeholder shown in the work order box for a new row. CheInput rejects it, the
        /// duplicate check skips it, and txt_WsNo_Enter clears it on focus.
        /// </summary>
        private readonly string NewWsNo = "在此输入加工单号";
        /// <summary>
        /// Backing field for Dr. It is null until the caller supplies a row or Load replaces it
        /// with a new detached row.
        /// </summary>
        private DataRow _dr = null;
        /// <summary>
        /// Backing field for Dt. Load, the duplicate loop and btn_Ok_Click all dereference it
        /// without a null check.
        /// </summary>
        private DataTable _dt = null;
        /// <summary>
        /// Order number copied into txt_OrderNo for a new row. That box is always read-only, so
        /// this is the only way it gets a value.
        /// </summary>
        public string OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }
        /// <summary>
        /// Table holding the open list of work orders. It must be set when Dr is null, because Load
        /// builds the new row from it and the duplicate check scans its rows.
        /// </summary>
        public DataTable Dt
        {
            get { return _dt; }
            set { _dt = value; }
        }
        /// <summary>
        /// Row being edited. When null at Load, a fresh row from Dt takes its place.
        /// </summary>
        public DataRow Dr
        {
            get { return _dr; }
            set { _dr = value; }
        }
        /// <summary>
        /// Must be set before the form loads, because SetReadOnly reads it only once, in the Load
        /// handler.
        /// </summary>
        public bool IsR
        {
            get { return _IsR; }
            set { _IsR = value; }
        }
        /// <summary>
        /// Read only inside SetReadOnly during Load, so a change made after the form has loaded has
        /// no effect on the delay note.
        /// </summary>
        public BaseEnum.FormEditMode CurrFormEditMode
        {
            get
            {
                return _FormEditMode;
            }
            set
            {
                _FormEditMode = value;
            }
        }
        /// <summary>
        /// Only the controls are built here. Reading Dr and applying read-only state wait for Load,
        /// so the caller can set the properties between construction and showing.
        /// </summary>
        public frmWorksheet()
        {
            // Also wires the Load, OK and Cancel handlers and the Validating and Enter handlers of
            // the work order box.
            InitializeComponent();
        }
        #endregion
        #region Init 本地函数
        /// <summary>
        /// Sets the shared connection string before BindCmd queries the status list. It then
        /// applies read-only state and fills the controls from Dr, or prepares a new row.
        /// </summary>
        private void frmWorksheet_Load(object sender, EventArgs e)
        {
            // Assigned before anything else on Load, so BindCmd and the validation queries run
            // after it has been set.
            FormDalTool.DBConnString = PMModules.DbConnectionString;
            // Runs before the row is copied, so lue_Status already has its V/T list when its
            // EditValue is assigned below.
            BindCmd();
            // Read-only flags only block typing. The assignments below still fill read-only
            // editors.
            SetReadOnly(IsR);
            if (Dr != null)
            {
                IsAdd = false;
                // Text columns are shown trimmed, and btn_Ok_Click trims them again. Saving an
                // untouched row therefore drops any stored padding.
                txt_WsNo.Text = Dr["WsNo"].ToString().Trim();
                txt_OrderNo.Text = Dr["OrderNo"].ToString().Trim();
                // The raw column value is passed, not its text, so the lookup can match it against
                // the V column of the bound list.
                lue_Status.EditValue = Dr["Status"];
                // A null flag leaves the checkbox at its designer default, unchecked, instead of
                // failing in Convert.ToBoolean.
                if (Dr["IsReport"] != System.DBNull.Value)
                    ck_IsReport.Checked = Convert.ToBoolean(Dr["IsReport"].ToString().Trim());
                txt_ProductNo.Text = Dr["ProductNo"].ToString().Trim();
                txt_CrystalId.Text = Dr["CrystalId"].ToString().Trim();
                txt_ProductName.Text = Dr["ProductName"].ToString().Trim();
                txt_ClientProdName.Text = Dr["ClientProdName"].ToString().Trim();
                // The due date is handed to the editor as a "yyyy-M-d" string without time or
                // leading zeros, so any time part stored in the row is dropped from the display.
                date_Duedate.EditValue = Convert.ToDateTime(Dr["Duedate"]).ToString("yyyy-M-d" ).Trim();
                // Qty is handed to the spin editor as text. The editor parses it against its
                // "#########.####" format, which allows up to nine integer digits and four
                // decimals, as in 1234.5.
                Spin_Qty.EditValue = Dr["Qty"].ToString().Trim();
                txt_ClientCode.Text = Dr["ClientCode"].ToString().Trim();
                // Numeric columns go in as trimmed text. A DBNull column becomes an empty string,
                // and btn_Ok_Click turns an empty string back into DBNull.
                txt_Theta.EditValue = Dr["Theta"].ToString().Trim();
                txt_ThetaPlus.EditValue = Dr["ThetaPlus"].ToString().Trim();
                txt_ThetaMinus.EditValue = Dr["ThetaMinus"].ToString().Trim();
                txt_Phi.EditValue = Dr["Phi"].ToString().Trim();
                txt_PhiPlus.EditValue = Dr["PhiPlus"].ToString().Trim();
                txt_PhiMinus.EditValue = Dr["PhiMinus"].ToString().Trim();
                txt_Width.EditValue = Dr["Width"].ToString().Trim();
                txt_WidthPlus.EditValue = Dr["WidthPlus"].ToString().Trim();
                txt_WidthMinus.EditValue = Dr["WidthMinus"].ToString().Trim();
                txt_Height.EditValue = Dr["Height"].ToString().Trim();
                txt_HeightPlus.EditValue = Dr["HeightPlus"].ToString().Trim();
                txt_HeightMinus.EditValue = Dr["HeightMinus"].ToString().Trim();
                txt_Length.EditValue = Dr["Length"].ToString().Trim();
                txt_LengthPlus.EditValue = Dr["LengthPlus"].ToString().Trim();
                txt_LengthMinus.EditValue = Dr["LengthMinus"].ToString().Trim();
                txt_OtherAngle.Text = Dr["OtherAngle"].ToString().Trim();
                txt_OtherSize.Text = Dr["OtherSize"].ToString().Trim();
                txt_Spec.Text = Dr["Spec"].ToString().Trim();
                txt_DrawingNo.Text = Dr["DrawingNo"].ToString().Trim();
                txt_RefDrawingNo.Text = Dr["RefDrawingNo"].ToString().Trim();
                txt_WedgeAngle.Text = Dr["WedgeAngle"].ToString().Trim();
                txt_SAndD.Text = Dr["SAndD"].ToString().Trim();
                txt_PAndN.Text = Dr["PAndN"].ToString().Trim();
                txt_Parallel.Text = Dr["Parallel"].ToString().Trim();
                txt_Flatness.Text = Dr["Flatness"].ToString().Trim();
                txt_Side1.Text = Dr["Side1"].ToString().Trim();
                txt_Side2.Text = Dr["Side2"].ToString().Trim();
                txt_Side3.Text = Dr["Side3"].ToString().Trim();
                txt_Side4.Text = Dr["Side4"].ToString().Trim();
                txt_Side5.Text = Dr["Side5"].ToString().Trim();
                txt_Side6.Text = Dr["Side6"].ToString().Trim();
                txt_Curvature.Text = Dr["Curvature"].ToString().Trim();
                txt_Stuff.Text = Dr["Stuff"].ToString().Trim();
                txt_Wavelength.Text = Dr["Wavelength"].ToString().Trim();
                txt_Outsource.Text = Dr["Outsource"].ToString().Trim();
                txt_Memo.Text = Dr["Memo"].ToString().Trim();
                // The delay note is loaded like any other field. Only its read-only handling
                // differs, in SetReadOnly.
                txtDelayNote.Text = Dr["DelayNote"].ToString().Trim();
                memo_ProcDemand.Text = Dr["ProcDemand"].ToString().Trim();
                txt_Groovy.Text = Dr["Groovy"].ToString().Trim();
                if (Dr["IsCoating"] != System.DBNull.Value)
                    ck_IsCoating.Checked = Convert.ToBoolean(Dr["IsCoating"].ToString().Trim());
                txt_CoolCraftCard.Text = Dr["CoolCraftCard"].ToString().Trim();
                txt_CoatingCraftCard.Text = Dr["CoatingCraftCard"].ToString().Trim();
                // Unlike its neighbours this column is shown untrimmed. The save path trims it.
                txt_BakCraftCard.Text = Dr["BakCraftCard"].ToString();
                txt_Bracket.Text = Dr["Bracket"].ToString().Trim();
                txt_ProjectStaff.Text = Dr["ProjectStaff"].ToString().Trim();
            }
            else
            {
                // IsAdd decides two things later: whether OK appends Dr to Dt, and which branch
                // the duplicate check takes.
                IsAdd = true;
                // The new row is detached: it stays out of Dt until the user confirms with OK, so
                // Cancel leaves the table untouched.
                Dr = Dt.NewRow();
                // A new work order starts with status value 0, the first entry of the lookup list.
                lue_Status.EditValue = 0;
                // Other editors keep their designer defaults for a new row. Qty starts at 0, the
                // due date is null and both checkboxes are unchecked.
                txt_WsNo.Text = NewWsNo;
                // This is the only value a new row gets from the caller. If OrderNo was never set,
                // the empty string is saved.
                txt_OrderNo.Text = OrderNo;
            }
            
        }

        /// <summary>
        /// 绑定下拉选项
        /// </summary>
        private void BindCmd()
        {
            // Status is a fixed lookup of three value/text pairs, 0, 1 and 9, built in SQL. The
            // lookup saves the value V and displays the text T.
            CommonOper.BindCmd(ref this.lue_Status, PMModules.DbConnectionString
                , " SELECT 0 V,'未配' T union select 1 V,'已配' T union select 9 V,'完成' T "
                , "V", "T");
        }


        /// <summary>
        /// IsSet true makes the form read-only. The order number and status are read-only in every
        /// mode, so the user can never change them here.
        /// </summary>
        private void SetReadOnly(bool IsSet)
        {
            // When this box is read-only, both halves of the duplicate check skip their work,
            // because each tests ReadOnly first.
            txt_WsNo.Properties.ReadOnly = IsSet;
            txt_OrderNo.Properties.ReadOnly = true;
            lue_Status.Properties.ReadOnly = true;
            ck_IsReport.Properties.ReadOnly = IsSet;
            txt_ProductNo.Properties.ReadOnly = IsSet;
            txt_CrystalId.Properties.ReadOnly = IsSet;
            txt_ProductName.Properties.ReadOnly = IsSet;
            txt_ClientProdName.Properties.ReadOnly = IsSet;
            date_Duedate.Properties.ReadOnly = IsSet;
            Spin_Qty.Properties.ReadOnly = IsSet;
            txt_ClientCode.Properties.ReadOnly = IsSet;
            txt_Theta.Properties.ReadOnly = IsSet;
            txt_ThetaPlus.Properties.ReadOnly = IsSet;
            txt_ThetaMinus.Properties.ReadOnly = IsSet;
            txt_Phi.Properties.ReadOnly = IsSet;
            txt_PhiPlus.Properties.ReadOnly = IsSet;
            txt_PhiMinus.Properties.ReadOnly = IsSet;
            txt_Width.Properties.ReadOnly = IsSet;
            txt_WidthPlus.Properties.ReadOnly = IsSet;
            txt_WidthMinus.Properties.ReadOnly = IsSet;
            txt_Height.Properties.ReadOnly = IsSet;
            txt_HeightPlus.Properties.ReadOnly = IsSet;
            txt_HeightMinus.Properties.ReadOnly = IsSet;
            txt_Length.Properties.ReadOnly = IsSet;
            txt_LengthPlus.Properties.ReadOnly = IsSet;
            txt_LengthMinus.Properties.ReadOnly = IsSet;
            txt_OtherAngle.Properties.ReadOnly = IsSet;
            txt_OtherSize.Properties.ReadOnly = IsSet;
            txt_Spec.Properties.ReadOnly = IsSet;
            txt_DrawingNo.Properties.ReadOnly = IsSet;
            txt_RefDrawingNo.Properties.ReadOnly = IsSet;
            txt_WedgeAngle.Properties.ReadOnly = IsSet;
            txt_SAndD.Properties.ReadOnly = IsSet;
            txt_PAndN.Properties.ReadOnly = IsSet;
            txt_Parallel.Properties.ReadOnly = IsSet;
            txt_Flatness.Properties.ReadOnly = IsSet;
            txt_Side1.Properties.ReadOnly = IsSet;
            txt_Side2.Properties.ReadOnly = IsSet;
            txt_Side3.Properties.ReadOnly = IsSet;
            txt_Side4.Properties.ReadOnly = IsSet;
            txt_Side5.Properties.ReadOnly = IsSet;
            txt_Side6.Properties.ReadOnly = IsSet;
            txt_Curvature.Properties.ReadOnly = IsSet;
            txt_Stuff.Properties.ReadOnly = IsSet;
            txt_Wavelength.Properties.ReadOnly = IsSet;
            txt_Outsource.Properties.ReadOnly = IsSet;
            txt_Memo.Properties.ReadOnly = IsSet;
            // In NoteAdd mode the delay note stays editable even when the rest of the form is
            // read-only, so a note can be added to an order that is otherwise locked.
            if (CurrFormEditMode == BaseEnum.FormEditMode.NoteAdd)
            {
                this.txtDelayNote.Properties.ReadOnly = false;
            }
            else
            {
                this.txtDelayNote.Properties.ReadOnly = IsSet;
            }
            txt_Groovy.Properties.ReadOnly = IsSet;
            ck_IsCoating.Properties.ReadOnly = IsSet;
            txt_CoolCraftCard.Properties.ReadOnly = IsSet;
            txt_CoatingCraftCard.Properties.ReadOnly = IsSet;
            txt_Bracket.Properties.ReadOnly = IsSet;
            txt_ProjectStaff.Properties.ReadOnly = IsSet;
            memo_ProcDemand.Properties.ReadOnly = IsSet;
            // This list mirrors the editors filled on Load. An editor added to the form must also
            // be added here, or it stays editable when IsR is true.
            txt_BakCraftCard.Properties.ReadOnly = IsSet;

        }

        #endregion

        #region 按钮事件

        #region 保存 =================================================


        // 保存
        private void btn_Ok_Click(object sender, EventArgs e)
        {
            // CheInput returns true when any required field is missing. Nothing is written to the
            // row in that case, and the form stays open.
            if (CheInput())
            {
                // Returning here leaves the ErrorText messages set by CheInput on the editors, so
                // the user sees which fields to fill.
                return;
            }
            // The upper-casing of the number comes from the Validating handler of the box, not
            // from this line.
            Dr["WsNo"] = txt_WsNo.Text.ToString().Trim();
            // The order box is always read-only, so this writes back whatever Load put there: the
            // row's own value or OrderNo.
            Dr["OrderNo"] = txt_OrderNo.Text.ToString().Trim();
            // An unselected status is stored as DBNull rather than the lookup's empty text.
            Dr["Status"] = lue_Status.Text == string.Empty ? DBNull.Value : lue_Status.EditValue;
            // Both checkbox columns are always written as a bool. A DBNull loaded on Load is
            // therefore saved as false.
            Dr["IsReport"] = ck_IsReport.Checked;
            Dr["ProductNo"] = txt_ProductNo.Text.Trim();
            Dr["CrystalId"] = txt_CrystalId.Text.Trim();
            Dr["ProductName"] = txt_ProductName.Text.Trim();
            Dr["ClientProdName"] = txt_ClientProdName.Text.Trim();
            // Empty numeric and date editors are stored as DBNull so the column is cleared instead
            // of holding a converted empty string.
            Dr["Duedate"] = date_Duedate.Text == string.Empty ? DBNull.Value : date_Duedate.EditValue;
            // Quantity is the exception: an empty box is stored as 0, not DBNull.
            Dr["Qty"] = Spin_Qty.Text == string.Empty ? 0 : Spin_Qty.EditValue;
            // The client code box is hidden in the designer, so this only round-trips the value
            // Load copied in, or saves an empty string for a new row.
            Dr["ClientCode"] = txt_ClientCode.Text.Trim();
            // Theta, Phi, Width, Height and Length use a RegEx mask of up to nine digits, a point
            // and up to four decimals, as in 123.4567. Their plus and minus boxes have no mask, so
            // their text goes to the column unchecked.
            Dr["Theta"] = txt_Theta.Text == string.Empty ? DBNull.Value : txt_Theta.EditValue;
            Dr["ThetaPlus"] = txt_ThetaPlus.Text == string.Empty ? DBNull.Value : txt_ThetaPlus.EditValue;
            Dr["ThetaMinus"] = txt_ThetaMinus.Text == string.Empty ? DBNull.Value : txt_ThetaMinus.EditValue;
            Dr["Phi"] = txt_Phi.Text == string.Empty ? DBNull.Value : txt_Phi.EditValue;
            Dr["PhiPlus"] = txt_PhiPlus.Text == string.Empty ? DBNull.Value : txt_PhiPlus.EditValue;
            Dr["PhiMinus"] = txt_PhiMinus.Text == string.Empty ? DBNull.Value : txt_PhiMinus.EditValue;
            Dr["Width"] = txt_Width.Text == string.Empty ? DBNull.Value : txt_Width.EditValue;
            Dr["WidthPlus"] = txt_WidthPlus.Text == string.Empty ? DBNull.Value : txt_WidthPlus.EditValue;
            Dr["WidthMinus"] = txt_WidthMinus.Text == string.Empty ? DBNull.Value : txt_WidthMinus.EditValue;
            Dr["Height"] = txt_Height.Text == string.Empty ? DBNull.Value : txt_Height.EditValue;
            Dr["HeightPlus"] = txt_HeightPlus.Text == string.Empty ? DBNull.Value : txt_HeightPlus.EditValue;
            Dr["HeightMinus"] = txt_HeightMinus.Text == string.Empty ? DBNull.Value : txt_HeightMinus.EditValue;
            Dr["Length"] = txt_Length.Text == string.Empty ? DBNull.Value : txt_Length.EditValue;
            Dr["LengthPlus"] = txt_LengthPlus.Text == string.Empty ? DBNull.Value : txt_LengthPlus.EditValue;
            Dr["LengthMinus"] = txt_LengthMinus.Text == string.Empty ? DBNull.Value : txt_LengthMinus.EditValue;
            Dr["OtherAngle"] = txt_OtherAngle.Text.Trim();
            Dr["OtherSize"] = txt_OtherSize.Text.Trim();
            Dr["Spec"] = txt_Spec.Text.Trim();
            Dr["DrawingNo"] = txt_DrawingNo.Text.Trim();
            Dr["RefDrawingNo"] = txt_RefDrawingNo.Text.Trim();
            Dr["WedgeAngle"] = txt_WedgeAngle.Text.Trim();
            Dr["SAndD"] = txt_SAndD.Text.Trim();
            Dr["PAndN"] = txt_PAndN.Text.Trim();
            Dr["Parallel"] = txt_Parallel.Text.Trim();
            Dr["Flatness"] = txt_Flatness.Text.Trim();
            Dr["Side1"] = txt_Side1.Text.Trim();
            Dr["Side2"] = txt_Side2.Text.Trim();
            Dr["Side3"] = txt_Side3.Text.Trim();
            Dr["Side4"] = txt_Side4.Text.Trim();
            Dr["Side5"] = txt_Side5.Text.Trim();
            Dr["Side6"] = txt_Side6.Text.Trim();
            Dr["Curvature"] = txt_Curvature.Text.Trim();
            Dr["Stuff"] = txt_Stuff.Text.Trim();
            Dr["Wavelength"] = txt_Wavelength.Text.Trim();
            Dr["Outsource"] = txt_Outsource.Text.Trim();
            Dr["Memo"] = txt_Memo.Text.Trim();
            Dr["DelayNote"] = txtDelayNote.Text.Trim();
            Dr["ProcDemand"] = memo_ProcDemand.Text.Trim();
            Dr["Groovy"] = txt_Groovy.Text.Trim();
            // The coating checkbox is hidden as well, so it keeps the loaded value, or false for a
            // new row.
            Dr["IsCoating"] = ck_IsCoating.Checked;
            Dr["CoolCraftCard"] = txt_CoolCraftCard.Text.Trim();
            Dr["CoatingCraftCard"] = txt_CoatingCraftCard.Text.Trim();
            Dr["BakCraftCard"] = txt_BakCraftCard.Text.Trim();
            Dr["Bracket"] = txt_Bracket.Text.Trim();
            Dr["ProjectStaff"] = txt_ProjectStaff.Text.Trim();

            // Edits already went into the existing row in place. Only a new row has to be appended
            // to Dt.
            if (IsAdd)
                Dt.Rows.Add(Dr);
            // Cancel closes the same way. The difference between the two is only whether Dr was
            // written and, for a new row, added to Dt.
            this.Close();
        }

        /// <summary>
        /// 判断输入
        /// </summary>
        /// <returns></returns>
        private bool CheInput()
        {
            // Errors accumulate instead of returning early, so every missing field gets its
            // message in one pass.
            bool IsB = false;
            if (txt_WsNo.Text.Trim() == string.Empty)
            {
                txt_WsNo.ErrorText = "加工单号不能为空！";
                IsB = true;
            }
            // The untouched placeholder counts as missing, because it is not empty and the first
            // check would let it through.
            if (txt_WsNo.Text.Trim() == NewWsNo)
            {
                // An empty box never equals the placeholder, so at most one of these two messages
                // is set.
                txt_WsNo.ErrorText = "请填写加工单号！";
                IsB = true;
            }
            if (txt_ProductNo.Text.Trim() == string.Empty)
            {
                txt_ProductNo.ErrorText = "物料代号不允许为空！";
                IsB = true;
            }
            if (txt_CrystalId.Text.Trim() == string.Empty)
            {
                txt_CrystalId.ErrorText = "晶体ID不允许为空！";
                IsB = true;
            }
            if (txt_ProductName.Text.Trim() == string.Empty)
            {
                txt_ProductName.ErrorText = "产品名称不允许为空！";
                IsB = true;
            }
            // The quantity text is not trimmed here, unlike the text fields checked above.
            if (Spin_Qty.Text == string.Empty)
            {
                Spin_Qty.ErrorText = "数量不允许为空！";
                IsB = true;
            }
            if (date_Duedate.Text.Trim() == string.Empty)
            {
                date_Duedate.ErrorText = "交货日期不允许为空！";
                IsB = true;
            }
            // True means at least one field failed. Messages set on an earlier attempt are not
            // cleared here; only the work order message is reset, by its Validating handler.
            return IsB;

        }


        /// <summary>
        /// Nothing reaches Dt or Dr here. A new detached row is simply dropped, and an existing row
        /// keeps its values, because columns are written only by OK.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #endregion

        #region 我要加数据============================================

        /// <summary>
        /// 检查发生变化后是否数据库已存在
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_WsNo_Properties_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            // Clears any message left by CheInput or an earlier validation, so only the current
            // result is shown.
            if (txt_WsNo.ErrorText != "")
            {
                this.txt_WsNo.ErrorText = "";
            }
            string strSql;
            DataTable dt5;
            int i;
            // In add mode Dr is detached and not yet in Dt, so the loop below cannot match the row
            // being entered.
            if (IsAdd)     //添加
            {
                // Queries only for a real entry: an editable box holding neither the placeholder
                // nor an empty string.
                if (!txt_WsNo.Properties.ReadOnly && txt_WsNo.Text.Trim() != NewWsNo && txt_WsNo.Text.Trim() != "")
                {
                    // Single quotes are doubled so the number can sit inside the SQL string
                    // literal.
                    strSql = " SELECT COUNT(1) FROM  dbo.Worksheet WHERE WsNo =  '" + txt_WsNo.Text.Trim().Replace("'", "''") + "' ";
                    // A null or empty result is treated as no duplicate by the test below, so the
                    // check passes when the query returns nothing.
                    dt5 = FormDalTool.FillDataTable(strSql, PMModules.DbConnectionString);
                    // The query returns one row with a count. Any value other than "0" means the
                    // number is taken.
                    if (dt5 != null && dt5.Rows.Count > 0 && dt5.Rows[0][0].ToString().Trim() != "0")
                    {
                        this.txt_WsNo.ErrorText = "系统内已存在该加工单号,请确认单号是否正确!";
                        // Cancelling rejects the value, so the final upper-casing line is skipped
                        // and the box keeps the text as typed.
                        e.Cancel = true;
                        return;
                    }

                }
                // Rows appended to Dt in this session may not be in the database yet, so the open
                // list is checked as well.
                for (i = 0; i < Dt.Rows.Count; i++)
                {
                    // Deleted rows are skipped because reading a field of a deleted DataRow
                    // throws. Example: if Dt holds a live row "A01" and the user types "A01", the
                    // message is set and validation is cancelled.
                    if (!txt_WsNo.Properties.ReadOnly && Dt.Rows[i].RowState != DataRowState.Deleted && Dt.Rows[i]["WsNo"].ToString().Trim() == txt_WsNo.Text.Trim() && txt_WsNo.Text.Trim() != NewWsNo && txt_WsNo.Text.Trim() != "")
                    {
                        this.txt_WsNo.ErrorText = "系统内已存在该加工单号,请确认单号是否正确!";
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else
            {
                // For an existing row the check runs only when the number differs from the stored
                // one. Otherwise the row would match itself in Dt and in the database.
                if (txt_WsNo.Text.Trim() != Dr["WsNo"].ToString().Trim())
                {
                    if (txt_WsNo.ErrorText != "")
                    {
                        this.txt_WsNo.ErrorText = "";
                    }

                    // This repeats the add-mode guard. A read-only box, the placeholder or an
                    // empty box sends no query.
                    if (!txt_WsNo.Properties.ReadOnly && txt_WsNo.Text.Trim() != NewWsNo && txt_WsNo.Text.Trim() != "")
                    {
                        strSql = " SELECT COUNT(1) FROM  dbo.Worksheet WHERE WsNo =  '" + txt_WsNo.Text.Trim().Replace("'", "''") + "' ";
                        dt5 = FormDalTool.FillDataTable(strSql, PMModules.DbConnectionString);
                        if (dt5 != null && dt5.Rows.Count > 0 && dt5.Rows[0][0].ToString().Trim() != "0")
                        {
                            this.txt_WsNo.ErrorText = "系统内已存在该加工单号,请确认单号是否正确!";
                            e.Cancel = true;
                            return;
                        }
                    }
                    for (i = 0; i < Dt.Rows.Count; i++)
                    {
                        // Dr itself sits in Dt, but it cannot match here, because its stored
                        // number already differs from the typed text.
                        if (!txt_WsNo.Properties.ReadOnly && Dt.Rows[i].RowState != DataRowState.Deleted && Dt.Rows[i]["WsNo"].ToString().Trim() == txt_WsNo.Text.Trim())
                        {
                            this.txt_WsNo.ErrorText = "系统内已存在该加工单号,请确认单号是否正确!";
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }
            // Reached only after every check passes. The number is stored trimmed and upper-case.
            // The comparisons above used the text as typed, so they match case only as the
            // database collation and ordinal string equality do.
            this.txt_WsNo.Text = txt_WsNo.Text.Trim().ToUpper();
        }

        // 清除
        private void txt_WsNo_Enter(object sender, EventArgs e)
        {
            // The comparison is exact and untrimmed, so only the untouched placeholder is cleared
            // and any text the user typed is kept.
            if (txt_WsNo.Text == NewWsNo)
            {
                txt_WsNo.Text = string.Empty;
            }
        }

        #endregion

        #region VS 生成代码

        /// <summary>
        /// Standard designer disposal of the components container, which holds errorProvider1.
        /// </summary>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWorksheet));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.txt_BakCraftCard = new DevExpress.XtraEditors.TextEdit();
            this.labelControl52 = new DevExpress.XtraEditors.LabelControl();
            this.txt_ProjectStaff = new DevExpress.XtraEditors.TextEdit();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.txt_CoatingCraftCard = new DevExpress.XtraEditors.TextEdit();
            this.txt_CoolCraftCard = new DevExpress.XtraEditors.TextEdit();
            this.memo_ProcDemand = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl55 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Bracket = new DevExpress.XtraEditors.TextEdit();
            this.labelControl48 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Groovy = new DevExpress.XtraEditors.TextEdit();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ck_IsCoating = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl47 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Memo = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl46 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl53 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Side6 = new DevExpress.XtraEditors.TextEdit();
            this.txt_ClientCode = new DevExpress.XtraEditors.TextEdit();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.date_Duedate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.txt_CrystalId = new DevExpress.XtraEditors.TextEdit();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.lue_Status = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Spec = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Wavelength = new DevExpress.XtraEditors.TextEdit();
            this.txt_WedgeAngle = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Flatness = new DevExpress.XtraEditors.TextEdit();
            this.txt_Side3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txt_ClientProdName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl54 = new DevExpress.XtraEditors.LabelControl();
            this.txt_PAndN = new DevExpress.XtraEditors.TextEdit();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.txt_ProductNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txt_OtherSize = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.txt_OrderNo = new DevExpress.XtraEditors.TextEdit();
            this.txt_RefDrawingNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Parallel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Stuff = new DevExpress.XtraEditors.TextEdit();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Side2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Side5 = new DevExpress.XtraEditors.TextEdit();
            this.txt_ProductName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txt_OtherAngle = new DevExpress.XtraEditors.TextEdit();
            this.Spin_Qty = new DevExpress.XtraEditors.SpinEdit();
            this.txt_DrawingNo = new DevExpress.XtraEditors.TextEdit();
            this.ck_IsReport = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
            this.txt_SAndD = new DevExpress.XtraEditors.TextEdit();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.txt_WsNo = new DevExpress.XtraEditors.TextEdit();
            this.txt_Side1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Outsource = new DevExpress.XtraEditors.TextEdit();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Side4 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Curvature = new DevExpress.XtraEditors.TextEdit();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.txt_ThetaPlus = new DevExpress.XtraEditors.TextEdit();
            this.txt_ThetaMinus = new DevExpress.XtraEditors.TextEdit();
            this.txt_PhiPlus = new DevExpress.XtraEditors.TextEdit();
            this.txt_PhiMinus = new DevExpress.XtraEditors.TextEdit();
            this.txt_WidthPlus = new DevExpress.XtraEditors.TextEdit();
            this.txt_WidthMinus = new DevExpress.XtraEditors.TextEdit();
            this.txt_HeightPlus = new DevExpress.XtraEditors.TextEdit();
            this.txt_HeightMinus = new DevExpress.XtraEditors.TextEdit();
            this.txt_LengthPlus = new DevExpress.XtraEditors.TextEdit();
            this.txt_LengthMinus = new DevExpress.XtraEditors.TextEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.txtDelayNote = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl56 = new DevExpress.XtraEditors.LabelControl();
            this.txt_Length = new DevExpress.XtraEditors.TextEdit();
            this.txt_Height = new DevExpress.XtraEditors.TextEdit();
            this.txt_Width = new DevExpress.XtraEditors.TextEdit();
            this.txt_Phi = new DevExpress.XtraEditors.TextEdit();
            this.txt_Theta = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BakCraftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ProjectStaff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CoatingCraftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CoolCraftCard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_ProcDemand.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Bracket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Groovy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsCoating.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ClientCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_Duedate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_Duedate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CrystalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Spec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Wavelength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WedgeAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Flatness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ClientProdName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PAndN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ProductNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OtherSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OrderNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RefDrawingNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Parallel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Stuff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ProductName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OtherAngle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_Qty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DrawingNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SAndD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WsNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Outsource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Curvature.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ThetaPlus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ThetaMinus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PhiPlus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PhiMinus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WidthPlus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WidthMinus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_HeightPlus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_HeightMinus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LengthPlus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LengthMinus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelayNote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Length.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Height.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Width.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Phi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Theta.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(321, 7);
            this.btn_Cancel.TabIndex = 56;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Ok
            // 
            this.btn_Ok.Location = new System.Drawing.Point(221, 7);
            this.btn_Ok.TabIndex = 55;
            this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.groupControl1);
            this.panelControl2.Controls.Add(this.groupControl3);
            this.panelControl2.Controls.Add(this.groupControl2);
            this.panelControl2.Size = new System.Drawing.Size(627, 664);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.txt_BakCraftCard);
            this.groupControl1.Controls.Add(this.labelControl52);
            this.groupControl1.Controls.Add(this.txt_ProjectStaff);
            this.groupControl1.Controls.Add(this.labelControl50);
            this.groupControl1.Controls.Add(this.txt_CoatingCraftCard);
            this.groupControl1.Controls.Add(this.txt_CoolCraftCard);
            this.groupControl1.Controls.Add(this.memo_ProcDemand);
            this.groupControl1.Controls.Add(this.labelControl55);
            this.groupControl1.Controls.Add(this.labelControl49);
            this.groupControl1.Controls.Add(this.txt_Bracket);
            this.groupControl1.Controls.Add(this.labelControl48);
            this.groupControl1.Controls.Add(this.txt_Groovy);
            this.groupControl1.Controls.Add(this.labelControl44);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Location = new System.Drawing.Point(7, 540);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(612, 116);
            this.groupControl1.TabIndex = 2;
            this.groupControl1.Text = "工程信息";
            // 
            // txt_BakCraftCard
            // 
            this.txt_BakCraftCard.Location = new System.Drawing.Point(479, 24);
            this.txt_BakCraftCard.Name = "txt_BakCraftCard";
            this.txt_BakCraftCard.Properties.MaxLength = 30;
            this.txt_BakCraftCard.Size = new System.Drawing.Size(124, 21);
            this.txt_BakCraftCard.TabIndex = 2;
            // 
            // labelControl52
            // 
            this.labelControl52.Location = new System.Drawing.Point(413, 27);
            this.labelControl52.Name = "labelControl52";
            this.labelControl52.Size = new System.Drawing.Size(60, 14);
            this.labelControl52.TabIndex = 190;
            this.labelControl52.Text = "备用工艺卡";
            // 
            // txt_ProjectStaff
            // 
            this.txt_ProjectStaff.Location = new System.Drawing.Point(479, 49);
            this.txt_ProjectStaff.Name = "txt_ProjectStaff";
            this.txt_ProjectStaff.Properties.MaxLength = 30;
            this.txt_ProjectStaff.Size = new System.Drawing.Size(124, 21);
            this.txt_ProjectStaff.TabIndex = 5;
            // 
            // labelControl50
            // 
            this.labelControl50.Location = new System.Drawing.Point(429, 52);
            this.labelControl50.Name = "labelControl50";
            this.labelControl50.Size = new System.Drawing.Size(44, 14);
            this.labelControl50.TabIndex = 188;
            this.labelControl50.Text = "工 程 员";
            // 
            // txt_CoatingCraftCard
            // 
            this.txt_CoatingCraftCard.Location = new System.Drawing.Point(69, 49);
            this.txt_CoatingCraftCard.Name = "txt_CoatingCraftCard";
            this.txt_CoatingCraftCard.Properties.MaxLength = 30;
            this.txt_CoatingCraftCard.Size = new System.Drawing.Size(124, 21);
            this.txt_CoatingCraftCard.TabIndex = 3;
            // 
            // txt_CoolCraftCard
            // 
            this.txt_CoolCraftCard.Location = new System.Drawing.Point(274, 24);
            this.txt_CoolCraftCard.Name = "txt_CoolCraftCard";
            this.txt_CoolCraftCard.Properties.MaxLength = 30;
            this.txt_CoolCraftCard.Size = new System.Drawing.Size(124, 21);
            this.txt_CoolCraftCard.TabIndex = 1;
            // 
            // memo_ProcDemand
            // 
            this.memo_ProcDemand.Location = new System.Drawing.Point(69, 74);
            this.memo_ProcDemand.Name = "memo_ProcDemand";
            this.memo_ProcDemand.Properties.MaxLength = 10000;
            this.memo_ProcDemand.Size = new System.Drawing.Size(534, 35);
            this.memo_ProcDemand.TabIndex = 6;
            // 
            // labelControl55
            // 
            this.labelControl55.Location = new System.Drawing.Point(15, 77);
            this.labelControl55.Name = "labelControl55";
            this.labelControl55.Size = new System.Drawing.Size(48, 14);
            this.labelControl55.TabIndex = 182;
            this.labelControl55.Text = "加工要求";
            // 
            // labelControl49
            // 
            this.labelControl49.Location = new System.Drawing.Point(224, 27);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.Size = new System.Drawing.Size(44, 14);
            this.labelControl49.TabIndex = 186;
            this.labelControl49.Text = "工 艺 卡";
            // 
            // txt_Bracket
            // 
            this.txt_Bracket.Location = new System.Drawing.Point(274, 49);
            this.txt_Bracket.Name = "txt_Bracket";
            this.txt_Bracket.Properties.MaxLength = 30;
            this.txt_Bracket.Size = new System.Drawing.Size(124, 21);
            this.txt_Bracket.TabIndex = 4;
            // 
            // labelControl48
            // 
            this.labelControl48.Location = new System.Drawing.Point(220, 52);
            this.labelControl48.Name = "labelControl48";
            this.labelControl48.Size = new System.Drawing.Size(48, 14);
            this.labelControl48.TabIndex = 184;
            this.labelControl48.Text = "支      架";
            // 
            // txt_Groovy
            // 
            this.txt_Groovy.Location = new System.Drawing.Point(69, 24);
            this.txt_Groovy.Name = "txt_Groovy";
            this.txt_Groovy.Properties.MaxLength = 30;
            this.txt_Groovy.Size = new System.Drawing.Size(124, 21);
            this.txt_Groovy.TabIndex = 0;
            // 
            // labelControl44
            // 
            this.labelControl44.Location = new System.Drawing.Point(3, 52);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(60, 14);
            this.labelControl44.TabIndex = 180;
            this.labelControl44.Text = "镀膜工艺卡";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(19, 27);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(44, 14);
            this.labelControl1.TabIndex = 178;
            this.labelControl1.Text = "常 规 品";
            // 
            // ck_IsCoating
            // 
            this.ck_IsCoating.Location = new System.Drawing.Point(483, 98);
            this.ck_IsCoating.Name = "ck_IsCoating";
            this.ck_IsCoating.Properties.Caption = "";
            this.ck_IsCoating.Size = new System.Drawing.Size(75, 19);
            this.ck_IsCoating.TabIndex = 11;
            this.ck_IsCoating.Visible = false;
            // 
            // labelControl47
            // 
            this.labelControl47.Location = new System.Drawing.Point(425, 100);
            this.labelControl47.Name = "labelControl47";
            this.labelControl47.Size = new System.Drawing.Size(48, 14);
            this.labelControl47.TabIndex = 182;
            this.labelControl47.Text = "是否镀膜";
            this.labelControl47.Visible = false;
            // 
            // txt_Memo
            // 
            this.txt_Memo.Location = new System.Drawing.Point(69, 289);
            this.txt_Memo.Name = "txt_Memo";
            this.txt_Memo.Properties.MaxLength = 10000;
            this.txt_Memo.Size = new System.Drawing.Size(534, 35);
            this.txt_Memo.TabIndex = 33;
            // 
            // labelControl46
            // 
            this.labelControl46.Location = new System.Drawing.Point(15, 292);
            this.labelControl46.Name = "labelControl46";
            this.labelControl46.Size = new System.Drawing.Size(48, 14);
            this.labelControl46.TabIndex = 180;
            this.labelControl46.Text = "备      注";
            // 
            // labelControl53
            // 
            this.labelControl53.Location = new System.Drawing.Point(425, 124);
            this.labelControl53.Name = "labelControl53";
            this.labelControl53.Size = new System.Drawing.Size(48, 14);
            this.labelControl53.TabIndex = 178;
            this.labelControl53.Text = "客户代码";
            this.labelControl53.Visible = false;
            // 
            // txt_Side6
            // 
            this.txt_Side6.Location = new System.Drawing.Point(479, 241);
            this.txt_Side6.Name = "txt_Side6";
            this.txt_Side6.Properties.MaxLength = 100;
            this.txt_Side6.Size = new System.Drawing.Size(124, 21);
            this.txt_Side6.TabIndex = 29;
            // 
            // txt_ClientCode
            // 
            this.txt_ClientCode.Location = new System.Drawing.Point(479, 121);
            this.txt_ClientCode.Name = "txt_ClientCode";
            this.txt_ClientCode.Properties.MaxLength = 25;
            this.txt_ClientCode.Size = new System.Drawing.Size(124, 21);
            this.txt_ClientCode.TabIndex = 6;
            this.txt_ClientCode.Visible = false;
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(425, 268);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(48, 14);
            this.labelControl43.TabIndex = 129;
            this.labelControl43.Text = "波      长";
            // 
            // date_Duedate
            // 
            this.date_Duedate.EditValue = null;
            this.date_Duedate.Location = new System.Drawing.Point(69, 97);
            this.date_Duedate.Name = "date_Duedate";
            this.date_Duedate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_Duedate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_Duedate.Size = new System.Drawing.Size(124, 21);
            this.date_Duedate.TabIndex = 9;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(459, 220);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(14, 14);
            this.labelControl22.TabIndex = 128;
            this.labelControl22.Text = "S3";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(425, 171);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(48, 14);
            this.labelControl23.TabIndex = 127;
            this.labelControl23.Text = "楔      角";
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(429, 195);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(44, 14);
            this.labelControl26.TabIndex = 124;
            this.labelControl26.Text = "平 面 度";
            // 
            // labelControl51
            // 
            this.labelControl51.Location = new System.Drawing.Point(437, 76);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.Size = new System.Drawing.Size(36, 14);
            this.labelControl51.TabIndex = 176;
            this.labelControl51.Text = "晶体ID";
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(425, 147);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(48, 14);
            this.labelControl27.TabIndex = 123;
            this.labelControl27.Text = "规格型号";
            // 
            // txt_CrystalId
            // 
            this.txt_CrystalId.Location = new System.Drawing.Point(479, 73);
            this.txt_CrystalId.Name = "txt_CrystalId";
            this.txt_CrystalId.Properties.MaxLength = 30;
            this.txt_CrystalId.Size = new System.Drawing.Size(124, 21);
            this.txt_CrystalId.TabIndex = 8;
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(463, 123);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(10, 14);
            this.labelControl31.TabIndex = 119;
            this.labelControl31.Text = "L-";
            // 
            // lue_Status
            // 
            this.lue_Status.Location = new System.Drawing.Point(479, 25);
            this.lue_Status.Name = "lue_Status";
            this.lue_Status.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Status.Properties.NullText = "";
            this.lue_Status.Size = new System.Drawing.Size(124, 21);
            this.lue_Status.TabIndex = 2;
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(461, 99);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(12, 14);
            this.labelControl35.TabIndex = 115;
            this.labelControl35.Text = "H-";
            // 
            // txt_Spec
            // 
            this.txt_Spec.Location = new System.Drawing.Point(479, 144);
            this.txt_Spec.Name = "txt_Spec";
            this.txt_Spec.Properties.MaxLength = 30;
            this.txt_Spec.Size = new System.Drawing.Size(124, 21);
            this.txt_Spec.TabIndex = 17;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(425, 28);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 92;
            this.labelControl4.Text = "状      态";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 100);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 97;
            this.labelControl6.Text = "交货日期";
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(457, 75);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(16, 14);
            this.labelControl39.TabIndex = 111;
            this.labelControl39.Text = "W-";
            // 
            // txt_Wavelength
            // 
            this.txt_Wavelength.Location = new System.Drawing.Point(479, 265);
            this.txt_Wavelength.Name = "txt_Wavelength";
            this.txt_Wavelength.Properties.MaxLength = 100;
            this.txt_Wavelength.Size = new System.Drawing.Size(124, 21);
            this.txt_Wavelength.TabIndex = 32;
            // 
            // txt_WedgeAngle
            // 
            this.txt_WedgeAngle.Location = new System.Drawing.Point(479, 168);
            this.txt_WedgeAngle.Name = "txt_WedgeAngle";
            this.txt_WedgeAngle.Properties.MaxLength = 50;
            this.txt_WedgeAngle.Size = new System.Drawing.Size(124, 21);
            this.txt_WedgeAngle.TabIndex = 20;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(459, 244);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(14, 14);
            this.labelControl12.TabIndex = 98;
            this.labelControl12.Text = "S6";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(456, 51);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(17, 14);
            this.labelControl19.TabIndex = 107;
            this.labelControl19.Text = "φ- ";
            // 
            // txt_Flatness
            // 
            this.txt_Flatness.Location = new System.Drawing.Point(479, 192);
            this.txt_Flatness.Name = "txt_Flatness";
            this.txt_Flatness.Properties.MaxLength = 50;
            this.txt_Flatness.Size = new System.Drawing.Size(124, 21);
            this.txt_Flatness.TabIndex = 23;
            // 
            // txt_Side3
            // 
            this.txt_Side3.Location = new System.Drawing.Point(479, 217);
            this.txt_Side3.Name = "txt_Side3";
            this.txt_Side3.Properties.MaxLength = 100;
            this.txt_Side3.Size = new System.Drawing.Size(124, 21);
            this.txt_Side3.TabIndex = 26;
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(458, 27);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(15, 14);
            this.labelControl15.TabIndex = 103;
            this.labelControl15.Text = "θ- ";
            // 
            // txt_ClientProdName
            // 
            this.txt_ClientProdName.Location = new System.Drawing.Point(274, 73);
            this.txt_ClientProdName.Name = "txt_ClientProdName";
            this.txt_ClientProdName.Properties.MaxLength = 30;
            this.txt_ClientProdName.Size = new System.Drawing.Size(124, 21);
            this.txt_ClientProdName.TabIndex = 7;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(220, 76);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 96;
            this.labelControl7.Text = "客户品名";
            // 
            // labelControl54
            // 
            this.labelControl54.Location = new System.Drawing.Point(43, 124);
            this.labelControl54.Name = "labelControl54";
            this.labelControl54.Size = new System.Drawing.Size(20, 14);
            this.labelControl54.TabIndex = 180;
            this.labelControl54.Text = "P/N";
            // 
            // txt_PAndN
            // 
            this.txt_PAndN.Location = new System.Drawing.Point(69, 121);
            this.txt_PAndN.Name = "txt_PAndN";
            this.txt_PAndN.Properties.MaxLength = 50;
            this.txt_PAndN.Size = new System.Drawing.Size(124, 21);
            this.txt_PAndN.TabIndex = 12;
            // 
            // labelControl40
            // 
            this.labelControl40.Location = new System.Drawing.Point(248, 75);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(20, 14);
            this.labelControl40.TabIndex = 110;
            this.labelControl40.Text = "W+";
            // 
            // txt_ProductNo
            // 
            this.txt_ProductNo.Location = new System.Drawing.Point(274, 49);
            this.txt_ProductNo.Name = "txt_ProductNo";
            this.txt_ProductNo.Properties.MaxLength = 50;
            this.txt_ProductNo.Size = new System.Drawing.Size(329, 21);
            this.txt_ProductNo.TabIndex = 4;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(220, 268);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(48, 14);
            this.labelControl13.TabIndex = 131;
            this.labelControl13.Text = "材      料";
            // 
            // txt_OtherSize
            // 
            this.txt_OtherSize.Location = new System.Drawing.Point(274, 144);
            this.txt_OtherSize.Name = "txt_OtherSize";
            this.txt_OtherSize.Properties.MaxLength = 30;
            this.txt_OtherSize.Size = new System.Drawing.Size(124, 21);
            this.txt_OtherSize.TabIndex = 16;
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(220, 171);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(48, 14);
            this.labelControl24.TabIndex = 126;
            this.labelControl24.Text = "参考图号";
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(220, 147);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(48, 14);
            this.labelControl28.TabIndex = 122;
            this.labelControl28.Text = "其它尺寸";
            // 
            // txt_OrderNo
            // 
            this.txt_OrderNo.Location = new System.Drawing.Point(274, 25);
            this.txt_OrderNo.Name = "txt_OrderNo";
            this.txt_OrderNo.Properties.MaxLength = 30;
            this.txt_OrderNo.Size = new System.Drawing.Size(124, 21);
            this.txt_OrderNo.TabIndex = 1;
            // 
            // txt_RefDrawingNo
            // 
            this.txt_RefDrawingNo.Location = new System.Drawing.Point(274, 168);
            this.txt_RefDrawingNo.Name = "txt_RefDrawingNo";
            this.txt_RefDrawingNo.Properties.MaxLength = 30;
            this.txt_RefDrawingNo.Size = new System.Drawing.Size(124, 21);
            this.txt_RefDrawingNo.TabIndex = 19;
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(254, 244);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(14, 14);
            this.labelControl30.TabIndex = 120;
            this.labelControl30.Text = "S5";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(224, 28);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 14);
            this.labelControl3.TabIndex = 91;
            this.labelControl3.Text = "订 单 号";
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(254, 123);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(14, 14);
            this.labelControl32.TabIndex = 118;
            this.labelControl32.Text = "L+";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(220, 52);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 14);
            this.labelControl9.TabIndex = 94;
            this.labelControl9.Text = "物料代码";
            // 
            // txt_Parallel
            // 
            this.txt_Parallel.Location = new System.Drawing.Point(274, 192);
            this.txt_Parallel.Name = "txt_Parallel";
            this.txt_Parallel.Properties.MaxLength = 50;
            this.txt_Parallel.Size = new System.Drawing.Size(124, 21);
            this.txt_Parallel.TabIndex = 22;
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(254, 220);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(14, 14);
            this.labelControl34.TabIndex = 116;
            this.labelControl34.Text = "S2";
            // 
            // txt_Stuff
            // 
            this.txt_Stuff.Location = new System.Drawing.Point(274, 265);
            this.txt_Stuff.Name = "txt_Stuff";
            this.txt_Stuff.Properties.MaxLength = 100;
            this.txt_Stuff.Size = new System.Drawing.Size(124, 21);
            this.txt_Stuff.TabIndex = 31;
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(252, 99);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(16, 14);
            this.labelControl36.TabIndex = 114;
            this.labelControl36.Text = "H+";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(249, 27);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(19, 14);
            this.labelControl16.TabIndex = 102;
            this.labelControl16.Text = "θ+ ";
            // 
            // txt_Side2
            // 
            this.txt_Side2.Location = new System.Drawing.Point(274, 217);
            this.txt_Side2.Name = "txt_Side2";
            this.txt_Side2.Properties.MaxLength = 100;
            this.txt_Side2.Size = new System.Drawing.Size(124, 21);
            this.txt_Side2.TabIndex = 25;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(247, 51);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(21, 14);
            this.labelControl20.TabIndex = 106;
            this.labelControl20.Text = "φ+ ";
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(224, 195);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(44, 14);
            this.labelControl38.TabIndex = 112;
            this.labelControl38.Text = "平 行 度";
            // 
            // txt_Side5
            // 
            this.txt_Side5.Location = new System.Drawing.Point(274, 241);
            this.txt_Side5.Name = "txt_Side5";
            this.txt_Side5.Properties.MaxLength = 100;
            this.txt_Side5.Size = new System.Drawing.Size(124, 21);
            this.txt_Side5.TabIndex = 28;
            // 
            // txt_ProductName
            // 
            this.txt_ProductName.Location = new System.Drawing.Point(69, 73);
            this.txt_ProductName.Name = "txt_ProductName";
            this.txt_ProductName.Properties.MaxLength = 30;
            this.txt_ProductName.Size = new System.Drawing.Size(124, 21);
            this.txt_ProductName.TabIndex = 5;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(15, 76);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 14);
            this.labelControl8.TabIndex = 95;
            this.labelControl8.Text = "产品名称";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(15, 28);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 90;
            this.labelControl2.Text = "加工单号";
            // 
            // txt_OtherAngle
            // 
            this.txt_OtherAngle.Location = new System.Drawing.Point(69, 144);
            this.txt_OtherAngle.Name = "txt_OtherAngle";
            this.txt_OtherAngle.Properties.MaxLength = 30;
            this.txt_OtherAngle.Size = new System.Drawing.Size(124, 21);
            this.txt_OtherAngle.TabIndex = 15;
            // 
            // Spin_Qty
            // 
            this.Spin_Qty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.Spin_Qty.Location = new System.Drawing.Point(274, 121);
            this.Spin_Qty.Name = "Spin_Qty";
            this.Spin_Qty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.Spin_Qty.Properties.DisplayFormat.FormatString = "#########.####";
            this.Spin_Qty.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Spin_Qty.Properties.EditFormat.FormatString = "#########.####";
            this.Spin_Qty.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.Spin_Qty.Properties.Mask.EditMask = "#########.####";
            this.Spin_Qty.Size = new System.Drawing.Size(124, 21);
            this.Spin_Qty.TabIndex = 13;
            // 
            // txt_DrawingNo
            // 
            this.txt_DrawingNo.Location = new System.Drawing.Point(69, 168);
            this.txt_DrawingNo.Name = "txt_DrawingNo";
            this.txt_DrawingNo.Properties.MaxLength = 30;
            this.txt_DrawingNo.Size = new System.Drawing.Size(124, 21);
            this.txt_DrawingNo.TabIndex = 18;
            // 
            // ck_IsReport
            // 
            this.ck_IsReport.Location = new System.Drawing.Point(276, 98);
            this.ck_IsReport.Name = "ck_IsReport";
            this.ck_IsReport.Properties.Caption = "";
            this.ck_IsReport.Size = new System.Drawing.Size(24, 19);
            this.ck_IsReport.TabIndex = 10;
            // 
            // labelControl45
            // 
            this.labelControl45.Location = new System.Drawing.Point(15, 52);
            this.labelControl45.Name = "labelControl45";
            this.labelControl45.Size = new System.Drawing.Size(48, 14);
            this.labelControl45.TabIndex = 133;
            this.labelControl45.Text = "外购选项";
            // 
            // txt_SAndD
            // 
            this.txt_SAndD.Location = new System.Drawing.Point(69, 192);
            this.txt_SAndD.Name = "txt_SAndD";
            this.txt_SAndD.Properties.MaxLength = 50;
            this.txt_SAndD.Size = new System.Drawing.Size(124, 21);
            this.txt_SAndD.TabIndex = 21;
            // 
            // labelControl42
            // 
            this.labelControl42.Location = new System.Drawing.Point(15, 268);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(48, 14);
            this.labelControl42.TabIndex = 130;
            this.labelControl42.Text = "曲      率";
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(15, 171);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(48, 14);
            this.labelControl25.TabIndex = 125;
            this.labelControl25.Text = "图      号";
            // 
            // txt_WsNo
            // 
            this.txt_WsNo.Location = new System.Drawing.Point(69, 25);
            this.txt_WsNo.Name = "txt_WsNo";
            this.txt_WsNo.Properties.MaxLength = 30;
            this.txt_WsNo.Properties.Validating += new System.ComponentModel.CancelEventHandler(this.txt_WsNo_Properties_Validating);
            this.txt_WsNo.Size = new System.Drawing.Size(124, 21);
            this.txt_WsNo.TabIndex = 0;
            this.txt_WsNo.Enter += new System.EventHandler(this.txt_WsNo_Enter);
            // 
            // txt_Side1
            // 
            this.txt_Side1.Location = new System.Drawing.Point(69, 217);
            this.txt_Side1.Name = "txt_Side1";
            this.txt_Side1.Properties.MaxLength = 100;
            this.txt_Side1.Size = new System.Drawing.Size(124, 21);
            this.txt_Side1.TabIndex = 24;
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(15, 147);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(48, 14);
            this.labelControl29.TabIndex = 121;
            this.labelControl29.Text = "其它角度";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(220, 100);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 93;
            this.labelControl5.Text = "检测报告";
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(57, 123);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(6, 14);
            this.labelControl33.TabIndex = 117;
            this.labelControl33.Text = "L";
            // 
            // txt_Outsource
            // 
            this.txt_Outsource.Location = new System.Drawing.Point(69, 49);
            this.txt_Outsource.Name = "txt_Outsource";
            this.txt_Outsource.Properties.MaxLength = 30;
            this.txt_Outsource.Size = new System.Drawing.Size(124, 21);
            this.txt_Outsource.TabIndex = 3;
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(55, 99);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(8, 14);
            this.labelControl37.TabIndex = 113;
            this.labelControl37.Text = "H";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(43, 195);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(20, 14);
            this.labelControl10.TabIndex = 100;
            this.labelControl10.Text = "S/D";
            // 
            // txt_Side4
            // 
            this.txt_Side4.Location = new System.Drawing.Point(69, 241);
            this.txt_Side4.Name = "txt_Side4";
            this.txt_Side4.Properties.MaxLength = 100;
            this.txt_Side4.Size = new System.Drawing.Size(124, 21);
            this.txt_Side4.TabIndex = 27;
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(56, 27);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(7, 14);
            this.labelControl17.TabIndex = 101;
            this.labelControl17.Text = "θ";
            // 
            // labelControl41
            // 
            this.labelControl41.Location = new System.Drawing.Point(51, 75);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(12, 14);
            this.labelControl41.TabIndex = 109;
            this.labelControl41.Text = "W";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(49, 220);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(14, 14);
            this.labelControl14.TabIndex = 104;
            this.labelControl14.Text = "S1";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(49, 244);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(14, 14);
            this.labelControl18.TabIndex = 108;
            this.labelControl18.Text = "S4";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(220, 124);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(48, 14);
            this.labelControl11.TabIndex = 99;
            this.labelControl11.Text = "数      量";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(54, 51);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(9, 14);
            this.labelControl21.TabIndex = 105;
            this.labelControl21.Text = "φ";
            // 
            // txt_Curvature
            // 
            this.txt_Curvature.Location = new System.Drawing.Point(69, 265);
            this.txt_Curvature.Name = "txt_Curvature";
            this.txt_Curvature.Properties.MaxLength = 100;
            this.txt_Curvature.Size = new System.Drawing.Size(124, 21);
            this.txt_Curvature.TabIndex = 30;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl53);
            this.groupControl2.Controls.Add(this.ck_IsCoating);
            this.groupControl2.Controls.Add(this.labelControl2);
            this.groupControl2.Controls.Add(this.txt_ClientCode);
            this.groupControl2.Controls.Add(this.date_Duedate);
            this.groupControl2.Controls.Add(this.Spin_Qty);
            this.groupControl2.Controls.Add(this.txt_ProductNo);
            this.groupControl2.Controls.Add(this.txt_ClientProdName);
            this.groupControl2.Controls.Add(this.labelControl51);
            this.groupControl2.Controls.Add(this.txt_ProductName);
            this.groupControl2.Controls.Add(this.labelControl47);
            this.groupControl2.Controls.Add(this.txt_CrystalId);
            this.groupControl2.Controls.Add(this.lue_Status);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.ck_IsReport);
            this.groupControl2.Controls.Add(this.txt_OrderNo);
            this.groupControl2.Controls.Add(this.labelControl11);
            this.groupControl2.Controls.Add(this.labelControl45);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.txt_WsNo);
            this.groupControl2.Controls.Add(this.txt_Outsource);
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.txt_PAndN);
            this.groupControl2.Controls.Add(this.labelControl54);
            this.groupControl2.Location = new System.Drawing.Point(7, 5);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(612, 150);
            this.groupControl2.TabIndex = 0;
            this.groupControl2.Text = "基本资料";
            // 
            // txt_ThetaPlus
            // 
            this.txt_ThetaPlus.Location = new System.Drawing.Point(274, 24);
            this.txt_ThetaPlus.Name = "txt_ThetaPlus";
            this.txt_ThetaPlus.Properties.MaxLength = 30;
            this.txt_ThetaPlus.Size = new System.Drawing.Size(124, 21);
            this.txt_ThetaPlus.TabIndex = 1;
            // 
            // txt_ThetaMinus
            // 
            this.txt_ThetaMinus.Location = new System.Drawing.Point(479, 24);
            this.txt_ThetaMinus.Name = "txt_ThetaMinus";
            this.txt_ThetaMinus.Properties.MaxLength = 30;
            this.txt_ThetaMinus.Size = new System.Drawing.Size(124, 21);
            this.txt_ThetaMinus.TabIndex = 2;
            // 
            // txt_PhiPlus
            // 
            this.txt_PhiPlus.Location = new System.Drawing.Point(274, 48);
            this.txt_PhiPlus.Name = "txt_PhiPlus";
            this.txt_PhiPlus.Properties.MaxLength = 30;
            this.txt_PhiPlus.Size = new System.Drawing.Size(124, 21);
            this.txt_PhiPlus.TabIndex = 4;
            // 
            // txt_PhiMinus
            // 
            this.txt_PhiMinus.Location = new System.Drawing.Point(479, 48);
            this.txt_PhiMinus.Name = "txt_PhiMinus";
            this.txt_PhiMinus.Properties.MaxLength = 30;
            this.txt_PhiMinus.Size = new System.Drawing.Size(124, 21);
            this.txt_PhiMinus.TabIndex = 5;
            // 
            // txt_WidthPlus
            // 
            this.txt_WidthPlus.Location = new System.Drawing.Point(274, 72);
            this.txt_WidthPlus.Name = "txt_WidthPlus";
            this.txt_WidthPlus.Properties.MaxLength = 30;
            this.txt_WidthPlus.Size = new System.Drawing.Size(124, 21);
            this.txt_WidthPlus.TabIndex = 7;
            // 
            // txt_WidthMinus
            // 
            this.txt_WidthMinus.Location = new System.Drawing.Point(479, 72);
            this.txt_WidthMinus.Name = "txt_WidthMinus";
            this.txt_WidthMinus.Properties.MaxLength = 30;
            this.txt_WidthMinus.Size = new System.Drawing.Size(124, 21);
            this.txt_WidthMinus.TabIndex = 8;
            // 
            // txt_HeightPlus
            // 
            this.txt_HeightPlus.Location = new System.Drawing.Point(274, 96);
            this.txt_HeightPlus.Name = "txt_HeightPlus";
            this.txt_HeightPlus.Properties.MaxLength = 30;
            this.txt_HeightPlus.Size = new System.Drawing.Size(124, 21);
            this.txt_HeightPlus.TabIndex = 10;
            // 
            // txt_HeightMinus
            // 
            this.txt_HeightMinus.Location = new System.Drawing.Point(479, 96);
            this.txt_HeightMinus.Name = "txt_HeightMinus";
            this.txt_HeightMinus.Properties.MaxLength = 30;
            this.txt_HeightMinus.Size = new System.Drawing.Size(124, 21);
            this.txt_HeightMinus.TabIndex = 11;
            // 
            // txt_LengthPlus
            // 
            this.txt_LengthPlus.Location = new System.Drawing.Point(274, 120);
            this.txt_LengthPlus.Name = "txt_LengthPlus";
            this.txt_LengthPlus.Properties.MaxLength = 30;
            this.txt_LengthPlus.Size = new System.Drawing.Size(124, 21);
            this.txt_LengthPlus.TabIndex = 13;
            // 
            // txt_LengthMinus
            // 
            this.txt_LengthMinus.Location = new System.Drawing.Point(479, 120);
            this.txt_LengthMinus.Name = "txt_LengthMinus";
            this.txt_LengthMinus.Properties.MaxLength = 30;
            this.txt_LengthMinus.Size = new System.Drawing.Size(124, 21);
            this.txt_LengthMinus.TabIndex = 14;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.txtDelayNote);
            this.groupControl3.Controls.Add(this.labelControl56);
            this.groupControl3.Controls.Add(this.txt_Length);
            this.groupControl3.Controls.Add(this.txt_Height);
            this.groupControl3.Controls.Add(this.txt_Width);
            this.groupControl3.Controls.Add(this.txt_Phi);
            this.groupControl3.Controls.Add(this.txt_Theta);
            this.groupControl3.Controls.Add(this.txt_LengthMinus);
            this.groupControl3.Controls.Add(this.txt_LengthPlus);
            this.groupControl3.Controls.Add(this.labelControl33);
            this.groupControl3.Controls.Add(this.txt_Side1);
            this.groupControl3.Controls.Add(this.txt_HeightMinus);
            this.groupControl3.Controls.Add(this.labelControl37);
            this.groupControl3.Controls.Add(this.txt_HeightPlus);
            this.groupControl3.Controls.Add(this.txt_Side5);
            this.groupControl3.Controls.Add(this.labelControl25);
            this.groupControl3.Controls.Add(this.txt_WidthMinus);
            this.groupControl3.Controls.Add(this.labelControl38);
            this.groupControl3.Controls.Add(this.txt_WidthPlus);
            this.groupControl3.Controls.Add(this.labelControl10);
            this.groupControl3.Controls.Add(this.labelControl20);
            this.groupControl3.Controls.Add(this.txt_PhiMinus);
            this.groupControl3.Controls.Add(this.txt_Side2);
            this.groupControl3.Controls.Add(this.txt_PhiPlus);
            this.groupControl3.Controls.Add(this.txt_Side4);
            this.groupControl3.Controls.Add(this.labelControl16);
            this.groupControl3.Controls.Add(this.txt_ThetaMinus);
            this.groupControl3.Controls.Add(this.labelControl42);
            this.groupControl3.Controls.Add(this.txt_ThetaPlus);
            this.groupControl3.Controls.Add(this.txt_Memo);
            this.groupControl3.Controls.Add(this.labelControl46);
            this.groupControl3.Controls.Add(this.labelControl36);
            this.groupControl3.Controls.Add(this.labelControl17);
            this.groupControl3.Controls.Add(this.txt_Stuff);
            this.groupControl3.Controls.Add(this.labelControl34);
            this.groupControl3.Controls.Add(this.labelControl41);
            this.groupControl3.Controls.Add(this.txt_Parallel);
            this.groupControl3.Controls.Add(this.txt_SAndD);
            this.groupControl3.Controls.Add(this.txt_Side6);
            this.groupControl3.Controls.Add(this.labelControl14);
            this.groupControl3.Controls.Add(this.labelControl32);
            this.groupControl3.Controls.Add(this.labelControl18);
            this.groupControl3.Controls.Add(this.labelControl40);
            this.groupControl3.Controls.Add(this.labelControl30);
            this.groupControl3.Controls.Add(this.labelControl43);
            this.groupControl3.Controls.Add(this.txt_RefDrawingNo);
            this.groupControl3.Controls.Add(this.txt_OtherAngle);
            this.groupControl3.Controls.Add(this.labelControl15);
            this.groupControl3.Controls.Add(this.txt_Side3);
            this.groupControl3.Controls.Add(this.labelControl22);
            this.groupControl3.Controls.Add(this.txt_Flatness);
            this.groupControl3.Controls.Add(this.labelControl28);
            this.groupControl3.Controls.Add(this.labelControl19);
            this.groupControl3.Controls.Add(this.labelControl23);
            this.groupControl3.Controls.Add(this.labelControl21);
            this.groupControl3.Controls.Add(this.txt_DrawingNo);
            this.groupControl3.Controls.Add(this.labelControl12);
            this.groupControl3.Controls.Add(this.txt_WedgeAngle);
            this.groupControl3.Controls.Add(this.labelControl26);
            this.groupControl3.Controls.Add(this.txt_Wavelength);
            this.groupControl3.Controls.Add(this.labelControl24);
            this.groupControl3.Controls.Add(this.labelControl27);
            this.groupControl3.Controls.Add(this.labelControl39);
            this.groupControl3.Controls.Add(this.txt_Curvature);
            this.groupControl3.Controls.Add(this.txt_Spec);
            this.groupControl3.Controls.Add(this.labelControl13);
            this.groupControl3.Controls.Add(this.txt_OtherSize);
            this.groupControl3.Controls.Add(this.labelControl31);
            this.groupControl3.Controls.Add(this.labelControl35);
            this.groupControl3.Controls.Add(this.labelControl29);
            this.groupControl3.Location = new System.Drawing.Point(7, 161);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(612, 370);
            this.groupControl3.TabIndex = 1;
            this.groupControl3.Text = "加工要求";
            // 
            // txtDelayNote
            // 
            this.txtDelayNote.Location = new System.Drawing.Point(69, 327);
            this.txtDelayNote.Name = "txtDelayNote";
            this.txtDelayNote.Properties.MaxLength = 10000;
            this.txtDelayNote.Size = new System.Drawing.Size(534, 35);
            this.txtDelayNote.TabIndex = 34;
            // 
            // labelControl56
            // 
            this.labelControl56.Location = new System.Drawing.Point(15, 333);
            this.labelControl56.Name = "labelControl56";
            this.labelControl56.Size = new System.Drawing.Size(48, 14);
            this.labelControl56.TabIndex = 187;
            this.labelControl56.Text = "延误说明";
            // 
            // txt_Length
            // 
            this.txt_Length.Location = new System.Drawing.Point(69, 120);
            this.txt_Length.Name = "txt_Length";
            this.txt_Length.Properties.Mask.EditMask = "\\d{0,9}\\.\\d{0,4}";
            this.txt_Length.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txt_Length.Properties.Mask.ShowPlaceHolders = false;
            this.txt_Length.Properties.MaxLength = 30;
            this.txt_Length.Size = new System.Drawing.Size(124, 21);
            this.txt_Length.TabIndex = 12;
            // 
            // txt_Height
            // 
            this.txt_Height.Location = new System.Drawing.Point(69, 96);
            this.txt_Height.Name = "txt_Height";
            this.txt_Height.Properties.Mask.EditMask = "\\d{0,9}\\.\\d{0,4}";
            this.txt_Height.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txt_Height.Properties.Mask.ShowPlaceHolders = false;
            this.txt_Height.Properties.MaxLength = 30;
            this.txt_Height.Size = new System.Drawing.Size(124, 21);
            this.txt_Height.TabIndex = 9;
            // 
            // txt_Width
            // 
            this.txt_Width.Location = new System.Drawing.Point(69, 72);
            this.txt_Width.Name = "txt_Width";
            this.txt_Width.Properties.Mask.EditMask = "\\d{0,9}\\.\\d{0,4}";
            this.txt_Width.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txt_Width.Properties.Mask.ShowPlaceHolders = false;
            this.txt_Width.Properties.MaxLength = 30;
            this.txt_Width.Size = new System.Drawing.Size(124, 21);
            this.txt_Width.TabIndex = 6;
            // 
            // txt_Phi
            // 
            this.txt_Phi.Location = new System.Drawing.Point(69, 48);
            this.txt_Phi.Name = "txt_Phi";
            this.txt_Phi.Properties.Mask.EditMask = "\\d{0,9}\\.\\d{0,4}";
            this.txt_Phi.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txt_Phi.Properties.Mask.ShowPlaceHolders = false;
            this.txt_Phi.Properties.MaxLength = 30;
            this.txt_Phi.Size = new System.Drawing.Size(124, 21);
            this.txt_Phi.TabIndex = 3;
            // 
            // txt_Theta
            // 
            this.txt_Theta.Location = new System.Drawing.Point(69, 24);
            this.txt_Theta.Name = "txt_Theta";
            this.txt_Theta.Properties.Mask.EditMask = "\\d{0,9}\\.\\d{0,4}";
            this.txt_Theta.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txt_Theta.Properties.Mask.ShowPlaceHolders = false;
            this.txt_Theta.Properties.MaxLength = 30;
            this.txt_Theta.Size = new System.Drawing.Size(124, 21);
            this.txt_Theta.TabIndex = 0;
            // 
            // frmWorksheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 706);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.MaximizeBox = false;
            this.Name = "frmWorksheet";
            this.ShowInTaskbar = false;
            this.Text = "加工单";
            this.Load += new System.EventHandler(this.frmWorksheet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BakCraftCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ProjectStaff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CoatingCraftCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CoolCraftCard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memo_ProcDemand.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Bracket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Groovy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsCoating.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ClientCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_Duedate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_Duedate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CrystalId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Spec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Wavelength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WedgeAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Flatness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ClientProdName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PAndN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ProductNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OtherSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OrderNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_RefDrawingNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Parallel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Stuff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ProductName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_OtherAngle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spin_Qty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DrawingNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ck_IsReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_SAndD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WsNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Outsource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Side4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Curvature.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ThetaPlus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_ThetaMinus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PhiPlus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PhiMinus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WidthPlus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_WidthMinus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_HeightPlus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_HeightMinus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LengthPlus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_LengthMinus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelayNote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Length.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Height.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Width.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Phi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Theta.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Created in InitializeComponent. errorProvider1 is registered with it, and Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl46;
        private DevExpress.XtraEditors.TextEdit txt_ProjectStaff;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.TextEdit txt_CoolCraftCard;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        /// <summary>
        /// Hidden in the designer together with its caption label, so users never change this flag
        /// here.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit ck_IsCoating;
        private DevExpress.XtraEditors.TextEdit txt_Bracket;
        private DevExpress.XtraEditors.LabelControl labelControl48;
        private DevExpress.XtraEditors.LabelControl labelControl47;
        private DevExpress.XtraEditors.TextEdit txt_CoatingCraftCard;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.TextEdit txt_Groovy;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Filled by BindCmd with value column V and display column T. NullText is empty, so an
        /// unset status shows a blank box.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lue_Status;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txt_Wavelength;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txt_Side6;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txt_Side3;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txt_Flatness;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txt_WedgeAngle;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.TextEdit txt_Spec;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.TextEdit txt_ProductName;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txt_Stuff;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit txt_Side5;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.TextEdit txt_Side2;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.TextEdit txt_Parallel;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.TextEdit txt_RefDrawingNo;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit txt_OtherSize;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txt_Outsource;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txt_Curvature;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.TextEdit txt_Side4;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.TextEdit txt_Side1;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.TextEdit txt_SAndD;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private DevExpress.XtraEditors.CheckEdit ck_IsReport;
        private DevExpress.XtraEditors.TextEdit txt_DrawingNo;
        private DevExpress.XtraEditors.TextEdit txt_OtherAngle;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        /// <summary>
        /// The only editor with its own handlers: Enter clears the placeholder, and Validating runs
        /// the duplicate check and upper-cases the number.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txt_WsNo;
        private DevExpress.XtraEditors.TextEdit txt_ClientProdName;
        /// <summary>
        /// Never editable, because SetReadOnly forces ReadOnly to true in every mode.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txt_OrderNo;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.TextEdit txt_CrystalId;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txt_ProductNo;
        private DevExpress.XtraEditors.MemoEdit txt_Memo;
        private DevExpress.XtraEditors.DateEdit date_Duedate;
        /// <summary>
        /// Starts at a decimal 0 from the designer. An empty box is saved as 0, not DBNull.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit Spin_Qty;
        /// <summary>
        /// Hidden in the designer, so the client code is only carried from Load to save.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txt_ClientCode;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraEditors.LabelControl labelControl54;
        private DevExpress.XtraEditors.TextEdit txt_PAndN;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit txt_LengthMinus;
        private DevExpress.XtraEditors.TextEdit txt_LengthPlus;
        private DevExpress.XtraEditors.TextEdit txt_HeightMinus;
        private DevExpress.XtraEditors.TextEdit txt_HeightPlus;
        private DevExpress.XtraEditors.TextEdit txt_WidthMinus;
        private DevExpress.XtraEditors.TextEdit txt_WidthPlus;
        private DevExpress.XtraEditors.TextEdit txt_PhiMinus;
        private DevExpress.XtraEditors.TextEdit txt_PhiPlus;
        private DevExpress.XtraEditors.TextEdit txt_ThetaMinus;
        private DevExpress.XtraEditors.TextEdit txt_ThetaPlus;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.TextEdit txt_BakCraftCard;
        private DevExpress.XtraEditors.LabelControl labelControl52;
        private DevExpress.XtraEditors.MemoEdit memo_ProcDemand;
        private DevExpress.XtraEditors.LabelControl labelControl55;
        /// <summary>
        /// One of the five masked dimension boxes. An empty box is saved as DBNull by btn_Ok_Click.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txt_Theta;
        private DevExpress.XtraEditors.TextEdit txt_Phi;
        private DevExpress.XtraEditors.TextEdit txt_Length;
        private DevExpress.XtraEditors.TextEdit txt_Height;
        private DevExpress.XtraEditors.TextEdit txt_Width;
        /// <summary>
        /// The only editor whose read-only state depends on CurrFormEditMode as well as IsR.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit txtDelayNote;
        private DevExpress.XtraEditors.LabelControl labelControl56;
    }
}
