/*
 * Edits one product quality-inspection record: a header row in the ProductQc_m table, a grid of
 * crystal detail rows, and a one-row grid of summary items. Load sets up permissions, lookups and
 * binding managers, then SetReadOnly(true) loads the record named by No (none at first). Add and
 * Edit call SetReadOnly(false); Save and Cancel call SetReadOnly(true), which returns to browse
 * mode and reloads from the database through GetData. The detail grid's table is not the dataset
 * table: lue_WcCode_EditValueChanged builds it, with one extra column per configured item, and
 * Save splits its rows back into ProductQc_d and ProductQcd_Items rows linked by CryID.
 */
using System;
using System.Collections;
using System.Data;
using EvveRen.ManuManage;
using BaseLibary.DAL;
using BaseLibary.BaseDefine;
using BaseLibary.BaseForm;
using System.Data.SqlClient;
using System.Windows.Forms;
using EvveRen.Base;

namespace EvveRen.Comp
{
    public partial class frmProductQc_m : EditBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set from the Edit licence in ProcessPopedom; when false the base form's edit bar is
        /// processed there.
        /// </summary>
        private bool allowEdit = false;
        /// <summary>
        /// Set from the Audit licence; GetData reuses it to decide whether the confirm button shows
        /// for a loaded record.
        /// </summary>
        private bool allowAudit;
        /// <summary>
        /// One search dialog is kept for the form's lifetime, so its No keeps the last choice
        /// between searches.
        /// </summary>
        private frmProductQcFind frmFind = new frmProductQcFind();
        /// <summary>
        /// QcNo that SetReadOnly(true) reloads; an empty value makes it load nothing through "
        /// WHERE 1=2 ".
        /// </summary>
        private String No = string.Empty;
        private System.Data.DataTable newdt = new System.Data.DataTable();

        public frmProductQc_m()
        {
            InitializeComponent();

        }

        #region 窗体事件
        private void frmProductQc_m_Load(object sender, EventArgs e)
        {
            // Sets the connection string before any data access, then permissions, bindings and
            // the empty browse state, in that order.
            FormDalTool.DBConnString = PMModules.DbConnectionString;
            ProcessPopedom();
            BindCmd();
            SetReadOnly(true);
            Commonality.ClearFoot(this);
        }

        //权限处理
        private void ProcessPopedom()
        {
            // Permissions are read once at load; nothing re-checks them later.
            allowEdit = PMModules.Censor.License(ModuleIdEnum.ProductQc, ModulePopedomEnum.Edit);
            if (!allowEdit)
            {
                Commonality.ProcessPopedomEditBar(this);
            }
            allowAudit = PMModules.Censor.License(ModuleIdEnum.ProductQc, ModulePopedomEnum.Audit);
            if (!allowAudit)
            {
                this.ToolConfirmVisible = false;
            }
            // Printing is hidden for everyone, whatever the licences say.
            this.ToolPrintVisible = false;
        }

        //绑定数据源及下拉框
        private void BindCmd()
        {
            FormDalTool.DBConnString = PMModules.DbConnectionString;
            // One binding manager per dataset table; Save and Cancel end or cancel their pending
            // edits.
            CProductQc_m = this.BindingContext[productQc1, "ProductQc_m"];
            CProductQc_d = this.BindingContext[productQc1, "ProductQc_d"];
            CProductQcd_Items = this.BindingContext[productQc1, "ProductQcd_Items"];
            CProductQcd_Items1 = this.BindingContext[productQc1, "ProductQcd_Items1"];
            Common.CommonOper.BindCmd(ref lue_WcCode, PMModules.DbConnectionString, "select WcCode,RTRIM(WcName) WcName from dbo.WorkCentre", "WcCode", "WcName");
            Common.CommonOper.BindCmd(ref lue_Auditor, PMModules.DbConnectionString, " SELECT UID, UserAlias FROM dbo.UserInfo ", "UID", "UserAlias");
            // DICode is converted to int so the lookup's values match the detail table's Level
            // column, which is typed Int32.
            Common.CommonOper.BindCmd(ref V_Level, PMModules.DbConnectionString, " SELECT Convert(int,DICode) DICode,DIText FROM dbo.IDItems WHERE IDCode='1002'  ", "DICode", "DIText");
        }

