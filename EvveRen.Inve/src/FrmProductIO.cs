/*
 * Maintains one finished-product document at a time: a single header row in ProductIO_m plus
 * detail rows in ProductIn_d (inbound) or ProductOut_d (outbound), chosen by CurrFormType. Load
 * checks permissions, binds lookups and loads an empty document. Add and Edit make the editors
 * writable through readOnly(false). Save turns the pending DataSet changes into one SQL batch,
 * reads the document number back and reloads it through readOnly(true). The No field carries that
 * number from edit start to reload, and CurrFormType must be set before the form is shown because
 * nearly every method switches on it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using EvveRen.Inve.DataSet;
using EvveRen.Common;
using DevExpress.XtraEditors.Controls;
using BaseLibary.BaseForm;
using System.Collections;
using BaseLibary.BaseDefine;
using BaseLibary.DAL;
using DevExpress.XtraGrid.Views.Grid;
namespace EvveRen.Inve
{
    /// <summary>
    /// 成品出入库管理
    /// </summary>
    public partial class FrmProductIO : BaseLibary.BaseForm.EditBaseForm
    {
        /// <summary>
        /// 表单类型
        /// </summary>
        public enum FormType
        {
            /// <summary>
            /// 普通入库--入库
            /// </summary>
            NormalInFormType,
            /// <summary>
            /// 普通出库--出库
            /// </summary>
            NormalOutFromType
        }
        /// <summary>
        /// Holds the result of the edit-permission check made in ProcessPopedom.
        /// </summary>
        private bool allowEdit = false;//表示具有"编辑"功能
        //调用入库单查询窗口
        FrmProductIOFind frmFind = new FrmProductIOFind();
        /// <summary>
        /// Document number of the record being edited or just saved. readOnly(false) captures it,
        /// Save overwrites it with the number the database returns, and readOnly(true) reloads by
        /// it; while it is empty there is nothing to reload.
        /// </summary>
        private string No = string.Empty;
        /// <summary>
        /// These three managers are set in BindData and used by Save, Cancel and Delete to end or
        /// cancel pending edits on the bound rows.
        /// </summary>
        System.Windows.Forms.BindingManagerBase CurrencyProductIO_m;
        System.Windows.Forms.BindingManagerBase CurrencyProductIn_d;
        System.Windows.Forms.BindingManagerBase CurrencyProductOut_d;
        /// <summary>
        /// Starts as a standalone empty table; GetData replaces it with the DataSet table for the
        /// current form type, and CheckInput counts its DefaultView.
        /// </summary>
        DataTable TB_ProductIn_d = new DataTable();
        DataTable TB_ProductOut_d = new DataTable();
        /// <summary>
        /// Base header query. GetData appends a PioNo filter to it, and Delete appends "where 1=2"
        /// so the update helper gets the column layout without any rows.
        /// </summary>
        string sbToSelectPurMatHeadSql = @" SELECT PioNo, WiCId, WhId, IoDate, EmpId, Memo FROM dbo.ProductIO_m ";
        //付值调用者的入出库号
        public string FormProIONo = "";

        /// <summary>
        /// Inbound is the default; a caller switches to outbound by setting CurrFormType before
        /// Load runs.
        /// </summary>
        private FormType _CurrFormType = FormType.NormalInFormType;

        public FormType CurrFormType
        {
            get { return _CurrFormType; }
            set { _CurrFormType = value; }
        }

        public FrmProductIO()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load order matters: the connection string is set first, the permission check may alter
        /// the edit bar, and the lookups need the connection. readOnly(true) does not reload here
        /// because No is still empty, and GetData("") then loads no document.
        /// </summary>
        private void FrmProductIO_Load(object sender, EventArgs e)
        {
            FormDalTool.DBConnString = EvveRen.ManuManage.PMModules.DbConnectionString;
            // Replaces the designer icon with the "Subwindow" icon from the EvveRen.ManuManage
            // resource set.
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager("EvveRen.ManuManage.Resource", System.Reflection.Assembly.Load("EvveRen.ManuManage"));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("Subwindow")));

            // Shows only the detail tab that matches the direction and flips one character in
            // three header captions. For example, in outbound mode "入库单号" becomes "出库单号".
            switch (CurrFormType)
            {
                case FormType.NormalInFormType:
                    this.Text = "成品入库";
                    xtraTabPage1.PageVisible = true;
                    xtraTabPage2.PageVisible = false;
                    labelControl1.Text = labelControl1.Text.Replace("出", "入");
                    labelControl2.Text = labelControl2.Text.Replace("出", "入");
                    labelControl4.Text = labelControl4.Text.Replace("出", "入");
                    break;
                case FormType.NormalOutFromType:
                    this.Text = "成品出库";
                    xtraTabPage1.PageVisible = false;
                    xtraTabPage2.PageVisible = true;
                    labelControl1.Text = labelControl1.Text.Replace("入", "出");
                    labelControl2.Text = labelControl2.Text.Replace("入", "出");
                    labelControl4.Text = labelControl4.Text.Replace("入", "出");
                    break;
            }
            ProcessPopedom();
            BindData();
            bindCmd();
            readOnly(true);
            EvveRen.Base.Commonality.ClearFoot(this);
            base.ToolPrintVisible = base.ToolSeparatorThreeVisible = false;
            GetData(string.Empty);
        }

        /// <summary>
        /// 动态添加权限按钮
        /// </summary>
        private void ProcessPopedom()
        {
            // Each direction has its own module id, so edit permission is checked separately for
            // inbound and outbound forms.
            if (CurrFormType == FormType.NormalInFormType)
            {
                allowEdit = EvveRen.ManuManage.PMModules.Censor.License(EvveRen.ManuManage.ModuleIdEnum.CP_NormalInForm_UIInfo, EvveRen.ManuManage.ModulePopedomEnum.Edit);
            }
            else
            {
                allowEdit = EvveRen.ManuManage.PMModules.Censor.License(EvveRen.ManuManage.ModuleIdEnum.CP_NormalOutFormType_UIInfo, EvveRen.ManuManage.ModulePopedomEnum.Edit);
            }

            // Without edit permission the shared helper adjusts the edit toolbar. allowEdit is not
            // consulted anywhere else in this form.
            if (!allowEdit)
            {
                EvveRen.Base.Commonality.ProcessPopedomEditBar(this);
            }
            //不需要打印
            base.ToolPrintVisible = false;
        }

        //绑定下拉列表
        private void bindCmd()
        {
            // The category lookup is filtered by WhIOClass.Direction: 1 in inbound mode and 0 in
            // outbound mode. The auditor lookup is bound only in inbound mode because only the
            // inbound grid has an auditor column.
            switch (CurrFormType)
            {
                case FormType.NormalInFormType:
                    FormDalTool.DevBindCmb(ref lokWiCId, EvveRen.ManuManage.PMModules.DbConnectionString, "WiCName", "WiCId", false, "", "", "select * from dbo.WhIOClass where Direction = 1", BaseEnum.DataSortType.ASCSort);
                    EvveRen.Common.CommonOper.BindCmd(ref lue_Auditor, EvveRen.ManuManage.PMModules.DbConnectionString, @"  SELECT UID, UserAlias FROM dbo.UserInfo  ", "UID", "UserAlias");
                    break;
                case FormType.NormalOutFromType:
                    FormDalTool.DevBindCmb(ref lokWiCId, EvveRen.ManuManage.PMModules.DbConnectionString, "WiCName", "WiCId", false, "", "", "select WiCName,WiCId from dbo.WhIOClass where Direction = 0", BaseEnum.DataSortType.ASCSort);
                    break;
            }
            // Fills the warehouse lookup through the shared permission-aware helper.
            EvveRen.Common.CommonOper.BindPopedomWarehouseCmd(ref lokWhId);

            //等级
            FormDalTool.DevBindCmb(ref lokLevel, EvveRen.ManuManage.PMModules.DbConnectionString, "DIText", "DICode", false, "", "", "SELECT Convert(int,DICode) DICode,DIText FROM dbo.IDItems WHERE IDCode='1002' ", BaseEnum.DataSortType.DESCSort);
            // Both grids use the same level list. DICode is converted to int in the query, and
            // DIText is the displayed text.
            FormDalTool.DevBindCmb(ref lokLevel1, EvveRen.ManuManage.PMModules.DbConnectionString, "DIText", "DICode", false, "", "", "SELECT Convert(int,DICode) DICode,DIText FROM dbo.IDItems WHERE IDCode='1002' ", BaseEnum.DataSortType.DESCSort);
            //经手人
            EvveRen.Common.CommonOper.BindPopedomEmpCmd(ref lue_Emp, string.Empty);
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        private void BindData()
        {
            // These use the same data source and member names as the designer bindings, so each
            // one is the manager behind the bound header editors or a detail grid.
            CurrencyProductIO_m = (CurrencyManager)this.BindingContext[ds_ProductIO1, "ProductIO_m"];
            CurrencyProductIn_d = (CurrencyManager)this.BindingContext[ds_ProductIO1, "ProductIn_d"];
            CurrencyProductOut_d = (CurrencyManager)this.BindingContext[ds_ProductIO1, "ProductOut_d"];
        }

        /// <summary>
        /// 取数据赋给Data Grid
        /// </summary>
        private void GetData(string _strCd)
        {
            // Loads the header and the detail rows of one document. An empty argument produces the
            // condition "1>2", which matches no rows. Quotes in the number are doubled, so O'B is
            // sent as 'O''B'.
            string selectsql = "";
            DataTable TB_ProductIO = new DataTable();
            // The local variable now refers to the bound DataSet table, so filling it fills what
            // the editors show. The table created on the line above is discarded.
            TB_ProductIO = ds_ProductIO1.Tables["ProductIO_m"];
            selectsql = sbToSelectPurMatHeadSql
                + " where " + (_strCd.Trim() == "" ? "1>2" : "PioNo='" + _strCd.Trim().Replace("'", "''") + "'");
            FormDalTool.FillDataTable(ref TB_ProductIO, true, selectsql, EvveRen.ManuManage.PMModules.DbConnectionString);

            switch (CurrFormType)
            {
                case FormType.NormalInFormType:
                    // Reassigns the field to the DataSet table so that CheckInput's row count
                    // reflects the rows the grid shows.
                    TB_ProductIn_d = ds_ProductIO1.Tables["ProductIn_d"];
                    // The join to ProductQc_d on CryID and QcNo supplies CryNo, Level, the
                    // inspected quantity as QQty, and RemQty. The view supplies PpNo and PlateNo.
                    // ISNULL makes IsAudit 0 rather than NULL, because the grid handlers pass it
                    // to Convert.ToBoolean.
                    selectsql = @"select pid.PIId, pid.CryID, pid.PioNo,pid.Location,pid.Qty,pid.QcNo,RTRIM(vin.PpNo) PpNo,
                            RTRIM(vin.PlateNo) PlateNo, pqd.CryNo, pqd.[Level],pqd.Qty QQty,pqd.RemQty,ISNULL(pid.IsAudit,0) IsAudit, pid.Auditor,pid.AuditDate from dbo.ProductIn_d pid
                            left join dbo.ProductQc_d pqd on pid.CryID = pqd.CryID AND pid.QcNo=pqd.QcNo
                            left join dbo.vw_ProductIn vin on vin.PioNo=pid.PioNo and vin.PIId = pid.PIId
                            where " + (_strCd.Trim() == "" ? "1>2" : "pid.PioNo='" + _strCd.Trim().Replace("'", "''") + "' ");
                    FormDalTool.FillDataTable(ref TB_ProductIn_d, true, selectsql, EvveRen.ManuManage.PMModules.DbConnectionString);
                    break;
                case FormType.NormalOutFromType:
                    TB_ProductOut_d = ds_ProductIO1.Tables["ProductOut_d"];
                    // Each outbound detail points to a ProductStore row. That row gives the stock
                    // quantity as RQty and leads back to the inbound detail for its PioNo. The QC
                    // detail supplies CryNo and Level.
                    selectsql = @"select PoId, ProductIn_d.PioNo, ProductOut_d.PsId,prs.Qty RQty ,ProductOut_d.Qty, CryNo, [Level] from dbo.ProductOut_d 
                    left join dbo.ProductStore prs on prs.PsId=ProductOut_d.PsId
                    left join dbo.ProductIn_d on prs.PIId = ProductIn_d.PIId 
                    left join dbo.ProductQc_d on ProductIn_d.CryID = ProductQc_d.CryID AND ProductIn_d.QcNo=ProductQc_d.QcNo
                    where " + (_strCd.Trim() == "" ? "1>2" : "ProductOut_d.PioNo='" + _strCd.Trim().Replace("'", "''") + "' ");
                    FormDalTool.FillDataTable(ref TB_ProductOut_d, true, selectsql, EvveRen.ManuManage.PMModules.DbConnectionString);
                    break;
            }

            // Tells the base form whether a document is loaded, depending on whether the header
            // query returned a row.
            if (TB_ProductIO.Rows.Count > 0)
            {
                base.ExistOptRecord = true;
            }
            else
            {
                base.ExistOptRecord = false;
            }
        }

        /// <summary>
        /// 设置只读功能
        /// </summary>
        /// <param name="read"></param>
        private void readOnly(bool read)
        {
            // Toggles only the header editors. txt_PioNo stays read-only in every mode.
            lokWiCId.Properties.ReadOnly = read;
            lokWhId.Properties.ReadOnly = read;
            dateIoDate.Properties.ReadOnly = read;
            lue_Emp.Properties.ReadOnly = read;

            memoMemo.Properties.ReadOnly = read;

            //如果只读则重新获取单号,否则保存单号不变
            if (!read)
            {
                // Entering edit remembers the currently loaded PioNo. Add calls this before it
                // replaces the header row, so No still holds the previously shown document, and
                // Cancel can return to it.
                if (ds_ProductIO1.Tables["ProductIO_m"].Rows.Count > 0)
                {
                    No = ds_ProductIO1.Tables["ProductIO_m"].Rows[0]["PioNo"].ToString().Trim();
                }
            }
            else
            {
                // Leaving edit reloads from the database by No. After Save this shows the stored
                // data, including the generated number and the joined display columns.
                if (!No.Trim().Equals(""))
                {
                    GetData(No);
                }
            }

            // The quantity column and the context menu of the active grid are enabled only while
            // editing.
            switch (CurrFormType)
            {
                case FormType.NormalInFormType:
                    colQty.OptionsColumn.AllowEdit = !read;
                    contextMenuStrip2.Enabled = !read;
                    break;
                case FormType.NormalOutFromType:
                    colQty1.OptionsColumn.AllowEdit = !read;
                    contextMenuStrip3.Enabled = !read;
                    break;
            }
        }

        /// <summary>
        /// 增加
        /// </summary>
        private void FrmProductIO_FormAddEvent(object sender, LFSEventArgs e)
        {
            // readOnly(false) must run first, while the old header row still exists, so that No
            // captures its number.
            readOnly(false);
            DataRow myrow = ds_ProductIO1.Tables["ProductIO_m"].NewRow();
            // Placeholder text for the read-only number box. The Add-mode insert uses the SQL
            // variable @PioNo instead, so this text is never stored.
            myrow["PioNo"] = "单号自动生成";
            // Stored as a short date string; Save later formats it into the SQL text inside
            // quotes.
            myrow["IoDate"] = System.DateTime.Today.ToShortDateString();
            ds_ProductIO1.Tables["ProductIO_m"].Rows.Clear();
            ds_ProductIO1.Tables["ProductIO_m"].Rows.Add(myrow);
            switch (CurrFormType)
            {
                case FormType.NormalInFormType:
                    ds_ProductIO1.Tables["ProductIn_d"].Rows.Clear();
                    break;
                case FormType.NormalOutFromType:
                    ds_ProductIO1.Tables["ProductOut_d"].Rows.Clear();
                    break;
            }
            // Opens an edit on the header row so that the currency manager can later end or cancel
            // it.
            ds_ProductIO1.Tables["ProductIO_m"].Rows[0].BeginEdit();
        }

        /// <summary>
        /// 放弃
        /// </summary>
        private void FrmProductIO_FormCancelEvent(object sender, LFSEventArgs e)
        {
            // readOnly(true) reloads the remembered document when No is set. RejectChanges then
            // rolls back whatever is still pending, for example the added header row when there
            // was no previous document.
            readOnly(true);
            ds_ProductIO1.RejectChanges();
            CurrencyProductIO_m.CancelCurrentEdit();
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void FrmProductIO_FormDelEvent(object sender, LFSEventArgs e)
        {
            // An empty header table means no document is loaded, so the delete is cancelled.
            if (ds_ProductIO1.Tables["ProductIO_m"].Rows.Count <= 0)
            {
                MessageBox.Show("没有可删除数据！");
                e.Cancel = true;
                return;
            }
            //入库单审核数据限制
            int i = 0;
            // Any detail row with IsAudit true blocks deleting the whole document.
            for (; i < ds_ProductIO1.Tables["ProductIn_d"].Rows.Count; i++)
            {
                if (Convert.ToBoolean(ds_ProductIO1.Tables["ProductIn_d"].Rows[i]["IsAudit"]))
                {

                    MessageBox.Show("该单据已有审核明细，不允许删除！");
                    e.Cancel = true;
                    return;
                }
            }
            //是否删除
            if (MessageBox.Show("是否要删除！", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // One update descriptor serves the detail table and one serves the header. They
                // are stored in the Hashtable under keys 0 and 1 respectively and passed together
                // to AutoUpdateDataSet.
                UpdateTBSelsql uSql = new UpdateTBSelsql();
                UpdateTBSelsql uSql_d = new UpdateTBSelsql();
                Hashtable HT_PO = new Hashtable();
                switch (CurrFormType)
                {
                    case FormType.NormalInFormType:
                        //删除从表
                        CurrencyProductIn_d.EndCurrentEdit();
                        // Rows loaded from the database stay in the collection after Delete,
                        // marked Deleted, so the index walk reaches each one.
                        for (i = 0; i < ds_ProductIO1.Tables["ProductIn_d"].Rows.Count; i++)
                        {
                            ds_ProductIO1.Tables["ProductIn_d"].Rows[i].Delete();
                        }
                        // Lists only the stored ProductIn_d columns. The joined display columns
                        // such as CryNo or RemQty are not part of the update schema.
                        uSql_d.strSelectTablesql = @"select PIId,QcNo, CryID, PioNo,Location, Qty from dbo.ProductIn_d where 1=2";
                        uSql_d.TB_Select = ds_ProductIO1.Tables["ProductIn_d"];
                        break;
                    case FormType.NormalOutFromType:
                        CurrencyProductOut_d.EndCurrentEdit();
                        for (i = 0; i < ds_ProductIO1.Tables["ProductOut_d"].Rows.Count; i++)
                        {
                            ds_ProductIO1.Tables["ProductOut_d"].Rows[i].Delete();
                        }
                        uSql_d.strSelectTablesql = @"select PoId, PioNo, PsId, Qty from dbo.ProductOut_d where 1=2";
                        uSql_d.TB_Select = ds_ProductIO1.Tables["ProductOut_d"];
                        break;
                }

                //删除主表删除
                CurrencyProductIO_m.EndCurrentEdit();
                ds_ProductIO1.Tables["ProductIO_m"].Rows[0].Delete();

                uSql.strSelectTablesql = sbToSelectPurMatHeadSql + " where 1=2";
                uSql.TB_Select = ds_ProductIO1.Tables["ProductIO_m"];

                HT_PO.Add(0, uSql_d);
                HT_PO.Add(1, uSql);
                // On success the deletions are accepted locally and GetData("") leaves the form
                // with no document loaded. On failure the event is cancelled and the pending edits
                // are cancelled.
                if (FormDalTool.AutoUpdateDataSet(HT_PO, EvveRen.ManuManage.PMModules.DbConnectionString))
                {
                    ds_ProductIO1.Tables["ProductIO_m"].AcceptChanges();
                    switch (CurrFormType)
                    {
                        case FormType.NormalInFormType:
                            ds_ProductIO1.Tables["ProductIn_d"].AcceptChanges();
                            break;
                        case FormType.NormalOutFromType:
                            ds_ProductIO1.Tables["ProductOut_d"].AcceptChanges();
                            break;
                    }
                    GetData("");
                }
                else
                {
                    e.Cancel = true;
                    CurrencyProductIO_m.CancelCurrentEdit();
                    switch (CurrFormType)
                    {
                        case FormType.NormalInFormType:
                            CurrencyProductIn_d.CancelCurrentEdit();
                            break;
                        case FormType.NormalOutFromType:
                            CurrencyProductOut_d.CancelCurrentEdit();
                            break;
                    }
                }
            }
            else
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        private void FrmProductIO_FormEditEvent(object sender, LFSEventArgs e)
        {
            // Editing needs a loaded header row. Otherwise the base form is told to stay in its
            // current mode.
            if (ds_ProductIO1.Tables["ProductIO_m"].Rows.Count <= 0)
            {
                MessageBox.Show("没有可编辑数据！");
                e.Cancel = true;
            }
            else
            {
                readOnly(false);
                ds_ProductIO1.Tables["ProductIO_m"].Rows[0].BeginEdit();
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void FrmProductIO_FormSaveEvent(object sender, LFSEventArgs e)
        {
            // PostEditor pushes a value still open in a grid cell into its DataRow, so that
            // CheckInput and GetChanges see it.
            switch (CurrFormType)
            {
                case FormType.NormalInFormType:
                    GVProductInData.PostEditor();
                    break;
                case FormType.NormalOutFromType:
                    GVProductOutData.PostEditor();
                    break;
            }
            // A failed validation cancels the save event, and the form stays editable with the
            // error marks shown.
            if (!CheckInput())
            {
                e.Cancel = true;
                return;
            }
            //结束编辑  
            CurrencyProductIO_m.EndCurrentEdit();
            switch (CurrFormType)
            {
                case FormType.NormalInFormType:
                    CurrencyProductIn_d.EndCurrentEdit();
                    break;
                case FormType.NormalOutFromType:
                    CurrencyProductOut_d.EndCurrentEdit();
                    break;
            }

            string inSql = string.Empty;
            // The header values used in the SQL come from this copy of the changed header row.
            DataTable TB_ProductIO_m = ds_ProductIO1.Tables["ProductIO_m"].GetChanges();
            EvveRen.Common.CommonOper.ReplaceStr(ref TB_ProductIO_m);
            DataTable TB_Child_d = new DataTable();
            EvveRen.Common.CommonOper.ReplaceStr(ref TB_Child_d);
            // Memo is the only header value sent as a parameter. The others are formatted into the
            // SQL text.
            string memo = ds_ProductIO1.Tables["ProductIO_m"].Rows[0]["Memo"].ToString().Trim();
            System.Collections.Generic.List<SqlParameter> inParams = new System.Collections.Generic.List<SqlParameter> { new SqlParameter("@Memo", memo) };
            // i indexes the detail rows and also suffixes the parameter names built in edit mode.
            int i = 0;
            switch (base.CurrFormEditMode)
            {
                case BaseEnum.FormEditMode.AddMode:
                    switch (CurrFormType)
                    {
                        case FormType.NormalInFormType:
                            // Generates the next number for the day: "PI-", the date in style 112
                            // (yyyymmdd), "-", then a three-digit sequence. The highest
                            // last-three-digits among today's PI numbers plus 1 is padded with
                            // "000" and cut to three characters, so 007 gives 008 and no number
                            // yet gives 001. The trailing SELECT returns the number as column No.
                            inSql += @" DECLARE @PioNo VARCHAR(60), @TempId INT SELECT @PioNo = 'PI-'+CONVERT(char(8),GETDATE(),112)+ '-'+right('000'+ltrim(isnull(max(right(RTRIM(PioNo),3)),0)+1),3) FROM dbo.ProductIO_m  WHERE  PioNo LIKE 'PI-'+CONVERT(char(8),GETDATE(),112)+'%' ; SELECT @PioNo AS No ; ";
                            break;
                        case FormType.NormalOutFromType:
                            // The same numbering as for inbound documents, using the "PO-" prefix.
                            inSql += @" DECLARE @PioNo VARCHAR(60), @TempId INT SELECT @PioNo = 'PO-'+CONVERT(char(8),GETDATE(),112)+ '-'+right('000'+ltrim(isnull(max(right(RTRIM(PioNo),3)),0)+1),3) FROM dbo.ProductIO_m  WHERE  PioNo LIKE 'PO-'+CONVERT(char(8),GETDATE(),112)+'%' ; SELECT @PioNo AS No ; ";
                            break;
                    }
                    // The header insert uses the generated @PioNo. WiCId and WhId go in unquoted,
                    // the date goes in quoted, and EmpId becomes NULL when unset or a quoted value
                    // otherwise.
                    inSql += string.Format(
                    @" INSERT INTO dbo.ProductIO_m (PioNo, WiCId, WhId, IoDate, EmpId, Memo)
                                          VALUES(@PioNo,{0},{1},'{2}',{3},@Memo); ",
                        TB_ProductIO_m.Rows[0]["WiCId"].ToString(),
                        TB_ProductIO_m.Rows[0]["WhId"].ToString(),
                        TB_ProductIO_m.Rows[0]["IoDate"].ToString(),
                        TB_ProductIO_m.Rows[0]["EmpId"] == DBNull.Value?"NULL":"'"+TB_ProductIO_m.Rows[0]["EmpId"].ToString()+"'"
                        );
                    switch (CurrFormType)
                    {
                        case FormType.NormalInFormType:
                            // In Add mode every detail row is new, so each changed row becomes an
                            // insert linked to the new header through @PioNo.
                            TB_Child_d = ds_ProductIO1.Tables["ProductIn_d"].GetChanges();
                            if (TB_Child_d != null && TB_Child_d.Rows.Count > 0)
                            {
                                for (i = 0; i < TB_Child_d.Rows.Count; i++)
                                {
                                    inSql += string.Format(
                                    @" INSERT INTO dbo.ProductIn_d(QcNo, CryID, PioNo, Location, Qty) 
                                              VALUES('{0}',{1},@PioNo,'{2}',{3}); ",
                                        TB_Child_d.Rows[i]["QcNo"].ToString().Trim().Replace("'", "''"),
                                        TB_Child_d.Rows[i]["CryID"].ToString().Trim(),
                                        TB_Child_d.Rows[i]["Location"].ToString().Trim().Replace("'", "''"),
                                        TB_Child_d.Rows[i]["Qty"].ToString()
                                        );
                                }
                            }
                            break;
                        case FormType.NormalOutFromType:
                            TB_Child_d = ds_ProductIO1.Tables["ProductOut_d"].GetChanges();
                            if (TB_Child_d != null && TB_Child_d.Rows.Count > 0)
                            {
                                for (i = 0; i < TB_Child_d.Rows.Count; i++)
                                {
                                    inSql += string.Format(
                                    @" INSERT INTO dbo.ProductOut_d(PioNo, PsId, Qty) 
                                              VALUES(@PioNo,{0},{1}); ", TB_Child_d.Rows[i]["PsId"].ToString(), TB_Child_d.Rows[i]["Qty"].ToString()
                                        );
                                    // Each outbound insert also lowers ProductStore.Qty by the
                                    // outbound quantity. SCOPE_IDENTITY, read after that UPDATE,
                                    // still returns the id of the ProductOut_d row just inserted,
                                    // and fj_ProductOut receives the document number and that id.
                                    inSql += string.Format(@" UPDATE dbo.ProductStore SET Qty=Qty-{0} WHERE PsId={1}; ", TB_Child_d.Rows[i]["Qty"].ToString(), TB_Child_d.Rows[i]["PsId"].ToString());
                                    inSql += @" SELECT @TempId = SCOPE_IDENTITY() EXEC dbo.fj_ProductOut @PioNo,@TempId; ";
                                }
                            }
                            break;
                    }
                    break;
                case BaseEnum.FormEditMode.EditMode:
                    // Updates the header by its existing PioNo and returns that same number as
                    // column No, so the rest of Save works as in Add mode. @TempId is declared for
                    // the outbound insert statements that follow.
                    inSql +=
                        @" DECLARE @TempId INT UPDATE dbo.ProductIO_m SET WiCId = {0}, WhId = {1}, IoDate = '{2}', EmpId = {3}, Memo = @Memo WHERE PioNo = '{4}'; SELECT '"
                        + TB_ProductIO_m.Rows[0]["PioNo"].ToString().Trim()
                        + "' AS No;  ";
                    // string.Format runs on the whole assembled text, filling {0} to {4} with the
                    // header values.
                    inSql = string.Format(inSql,
                        TB_ProductIO_m.Rows[0]["WiCId"].ToString(),
                        TB_ProductIO_m.Rows[0]["WhId"].ToString(),
                        TB_ProductIO_m.Rows[0]["IoDate"].ToString(),
                        TB_ProductIO_m.Rows[0]["EmpId"] == DBNull.Value ? "NULL" : "'" + TB_ProductIO_m.Rows[0]["EmpId"].ToString() + "'",
                        TB_ProductIO_m.Rows[0]["PioNo"].ToString().Trim()
                   );
                    switch (CurrFormType)
                    {
                        case FormType.NormalInFormType:
                            TB_Child_d = ds_ProductIO1.Tables["ProductIn_d"].GetChanges();
                            if (TB_Child_d != null && TB_Child_d.Rows.Count > 0)
                            {
                                for (i = 0; i < TB_Child_d.Rows.Count; i++)
                                {
                                    // Each changed detail row produces SQL according to its row
                                    // state; unchanged rows are not in GetChanges.
                                    switch (TB_Child_d.Rows[i].RowState)
                                    {
                                        // New rows in Edit mode use the existing document number
                                        // as a literal instead of a variable.
                                        case DataRowState.Added:
                                            inSql += string.Format(
                                            @" INSERT INTO dbo.ProductIn_d(QcNo, CryID, PioNo, Location, Qty) 
                                              VALUES('{0}',{1},'{2}','{3}',{4}); ",
                                                TB_Child_d.Rows[i]["QcNo"].ToString().Trim().Replace("'", "''"),
                                                TB_Child_d.Rows[i]["CryID"].ToString().Trim(),
                                                TB_ProductIO_m.Rows[0]["PioNo"].ToString().Trim(),
                                                TB_Child_d.Rows[i]["Location"].ToString().Trim().Replace("'", "''"),
                                                TB_Child_d.Rows[i]["Qty"].ToString()
                                                );
                                            break;
                                        // Qty and the key are formatted into the text; QcNo, CryID
                                        // and Location become parameters named with the row index,
                                        // so the row at index 2 uses @QcNo2, @CryID2 and
                                        // @Location2 and no names clash within the batch.
                                        case DataRowState.Modified:
                                            inSql += string.Format(
                                                @" UPDATE dbo.ProductIn_d SET Qty = {0}, QcNo = @QcNo{2}, CryID = @CryID{2}, Location = @Location{2} WHERE PIId = {1}; ",
                                                TB_Child_d.Rows[i]["Qty"].ToString(),
                                                TB_Child_d.Rows[i]["PIId", DataRowVersion.Original].ToString(), i
                                                );
                                            inParams.Add(new SqlParameter("@QcNo" + i, TB_Child_d.Rows[i]["QcNo"].ToString().Trim()));
                                            inParams.Add(new SqlParameter("@CryID" + i, TB_Child_d.Rows[i]["CryID"]));
                                            inParams.Add(new SqlParameter("@Location" + i, TB_Child_d.Rows[i]["Location"].ToString().Trim()));
                                            break;
                                        // A Deleted row only exposes its Original version; reading
                                        // its current values would throw, which is why PIId is
                                        // read with DataRowVersion.Original.
                                        case DataRowState.Deleted:
                                            inSql += string.Format(
                                                @" DELETE FROM ProductIn_d WHERE PIId = {0}; ",
                                                TB_Child_d.Rows[i]["PIId", DataRowVersion.Original].ToString()
                                                );
                                            break;
                                    }
                                }
                            }
                            break;
                        case FormType.NormalOutFromType:
                            TB_Child_d = ds_ProductIO1.Tables["ProductOut_d"].GetChanges();
                            if (TB_Child_d != null && TB_Child_d.Rows.Count > 0)
                            {
                                for (i = 0; i < TB_Child_d.Rows.Count; i++)
                                {
                                    switch (TB_Child_d.Rows[i].RowState)
                                    {
                                        case DataRowState.Added:
                                            inSql += string.Format(
                                            @" INSERT INTO dbo.ProductOut_d(PioNo, PsId, Qty) 
                                              VALUES('{0}',{1},{2}); ",
                                              TB_ProductIO_m.Rows[0]["PioNo"].ToString().Trim(),
                                              TB_Child_d.Rows[i]["PsId"].ToString(),
                                              TB_Child_d.Rows[i]["Qty"].ToString()
                                                );
                                            // As in Add mode, a new outbound row lowers the store
                                            // quantity and calls fj_ProductOut, here with the
                                            // literal document number.
                                            inSql += string.Format(@" UPDATE dbo.ProductStore SET Qty=Qty-{0} WHERE PsId={1}; ", TB_Child_d.Rows[i]["Qty"].ToString(), TB_Child_d.Rows[i]["PsId"].ToString());
                                            inSql += " SELECT @TempId = SCOPE_IDENTITY() EXEC dbo.fj_ProductOut '" + TB_ProductIO_m.Rows[0]["PioNo"].ToString().Trim() + "',@TempId; ";
                                            break;
                                        // A modified outbound row updates only its own
                                        // ProductOut_d record; PsId goes in as a parameter
                                        // suffixed with the row index.
                                        case DataRowState.Modified:
                                            inSql += string.Format(
                                                @" UPDATE dbo.ProductOut_d SET Qty = {0}, PsId = @PsId{2} WHERE PoId = {1}; ",
                                                TB_Child_d.Rows[i]["Qty"].ToString(),
                                                TB_Child_d.Rows[i]["PoId", DataRowVersion.Original].ToString(), i
                                                );
                                            inParams.Add(new SqlParameter("@PsId" + i, TB_Child_d.Rows[i]["PsId"]));
                                            break;
                                        // A deleted outbound row issues only a DELETE on
                                        // ProductOut_d.
                                        case DataRowState.Deleted:
                                            inSql += string.Format(
                                                @" DELETE FROM ProductOut_d WHERE PoId = {0}; ",
                                                TB_Child_d.Rows[i]["PoId", DataRowVersion.Original].ToString()
                                                );
                                            break;
                                    }
                                }
                            }
                            break;
                    }
                    break;
            }
            if (!inSql.Trim().Equals(""))
            {
                try
                {
                    DataTable TB_T = new DataTable();
                    switch (CurrFormType)
                    {
                        case FormType.NormalInFormType:
                            // Inbound batches run on DbConnectionString and outbound batches on
                            // DbConnectionString2.
                            TB_T = EvveRen.ManuManage.SqlHelper.ExecuteDataTable(EvveRen.ManuManage.PMModules.DbConnectionString, CommandType.Text, inSql, inParams.ToArray());
                            break;
                        case FormType.NormalOutFromType:
                            TB_T = EvveRen.ManuManage.SqlHelper.ExecuteDataTable(EvveRen.ManuManage.PMModules.DbConnectionString2, CommandType.Text, inSql, inParams.ToArray());
                            break;
                    }
                    // The first row's No column is either the generated or the existing number;
                    // readOnly(true) then reloads that document.
                    No = TB_T.Rows[0]["No"].ToString();
                    readOnly(true);
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    MessageBox.Show("操作失败，原因：" + ex.Message.ToString());
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void FrmProductIO_FormSearchEvent(object sender, LFSEventArgs e)
        {
            // The search dialog is a single instance kept in a field and reused; IsOI is true for
            // the inbound search and false for the outbound search.
            switch (CurrFormType)
            {
                case FormType.NormalInFormType:
                    frmFind.IsOI = true;
                    frmFind.Text = "入库查找";
                    break;
                case FormType.NormalOutFromType:
                    frmFind.IsOI = false;
                    frmFind.Text = "出库查找";
                    break;
            }
            frmFind.ShowDialog();
            //返会No为空表示按下取消按钮
            if (frmFind.No != string.Empty)
            {
                // Loads the document picked in the search dialog.
                GetData(frmFind.No);
            }
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        bool CheckInput()
        {
            // Runs every check instead of stopping at the first failure, so all problems are
            // marked at once.
            bool returnValue = true;

            // ErrorText marks the empty lookup in the editor itself.
            if (lokWhId.Text.Trim() == string.Empty)
            {
                lokWhId.ErrorText = "仓库不允许为空！";
                returnValue = false;
            }

            if (lokWiCId.Text.Trim() == string.Empty)
            {
                lokWiCId.ErrorText = "出入库类别不允许为空！";
                returnValue = false;
            }

            int i = 0;
            DataRow DR = null;
            switch (CurrFormType)
            {
                case FormType.NormalInFormType:
                    for (i = 0; i < ds_ProductIO1.Tables["ProductIn_d"].Rows.Count; i++)
                    {
                        DR = ds_ProductIO1.Tables["ProductIn_d"].Rows[i];
                        // Deleted rows are skipped; their current values cannot be read and they
                        // do not need validation.
                        if (DR.RowState == DataRowState.Deleted)
                            continue;
                        if (DR["QcNo"].ToString().Trim().Equals(""))
                        {
                            DR.RowError = "当前行的‘品检单号’不允许为空！";
                            returnValue = false;
                        }
                        // Each failing check overwrites RowError, so a row failing several checks
                        // shows only the last message.
                        if (DR["Qty"].ToString().Trim().Equals("") || Convert.ToDecimal(DR["Qty"].ToString().Trim()) <= 0)
                        {
                            DR.RowError = "当前行的‘入库数量’不允许为空或小于等于‘0’！";
                            returnValue = false;
                        }
                        // Only new rows are checked against RemQty, and a missing value counts as
                        // 0. For example RemQty 5 with Qty 6 fails, while the Qty of 5 that the
                        // picker fills in passes.
                        if (DR.RowState == DataRowState.Added && (DR["Qty"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["Qty"].ToString())) > (DR["RemQty"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["RemQty"].ToString())))
                        {
                            DR.RowError = "入库数量不允许大于未入库数量！";
                            returnValue = false;
                        }
                    }
                    break;
                case FormType.NormalOutFromType:
                    for (i = 0; i < ds_ProductIO1.Tables["ProductOut_d"].Rows.Count; i++)
                    {
                        DR = ds_ProductIO1.Tables["ProductOut_d"].Rows[i];
                        if (DR.RowState == DataRowState.Deleted)
                            continue;
                        if (DR["PsId"].ToString().Trim().Equals(""))
                        {
                            DR.RowError = "当前行的‘库存ID’不允许为空！";
                            returnValue = false;
                        }
                        if (DR["Qty"].ToString().Trim().Equals("") || Convert.ToDecimal(DR["Qty"].ToString().Trim()) <= 0)
                        {
                            DR.RowError = "当前行的‘出库数量’不允许为空或小于等于‘0’！";
                            returnValue = false;
                        }
                        // A new outbound row may not take more than the stock quantity RQty copied
                        // from the picker.
                        if (DR.RowState == DataRowState.Added && (DR["Qty"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["Qty"].ToString())) > (DR["RQty"] == DBNull.Value ? 0 : Convert.ToDecimal(DR["RQty"].ToString())))
                        {
                            DR.RowError = "出库数量不允许大于库存数量！";
                            returnValue = false;
                        }
                    }
                    break;
            }

            switch (CurrFormType)
            {
                case FormType.NormalInFormType:
                    // DefaultView hides deleted rows, so a document whose details were all deleted
                    // also fails this check.
                    if (TB_ProductIn_d.DefaultView.Count <= 0)
                    {
                        MessageBox.Show("至少需要一条入库明细！");
                        returnValue = false;
                    }
                    break;
                case FormType.NormalOutFromType:
                    if (TB_ProductOut_d.DefaultView.Count <= 0)
                    {
                        MessageBox.Show("至少需要一条出库明细！");
                        returnValue = false;
                    }
                    break;
            }

            // Validates the bound header fields through errorProvider1.
            if (!Common.ControlSetting.isInputValueValidated(CurrencyProductIO_m, errorProvider1))
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// 返回工作台
        /// </summary>
        private void FrmProductIO_FormCloseEvent(object sender, LFSEventArgs e)
        {
            // Cancels the base handling and closes the form directly.
            e.Cancel = true;
            base.Close();
        }

        //打开未入库品检数据
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Only in Add or Edit mode. The picker returns QC detail rows, and a row is skipped
            // when its trimmed QcNo and CryID, joined into one string, equal those of any detail
            // row that is not deleted.
            if (base.CurrFormEditMode == BaseEnum.FormEditMode.EditMode || base.CurrFormEditMode == BaseEnum.FormEditMode.AddMode)
            {
                frmProductIn_dFind frm = new frmProductIn_dFind();
                frm.IsOI = true;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DataTable tb = frm.ReturnDateTable;
                    if (tb != null && tb.Rows.Count > 0)
                    {
                        DataTable dt = ds_ProductIO1.Tables["ProductIn_d"];
                        for (int i = 0; i < tb.Rows.Count; i++)
                        {
                            bool isnew = true;
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                if (dt.Rows[j].RowState != DataRowState.Deleted)
                                {
                                    if ((tb.Rows[i]["QcNo"].ToString().Trim() + tb.Rows[i]["CryID"].ToString().Trim()).
                                        Equals(dt.Rows[j]["QcNo"].ToString().Trim() + dt.Rows[j]["CryID"].ToString().Trim()))
                                    {
                                        isnew = false;
                                    }
                                }
                            }
                            if (isnew)
                            {
                                // A new row copies the display fields. The picker's Qty becomes
                                // QQty, the quantity defaults to the full RemQty, and Location
                                // starts empty.
                                DataRow dr = dt.NewRow();
                                dr["CryID"] = tb.Rows[i]["CryID"];
                                dr["QcNo"] = tb.Rows[i]["QcNo"];
                                dr["PlateNo"] = tb.Rows[i]["PlateNo"];
                                dr["PpNo"] = tb.Rows[i]["PpNo"];
                                dr["CryNo"] = tb.Rows[i]["CryNo"];
                                dr["Level"] = tb.Rows[i]["Level"];
                                dr["QQty"] = tb.Rows[i]["Qty"];
                                dr["RemQty"] = tb.Rows[i]["RemQty"];
                                dr["Qty"] = tb.Rows[i]["RemQty"];
                                dr["Location"] = DBNull.Value;
                                dt.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
        }

        //打开未出库成品库存数据
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The picker receives the selected warehouse. A stock row already present by PsId is
            // skipped, and a new row takes the full stock quantity both as RQty and as the default
            // outbound quantity.
            if (base.CurrFormEditMode == BaseEnum.FormEditMode.EditMode || base.CurrFormEditMode == BaseEnum.FormEditMode.AddMode)
            {
                frmProductIn_dFind frm = new frmProductIn_dFind();
                frm.IsOI = false;
                frm.WhId = lokWhId.EditValue;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DataTable tb = frm.ReturnDateTable;
                    if (tb != null && tb.Rows.Count > 0)
                    {
                        DataTable dt = ds_ProductIO1.Tables["ProductOut_d"];
                        for (int i = 0; i < tb.Rows.Count; i++)
                        {
                            bool isnew = true;//检查是否新记录
                            for (int j = 0; j < dt.Rows.Count; j++)
                            {
                                if (dt.Rows[j].RowState != DataRowState.Deleted)
                                {
                                    if (tb.Rows[i]["PsId"].ToString().Trim().Equals(dt.Rows[j]["PsId"].ToString().Trim()))
                                    {
                                        isnew = false;
                                    }
                                }
                            }
                            if (isnew)
                            {
                                DataRow dr = dt.NewRow();
                                dr["PioNo"] = tb.Rows[i]["PioNo"];
                                dr["PsId"] = tb.Rows[i]["PsId"];
                                dr["CryNo"] = tb.Rows[i]["CryNo"];
                                dr["Level"] = tb.Rows[i]["Level"];
                                dr["RQty"] = tb.Rows[i]["Qty"];
                                dr["Qty"] = tb.Rows[i]["Qty"];
                                dt.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
        }

        //删除选中行
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            //入库单选中后删除
            DataRow dr = GVProductInData.GetFocusedDataRow();
            // Audited inbound details cannot be removed; other rows are marked deleted and removed
            // from the database on Save.
            if (dr != null)
            {
                if (Convert.ToBoolean(dr["IsAudit"]))
                {

                    MessageBox.Show("该明细已审核，不允许删除！");
                    return;
                }
                GVProductInData.GetFocusedDataRow().Delete();
            }
        }

        /// <summary>
        /// Outbound rows have no audit check and are simply marked deleted.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (GVProductOutData.GetFocusedDataRow() != null)
            {
                GVProductOutData.GetFocusedDataRow().Delete();
            }
        }

        /// <summary>
        /// 员工工号文本编辑框
        /// </summary>
        private void lue_Emp_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button index 1 is the second button of lue_Emp, added after the dropdown button; it
            // opens a browse list only in Add or Edit mode. The list is limited to employees of
            // the work centres returned by ReturnOrganPopedomStr, which are placed inside the IN
            // list.
            if ((base.CurrFormEditMode == BaseEnum.FormEditMode.EditMode || base.CurrFormEditMode == BaseEnum.FormEditMode.AddMode) && e.Button.Index == 1)
            {
                string tmpSql =
                    @"SELECT e.EmpId,RTRIM(w.WcName) WcName,e.EmpName,e.Duty FROM dbo.Employee e
                                left join dbo.WorkCentre w on w.WcCode=e.WcCode WHERE e.WcCode in ("
                    + EvveRen.Common.CommonOper.ReturnOrganPopedomStr(EvveRen.ManuManage.OrganCategoryEnum.WorkCentre) + ") ";
                BrowseBaseForm frmBrowse = new BrowseBaseForm(
                    EvveRen.ManuManage.PMModules.DbConnectionString,
                    tmpSql,
                    new string[] { "EmpId", "WcName", "EmpName", "Duty" },
                    new string[] { "员工工号", "中心名称", "名字", "职务" },
                    new string[] { "", "", "", "" },
                    new int[] { 120, 120, 120, 120 });
                frmBrowse.Text = "员工信息列表";
                frmBrowse.statusStripMsg.Visible = false;
                frmBrowse.TLSP_OptManage.Items[2].Visible = false;
                frmBrowse.toolspST_ExecRecordSTMsg.Visible = false;
                frmBrowse.toolspST_HotKeyMsg.Visible = false;
                frmBrowse.GDVW_Browse.OptionsView.ShowGroupPanel = false;
                frmBrowse.GDVW_Browse.OptionsView.ColumnAutoWidth = true;
                frmBrowse.ShowDialog();
                // ReturnRow stays null when nothing is chosen, and lue_Emp keeps its value.
                DataRow returnRow = frmBrowse.ReturnRow;
                if (returnRow != null)
                {
                    lue_Emp.EditValue = returnRow["EmpId"].ToString();
                }
            }
        }

        /// <summary>
        /// 更改已审核的行背景颜色
        /// </summary>
        private void GVProductInData_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Colors every audited row SkyBlue, but only while the grid has a focused row.
            if (GVProductInData.GetFocusedDataRow() != null)
            {
                if (Convert.ToBoolean(GVProductInData.GetDataRow(e.RowHandle)["IsAudit"].ToString()))
                {
                    e.Appearance.BackColor = System.Drawing.Color.SkyBlue;
                }
            }
        }

        /// <summary>
        /// 双击打开入库明细：新增、编辑时可修改（已审核的明细除外），否则只读
        /// </summary>
        private void GVProductInData_DoubleClick(object sender, EventArgs e)
        {
            if (GVProductInData.RowCount <= 0) return;
            frmProductIn_d wPid = new frmProductIn_d();
            // The dialog opens read-only outside Add and Edit mode and for audited rows.
            wPid.IsR = !(base.CurrFormEditMode == BaseEnum.FormEditMode.AddMode || base.CurrFormEditMode == BaseEnum.FormEditMode.EditMode) || Convert.ToBoolean(GVProductInData.GetFocusedRowCellValue("IsAudit"));
            // Hands the dialog the shared detail table and the focused row.
            wPid.Dt = ds_ProductIO1.Tables["ProductIn_d"];
            wPid.Dr = GVProductInData.GetFocusedDataRow();
            wPid.ShowDialog();
        }

        /// <summary>
        /// 双击打开出库明细：新增、编辑时可修改，否则只读
        /// </summary>
        private void GVProductOutData_DoubleClick(object sender, EventArgs e)
        {
            // Outbound details have no audit flag, so only the form mode decides read-only; the
            // warehouse is passed for the dialog's use.
            if (GVProductOutData.RowCount <= 0) return;
            frmProductOut_d wPod = new frmProductOut_d();
            wPod.IsR = !(base.CurrFormEditMode == BaseEnum.FormEditMode.AddMode || base.CurrFormEditMode == BaseEnum.FormEditMode.EditMode);
            wPod.WhId = lokWhId.EditValue;
            wPod.Dt = ds_ProductIO1.Tables["ProductOut_d"];
            wPod.Dr = GVProductOutData.GetFocusedDataRow();
            wPod.ShowDialog();
        }

        /// <summary>
        /// 单元格双击确认可编辑性
        /// </summary>
        private void GVProductInData_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Negative row handles are skipped. For a real row, an audited detail refuses to open
            // an in-grid editor.
            if (GVProductInData.FocusedRowHandle > -1)
            {
                if (Convert.ToBoolean(GVProductInData.GetFocusedRowCellValue("IsAudit")))
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
