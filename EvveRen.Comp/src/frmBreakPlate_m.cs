/*
 * Runs the screen where a parent plate is split into numbered child plates, using the typed
 * dataset breakPlate1: one BreakPlate_m header row, its BreakPlate_d detail rows, and a
 * CrystalIndex row that holds the last serial number used for the crystal. Load sets the
 * connection, permissions and bindings and builds a root tree node. Selecting a node calls
 * BindTree, which loads that node's children and then GetData to fill the header and detail
 * tables. To create or change a split, the user presses Add or Edit, enters the parent plate (its
 * Validating handler fills the plan number and workable quantity), generates the detail rows, and
 * saves. The save writes the header, detail and CrystalIndex tables in one AutoUpdateDataSet call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using BaseLibary.BaseForm;
using BaseLibary;
using BaseLibary.DAL;
using static BaseLibary.BaseDefine.BaseEnum;
using EvveRen.Base;
using EvveRen.Common;
using EvveRen.ManuManage;

namespace EvveRen.Comp
{
    /// <summary>
    /// 加工分盘主页面
    /// </summary>
    public class frmBreakPlate_m : EditBaseForm
    {
        /// <summary>
        /// 当前中心视图信息（主对象）
        /// </summary>
        private BindingManagerBase CurrBreakPlate_m;
        /// <summary>
        /// 当前中心视图信息（从属对象）
        /// </summary>
        private BindingManagerBase CurrBreakPlate_d;
        /// <summary>
        /// 当前中心视图信息（从属对象）
        /// </summary>
        private BindingManagerBase CurrIndex;

         #region 网格查询

        /// <summary>
        /// 网格条件
        /// </summary>
        private string _strWhere = string.Empty;
        /// <summary>
        /// One search dialog instance is created with the form and shown again on every search; its
        /// IsClose and SQL members are read after each ShowDialog.
        /// </summary>
        frmBreakPlateSearch frm = new frmBreakPlateSearch();
        /// <summary>
        /// 当前记录的上级盘号
        /// </summary>
        private string strPaPlNo = string.Empty;
        /// <summary>
        /// 网格条件
        /// </summary>
        public string StrWhere
        {
            // The value is appended directly after a WHERE clause in BindTree's level-0 query, so
            // it must be empty or begin with " AND ".
            get { return _strWhere; }
            // Set once in Load to a current-month filter, then replaced by the search dialog's
            // SQL.
            set { _strWhere = value; }
        }
        #endregion
        /// <summary>
        /// Container for the context menus; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Bound to BreakPlate_m.BrCount and made read-only in the designer, so its value only
        /// comes from simpleButton1_Click.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spin_BrCount;
        private DevExpress.XtraEditors.DateEdit date_BrDate;
        private DevExpress.XtraEditors.SpinEdit spin_ManuCount;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        /// <summary>
        /// Typed dataset with the BreakPlate_m, BreakPlate_d and CrystalIndex tables that the
        /// editors, the grid and the save code share.
        /// </summary>
        private EvveRen.Comp.DataSet.BreakPlate breakPlate1;
        private DevExpress.XtraGrid.Columns.GridColumn colPlateNo;
        private DevExpress.XtraGrid.Columns.GridColumn colBrpId;
        private DevExpress.XtraGrid.Columns.GridColumn colQty;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        /// <summary>
        /// Holds the grid's delete-row item; SetReadOnly enables it only while a record is being
        /// added or edited.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Attached to the navigation tree and offers the tree refresh item.
        /// </summary>
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem2;
        /// <summary>
        /// Assigned to FormPrintContextMenuStrip, so its two items sit under the toolbar print
        /// button.
        /// </summary>
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LookUpEdit lue_Operator;
        private DevExpress.XtraEditors.TextEdit txtPaPlNo;
        /// <summary>
        /// 功能说明：构造函数
        /// </summary>
        public frmBreakPlate_m()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 功能说明：窗体初始化
        /// </summary>
        private void frmBreakPlate_m_Load(object sender, System.EventArgs e)
        {
            // Must run before any FormDalTool call that relies on its own connection string, so it
            // comes first in Load.
            FormDalTool.DBConnString = ManuManage.PMModules.DbConnectionString;
            ProcessPopedom();
            SetReadOnly(true);
            // These three binding managers are used later by Save and Cancel to commit or discard
            // edits that are still pending in bound controls.
            CurrBreakPlate_m = this.BindingContext[breakPlate1, "BreakPlate_m"];
            CurrBreakPlate_d = this.BindingContext[breakPlate1, "BreakPlate_d"];
            CurrIndex = this.BindingContext[breakPlate1, "CrystalIndex"];

            // Fills the operator lookup before any record is loaded, so the bound Operator id can
            // be shown as a user alias.
            this.BindCmd();

            // Limits the tree to records of the current month by comparing text built from BrDate
            // with a 'yyyy年MM月' string. For example, in March 2024 the right-hand side is
            // '2024年03月'. The left side takes four characters starting twelve from the end of
            // BrDate as the year and the first two characters as the month.
            StrWhere = " AND LEFT(RIGHT(BrDate,12),4)+'年'+LEFT (BrDate,2)+'月'='" + DateTime.Now.Year
                + "年" + DateTime.Now.Month.ToString("00") + "月' ";
            // Passing null builds only the root node; its children are queried when the root is
            // selected.
            this.BindTree(Trvw_Navigation, null);
            Commonality.ClearFoot(this);
        }

        /// <summary>
        /// 功能说明：处理当前页面的权限
        /// </summary>
        private void ProcessPopedom()
        {
            // License returns whether the current user holds the given right for this module. The
            // result is stored in the field, so other code in the form can read it.
            allowEdit = ManuManage.PMModules.Censor.License(ModuleIdEnum.frmBreakPlateModuleId, ModulePopedomEnum.Edit);
            if (!allowEdit)
            {
                Commonality.ProcessPopedomEditBar(this);
            }
            // Without the print right, the print toolbar button is hidden. Its context menu items
            // cannot be reached either.
            allowPrint = ManuManage.PMModules.Censor.License(ModuleIdEnum.frmBreakPlateModuleId, ModulePopedomEnum.Print);
            if (!allowPrint)
            {
                this.ToolPrintVisible = false;
            }
        }
        #region 变量定义
        /// <summary>
        /// 是否有修改权限
        /// </summary>
        private bool allowEdit = false;
        /// <summary>
        /// 是否有打印权限
        /// </summary>
        private bool allowPrint = false;
        /// <summary>
        /// 是否引用了硬度复判
        /// </summary>
        private bool IsYyfp = false;
        /// <summary>
        /// 功能说明：绑定LookUpEdit
        /// </summary>
        private void BindCmd()
        {
            #region 绑定操作员
            // The lookup uses UID as the value and UserAlias as the display text, matching the
            // user id that Save writes into Operator.
            CommonOper.BindCmd(ref this.lue_Operator, ManuManage.PMModules.DbConnectionString, " SELECT UID, UserAlias FROM dbo.UserInfo ", "UID", "UserAlias");
            #endregion
        }
        #endregion

        #region "事件授权

        /// <summary>
        /// 功能说明：树节点切换
        /// </summary>
        private void Trvw_Navigation_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Every node in this tree is created by BindTree as a NodeCodeTyMaterial, which is why
            // the cast is made here.
            if (e.Node != null)
            {
                this.BindTree(Trvw_Navigation, (NodeCodeTyMaterial)e.Node);
            }
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// 功能说明：绑定树节点数据
        /// </summary>
        private void BindTree(System.Windows.Forms.TreeView Trees, NodeCodeTyMaterial node)
        {
            try
            {
                // The image list is set on every call. The indices 0, 2 and 4 used below refer to
                // it.
                Trees.ImageList = CommonSource.GetTreeImageList(); //新版
                NodeCodeTyMaterial CatNode;
                // A null node resets the whole tree to a single root with an empty value and
                // returns without querying. The root's children load when the root is selected.
                if (node == null)
                {
                    Trees.Nodes.Clear();
                    CatNode = new NodeCodeTyMaterial();
                    CatNode.Node_Value = "";
                    CatNode.Node_Text = "分盘列表";
                    Trees.Nodes.Add(CatNode);
                    return;
                }
                else
                {
                    // Children are cleared before reloading, so selecting the same node again
                    // refreshes it instead of adding duplicate children.
                    node.Nodes.Clear();
                }
                // The root (level 0) lists only headers whose parent plate is not itself a detail
                // plate of another split, further narrowed by StrWhere.
                if (node.Level == 0) //出库单号
                {
                    #region 第2级<计划单号>
                    string sql = string.Empty;
                    // Node text is the work sheet number joined with '-B' and the batch number,
                    // for example 'W001' and batch 3 give 'W001-B3'.
                    sql = @" SELECT RTRIM(P.WsNo)+'-B'+CAST(P.BatchNum AS VARCHAR) PpPlateNo,BrpId FROM dbo.BreakPlate_m M
                            LEFT JOIN dbo.ManuPlan P ON P.PpNo=M.PpNo
                             WHERE PaPlNo NOT IN (SELECT PlateNo FROM dbo.BreakPlate_d) " + StrWhere;
                    DataTable dt = FormDalTool.FillDataTable(sql, PMModules.DbConnectionString);
                    foreach (DataRow dr in dt.Rows)
                    {
                        CatNode = new NodeCodeTyMaterial();
                        CatNode.Node_Text = dr["PpPlateNo"].ToString();
                        CatNode.Node_Value = dr["BrpId"].ToString();
                        // Both the value and the Tag hold BrpId. The Tag is what the image-0
                        // branch below uses to load the record.
                        CatNode.Tag = dr["BrpId"].ToString();// 设置此树的ID
                        CatNode.ImageIndex = 0;
                        CatNode.SelectedImageIndex = 0;
                        node.Nodes.Add(CatNode);
                    }
                    // Selecting the root shows no record: the 1=2 condition returns no rows and
                    // leaves both tables empty.
                    GetData(" WHERE 1=2 ");
                    ExistOptRecord = false;
                    #endregion
                }
                else if (node.Level >= 1)
                {
                    string sql = @"SELECT bpd.BrpId, RTRIM(bpd.PlateNo) PlateNo, ISNULL(bpd.Qty,0) Qty FROM BreakPlate_d bpd
                                            LEFT JOIN BreakPlate_m bpm ON bpd.BrpId=bpm.BrpId
                                            WHERE bpm.PaPlNo='" + node.Node_Text.Trim().Replace("'", "''") + "' AND ISNULL(bpm.PaPlNo,'')!='' ORDER BY bpm.BrDate DESC ";
                    DataTable dt = FormDalTool.FillDataTable(sql, PMModules.DbConnectionString);
                    foreach (DataRow dr in dt.Rows)
                    {
                        CatNode = new NodeCodeTyMaterial();
                        CatNode.Node_Value = dr["BrpId"].ToString();
                        CatNode.Node_Text = dr["PlateNo"].ToString();
                        // The plate quantity is kept in Note_ParentCd for display or later use.
                        CatNode.Note_ParentCd = dr["Qty"].ToString();
                        // Checks whether this child plate has itself been split, by looking for a
                        // header that names the node's Text as its parent plate.
                        DataTable dt2 = FormDalTool.FillDataTable(@"SELECT bpd.BrpId, RTRIM(bpd.PlateNo) PlateNo FROM BreakPlate_d bpd
                                            LEFT JOIN BreakPlate_m bpm ON bpd.BrpId=bpm.BrpId
                                            WHERE bpm.PaPlNo='" + CatNode.Text.Trim().Replace("'", "''") + "' AND ISNULL(bpm.PaPlNo,'')!='' ", PMModules.DbConnectionString);
                        // A child that was split again gets image 4, and its Tag holds the BrpId
                        // of that further split. A child that was not split gets image 2 and no
                        // Tag.
                        if (dt2.Rows.Count > 0)
                        {
                            CatNode.ImageIndex = 4;
                            CatNode.SelectedImageIndex = 4;
                            CatNode.Tag = dt2.Rows[0]["BrpId"].ToString();
                        }
                        else
                        {
                            CatNode.ImageIndex = 2;
                            CatNode.SelectedImageIndex = 2;
                        }
                        node.Nodes.Add(CatNode);
                    }
                    // Only nodes with a split behind them load a record: image 0 (first-level
                    // nodes) or image 4. Both kinds carry a BrpId in Tag. An image-2 plate has no
                    // record of its own, so the form is emptied.
                    if (node.ImageIndex == 4 || node.ImageIndex == 0)
                    {
                        GetData(" WHERE BrpId = " + node.Tag.ToString());
                        ExistOptRecord = true;
                    }
                    else
                    {
                        GetData(" WHERE 1=2 ");
                        ExistOptRecord = false;
                    }
                }
            }
            catch (Exception Exp)
            {
                // Any query or cast error is only shown to the user. Children added before the
                // failure stay in the tree.
                MessageBox.Show(Exp.Message);
            }
        }
        /// <summary>
        /// 功能说明：绑定数据content数据
        /// </summary>
        /// <param name="SQL">sql查询条件</param>
        private void GetData(string SQL)
        {
            #region 绑定选择业务单的数据集
            // The caller supplies the whole WHERE clause, for example " WHERE BrpId = 12" or "
            // WHERE 1=2".
            string sql = "SELECT BrpId, RTRIM(PpNo) PpNo, BrDate, RTRIM(PaPlNo) PaPlNo, ManuCount, BrCount,CrySnNum, Operator FROM dbo.BreakPlate_m  " + SQL;
            DataTable dt = breakPlate1.Tables["BreakPlate_m"];
            DataTable dt2 = breakPlate1.Tables["BreakPlate_d"];
            int TotalRecCount = 0;
            int CurPage = 0;
            FormDalTool.FillDataTable(ref dt, true, sql, PMModules.DbConnectionString, ref TotalRecCount, ref CurPage);
            string str = string.Empty;
            // Details follow the first header row loaded. Its parent plate is also cached in
            // strPaPlNo for the duplicate check in txtPaPlNo_Validating.
            if (dt.Rows.Count > 0)
            {
                str = " where BrpId = " + dt.Rows[0]["BrpId"].ToString();
                strPaPlNo = dt.Rows[0]["PaPlNo"].ToString().Trim();
            }
            else
            {
                // With no header row, the detail query also returns nothing. The value cached in
                // strPaPlNo is left as it was.
                str = " WHERE 1=2 ";
            }
            // Sorting by Qty DESC puts the largest plate first. Its quantity becomes the default
            // per-plate number below.
            sql = "SELECT RTRIM(PlateNo) PlateNo, BrpId, Qty,CryNoDesc,Priority, ApDate, ApOperator FROM dbo.BreakPlate_d " + str + " ORDER BY Qty DESC ";
            FormDalTool.FillDataTable(ref dt2, true, sql, PMModules.DbConnectionString, ref TotalRecCount, ref CurPage);
            if (dt2.Rows.Count > 0)
            {
                // spin_BrNumber has no data binding, so this is where it picks up a value when a
                // record is loaded. When no details are loaded it keeps its previous value.
                spin_BrNumber.EditValue = dt2.Rows[0]["Qty"];
            }
            #endregion
        }
        /// <summary>
        /// 功能说明：设置控件的可编辑性
        /// </summary>
        /// <param name="IsSet">布尔值，true设置为只读 false设置可编辑</param>
        private void SetReadOnly(bool IsSet)
        {
            // The plan number and operator stay read-only in every mode. The plan number is filled
            // by txtPaPlNo_Validating and the operator by Save.
            this.txt_PpNo.Properties.ReadOnly = true;
            this.date_BrDate.Properties.ReadOnly = IsSet;
            this.txtPaPlNo.Properties.ReadOnly = IsSet;
            this.spin_ManuCount.Properties.ReadOnly = IsSet;
            this.spin_CrySnNum.Properties.ReadOnly = IsSet;
            // The per-plate quantity editor and its label are shown only while a record is being
            // added or edited, because they are only used to generate details.
            spin_BrNumber.Visible = !IsSet;
            labelControl7.Visible = !IsSet;
            this.lue_Operator.Properties.ReadOnly = true;
            this.contextMenuStrip1.Enabled = !IsSet;
        }
        #endregion

        #region 工具栏按扭事件
        /// <summary>
        /// 功能说明：添加按钮
        /// </summary>
        private void frmBreakPlate_m_FormAddEvent(object sender, LFSEventArgs e)
        {
            // Opens the header editors before the blank row is bound, so the user can type the
            // parent plate at once.
            SetReadOnly(false);
            CurrRecStatusEnum = RecordStatus.AddRecord;
            DataRow NewDr = breakPlate1.Tables["BreakPlate_m"].NewRow();
            // BrpId 0 is a placeholder. In add mode, Save takes the real id from
            // dbo.fn_GetNextIdent.
            NewDr["BrpId"] = 0;
            NewDr["PpNo"] = string.Empty;
            NewDr["BrDate"] = DateTime.Now;
            NewDr["PaPlNo"] = string.Empty;
            NewDr["ManuCount"] = 0;
            NewDr["BrCount"] = 0;
            NewDr["CrySnNum"] = 0;
            NewDr["Operator"] = 0;
            // Both tables are emptied so the new header is the only row, since GetData, CheckInput
            // and Save all read Rows[0].
            breakPlate1.Tables["BreakPlate_m"].Rows.Clear();
            breakPlate1.Tables["BreakPlate_d"].Rows.Clear();
            breakPlate1.Tables["BreakPlate_m"].Rows.Add(NewDr);
            breakPlate1.Tables["BreakPlate_m"].BeginInit();
        }
        /// <summary>
        /// 功能说明：编辑按钮
        /// </summary>
        private void frmBreakPlate_m_FormEditEvent(object sender, LFSEventArgs e)
        {
            // Editing needs a loaded header. Otherwise e.Cancel is set so the edit does not
            // proceed.
            if (breakPlate1.Tables["BreakPlate_m"].Rows.Count > 0)
            {
                SetReadOnly(false);
                breakPlate1.Tables["BreakPlate_m"].BeginInit();
            }
            else
            {
                MessageBox.Show("没有可编辑数据！");
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// 功能说明：删除按钮
        /// </summary>
        private void frmBreakPlate_m_FormDelEvent(object sender, LFSEventArgs e)
        {
            // Delete needs a loaded header row. The later checks read its PaPlNo and BrpId from
            // Rows[0].
            if (breakPlate1.Tables["BreakPlate_m"].Rows.Count <= 0)
            {
                e.Cancel = true;
                MessageBox.Show("没有可删除数据！");
                return;
            }
            //标记：此处需验证当前分盘记录ID不在【成品检验明细表，生产移转明细表，生产进度明细表】存在时，方可删除。
            string sql = @"SELECT 1 FROM BreakPlate_m WHERE PaPlNo in (SELECT PlateNo FROM dbo.BreakPlate_d D
                            LEFT JOIN  dbo.BreakPlate_m M ON M.BrpId=D.BrpId
                            WHERE M.PaPlNo = '" + breakPlate1.Tables["BreakPlate_m"].Rows[0]["PaPlNo"].ToString().Trim().Replace("'", "''") + "')";
            DataTable dt = FormDalTool.FillDataTable(sql, PMModules.DbConnectionString);
            if (dt.Rows.Count > 0)
            {
                MessageBox.Show("该盘节点下有子盘号已分盘，不允许删除！");
                e.Cancel = true;
                return;
            }
            // The next three queries refuse deletion when any detail plate of this split appears
            // in product QC, production transfer details or production progress details.
            sql = @"SELECT 1 FROM dbo.ProductQc_m WHERE PlateNo in (SELECT d.PlateNo FROM dbo.BreakPlate_d d LEFT JOIN dbo.BreakPlate_m m ON m.BrpId=d.BrpId where m.BrpId=" + breakPlate1.Tables["BreakPlate_m"].Rows[0]["BrpId"] + ")";
            dt = FormDalTool.FillDataTable(sql, PMModules.DbConnectionString);
            if (dt.Rows.Count > 0)
            {
                MessageBox.Show("该分盘记录已有盘号在成品检验被引用，不允许删除！");
                e.Cancel = true;
                return;
            }
            sql = @"SELECT 1 FROM dbo.ManuDisplace_d WHERE PlateNo in (SELECT d.PlateNo FROM dbo.BreakPlate_d d LEFT JOIN dbo.BreakPlate_m m ON m.BrpId=d.BrpId where m.BrpId=" + breakPlate1.Tables["BreakPlate_m"].Rows[0]["BrpId"] + ")";
            dt = FormDalTool.FillDataTable(sql, PMModules.DbConnectionString);
            if (dt.Rows.Count > 0)
            {
                MessageBox.Show("该分盘记录已有盘号在生产移转明细被引用，不允许删除！");
                e.Cancel = true;
                return;
            }
            sql = @"SELECT 1 FROM dbo.ManuGuage_d WHERE PlateNo in (SELECT d.PlateNo FROM dbo.BreakPlate_d d LEFT JOIN dbo.BreakPlate_m m ON m.BrpId=d.BrpId where m.BrpId=" + breakPlate1.Tables["BreakPlate_m"].Rows[0]["BrpId"] + ")";
            dt = FormDalTool.FillDataTable(sql, PMModules.DbConnectionString);
            if (dt.Rows.Count > 0)
            {
                MessageBox.Show("该分盘记录已有盘号在生产进度明细被引用，不允许删除！");
                e.Cancel = true;
                return;
            }
            // The default button is Cancel (Button2), so pressing Enter does not delete.
            if (MessageBox.Show("确认删除当前记录？", "删除提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2)
                == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            string ErrMsg = string.Empty;
            // The delete statement names the BreakPlate_m row by BrpId only.
            string[] Sql = { " delete BreakPlate_m WHERE BrpId=" + breakPlate1.Tables["BreakPlate_m"].Rows[0]["BrpId"].ToString() };
            // If ExecstrSqls returns false, e.Cancel is set. The message it writes into ErrMsg is
            // not shown.
            if (!FormDalTool.ExecstrSqls(Sql, PMModules.DbConnectionString, ref ErrMsg))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// 功能说明：保存按钮
        /// </summary>
        private void frmBreakPlate_m_FormSaveEvent(object sender, LFSEventArgs e)
        {
            FormDalTool.RefreshDevGridViewRow(ref gridView1);
            //验证数据有效性
            if (this.CheckInput())
            {
                e.Cancel = true;
                return;
            }
            // Pushes values still pending in bound editors into the data rows before the tables
            // are read and written.
            CurrBreakPlate_m.EndCurrentEdit();
            CurrBreakPlate_d.EndCurrentEdit();
            CurrIndex.EndCurrentEdit();

            DataTable dt = breakPlate1.Tables["BreakPlate_m"];
            DataTable dt2 = breakPlate1.Tables["BreakPlate_d"];
            DataTable dtIndex = breakPlate1.Tables["CrystalIndex"];
            // Keys 0, 1 and 2 hold the update definitions for the header, detail and CrystalIndex
            // tables. All three are passed to a single AutoUpdateDataSet call.
            Hashtable tmpht_SQLDefine = new Hashtable();
            UpdateTBSelsql Update_SettlementNoVch = new UpdateTBSelsql();
            UpdateTBSelsql Update_CollectionNoDtl = new UpdateTBSelsql();
            UpdateTBSelsql Update_CollectionVchAdd = new UpdateTBSelsql();
            // The 1=2 condition returns no rows; the query only describes the columns used for the
            // update.
            Update_SettlementNoVch.strSelectTablesql = @"SELECT BrpId, PpNo, BrDate, PaPlNo, ManuCount, BrCount, Operator,CrySnNum FROM dbo.BreakPlate_m where 1=2";
            Update_SettlementNoVch.TB_Select = dt;
            tmpht_SQLDefine.Add(0, Update_SettlementNoVch);
            if (base.CurrFormEditMode == FormEditMode.AddRecord)
            {
                // In add mode the header id is generated by the SQL function. The detail
                // definition is flagged to set its own BrpId column, so new detail rows can link
                // to the new header.
                Update_SettlementNoVch.IsCreateNo = true;
                Update_SettlementNoVch.strCreateNoColFieldNm = "BrpId";
                Update_SettlementNoVch.strCreateNoSql = "SELECT dbo.fn_GetNextIdent('BreakPlate_m')";
                Update_CollectionNoDtl.IsSetNoValue = true;
                Update_CollectionNoDtl.strCreateNoColFieldNm = "BrpId";
            }
            else
            {
                // In edit mode, every remaining detail row gets the header's BrpId, so rows
                // created by the generate button link to the existing header. Deleted rows are
                // skipped because their values cannot be read or written.
                foreach (DataRow dr in breakPlate1.Tables["BreakPlate_d"].Rows)
                {
                    if (!(dr.RowState == DataRowState.Deleted))
                        dr["BrpId"] = breakPlate1.Tables["BreakPlate_m"].Rows[0]["BrpId"];
                }
            }
            // The operator is always overwritten with the user who saves.
            dt.Rows[0]["Operator"] = PMModules.Censor.UserId;//操作员
            //循环添加当前明细行
            Update_CollectionNoDtl.strSelectTablesql = @" SELECT PlateNo, BrpId, Qty, CryNoDesc, Priority, ApDate, ApOperator FROM dbo.BreakPlate_d where 1=2 ";
            Update_CollectionNoDtl.TB_Select = dt2;
            tmpht_SQLDefine.Add(1, Update_CollectionNoDtl);
            // Every non-deleted detail row is restamped with the plan's priority, the save time
            // and the saving user, not only new rows. The priority query expects at least one
            // ManuPlan row for the plan number.
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                if (dt2.Rows[i].RowState != DataRowState.Deleted)
                {
                    dt2.Rows[i]["Priority"] = Convert.ToInt32(FormDalTool.FillDataTable(" SELECT Priority FROM ManuPlan WHERE PpNo = '" + this.txt_PpNo.Text.Trim().Replace("'", "''") + "' ", PMModules.DbConnectionString).Rows[0][0].ToString());
                    dt2.Rows[i]["ApDate"] = FormDalTool.ToDayLongString;
                    dt2.Rows[i]["ApOperator"] = PMModules.Censor.UserId;
                }
            }
            //更新分盘时此双晶的已编号数量
            DataTable dtTmp = FormDalTool.FillDataTable(@"SELECT DISTINCT W.CrystalId FROM dbo.ManuPlan P 
                                                            LEFT JOIN Worksheet W ON W.WsNo=P.WsNo
                                                            WHERE P.PpNo='" + this.txt_PpNo.Text.Trim().Replace("'", "''") + "'", PMModules.DbConnectionString);
            string indexSql = "SELECT CrystalId,LastSN FROM CrystalIndex WHERE CrystalId ='" + dtTmp.Rows[0]["CrystalId"].ToString().Trim().Replace("'", "''") + "'";
            FormDalTool.FillDataTable(ref dtIndex, true, indexSql, PMModules.DbConnectionString);
            // When the crystal already has a counter and details were added, LastSN advances by
            // the new-serial count. For example, LastSN 100 plus CrySnNum 25 gives 125, matching
            // the last number simpleButton1_Click assigned.
            if (dtIndex.Rows.Count > 0 && dt2.GetChanges(DataRowState.Added) != null) // only newly generated lines take new numbers
            {
                dtIndex.Rows[0]["LastSN"] = Convert.ToInt32(dtIndex.Rows[0]["LastSN"].ToString()) + Convert.ToInt32(this.spin_CrySnNum.EditValue == null ? 0.ToString() : this.spin_CrySnNum.EditValue.ToString());
            }
            else if (dtIndex.Rows.Count == 0)
            {
                if (dtTmp.Rows[0]["CrystalId"].ToString().Trim() != string.Empty)
                {
                    DataRow dr = dtIndex.NewRow();
                    dr["CrystalId"] = dtTmp.Rows[0]["CrystalId"].ToString().Trim();
                    dr["LastSN"] = Convert.ToInt32(this.spin_CrySnNum.EditValue.ToString());
                    dtIndex.Rows.Add(dr);
                }
            }
            Update_CollectionVchAdd.strSelectTablesql = @"SELECT CrystalId, LastSN FROM dbo.CrystalIndex WHERE 1=2 ";
            Update_CollectionVchAdd.TB_Select = dtIndex;
            tmpht_SQLDefine.Add(2, Update_CollectionVchAdd);
            // On success the form returns to read-only. The selected node's children are rebuilt;
            // with no node selected, BindTree receives null and the tree resets to its root. The
            // selection is then cleared.
            if (FormDalTool.AutoUpdateDataSet(tmpht_SQLDefine, PMModules.DbConnectionString))
            {
                SetReadOnly(true);
                e.IsOptSuccess = true;
                this.BindTree(Trvw_Navigation, (NodeCodeTyMaterial)this.Trvw_Navigation.SelectedNode);
                Trvw_Navigation.SelectedNode = null;
            }
            else
            {
                // On failure the form stays in edit mode with the user's data in place.
                e.IsOptSuccess = false;
                e.Cancel = true;
                return;
            }

        }
        /// <summary>
        /// 功能说明：在执行保存前，验证输入数据是否合法
        /// </summary>
        private bool CheckInput()
        {
            // flag is true when any check fails. Every check runs, so all editor errors are marked
            // at once.
            bool flag = false;

            if (date_BrDate.Text == string.Empty)
            {
                date_BrDate.ErrorText = "分盘日期不允许为空！";
                flag = true;
            }
            if (txtPaPlNo.Text.Trim() == string.Empty)
            {
                txtPaPlNo.ErrorText = "盘号不允许为空！";
                flag = true;
            }
            // DefaultView leaves out rows marked deleted, so a grid emptied by deleting rows
            // counts as no detail.
            if (0 >= breakPlate1.Tables["BreakPlate_d"].DefaultView.Count)
            {
                MessageBox.Show("至少需要一条分盘信息！");
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 功能说明：取消按钮
        /// </summary>
        private void frmBreakPlate_m_FormCancelEvent(object sender, LFSEventArgs e)
        {
            //还原数据集
            breakPlate1.RejectChanges();
            // RejectChanges runs first and returns every table to its last loaded or saved state.
            // The binding managers then drop any edit still pending in the controls.
            CurrBreakPlate_m.CancelCurrentEdit();
            CurrBreakPlate_d.CancelCurrentEdit();
            SetReadOnly(true);
            // After a cancelled add there is no stored record behind the current tree selection,
            // so the selection is cleared.
            if (base.CurrFormEditMode == FormEditMode.AddRecord)
            {
                Trvw_Navigation.SelectedNode = null;
            }
        }
        /// <summary>
        /// 功能说明：查询按钮
        /// </summary>
        private void frmBreakPlate_m_FormSearchEvent(object sender, LFSEventArgs e)
        {
            // Modal; IsClose is read after the dialog closes. When it is true, the dialog's SQL
            // replaces the tree filter.
            frm.ShowDialog();
            if (frm.IsClose)
            {
                this.StrWhere = frm.SQL;//截取条件
                // Nodes[0] is the root built in Load. Rebuilding it as level 0 re-runs the root
                // query with the new filter.
                BindTree(Trvw_Navigation, (NodeCodeTyMaterial)Trvw_Navigation.Nodes[0]);
            }
        }
        /// <summary>
        /// 功能说明：打印按钮
        /// </summary>
        private void frmBreakPlate_m_FormPrintEvent(object sender, LFSEventArgs e)
        {
            // Printing needs detail rows. Only the BreakPlate_d data source is enabled for the
            // report.
            if(breakPlate1.Tables["BreakPlate_d"].Rows.Count <= 0)
            {
                MessageBox.Show("没有可打印数据！");
                return;
            }
            FastReport.Report report = new FastReport.Report();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                report.RegisterData(breakPlate1);
                report.GetDataSource(breakPlate1.Tables["BreakPlate_d"].TableName).Enabled = true;
                // The report template is read from the Report folder under the application's
                // start-up path.
                report.Load(Application.StartupPath + @"\Report\BreakPlate_d.frx");
                report.Show();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                // The report is disposed and the cursor restored whether the report showed or
                // failed.
                report.Dispose();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 功能说明：树显示按钮
        /// </summary>
        private void frmBreakPlate_m_FormTreeVisibleEvent(object sender, LFSEventArgs e)
        {
        }
        /// <summary>
        /// 功能说明：查看帮助按钮
        /// </summary>
        private void frmBreakPlate_m_FormHelpEvent(object sender, LFSEventArgs e)
        {

        }
        /// <summary>
        /// 功能说明：关闭按钮
        /// </summary>
        private void frmBreakPlate_m_FormCloseEvent(object sender, LFSEventArgs e)
        {
            // e.Cancel is set before the form closes itself with Close.
            e.Cancel = true;
            this.Close();
        }
        #endregion
        /// <summary>
        /// 功能说明：生成分盘明细
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Generation only works while adding or editing. In browse mode the click does
            // nothing.
            if (base.CurrFormEditMode == FormEditMode.AddRecord || base.CurrFormEditMode == FormEditMode.EditRecord)
            {
                // Refuses to regenerate when any detail plate of splits with this parent plate has
                // been split again, because regenerating replaces those plates.
                string sql = @"SELECT 1 FROM BreakPlate_m WHERE PaPlNo in (SELECT PlateNo FROM dbo.BreakPlate_d D
                            LEFT JOIN  dbo.BreakPlate_m M ON M.BrpId=D.BrpId
                            WHERE M.PaPlNo = '" + breakPlate1.Tables["BreakPlate_m"].Rows[0]["PaPlNo"].ToString().Trim().Replace("'", "''") + "')";
                DataTable dt = FormDalTool.FillDataTable(sql, PMModules.DbConnectionString);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("该盘节点下有子盘号已分盘，不允许再次分盘！");
                    return;
                }
                // A message already set by txtPaPlNo_Validating stops generation without a new
                // message.
                if (this.txtPaPlNo.ErrorText != string.Empty)
                    return;
                // The checks below stop at the first failure and only mark that editor. Per-plate
                // quantity must be non-zero and no larger than the workable quantity, and the
                // new-serial count may not exceed the workable quantity.
                if (this.txt_PpNo.Text.Trim() == string.Empty)
                {
                    this.txt_PpNo.ErrorText = "计划单号不允许为空！";
                }
                else if (this.txtPaPlNo.Text.Trim() == string.Empty)
                {
                    this.txtPaPlNo.ErrorText = "上级盘号不允许为空！";
                }
                else if (Convert.ToInt32(this.spin_BrNumber.EditValue) == 0)
                {
                    this.spin_BrNumber.ErrorText = "分盘数量不允许为0！";
                }
                else if (Convert.ToInt32(this.spin_BrNumber.EditValue) > Convert.ToInt32(this.spin_ManuCount.EditValue))
                {
                    this.spin_BrNumber.ErrorText = "分盘数量不允许大于加工数量！";
                }
                else if (Convert.ToInt32(this.spin_CrySnNum.EditValue) > Convert.ToInt32(this.spin_ManuCount.EditValue))
                {
                    this.spin_CrySnNum.ErrorText = "编号数量不允许大于加工数量！";
                }
                else
                {
                    // Existing rows are deleted from the last visible index down. A deleted row
                    // leaves the view, so going backwards keeps the remaining indices valid.
                    for (int i = this.breakPlate1.Tables["BreakPlate_d"].DefaultView.Count - 1; i >= 0; i--)//洗空原有内容
                    {
                        this.gridView1.GetDataRow(i).Delete();
                    }
                    //开始分盘
                    int brCount = Convert.ToInt32(this.spin_ManuCount.EditValue) / Convert.ToInt32(this.spin_BrNumber.EditValue);
                    int brNumber = Convert.ToInt32(this.spin_BrNumber.EditValue);
                    int isCf = Convert.ToInt32(this.spin_ManuCount.EditValue) % Convert.ToInt32(this.spin_BrNumber.EditValue);
                    bool isNew = false;
                    if (isCf > 0)
                    {
                        // Answering Yes adds a plate for the remainder (10, 10, 5). Answering No
                        // folds the remainder into the last plate (10, 15). An even split such as
                        // 30 by 10 gives three plates of 10 without asking.
                        if (MessageBox.Show("此次分盘不能够平均，是否增加一盘存放剩余数量？", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2)
                        == DialogResult.Yes)
                        {
                            this.spin_BrCount.EditValue = brCount + 1;
                            isNew = true;
                        }
                        else
                        {
                            this.spin_BrCount.EditValue = brCount;
                            isNew = false;
                        }
                    }
                    else
                    {
                        this.spin_BrCount.EditValue = brCount;
                    }
                    // brCount is re-read from the editor so the loop uses the count that was just
                    // chosen.
                    brCount = Convert.ToInt32(this.spin_BrCount.EditValue.ToString());
                    // Serials are handed out brNumber per plate. For example, CrySnNum 25 with 10
                    // per plate gives StartCount 2 and endCount 5; the remainder raises StartCount
                    // to 3 below.
                    int StartCount = Convert.ToInt32(this.spin_CrySnNum.EditValue) / brNumber;
                    int endCount = Convert.ToInt32(this.spin_CrySnNum.EditValue) % brNumber;
                    int CurPos = 0;
                    //查询当前计划单查询当前最新编号
                    DataTable dtTmp = FormDalTool.FillDataTable(@"SELECT LastSN FROM CrystalIndex WHERE CrystalId =
                                                            (SELECT DISTINCT W.CrystalId FROM dbo.ManuPlan P
                                                            LEFT JOIN Worksheet W ON W.WsNo=P.WsNo
                                                            WHERE P.PpNo='" + this.txt_PpNo.Text.Trim().Replace("'", "''") + "')", PMModules.DbConnectionString);
                    // CurPos starts at the crystal's LastSN, or 0 when the crystal has no counter
                    // row. New ranges begin at LastSN + 1.
                    if (dtTmp.Rows.Count > 0)
                    {
                        CurPos = Convert.ToInt32(dtTmp.Rows[0]["LastSN"].ToString().Trim());
                    }
                    if (endCount > 0)
                    {
                        StartCount = StartCount + 1;
                    }
                    for (int i = 0; i < brCount; i++)
                    {
                        DataRow newDr = breakPlate1.Tables["BreakPlate_d"].NewRow();
                        // Child plate numbers are the parent plate, the plate count and a 1-based
                        // position, for example 'P01-3-1' to 'P01-3-3'.
                        newDr["PlateNo"] = this.txtPaPlNo.Text.Trim() + "-" + brCount.ToString() + "-" + (i + 1).ToString();//计划单拼盘编号
                        // Only the last plate gets a different quantity. It is the bare remainder
                        // when an extra plate was added, or the normal quantity plus the remainder
                        // otherwise.
                        if (isCf > 0 && brCount - 1 == i && isNew)//差余数
                        {
                            newDr["Qty"] = isCf;
                        }
                        else
                        {
                            if (isCf > 0 && brCount - 1 == i)
                            {
                                newDr["Qty"] = brNumber + isCf;
                            }
                            else
                            {
                                newDr["Qty"] = brNumber;
                            }
                        }
                        // With LastSN 100, CrySnNum 25 and 10 per plate, the ranges are 101-110,
                        // 111-120 and a partial 121-125. Plates past StartCount get no range.
                        // Ranges step by brNumber, not by the plate's actual Qty.
                        if (StartCount - 1 == i && endCount > 0)
                        {
                            newDr["CryNoDesc"] = ((i + 1) * brNumber - brNumber + 1 + CurPos).ToString().Trim() + "-" + ((i + 1) * brNumber - brNumber + endCount + CurPos).ToString().Trim();//编号范围
                        }
                        else if (i < StartCount)
                        {
                            newDr["CryNoDesc"] = ((i + 1) * brNumber - brNumber + 1 + CurPos).ToString().Trim() + "-" + ((i + 1) * brNumber + CurPos).ToString().Trim();//编号范围
                        }
                        breakPlate1.Tables["BreakPlate_d"].Rows.Add(newDr);
                    }


                }
            }

        }
        /// <summary>
        /// 功能说明：双击进入分盘编辑页面
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            // The dialog receives the whole detail table and the focused row. IsR is false while
            // the form is adding or editing, and true otherwise.
            if (gridView1.RowCount <= 0) return;
            frmBreakPlate_d wBrd = new frmBreakPlate_d();
            if (base.CurrFormEditMode == FormEditMode.AddRecord || base.CurrFormEditMode == FormEditMode.EditRecord)
            {
                wBrd.IsR = false;
            }
            else
            {
                wBrd.IsR = true;
            }
            wBrd.Dt = breakPlate1.Tables["BreakPlate_d"];
            wBrd.Dr = gridView1.GetFocusedDataRow();
            wBrd.ShowDialog();
        }
        /// <summary>
        /// 功能说明：右键删除节点
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // This menu is enabled only while editing. The checks refuse removal when the plate
            // has been split itself or appears in QC, transfer or progress details.
            DataRow dr = gridView1.GetFocusedDataRow();
            if (dr != null)
            {
                string sql = @"SELECT 1 FROM dbo.BreakPlate_m WHERE PaPlNo='" + dr["PlateNo"].ToString().Trim().Replace("'", "''") + "'";
                DataTable dt = FormDalTool.FillDataTable(sql, PMModules.DbConnectionString);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("该盘节点下以有子盘号，不允许删除！");
                    return;
                }

                sql = @"SELECT 1 FROM dbo.ProductQc_m WHERE PlateNo='" + dr["PlateNo"].ToString().Trim().Replace("'", "''") + "'";
                dt = FormDalTool.FillDataTable(sql, PMModules.DbConnectionString);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("该分盘记录已有盘号在成品检验被引用，不允许删除！");
                    return;
                }
                sql = @"SELECT 1 FROM dbo.ManuDisplace_d WHERE PlateNo='" + dr["PlateNo"].ToString().Trim().Replace("'", "''") + "'";
                dt = FormDalTool.FillDataTable(sql, PMModules.DbConnectionString);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("该分盘记录已有盘号在生产移转明细被引用，不允许删除！");
                    return;
                }
                sql = @"SELECT 1 FROM dbo.ManuGuage_d WHERE PlateNo='" + dr["PlateNo"].ToString().Trim().Replace("'", "''") + "'";
                dt = FormDalTool.FillDataTable(sql, PMModules.DbConnectionString);
                if (dt.Rows.Count > 0)
                {
                    MessageBox.Show("该分盘记录已有盘号在生产进度明细被引用，不允许删除！");
                    return;
                }
                // Delete only marks or removes the row in the dataset; the database changes when
                // Save runs.
                gridView1.GetFocusedDataRow().Delete();
            }
        }
        /// <summary>
        /// 功能说明：刷新明细树
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Resets the tree to its root. StrWhere is kept, so the same filter applies when the
            // root is selected again.
            BindTree(Trvw_Navigation, null);
        }
        /// <summary>
        /// 功能说明：打印分盘
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 功能说明：打印编号范围（2008-08-12修改此功能）
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Same report as the toolbar print: the BreakPlate_d template with only the detail
            // data source enabled.
            if (breakPlate1.Tables["BreakPlate_d"].Rows.Count <= 0)
            {
                MessageBox.Show("没有可打印数据！");
                return;
            }
            FastReport.Report report = new FastReport.Report();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                report.RegisterData(breakPlate1);
                report.GetDataSource(breakPlate1.Tables["BreakPlate_d"].TableName).Enabled = true;
                report.Load(Application.StartupPath + @"\Report\BreakPlate_d.frx");
                report.Show();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                report.Dispose();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 功能说明：盘号离开事件判断此盘号是否有效
        /// </summary>
        private void txtPaPlNo_Validating(object sender, CancelEventArgs e)
        {
            // The error text is cleared first because simpleButton1_Click refuses to generate
            // while any text remains here.
            this.txtPaPlNo.ErrorText = string.Empty;
            // Checks run only for a non-empty plate while adding or editing. e.Cancel keeps focus
            // in the editor until the plate passes.
            if (!this.txtPaPlNo.Text.Trim().Equals("") && (base.CurrFormEditMode == FormEditMode.EditRecord || base.CurrFormEditMode == FormEditMode.AddRecord))
            {
                DataTable dt = new DataTable();
                #region 判断上级盘号是否存在
                string sqlTmp = string.Empty;
                sqlTmp = " SELECT 1 FROM dbo.vw_ValidBreakPlate where PlateNo = '" + this.txtPaPlNo.Text.Trim().Replace("'", "''") + "' ";
                dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text,
                        sqlTmp, null);
                if (dt.Rows.Count < 1)
                {
                    this.txtPaPlNo.ErrorText = "系统不存在该盘号！";
                    e.Cancel = true;
                    return;
                }
                #endregion
                #region 判断上级盘号是否已经分盘
                sqlTmp = string.Format(@"SELECT 1 FROM dbo.BreakPlate_m WHERE PaPlNo='{0}'", this.txtPaPlNo.Text.Trim().Replace("'", "''"));
                dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text,
                        sqlTmp, null);
                // When adding, any existing split of this parent plate is refused. When editing,
                // the record's own parent plate, cached in strPaPlNo, is still allowed.
                switch (base.CurrFormEditMode)
                {
                    case FormEditMode.AddRecord:
                        if (dt.Rows.Count > 0)
                        {
                            txtPaPlNo.ErrorText = "该上级盘号已有分盘！不允许再次分盘";
                            e.Cancel = true;
                            return;
                        }
                        break;
                    case FormEditMode.EditRecord:
                        if (dt.Rows.Count > 0 && this.txtPaPlNo.Text.Trim() != this.strPaPlNo)
                        {
                            txtPaPlNo.ErrorText = "该上级盘号已有分盘！不允许再次分盘";
                            e.Cancel = true;
                            return;
                        }
                        break;
                }
                #endregion
                // The workable quantity is the plate's Qty minus the Qty of QC detail rows marked
                // IsIn on audited QC headers for that plate. For example, 100 minus 30 leaves 70.
                sqlTmp = @"SELECT vb.PpNo,(vb.Qty-(SELECT isnull(sum(pqd.Qty),0) FROM dbo.ProductQc_d pqd
                    LEFT JOIN dbo.ProductQc_m pqm on pqm.QcNo=pqd.QcNo
                    where pqd.IsIn=1 AND pqm.IsAudit =1 AND pqm.PlateNo = vb.PlateNo)) Qty FROM dbo.vw_ValidBreakPlate vb
                    where vb.PlateNo = '" + this.txtPaPlNo.Text.Trim().Replace("'", "''") + "' ";
                dt = SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sqlTmp, null);
                if (dt.Rows.Count > 0)
                {
                    // The plate is stored upper-cased. The plan number and workable quantity are
                    // copied into the bound editors for generation.
                    this.txtPaPlNo.Text = this.txtPaPlNo.Text.Trim().ToUpper();
                    this.txt_PpNo.Text = dt.Rows[0]["PpNo"].ToString().Trim();
                    this.spin_ManuCount.EditValue = dt.Rows[0]["Qty"];
                }
                else
                {
                    this.txtPaPlNo.ErrorText = "系统不存在该盘号！";
                    e.Cancel = true;
                    return;
                }
            }
        }

        private DevExpress.XtraEditors.TextEdit txt_PpNo;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        /// <summary>
        /// Unlike the other header editors, this per-plate quantity editor has no data binding. It
        /// is set only by GetData or by the user.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spin_BrNumber;
        /// <summary>
        /// Bound to BreakPlate_m.CrySnNum. Both generation and Save read it to lay out serial
        /// ranges and advance LastSN.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spin_CrySnNum;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraGrid.Columns.GridColumn colCryNoDesc;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        #region 自动代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the components container is disposed here; other cleanup is left to the base
            // form.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBreakPlate_m));
            this.spin_ManuCount = new DevExpress.XtraEditors.SpinEdit();
            this.breakPlate1 = new EvveRen.Comp.DataSet.BreakPlate();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spin_BrCount = new DevExpress.XtraEditors.SpinEdit();
            this.date_BrDate = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPlateNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBrpId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCryNoDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.lue_Operator = new DevExpress.XtraEditors.LookUpEdit();
            this.txtPaPlNo = new DevExpress.XtraEditors.TextEdit();
            this.txt_PpNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.spin_BrNumber = new DevExpress.XtraEditors.SpinEdit();
            this.spin_CrySnNum = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).BeginInit();
            this.XTBC_OptRegion.SuspendLayout();
            this.PAN_HeadRegion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spin_ManuCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.breakPlate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_BrCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDate.Properties)).BeginInit();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lue_Operator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaPlNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PpNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_BrNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_CrySnNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Trvw_Navigation
            // 
            this.Trvw_Navigation.ContextMenuStrip = this.contextMenuStrip2;
            this.Trvw_Navigation.LineColor = System.Drawing.Color.Black;
            this.Trvw_Navigation.Location = new System.Drawing.Point(0, 28);
            this.Trvw_Navigation.Size = new System.Drawing.Size(250, 617);
            this.Trvw_Navigation.TabIndex = 0;
            this.Trvw_Navigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.Trvw_Navigation_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(250, 134);
            this.splitter1.Size = new System.Drawing.Size(3, 511);
            // 
            // XTBC_OptRegion
            // 
            this.XTBC_OptRegion.Appearance.BackColor = System.Drawing.Color.White;
            this.XTBC_OptRegion.Appearance.Options.UseBackColor = true;
            this.XTBC_OptRegion.Location = new System.Drawing.Point(253, 134);
            this.XTBC_OptRegion.SelectedTabPage = this.xtraTabPage1;
            this.XTBC_OptRegion.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.XTBC_OptRegion.Size = new System.Drawing.Size(675, 511);
            this.XTBC_OptRegion.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1});
            // 
            // PAN_HeadRegion
            // 
            this.PAN_HeadRegion.Controls.Add(this.panelControl1);
            this.PAN_HeadRegion.Location = new System.Drawing.Point(250, 28);
            this.PAN_HeadRegion.Size = new System.Drawing.Size(678, 106);
            // 
            // spin_ManuCount
            // 
            this.spin_ManuCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.breakPlate1, "BreakPlate_m.ManuCount", true));
            this.spin_ManuCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_ManuCount.Location = new System.Drawing.Point(294, 45);
            this.spin_ManuCount.Name = "spin_ManuCount";
            this.spin_ManuCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_ManuCount.Properties.DisplayFormat.FormatString = "d";
            this.spin_ManuCount.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_ManuCount.Properties.EditFormat.FormatString = "d";
            this.spin_ManuCount.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spin_ManuCount.Properties.Mask.EditMask = "d";
            this.spin_ManuCount.Size = new System.Drawing.Size(140, 21);
            this.spin_ManuCount.TabIndex = 4;
            // 
            // breakPlate1
            // 
            this.breakPlate1.DataSetName = "BreakPlate";
            this.breakPlate1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(240, 48);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(48, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "加工数量";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(240, 21);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(48, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "计划单号";
            // 
            // spin_BrCount
            // 
            this.spin_BrCount.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.breakPlate1, "BreakPlate_m.BrCount", true));
            this.spin_BrCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_BrCount.Location = new System.Drawing.Point(513, 45);
            this.spin_BrCount.Name = "spin_BrCount";
            this.spin_BrCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_BrCount.Properties.Mask.EditMask = "\\d{0,7}";
            this.spin_BrCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.spin_BrCount.Properties.ReadOnly = true;
            this.spin_BrCount.Size = new System.Drawing.Size(140, 21);
            this.spin_BrCount.TabIndex = 5;
            // 
            // date_BrDate
            // 
            this.date_BrDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.breakPlate1, "BreakPlate_m.BrDate", true));
            this.date_BrDate.EditValue = null;
            this.date_BrDate.Location = new System.Drawing.Point(513, 18);
            this.date_BrDate.Name = "date_BrDate";
            this.date_BrDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.date_BrDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.date_BrDate.Size = new System.Drawing.Size(140, 21);
            this.date_BrDate.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(459, 48);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(48, 14);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "盘      数";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(459, 21);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(48, 14);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "分盘日期";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(25, 48);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(44, 14);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "操 作 员";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(21, 21);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(48, 14);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "上级盘号";
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(666, 502);
            this.xtraTabPage1.Text = "分盘明细";
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl1.DataMember = "BreakPlate_d";
            this.gridControl1.DataSource = this.breakPlate1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(666, 502);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(131, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem1.Text = "删除选中行";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPlateNo,
            this.colBrpId,
            this.colQty,
            this.colCryNoDesc});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // colPlateNo
            // 
            this.colPlateNo.Caption = "盘号";
            this.colPlateNo.FieldName = "PlateNo";
            this.colPlateNo.Name = "colPlateNo";
            this.colPlateNo.OptionsColumn.AllowEdit = false;
            this.colPlateNo.Visible = true;
            this.colPlateNo.VisibleIndex = 0;
            this.colPlateNo.Width = 140;
            // 
            // colBrpId
            // 
            this.colBrpId.Caption = "分盘ID";
            this.colBrpId.FieldName = "BrpId";
            this.colBrpId.Name = "colBrpId";
            this.colBrpId.OptionsColumn.AllowEdit = false;
            // 
            // colQty
            // 
            this.colQty.Caption = "盘数量";
            this.colQty.FieldName = "Qty";
            this.colQty.Name = "colQty";
            this.colQty.OptionsColumn.AllowEdit = false;
            this.colQty.Visible = true;
            this.colQty.VisibleIndex = 1;
            // 
            // colCryNoDesc
            // 
            this.colCryNoDesc.Caption = "编号范围";
            this.colCryNoDesc.FieldName = "CryNoDesc";
            this.colCryNoDesc.Name = "colCryNoDesc";
            this.colCryNoDesc.OptionsColumn.AllowEdit = false;
            this.colCryNoDesc.Visible = true;
            this.colCryNoDesc.VisibleIndex = 2;
            this.colCryNoDesc.Width = 120;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.simpleButton1.Appearance.Options.UseForeColor = true;
            this.simpleButton1.Location = new System.Drawing.Point(803, 5);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(80, 23);
            this.simpleButton1.TabIndex = 8;
            this.simpleButton1.Text = "生成分盘明细";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(107, 26);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(106, 22);
            this.toolStripMenuItem2.Text = "刷新树";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.contextMenuStrip3.Name = "contextMenuStrip2";
            this.contextMenuStrip3.Size = new System.Drawing.Size(119, 48);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem3.Text = "打印分盘";
            this.toolStripMenuItem3.Visible = false;
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem4.Text = "打印盘号";
            this.toolStripMenuItem4.Visible = false;
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // lue_Operator
            // 
            this.lue_Operator.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.breakPlate1, "BreakPlate_m.Operator", true));
            this.lue_Operator.Location = new System.Drawing.Point(75, 45);
            this.lue_Operator.Name = "lue_Operator";
            this.lue_Operator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lue_Operator.Properties.NullText = "";
            this.lue_Operator.Properties.ReadOnly = true;
            this.lue_Operator.Size = new System.Drawing.Size(140, 21);
            this.lue_Operator.TabIndex = 3;
            // 
            // txtPaPlNo
            // 
            this.txtPaPlNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.breakPlate1, "BreakPlate_m.PaPlNo", true));
            this.txtPaPlNo.Location = new System.Drawing.Point(75, 18);
            this.txtPaPlNo.Name = "txtPaPlNo";
            this.txtPaPlNo.Properties.MaxLength = 30;
            this.txtPaPlNo.Size = new System.Drawing.Size(140, 21);
            this.txtPaPlNo.TabIndex = 0;
            this.txtPaPlNo.Validating += new System.ComponentModel.CancelEventHandler(this.txtPaPlNo_Validating);
            // 
            // txt_PpNo
            // 
            this.txt_PpNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.breakPlate1, "BreakPlate_m.PpNo", true));
            this.txt_PpNo.Location = new System.Drawing.Point(294, 18);
            this.txt_PpNo.Name = "txt_PpNo";
            this.txt_PpNo.Properties.MaxLength = 30;
            this.txt_PpNo.Properties.ReadOnly = true;
            this.txt_PpNo.Size = new System.Drawing.Size(140, 21);
            this.txt_PpNo.TabIndex = 1;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(240, 75);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(48, 14);
            this.labelControl7.TabIndex = 16;
            this.labelControl7.Text = "每盘数量";
            // 
            // spin_BrNumber
            // 
            this.spin_BrNumber.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_BrNumber.Location = new System.Drawing.Point(294, 72);
            this.spin_BrNumber.Name = "spin_BrNumber";
            this.spin_BrNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_BrNumber.Properties.Mask.EditMask = "\\d{0,7}";
            this.spin_BrNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.spin_BrNumber.Size = new System.Drawing.Size(140, 21);
            this.spin_BrNumber.TabIndex = 7;
            // 
            // spin_CrySnNum
            // 
            this.spin_CrySnNum.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.breakPlate1, "BreakPlate_m.CrySnNum", true));
            this.spin_CrySnNum.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_CrySnNum.Location = new System.Drawing.Point(75, 72);
            this.spin_CrySnNum.Name = "spin_CrySnNum";
            this.spin_CrySnNum.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spin_CrySnNum.Properties.Mask.EditMask = "\\d{0,7}";
            this.spin_CrySnNum.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.spin_CrySnNum.Size = new System.Drawing.Size(140, 21);
            this.spin_CrySnNum.TabIndex = 6;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(25, 75);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(48, 14);
            this.labelControl8.TabIndex = 19;
            this.labelControl8.Text = "新编号数";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txt_PpNo);
            this.panelControl1.Controls.Add(this.spin_CrySnNum);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.spin_BrNumber);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.txtPaPlNo);
            this.panelControl1.Controls.Add(this.date_BrDate);
            this.panelControl1.Controls.Add(this.lue_Operator);
            this.panelControl1.Controls.Add(this.spin_ManuCount);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.spin_BrCount);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(678, 106);
            this.panelControl1.TabIndex = 21;
            // 
            // frmBreakPlate_m
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(928, 670);
            this.Controls.Add(this.simpleButton1);
            this.FormPrintContextMenuStrip = this.contextMenuStrip3;
            this.FormPrintContextMenuStripShow = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.KatakanaHalf;
            this.Name = "frmBreakPlate_m";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.StatusToolExecRecordAndTimeMsg_Visible = true;
            this.StatusToolExecRecordSTMsg_Visible = true;
            this.StatusToolHotKeyMsg_Visible = true;
            this.Text = "加工分盘";
            this.ToolAddVisible = true;
            this.ToolCancelVisible = true;
            this.ToolDelVisible = true;
            this.ToolEditVisible = true;
            this.ToolHelpVisible = true;
            this.ToolPrintDataText = "打印▼";
            this.ToolPrintVisible = true;
            this.ToolSaveVisible = true;
            this.ToolSearchVisible = true;
            this.ToolSeparatorOneVisible = true;
            this.ToolSeparatorThreeVisible = true;
            this.ToolSeparatorTwoVisible = true;
            this.ToolTreeVisible = true;
            this.FormAddEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmBreakPlate_m_FormAddEvent);
            this.FormHelpEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmBreakPlate_m_FormHelpEvent);
            this.FormCancelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmBreakPlate_m_FormCancelEvent);
            this.FormSearchEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmBreakPlate_m_FormSearchEvent);
            this.FormDelEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmBreakPlate_m_FormDelEvent);
            this.FormPrintEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmBreakPlate_m_FormPrintEvent);
            this.FormEditEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmBreakPlate_m_FormEditEvent);
            this.FormCloseEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmBreakPlate_m_FormCloseEvent);
            this.Load += new System.EventHandler(this.frmBreakPlate_m_Load);
            this.FormSaveEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmBreakPlate_m_FormSaveEvent);
            this.FormTreeVisibleEvent += new BaseLibary.BaseForm.EditBaseForm.FormButtonClickEventArgsDelegate(this.frmBreakPlate_m_FormTreeVisibleEvent);
            this.Controls.SetChildIndex(this.Trvw_Navigation, 0);
            this.Controls.SetChildIndex(this.PAN_HeadRegion, 0);
            this.Controls.SetChildIndex(this.splitter1, 0);
            this.Controls.SetChildIndex(this.XTBC_OptRegion, 0);
            this.Controls.SetChildIndex(this.simpleButton1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.XTBC_OptRegion)).EndInit();
            this.XTBC_OptRegion.ResumeLayout(false);
            this.PAN_HeadRegion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spin_ManuCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.breakPlate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_BrCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.date_BrDate.Properties)).EndInit();
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lue_Operator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPaPlNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_PpNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_BrNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spin_CrySnNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }
}