        //按条件读取品检资料
        private void GetData(string SQL)
        {
            // SQL is a WHERE clause shared by all four queries; the item queries add " AND ..." to
            // it, so it must start with WHERE. mQty is InceptQty minus ReqInQty from the plate
            // view: 100 received and 30 requested gives 70.
            string strSqlM = @" SELECT QcNo,RTRIM(PM.PlateNo) PlateNo, PM.WcCode, QcDate, 
                            EmpId, QfDate, PM.IsComp, IsSpot, PM.Memo, IsSerial, IsAudit, Auditor,PM.MgId, WsId,
                            VW.PpNo,(VW.InceptQty - VW.ReqInQty) mQty,PM.IsMake,PM.ManuPersonnel,PM.Totality,PM.Previous,PM.IsFinish FROM dbo.ProductQc_m PM
                            LEFT JOIN  dbo.vw_PlatePlace VW ON VW.PlateNo=PM.PlateNo  " + SQL;
            string strSqlD = " SELECT CryID, QcNo, CryNo, [Level], IsIn, Qty, Memo, RemQty FROM dbo.ProductQc_d " + SQL;
            // Crystal items carry a CryID; rows whose CryID is NULL are the summary items loaded
            // into ProductQcd_Items1.
            string strSqlDI = " SELECT QcdId, QcNo, CryID, QiId, QiValue FROM dbo.ProductQcd_Items " + SQL + " AND ISNULL(CryID,-1)!=-1 ";
            string strSqlDI1 = " SELECT QcdId, QcNo, CryID, QiId, QiValue FROM dbo.ProductQcd_Items " + SQL + " AND ISNULL(CryID,-1)=-1  ";

            System.Data.DataTable dtm = productQc1.Tables["ProductQc_m"];
            System.Data.DataTable dtd = productQc1.Tables["ProductQc_d"];
            System.Data.DataTable dtdi = productQc1.Tables["ProductQcd_Items"];
            System.Data.DataTable dtdi1 = productQc1.Tables["ProductQcd_Items1"];

            // The header is filled first; its WcCode reaches lue_WcCode through the binding, and
            // that change handler builds the grid tables the detail loop below writes into.
            SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtm, CommandType.Text, strSqlM, null);
            if (dtm.Rows.Count > 0)
            {
                this.ExistOptRecord = true;
                this.ToolConfirmVisible = allowAudit;
                this.ToolSeparatorThreeVisible = true;
                // A null IsAudit counts as not audited. The status chosen here drives the confirm
                // handler: Audited offers "弃审", NewlyAdded offers "审核".
                if (dtm.Rows[0]["IsAudit"] != System.DBNull.Value && System.Convert.ToBoolean(dtm.Rows[0]["IsAudit"].ToString()))
                {
                    this.CurrRecStatusEnum = BaseEnum.RecordStatus.Audited;
                    this.ToolConfirmDataText = "弃审";
                }
                else
                {
                    this.CurrRecStatusEnum = BaseEnum.RecordStatus.NewlyAdded;
                    this.ToolConfirmDataText = "审核";
                }
            }
            else
            {
                // With no record there is nothing to audit, so the confirm button and its
                // separator are hidden.
                this.ExistOptRecord = false;
                this.CurrRecStatusEnum = BaseEnum.RecordStatus.NewlyAdded;
                this.ToolConfirmDataText = "审核";
                this.ToolConfirmVisible = false;
                this.ToolSeparatorThreeVisible = false;
            }
            SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtd, CommandType.Text, strSqlD, null);
            SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtdi, CommandType.Text, strSqlDI, null);
            SqlHelper.ExecuteFillDataTable(PMModules.DbConnectionString, ref dtdi1, CommandType.Text, strSqlDI1, null);

            //填充品检单身信息表
            System.Data.DataTable vdt = (System.Data.DataTable)this.vGridControl1.DataSource;
            // Each ProductQc_d row becomes one grid record; its CryID is copied so Save can match
            // the record back to its row.
            for (int i = 0; i < dtd.Rows.Count; i++)
            {
                System.Data.DataRow dr = vdt.NewRow();
                dr["CryID"] = dtd.Rows[i]["CryID"];
                for (int j = 0; j < 5; j++)
                {
                    if (j == 3)
                    {
                        // The grid columns are CryNo, Level, IsIn, Qty and Memo, and in the
                        // ProductQc_d query they sit two positions later, after CryID and QcNo.
                        // Index 3 is Qty, which is reformatted to drop trailing zeros: 12.5000
                        // shows as "12.5", and 0 stays "0".
                        dr[j] = decimal.Parse(dtd.Rows[i][j + 2].ToString()).ToString("#########0.####");
                    }
                    else
                    {
                        dr[j] = dtd.Rows[i][j + 2];
                    }
                }
                // Item values land in the grid column named by their QiId; an item whose QiId has
                // no column in the current configuration is skipped.
                for (int k = 0; k < dtdi.Rows.Count; k++)
                {
                    if (dtdi.Rows[k]["CryID"].ToString() == dr["CryID"].ToString() && dr.Table.Columns.Contains(dtdi.Rows[k]["QiId"].ToString().Trim()))
                    {
                        dr[dtdi.Rows[k]["QiId"].ToString()] = dtdi.Rows[k]["QiValue"];
                    }
                }
                vdt.Rows.Add(dr);
                // Accepting each loaded row marks it Unchanged, so Save treats only rows added or
                // edited afterwards as Added or Modified.
                vdt.AcceptChanges();
            }

            //填充品检统计
            for (int k = 0; k < dtdi1.Rows.Count; k++)
            {
                // The summary grid has one record, index 0; each item is written to the row whose
                // field name is its QiId.
                this.vGridControl2.SetCellValue(this.vGridControl2.Rows.GetRowByFieldName(dtdi1.Rows[k]["QiId"].ToString()), 0, dtdi1.Rows[k]["QiValue"].ToString());
            }
        }

        //设置控件只读状态
        private void SetReadOnly(bool IsSet)
        {
            // IsSet true means browse mode: editors locked and the record reloaded; false opens
            // editing.
            txt_PlateNo.Properties.ReadOnly = IsSet;
            lue_WcCode.Properties.ReadOnly = IsSet;
            lue_WsId.Properties.ReadOnly = IsSet;
            date_QcDate.Properties.ReadOnly = IsSet;
            txt_QcEmp.Properties.ReadOnly = IsSet;
            date_QfDate.Properties.ReadOnly = IsSet;
            lue_QcClId.Properties.ReadOnly = IsSet;
            ck_IsSpot.Properties.ReadOnly = IsSet;
            ck_IsSerial.Properties.ReadOnly = IsSet;
            Ck_IsComp.Properties.ReadOnly = IsSet;
            // Audit flag and auditor stay read-only in both modes; only the confirm action changes
            // them.
            ck_IsAudit.Properties.ReadOnly = true;
            lue_Auditor.Properties.ReadOnly = true;
            txt_Memo.Properties.ReadOnly = IsSet;
            txt_ManuPersonnel.Properties.ReadOnly = IsSet;
            txt_Totality.Properties.ReadOnly = IsSet;
            txt_Previous.Properties.ReadOnly = IsSet;
            ck_IsFinish.Properties.ReadOnly = IsSet;
            contextMenuStrip1.Enabled = !IsSet;
            this.vGridControl1.OptionsBehavior.Editable = !IsSet;
            this.vGridControl2.OptionsBehavior.Editable = !IsSet;

            // Browse mode reloads from the database, which discards any unsaved in-memory changes.
            if (IsSet)
            {
                this.ToolConfirmVisible = this.ToolSeparatorThreeVisible = true;
                this.CurrFormEditMode = BaseEnum.FormEditMode.Browse;
                if (No != string.Empty)
                {
                    GetData(" WHERE QcNo = '" + No.Replace("'", "''") + "'");
                }
                else
                {
                    // " WHERE 1=2 " returns no rows, so the header and both grids are cleared.
                    GetData(" WHERE 1=2 ");
                }
            }
            else
            {
                this.ToolConfirmVisible = this.ToolSeparatorThreeVisible = false;
                // Remembers the current number so Cancel can reload it; a non-empty txt_QcNo
                // overrides the header row.
                if (productQc1.Tables["ProductQc_m"].Rows.Count > 0)
                {
                    No = productQc1.Tables["ProductQc_m"].Rows[0]["QcNo"].ToString().Trim();
                }
                if (!txt_QcNo.Text.Equals(""))
                {
                    No = txt_QcNo.Text.Trim();
                }
            }
            //已关联移转单的品检记录不允许修改盘号及送检中心
            if (this.CurrFormEditMode == BaseEnum.FormEditMode.Edit && productQc1.Tables["ProductQc_m"].Rows.Count > 0 && productQc1.Tables["ProductQc_m"].Rows[0]["MgId"] != System.DBNull.Value)
            {
                // Only takes effect when the base form is already in Edit mode; the browse branch
                // has just set Browse, so it never applies there.
                txt_PlateNo.Properties.ReadOnly = true;
                lue_WcCode.Properties.ReadOnly = true;
            }
        }

        
        /// <summary>
        /// SetReadOnly(false) runs first, so No still holds the previous record's number and Cancel
        /// can return to it.
        /// </summary>
        private void frmProductQc_m_FormAddEvent(object sender, LFSEventArgs e)
        {
            SetReadOnly(false);
            this.CurrRecStatusEnum = BaseEnum.RecordStatus.NewlyAdded;
            System.Data.DataRow dr = productQc1.Tables["ProductQc_m"].NewRow();
            // A placeholder shown until Save generates the real number in Create mode.
            dr["QcNo"] = "单号自动生成";
            dr["PlateNo"] = string.Empty;
            dr["QcDate"] = DateTime.Now;
            dr["WcCode"] = string.Empty;
            dr["IsComp"] = false;
            dr["IsSpot"] = false;         //是否抽检
            dr["IsSerial"] = false;       //是否连检
            dr["IsAudit"] = false;        //是否审核

            // All four tables are emptied before the new header row is added, so the form holds
            // exactly one header.
            productQc1.Tables["ProductQc_m"].Rows.Clear();
            productQc1.Tables["ProductQc_d"].Rows.Clear();
            productQc1.Tables["ProductQcd_Items"].Clear();
            productQc1.Tables["ProductQcd_Items1"].Clear();
            productQc1.Tables["ProductQc_m"].Rows.Add(dr);
            productQc1.Tables["ProductQc_m"].BeginInit();
        }

        private void frmProductQc_m_FormEditEvent(object sender, LFSEventArgs e)
        {
            // Editing needs a loaded header; otherwise the base form's edit action is cancelled.
            if (productQc1.Tables["ProductQc_m"].Rows.Count > 0)
            {
                SetReadOnly(false);
                productQc1.Tables["ProductQc_m"].BeginInit();
            }
            else
            {
                MessageBox.Show("没有可编辑数据！");
                e.Cancel = true;
            }
        }

        private void frmProductQc_m_FormDelEvent(object sender, LFSEventArgs e)
        {
            if (productQc1.Tables["ProductQc_m"].Rows.Count > 0)
            {
                // A record referenced by any ProductIn_d row cannot be deleted.
                string SQl = " SELECT 1 FROM dbo.ProductIn_d WHERE QcNo = '" + productQc1.Tables["ProductQc_m"].Rows[0]["QcNo"].ToString().Trim().Replace("'", "''") + "'";
                if (FormDalTool.FillDataTable(SQl, PMModules.DbConnectionString).Rows.Count > 0)
                {
                    MessageBox.Show("该品检记录已有明细在产品入库明细被引用,不允许删除！");
                    e.Cancel = true;
                    return;
                }

                if (MessageBox.Show("确定删除当前记录？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    return;
                }
                string strErr = string.Empty;

                // Only the ProductQc_m row is deleted here.
                string[] DEL_SQL = { " delete ProductQc_m WHERE QcNo='" + productQc1.Tables["ProductQc_m"].Rows[0]["QcNo"].ToString().Trim().Replace("'", "''") + "'" };
                if (FormDalTool.ExecstrSqls(DEL_SQL, PMModules.DbConnectionString, ref strErr))
                {
                    // After deletion the form is cleared by loading no rows; No is left as it was.
                    GetData(" WHERE 1=2 ");
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                MessageBox.Show("没有可删除数据！");
                e.Cancel = true;
            }
        }
        //保存事件	       
        private void frmProductQc_m_FormSaveEvent(object sender, LFSEventArgs e)
        {
            // Both grids must commit their focused record first; CheckInput returns true when
            // something is wrong, so saving goes ahead only when it returns false.
            if (this.vGridControl1.UpdateFocusedRecord() && this.vGridControl2.UpdateFocusedRecord() && !CheckInput())
            {
                // Pushes pending control edits into the dataset rows before they are read.
                CProductQc_m.EndCurrentEdit();
                CProductQc_d.EndCurrentEdit();
                CProductQcd_Items.EndCurrentEdit();
                CProductQcd_Items1.EndCurrentEdit();
                System.Data.DataTable dtm = productQc1.Tables["ProductQc_m"];
                System.Data.DataTable dtd = productQc1.Tables["ProductQc_d"];
                System.Data.DataTable dtdi = productQc1.Tables["ProductQcd_Items"];
                System.Data.DataTable dtdi1 = productQc1.Tables["ProductQcd_Items1"];
                // Keys 0 to 3 hold header, details, crystal items and summary items for
                // AutoUpdateDataSet.
                System.Collections.Hashtable htUpdate = new System.Collections.Hashtable();

                UpdateTBSelsql myUTM = new UpdateTBSelsql();
                UpdateTBSelsql myUTD = new UpdateTBSelsql();
                UpdateTBSelsql myUTDI = new UpdateTBSelsql();
                UpdateTBSelsql myUTDI1 = new UpdateTBSelsql();

                // WHERE 1=2 returns no rows; the query only names the table and columns to update.
                myUTM.strSelectTablesql = " SELECT QcNo, PlateNo, WcCode, QcDate, EmpId, QfDate, IsComp, IsSpot, Memo, IsSerial, IsAudit, Auditor, MgId, WsId, IsMake, ManuPersonnel, Totality, Previous, IsFinish FROM dbo.ProductQc_m where 1=2";
                myUTM.TB_Select = dtm;

                htUpdate.Add(0, myUTM);

                //若品检明细有删除的记录 则将状态置为删除
                System.Data.DataTable vdt = (this.vGridControl1.DataSource == null) ? null : (System.Data.DataTable)this.vGridControl1.DataSource;
                // A detail row whose CryID no longer appears in the grid is marked deleted;
                // walking backwards keeps indexes valid while rows change.
                for (int i = dtd.Rows.Count - 1; i > -1; i--)
                {
                    bool flag = true;
                    for (int j = 0; j < vdt.Rows.Count; j++)
                    {
                        if (dtd.Rows[i].RowState != DataRowState.Deleted && dtd.Rows[i]["CryID"].ToString().Trim().Equals(vdt.Rows[j]["CryID"].ToString().Trim()))
                        {
                            flag = false;
                        }
                    }
                    if (flag)
                    {
                        dtd.Rows[i].Delete();
                    }
                }
                // All summary rows are deleted and rebuilt below from the summary grid.
                for (int i = dtdi1.Rows.Count - 1; i > -1; i--)
                {
                    if (dtdi1.Rows[i].RowState != DataRowState.Deleted)
                    {
                        dtdi1.Rows[i].Delete();
                    }
                }
                // All crystal item rows are deleted too; each grid record's items are re-added
                // below, including those of unchanged records.
                foreach (System.Data.DataRow r in dtdi.Select()) r.Delete();
                // Each grid record is merged into ProductQc_d by row state, and its CryID is kept
                // in vCryID for its item rows.
                for (int i = 0; i < vdt.Rows.Count; i++)
                {

                    // Stays -1 if no detail row matches the record.
                    int vCryID = -1;
                    switch (vdt.Rows[i].RowState)
                    {
                        case DataRowState.Added:
                            System.Data.DataRow drd = dtd.NewRow();
                            // A new crystal row's CryID is one more than the highest CryID of the live rows
                            // in the detail table, or 0 when the table is empty. For example, with
                            // rows 0, 1 and 2 the next added row gets 3. Item rows saved below for
                            // this crystal take the same value through vCryID.
                            drd["CryID"] = vCryID = (dtd.Select().Length == 0) ? 0 : System.Convert.ToInt32(dtd.Compute("MAX(CryID)", "")) + 1;
                            drd["QcNo"] = string.Empty;
                            // CryNo is copied only for serial inspection; the grid hides that row
                            // otherwise.
                            if (ck_IsSerial.Checked)
                            {
                                drd["CryNo"] = vdt.Rows[i]["CryNo"];
                            }
                            drd["Level"] = vdt.Rows[i]["Level"];
                            drd["IsIn"] = vdt.Rows[i]["IsIn"];
                            drd["Qty"] = (vdt.Rows[i]["Qty"].ToString().Trim().Equals("")) ? System.DBNull.Value : vdt.Rows[i]["Qty"];
                            drd["Memo"] = vdt.Rows[i]["Memo"];
                            // RemQty starts equal to Qty and is set only on new rows; edits to Qty
                            // leave it alone.
                            drd["RemQty"] = drd["Qty"];
                            dtd.Rows.Add(drd);
                            break;
                        // Finds the detail row with the same CryID and copies the edited values
                        // onto it.
                        case DataRowState.Modified:
                            for (int j = 0; j < dtd.Rows.Count; j++)
                            {
                                if (dtd.Rows[j].RowState != DataRowState.Deleted && dtd.Rows[j]["CryID"].ToString().Equals(vdt.Rows[i]["CryID"].ToString()))
                                {
                                    vCryID = int.Parse(dtd.Rows[j]["CryID"].ToString());
                                    if (ck_IsSerial.Checked)
                                    {
                                        dtd.Rows[j]["CryNo"] = vdt.Rows[i]["CryNo"];
                                    }
                                    dtd.Rows[j]["Level"] = vdt.Rows[i]["Level"];
                                    dtd.Rows[j]["IsIn"] = vdt.Rows[i]["IsIn"];
                                    dtd.Rows[j]["Qty"] = (vdt.Rows[i]["Qty"].ToString().Trim().Equals("")) ? System.DBNull.Value : vdt.Rows[i]["Qty"];
                                    dtd.Rows[j]["Memo"] = vdt.Rows[i]["Memo"];
                                }
                            }
                            break;
                        // Unchanged records only need their CryID, so their item rows can be
                        // rebuilt.
                        case DataRowState.Unchanged:
                            for (int j = 0; j < dtd.Rows.Count; j++)
                            {
                                if (dtd.Rows[j].RowState != DataRowState.Deleted && dtd.Rows[j]["CryID"].ToString().Equals(vdt.Rows[i]["CryID"].ToString()))
                                {
                                    vCryID = int.Parse(dtd.Rows[j]["CryID"].ToString());
                                }
                            }
                            break;
                        default: break;

                    }
                    //vCryID 对应 品检明细的CryID
                    for (int j = vdt.Columns.Count - 1; vdt != null; j--)
                    {
                        // Walks from the last column back to CryID; item columns come after it.
                        // With CryNo, Level, IsIn, Qty, Memo, CryID, "12", "15", the items "15"
                        // and "12" are written, then CryID ends the walk.
                        if (!vdt.Columns[j].ColumnName.Equals("CryID"))
                        {
                            System.Data.DataRow drdi = dtdi.NewRow();
                            drdi["CryID"] = vCryID;
                            drdi["QcNo"] = string.Empty;
                            // The column name is the QiId; an empty name is stored as -1.
                            drdi["QiId"] = System.Convert.ToInt32(vdt.Columns[j].ColumnName.Equals("") ? "-1" : vdt.Columns[j].ColumnName);
                            drdi["QiValue"] = vdt.Rows[i][j];
                            dtdi.Rows.Add(drdi);
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                //品检统计
                System.Data.DataTable vdt1 = (System.Data.DataTable)this.vGridControl2.DataSource;

                // One summary row per column of the summary grid; CryID is not set here, unlike
                // the crystal items.
                for (int i = 0; vdt1 != null && i < vdt1.Columns.Count;i++ )
                {
                    System.Data.DataRow drdi1 = dtdi1.NewRow();
                    drdi1["QcNo"] = string.Empty;
                    drdi1["QiId"] = System.Convert.ToInt32(vdt1.Columns[i].ColumnName.Equals("") ? "-1" : vdt1.Columns[i].ColumnName);
                    // Values come from record 0, the single record added when the grid was built.
                    drdi1["QiValue"] = vdt1.Rows[0][i].ToString();
                    dtdi1.Rows.Add(drdi1);
                }

                // In Create mode the library generates the number; the detail tables only get
                // IsSetNoValue and the same field name.
                if (this.CurrFormEditMode == BaseEnum.FormEditMode.Create)
                {
                    myUTM.IsCreateNo = true;
                    myUTM.strCreateNoColFieldNm = "QcNo";
                    // Produces CK-, the current date as yyyymmdd, a dash and a three-digit
                    // counter: the day's highest suffix 007 gives 008, and none gives 001. Past
                    // 999 the right-three cut yields 000.
                    myUTM.strCreateNoSql = "SELECT 'CK-'+CONVERT(char(8),GETDATE(),112)+ '-'+right('000'+ltrim(isnull(max(right(QcNo,3)),0)+1),3)" + " FROM dbo.ProductQc_m " +
                                           " WHERE  QcNo LIKE 'CK-'+CONVERT(char(8),GETDATE(),112)+'%'";

                    myUTD.IsSetNoValue = true;
                    myUTD.strCreateNoColFieldNm = "QcNo";

                    myUTDI.IsSetNoValue = true;
                    myUTDI.strCreateNoColFieldNm = "QcNo";

                    myUTDI1.IsSetNoValue = true;
                    myUTDI1.strCreateNoColFieldNm = "QcNo";

                }
                else
                {
                    // In Edit mode the number is already known, so it is copied into every live
                    // detail, item and summary row.
                    foreach (System.Data.DataRow dr in productQc1.Tables["ProductQc_d"].Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                            dr["QcNo"] = productQc1.Tables["ProductQc_m"].Rows[0]["QcNo"].ToString().Trim();
                    }
                    foreach (System.Data.DataRow dr in productQc1.Tables["ProductQcd_Items"].Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                            dr["QcNo"] = productQc1.Tables["ProductQc_m"].Rows[0]["QcNo"].ToString().Trim();
                    }
                    foreach (System.Data.DataRow dr in productQc1.Tables["ProductQcd_Items1"].Rows)
                    {
                        if (dr.RowState != DataRowState.Deleted)
                            dr["QcNo"] = productQc1.Tables["ProductQc_m"].Rows[0]["QcNo"].ToString().Trim();
                    }

                }
                myUTD.strSelectTablesql = " SELECT CryID, QcNo, CryNo, [Level], Qty, Memo, IsIn, RemQty FROM dbo.ProductQc_d " +
                                            " WHERE 1=2 ";
                myUTD.TB_Select = dtd;
                htUpdate.Add(1, myUTD);

                myUTDI.strSelectTablesql = " SELECT QcdId, CryID, QcNo, QiId, QiValue FROM dbo.ProductQcd_Items" +
                                           " WHERE 1=2 ";
                myUTDI.TB_Select = dtdi;
                htUpdate.Add(2, myUTDI);

                myUTDI1.strSelectTablesql = " SELECT QcdId, CryID, QcNo, QiId, QiValue FROM dbo.ProductQcd_Items" +
                                           " WHERE 1=2 ";
                myUTDI1.TB_Select = dtdi1;
                htUpdate.Add(3, myUTDI1);

                // On success the form returns to browse mode and reloads; on failure the base
                // form's save is cancelled and editing stays open.
                if (FormDalTool.AutoUpdateDataSet(htUpdate, PMModules.DbConnectionString))
                {
                    // txt_QcNo is bound to QcNo, so after saving its text gives the number to
                    // reload.
                    this.No = this.txt_QcNo.Text.Trim();
                    SetReadOnly(true);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true when any check fails, so callers treat true as "do not save".
        /// </summary>
        private bool CheckInput()
        {
            bool flag = false;

            if (txt_PlateNo.Text.Trim().Equals(""))
            {
                txt_PlateNo.ErrorText = "盘号不允许为空！";
                flag = true;
            }
            // Also catches an ErrorText left by IsValida when the plate was validated.
            if (!txt_PlateNo.ErrorText.Trim().Equals(""))
            {
                flag = true;
            }
            if (date_QcDate.Text.Trim().Equals(""))
            {
                date_QcDate.ErrorText = "送检日期不允许为空！";
                flag = true;
            }
            if (lue_WcCode.Text.Equals(""))
            {
                lue_WcCode.ErrorText = "送检工作中心不允许为空！";
                flag = true;
            }
            // A record needs at least one detail row; a missing grid table counts as none.
            if (this.vGridControl1.DataSource == null || ((System.Data.DataTable)this.vGridControl1.DataSource).Rows.Count <= 0)
            {
                MessageBox.Show("至少需要一条品检明细！");
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// If the focused record fails validation, the cancel itself is refused.
        /// </summary>
        private void frmProductQc_m_FormCancelEvent(object sender, LFSEventArgs e)
        {
            if (!this.vGridControl1.UpdateFocusedRecord())
            {
                e.Cancel = true;
                return;
            }

            // Reverts all four dataset tables, then drops the binding managers' pending edits.
            productQc1.RejectChanges();
            CProductQc_m.CancelCurrentEdit();
            CProductQc_d.CancelCurrentEdit();

            this.CurrRecStatusEnum = BaseEnum.RecordStatus.NewlyAdded;
            // Reloads the number held in No, so a cancelled Add returns to the record shown before
            // it.
            SetReadOnly(true);
        }


        /// <summary>
        /// The chosen record is loaded directly; No is not updated here and is picked up from the
        /// header row when editing starts.
        /// </summary>
        private void frmProductQc_m_FormSearchEvent(object sender, LFSEventArgs e)
        {
            frmFind.ShowDialog();

            // An empty number means nothing was chosen, and the current record stays.
            if (frmFind.No != string.Empty)
            {
                GetData(" WHERE QcNo= '" + frmFind.No.Trim().Replace("'", "''") + "' ");
            }
        }
        //审核
        private void frmProductQc_m_FormConfirmEvent(object sender, LFSEventArgs e)
        {
            // Always cancelled so the base form does nothing more; this handler shows its own
            // messages and reloads.
            e.Cancel = true;
            System.Data.DataTable dt = productQc1.Tables["ProductQc_m"];

            if (dt.Rows.Count <= 0)
            {
                MessageBox.Show("没有可审核数据！");
                return;
            }
            CProductQc_m.EndCurrentEdit();
            string strSqlTran = string.Empty;

            // NewlyAdded means not yet audited: set the flag and auditor, then run fj_QcApproved
            // in the same transaction string.
            if (this.CurrRecStatusEnum == BaseEnum.RecordStatus.NewlyAdded)
            {
                strSqlTran = " UPDATE dbo.ProductQc_m SET IsAudit =1,Auditor='" + PMModules.Censor.UserId.ToString().Replace("'", "''") + "' WHERE QcNo = '" + dt.Rows[0]["QcNo"].ToString().Trim().Replace("'", "''") + "'; ";
                strSqlTran += " EXEC fj_QcApproved '" + dt.Rows[0]["QcNo"].ToString().Trim().Replace("'", "''") + "'; ";
            }
            else
            {
                strSqlTran = " UPDATE dbo.ProductQc_m SET IsAudit =0,Auditor=NULL WHERE QcNo = '" + dt.Rows[0]["QcNo"].ToString().Replace("'", "''") + "';  ";
            }
            if (this.CurrRecStatusEnum == BaseEnum.RecordStatus.NewlyAdded)
            {
                try
                {
                    // Auditing uses DbConnectionString2, while unauditing uses DbConnectionString.
                    SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString2, strSqlTran);
                    MessageBox.Show("审核成功");
                    // Reloading flips the status and button text for the next confirm.
                    GetData(" WHERE QcNo = '" + dt.Rows[0]["QcNo"].ToString().Replace("'", "''") + "'");
                }
                catch (SqlException ex)
                {
                    MessageBox.Show("审核失败，" + ex.Message);
                }
            }
            else
            {

                try
                {
                    // Unauditing only clears the flag and auditor.
                    SqlHelper.ExecuteSqlTran(PMModules.DbConnectionString, strSqlTran);
                    MessageBox.Show("弃审成功");
                    GetData(" WHERE QcNo = '" + dt.Rows[0]["QcNo"].ToString().Trim().Replace("'", "''") + "'");
                }
                catch (SqlException ex)
                {
                    MessageBox.Show("弃审失败，" + ex.Message);
                }
            }
        }


        private void frmProductQc_m_FormPrintEvent(object sender, LFSEventArgs e)
        {

        }

        private void frmProductQc_m_FormTreeVisibleEvent(object sender, LFSEventArgs e)
        {

        }


        private void frmProductQc_m_FormHelpEvent(object sender, LFSEventArgs e)
        {

        }


        private void frmProductQc_m_FormCloseEvent(object sender, LFSEventArgs e)
        {
            // Cancels the base form's close handling and closes the form itself.
            e.Cancel = true;
            this.Close();
        }

        /// <summary>
        /// 送检工作中心选择变更事件
        /// </summary>
       
        private void lue_WcCode_EditValueChanged(object sender, EventArgs e)
        {
            // Both grids lose their rows on any change, so a new work centre discards detail
            // entries already typed.
            this.vGridControl1.Rows.Clear();
            this.vGridControl2.Rows.Clear();
            // A null or blank value only clears the process list.
            if (lue_WcCode.EditValue != null && lue_WcCode.Text != "")
            {
                //绑定送检工序
                string StrSQL = " SELECT WsId, RTRIM(WsName) WsName FROM dbo.Workstage WHERE WcCode= '" + lue_WcCode.EditValue.ToString().Replace("'", "''") + "' ";
                // The process lookup lists only the processes of the chosen work centre.
                Common.CommonOper.BindCmd(ref lue_WsId, PMModules.DbConnectionString, StrSQL, "WsId", "WsName");

                //计算晶体品检项目
                string StrSQL1 = @"SELECT QC.QiId,QI.QiName,DefaultValue FROM dbo.QcConfigure QC
                                LEFT JOIN dbo.QcItems QI ON QI.QiId=QC.QiId 
                                WHERE QC.WcCode='" + lue_WcCode.EditValue.ToString().Replace("'", "''") + "' AND QI.QiClass = '2' ORDER BY QI.SortNum ASC ";
                System.Data.DataTable dt = new System.Data.DataTable();
                dt = FormDalTool.FillDataTable(StrSQL1, PMModules.DbConnectionString);
                //初始化品检单身信息表
                string StrSQL2 = " SELECT CryNo , Level ,IsIn, Qty, Memo,CryID FROM dbo.ProductQc_d where 1=2 ";
                // WHERE 1=2 returns no rows, only the column schema; the table becomes the grid's
                // editable store.
                System.Data.DataTable dt1 = FormDalTool.FillDataTable(StrSQL2, PMModules.DbConnectionString);
                System.Collections.Hashtable htCaption = new System.Collections.Hashtable();
                String[] Cap ={ "晶体ID", "等级", "是否入库", "数量", "备注", "明细ID" };
                // Column indexes follow the query's order: CryNo, Level, IsIn, Qty, Memo, CryID.
                dt1.Columns[0].MaxLength = 60;              //晶体ID
                dt1.Columns[1].DataType = typeof(Int32);    //等级
                dt1.Columns[2].DataType = typeof(System.Boolean); //是否入库               
                dt1.Columns[2].DefaultValue = false;
                dt1.Columns[3].DataType = typeof(Decimal); //数量               
                dt1.Columns[4].MaxLength = 100;             //备注
                for (int i = 0; i < dt1.Columns.Count; i++)
                {
                    dt1.Columns[i].Caption = Cap[i].ToString();
                    // The condition picks indexes 1 and 3, Level and Qty, which then cannot be
                    // null.
                    if (i > 0 && i < 4 && i != 2)  //等级、数量设置成不允许为null
                    {
                        dt1.Columns[i].AllowDBNull = false;
                    }
                }                

                // Each class-2 item becomes a string column named by its QiId, captioned with its
                // name and holding its default, in SortNum order.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataColumn dc = new System.Data.DataColumn();
                    dc.ColumnName = dt.Rows[i]["QiId"].ToString();  //实际的列名
                    dc.Caption = dt.Rows[i]["QiName"].ToString();   //列标题
                    dc.DefaultValue = dt.Rows[i]["DefaultValue"].ToString();
                    dt1.Columns.Add(dc);
                }

                this.vGridControl1.DataSource = dt1;            //品检单身信息表
              
                //如果是连检
                if (ck_IsSerial.Checked)
                {
                    // Grid rows follow the column order, so row 0 is CryNo. Serial inspection
                    // shows it and fixes Qty at 1; otherwise CryNo is hidden and Qty defaults to 0
                    // and stays editable.
                    this.vGridControl1.Rows[0].Visible = true;
                    dt1.Columns[3].DefaultValue = 1;
                    dt1.Columns[3].ReadOnly = true;
                }
                else
                {
                    this.vGridControl1.Rows[0].Visible = false;
                    dt1.Columns[3].DefaultValue = 0;
                    dt1.Columns[3].ReadOnly = false;
                }
                // Row 5 is CryID, hidden because it only links records to detail rows.
                this.vGridControl1.Rows[5].Visible = false;
                // Row 1 is Level, edited through the V_Level lookup.
                this.vGridControl1.Rows[1].Properties.RowEdit = V_Level;
             
                //计算自定义项目
                StrSQL1 = @"SELECT QC.QiId,QI.QiName,DefaultValue FROM dbo.QcConfigure QC
                                                                LEFT JOIN dbo.QcItems QI ON QI.QiId=QC.QiId 
                                                WHERE QC.WcCode='" + lue_WcCode.EditValue.ToString().Replace("'", "''") + "' AND QI.QiClass = '3'  ORDER BY QI.SortNum ASC ";
                // Class-3 items form the summary grid; it is rebuilt only when at least one such
                // item exists.
                dt = FormDalTool.FillDataTable(StrSQL1, PMModules.DbConnectionString);
                if (dt.Rows.Count > 0)
                {
                    System.Data.DataTable newTable = new System.Data.DataTable();
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        System.Data.DataColumn dc = new System.Data.DataColumn();
                        dc.ColumnName = dt.Rows[i]["QiId"].ToString();  //实际的列名
                        dc.Caption = dt.Rows[i]["QiName"].ToString();   //列标题
                        dc.DefaultValue = dt.Rows[i]["DefaultValue"].ToString();
                        newTable.Columns.Add(dc);
                    }

                    // One new record is added at once, so Save and GetData always find record 0.
                    this.vGridControl2.DataSource = newTable;
                    this.vGridControl2.AddNewRecord();
                    this.vGridControl2.ShowEditor();
                }
            }
            else
            {
                // With no work centre the process lookup is emptied.
                this.lue_WsId.Properties.DataSource = null;
            }
        }
        #endregion

        #region 菜单栏右键事件
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // New records are allowed only while creating or editing.
            if (CurrFormEditMode == BaseEnum.FormEditMode.Create || CurrFormEditMode == BaseEnum.FormEditMode.Edit)
            {
                this.vGridControl1.PostEditor();         //提交品检单身信息
                // A record missing Level or Qty fails here because those columns reject null, and
                // no new record is added.
                if (this.vGridControl1.UpdateFocusedRecord())
                {
                    this.vGridControl1.AddNewRecord();
                    this.vGridControl1.ShowEditor();
                }
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (CurrFormEditMode == BaseEnum.FormEditMode.Create || CurrFormEditMode == BaseEnum.FormEditMode.Edit)
            {
                // The focused record's row is taken before deleting so its CryID can be checked.
                DataRowView dr = (DataRowView)this.vGridControl1.GetRecordObject(this.vGridControl1.FocusedRecord);
                // Only saved crystals have a CryID; for those in Edit mode, one referenced by
                // ProductIn_d cannot be deleted.
                if (dr != null && !dr["CryID"].ToString().Equals(string.Empty) && CurrFormEditMode == BaseEnum.FormEditMode.Edit)
                {
                    string SQl = " SELECT 1 FROM dbo.ProductIn_d WHERE QcNo = '" + productQc1.Tables["ProductQc_m"].Rows[0]["QcNo"].ToString().Trim().Replace("'", "''") + "'" +
                                " AND CryID = " + dr["CryID"].ToString() + " ";
                    if (FormDalTool.FillDataTable(SQl, PMModules.DbConnectionString).Rows.Count > 0)
                    {
                        MessageBox.Show("该品检记录已有明细在产品入库明细被引用,不允许删除！");
                        return;
                    }
                }
                //根据FocusedRecord(O-Base)得到FocusedRowIndex(0-Base)找到删除的行
                this.vGridControl1.DeleteRecord(this.vGridControl1.FocusedRecord);
                // Accepting the deletion removes the row from the table; Save then sees its CryID
                // missing and deletes the matching ProductQc_d row.
                if (dr != null && dr.Row.RowState == DataRowState.Deleted) dr.Row.AcceptChanges();
                this.vGridControl1.ShowEditor();
            }
        }
        #endregion

        #region 验证数据（品检明细表）
      
         //验证数据（品检明细表）
        private void vGridControl1_InvalidRecordException(object sender, DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventArgs e)
        {
            // Replaces field names in the message with captions, so "Level" reads "等级" and a QiId
            // column shows its item name.
            string Msg = e.ErrorText;
            foreach (DevExpress.XtraVerticalGrid.Rows.BaseRow row in this.vGridControl1.Rows)
            {
                if (Msg.IndexOf(row.Properties.FieldName) > -1)
                {
                    Msg = Msg.Replace(row.Properties.FieldName, row.Properties.Caption);
                }
            }
            e.ErrorText = Msg;
        }
        #endregion

        #region 验证数据（品检单头）

        private void txt_PlateNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A new record always checks the plate; an edited one only when it is editable and
            // differs from the loaded value.
            if (this.CurrFormEditMode == BaseEnum.FormEditMode.Create) //若是新建
            {
                if (IsValida(txt_PlateNo.Text.Trim()))
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (this.CurrFormEditMode == BaseEnum.FormEditMode.Edit)
            {
                //若盘号改变
                if (!txt_PlateNo.Properties.ReadOnly && txt_PlateNo.Text.Trim() != productQc1.Tables["ProductQc_m"].Rows[0]["PlateNo", DataRowVersion.Original].ToString().Trim())
                {
                    // IsValida returns true when the plate is rejected, which keeps focus in the
                    // box.
                    if (IsValida(txt_PlateNo.Text.Trim()))
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // An accepted plate is stored trimmed and upper-cased.
            txt_PlateNo.Text = txt_PlateNo.Text.Trim().ToUpper();
        }

        /// <summary>
        /// 根据盘号获得计划单号，剩余未检数目
        /// </summary>
        private bool IsValida(string vPlateNo)
        {
            // Returns true for a rejected plate, setting txt_PlateNo.ErrorText; on success it
            // fills plan number, remaining quantity, work centre, total and MgId.
            bool flag = false;
            if (vPlateNo.Trim() != string.Empty)
            {
                //检查该盘号仓库中的父子码
                String sql = "SELECT IsChild FROM vw_validbreakplate where PlateNo = '" + vPlateNo.Trim().Replace("'", "''") + "'";
                // The plate must appear in vw_validbreakplate, and a parent plate (IsChild "1") is
                // refused.
                System.Data.DataTable dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sql);
                if (dt.Rows.Count > 0)
                {             //是子盘															        
                    if (dt.Rows[0]["IsChild"].ToString().Trim().Equals("1"))
                    {
                        flag = true;
                        txt_mQcQty.Text = string.Empty;
                        lue_WcCode.EditValue = System.DBNull.Value;
                        txt_PlateNo.ErrorText = "该盘已有子盘，不允许对父盘号进行品检！";
                        return flag;
                    }
                }
                else
                {
                    flag = true;
                    txt_mQcQty.Text = string.Empty;
                    lue_WcCode.EditValue = System.DBNull.Value;
                    txt_PlateNo.ErrorText = "系统不存在该盘号！";
                    return flag;
                }

                //检查该盘号晶体成品送检表中的品检数量
                sql = @"SELECT VW.MgId,VW.PpNo,VW.SWcCode,VW.InceptQty,
                               CONVERT(VARCHAR,ISNULL(VWV.Qty,0)-(SELECT ISNULL(SUM(PD.Qty),0) FROM dbo.ProductQc_d PD,dbo.ProductQc_m PM where PM.QcNo=PD.QcNo AND PM.PlateNo = VW.PlateNo )) mQty
                               FROM dbo.vw_PlatePlace VW
                               LEFT JOIN vw_validbreakplate VWV ON VWV.PlateNo = VW.PlateNo
                               LEFT JOIN dbo.WorkCentre WC ON WC.WcCode=VW.IWcCode
                               WHERE WC.Features = 7 AND VW.PlateNo='" + vPlateNo.Trim().Replace("'", "''") + "'";
              
                // mQty is the plate's valid quantity minus every quantity already inspected for
                // that plate, including this record's own saved rows: 100 with earlier details of
                // 30 and 20 gives "50". Only work centres with Features = 7 qualify.
                dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sql);
                if (dt.Rows.Count > 0)
                {
                    txt_PpNo.Text = dt.Rows[0]["PpNo"].ToString().Trim();
                    txt_mQcQty.Text = dt.Rows[0]["mQty"].ToString().Trim();
                    // Setting the work centre runs lue_WcCode_EditValueChanged, which rebuilds
                    // both grids.
                    lue_WcCode.EditValue = dt.Rows[0]["SWcCode"];
                    txt_Totality.Text = dt.Rows[0]["InceptQty"].ToString();
                    // txt_QcNo.Tag is bound to MgId, so this writes the linked transfer id into
                    // the header.
                    txt_QcNo.Tag = dt.Rows[0]["MgId"];
                }
                else
                {
                    flag = true;
                    txt_mQcQty.Text = string.Empty;
                    lue_WcCode.EditValue = System.DBNull.Value;
                    txt_PlateNo.ErrorText = "该盘未曾移转至品检！";
                    txt_QcNo.Tag = System.DBNull.Value;
                    return flag;
                }

            }
            else
            {
                // An empty plate clears the derived fields but returns false; CheckInput reports
                // the empty plate.
                txt_PpNo.Text = string.Empty;
                txt_mQcQty.Text = string.Empty;
                lue_WcCode.EditValue = System.DBNull.Value;
                txt_QcNo.Tag = System.DBNull.Value;
            }
            return flag;
        }

        //是否连检
        private void ck_IsSerial_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing happens until the detail grid has been built with rows.
            if (this.vGridControl1.Rows.Count > 0)
            {
                if (ck_IsSerial.Checked)
                {
                    //将原有数据清空
                    if (CurrFormEditMode == BaseEnum.FormEditMode.Create || CurrFormEditMode == BaseEnum.FormEditMode.Edit)
                    {
                        // Cancelling unticks the box, which runs this handler again down its
                        // unticked branch.
                        if (MessageBox.Show("当前操作会使品检明细中的数据清空，是否继续？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                        {
                            ck_IsSerial.Checked = false;
                            return;
                        }
                        // Deletes records from RecordCount down to 0, emptying the grid before
                        // serial mode applies.
                        for (int i = this.vGridControl1.RecordCount; i > -1; i--)
                        {
                            this.vGridControl1.DeleteRecord(i);
                        }
                    }

                    ((System.Data.DataTable)this.vGridControl1.DataSource).Columns[0].AllowDBNull = false;
                    ((System.Data.DataTable)this.vGridControl1.DataSource).Columns[3].DefaultValue = 1;
                    ((System.Data.DataTable)this.vGridControl1.DataSource).Columns[3].ReadOnly = true;
                    // Serial mode requires CryNo and fixes Qty at 1, matching the setup in
                    // lue_WcCode_EditValueChanged.
                    this.vGridControl1.Rows[0].Visible = true;

                }
                else
                {
                    ((System.Data.DataTable)this.vGridControl1.DataSource).Columns[0].AllowDBNull = true;
                    ((System.Data.DataTable)this.vGridControl1.DataSource).Columns[3].DefaultValue = 0;
                    ((System.Data.DataTable)this.vGridControl1.DataSource).Columns[3].ReadOnly = false;
                    // Unticked, CryNo may be empty and Qty is editable again with default 0.
                    this.vGridControl1.Rows[0].Visible = false;
                }
            }
        }
        #endregion

        #region 菜单栏右键事件
        //复制行
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // The context menu is disabled in browse mode, so copying only happens while editing;
            // any exception is swallowed and no row is added.
            try
            {
                this.vGridControl1.PostEditor();         //提交品检单身信息
                // Read before validating; the copy takes all values, CryID included.
                DataRowView dr = (DataRowView)this.vGridControl1.GetRecordObject(this.vGridControl1.FocusedRecord);
                // The copy is an Added row, so Save gives it a new CryID: copying the record with
                // CryID 4 when the highest is 6 saves it as 7.
                if (this.vGridControl1.UpdateFocusedRecord())
                {
                    ((System.Data.DataTable)this.vGridControl1.DataSource).Rows.Add(dr.Row.ItemArray);
                }
            }
            catch (System.Exception)
            {

            }
        }
        #endregion

    }
}
