/*
 * Edits craft cards: a named card, its numbered pages each carrying an uploaded .doc or .xls
 * document, and for each page the set of work centres ticked in a second grid. The navigation tree
 * lists cards; selecting a card runs BindDataNo, which refills the CraftCard, CrCardAccessList and
 * CrCardDiagram tables of ds_Base1 for that one card, while the WorkCentre table is filled once at
 * load with an extra colsel tick column. Ticks are not bound to the access list directly:
 * gridView1_FocusedRowChanged writes the ticks of the page being left into CrCardAccessList and
 * reloads the ticks of the newly focused page, and save and cancel call it themselves to flush or
 * restore them. The base form's add, edit, save, cancel and delete events switch controls through
 * SetControlReadOnly, and BindData must have run before save or cancel, since both use the
 * currency managers it sets.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using BaseLibary.BaseDefine;
using BaseLibary.BaseForm;
using BaseLibary.DAL;
using DevExpress.XtraEditors;
using BaseLibary;
using EvveRen.Common;
using EvveRen.ManuManage;
using System.Data.SqlClient;
using FormEditMode = BaseLibary.BaseDefine.BaseEnum.FormEditMode;

namespace EvveRen.Base
{
    /// <summary>
    /// 工艺卡窗体
    /// </summary>
    public partial class FrmCraftCard : EditBaseForm
    {
        /// <summary>
        /// 工艺卡行管理器
        /// </summary>
        BindingManagerBase CurrencyCraftCard;
        /// <summary>
        /// 工作中心访问控制表行管理器
        /// </summary>
        BindingManagerBase CurrencyCrCardAccessList;
        /// <summary>
        /// 工艺卡图表行管理器
        /// </summary>
        BindingManagerBase CurrencyCrCardDiagram;
        /// <summary>
        /// 工作中心行管理器
        /// </summary>
        BindingManagerBase CurrencyWorkCentre;

        /// <summary>
        /// Base queries carry no WHERE clause: BindDataNo appends its filter, and save appends "
        /// where 1&gt;2" so the query returns the table's columns but no rows.
        /// </summary>
        private string sql_CraftCard = "select CardNo, CardName  from CraftCard";    //查询工艺卡

        private string sql_CrCardAccessList = "SELECT CardNo, PageNo, WcCode FROM dbo.CrCardAccessList";      //查询工作中心访问控制表

        /// <summary>
        /// Picture, FileType and WordFile come with every page row, so loading a card also loads
        /// its documents' bytes.
        /// </summary>
        private string sql_CrCardDiagram = "select CrCaNo, PageNo, Picture,FileType,WordFile from CrCardDiagram"; //查询工艺卡表

        #region 变量
        /// <summary>
        /// Used by ContentValidate for the name-uniqueness lookups against CraftCard.
        /// </summary>
        CommonUnit commonUnit = new CommonUnit();
        #endregion

        #region 窗体初始化
        public FrmCraftCard()
        {
            InitializeComponent();
        }
        #endregion

        #region 窗体事件及相关函数

        #region 窗体事件
        /// <summary>
        /// Set by ProcessPopedom from the module license check for edit rights.
        /// </summary>
        private bool allowEdit = false;
        //窗体加载事件
        private void FrmCraftCard_Load(object sender, EventArgs e)
        {
            // The connection string is handed to FormDalTool first, before any fill below queries
            // the database.
            FormDalTool.DBConnString = PMModules.DbConnectionString;
            //判断是否为管理员
            ProcessPopedom();
            // The second separator and the help, print and search buttons are hidden even though
            // the designer switches them on.
            ToolSeparatorTwoVisible=false;
            ToolHelpVisible = ToolPrintVisible = ToolSearchVisible = false;
            // The form starts in browse state: the name box and grids stay locked until Add or
            // Edit.
            SetControlReadOnly(true);
            // Passing null builds only the root node; cards are listed once the root is selected.
            RefreshTreeView(null);
            // The currency managers must exist before save or cancel, which call EndCurrentEdit
            // and CancelCurrentEdit on them.
            BindData();
            // Work centres are loaded once here; later card changes only re-tick them.
            bindCmd();
            Commonality.ClearFoot(this);
        }

        //窗体关闭事件
        private void FrmCraftCard_FormCloseEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
        }
        #endregion
        private void ProcessPopedom()
        {
            // Asks the license checker for edit rights on the craft-card module; without them
            // Commonality.ProcessPopedomEditBar is applied to this form.
            allowEdit = PMModules.Censor.License(ModuleIdEnum.CRAFTCARDINFORMATION, ModulePopedomEnum.EDIT);
            if (!allowEdit) Commonality.ProcessPopedomEditBar(this);
        }
        /// <summary>
        /// 绑定数据源
        /// </summary>
        private void BindData()
        {
            // Each manager is taken from BindingContext with ds_Base1 plus a table name, the same
            // pair the designer bindings resolve to (txt_gykmc binds CraftCard.CardName on
            // ds_Base1), so EndCurrentEdit and CancelCurrentEdit reach edits still held by bound
            // controls.
            CurrencyCraftCard = (CurrencyManager)BindingContext[ds_Base1, "CraftCard"];
            CurrencyCrCardDiagram = (CurrencyManager)BindingContext[ds_Base1, "CrCardDiagram"];
            CurrencyCrCardAccessList = (CurrencyManager)BindingContext[ds_Base1, "CrCardAccessList"];
            CurrencyWorkCentre = (CurrencyManager)BindingContext[ds_Base1, "WorkCentre"];
        }
        /// <summary>
        /// 绑定工作中心
        /// </summary>
        private void bindCmd()
        {
            // Fills repositoryItemLookUpEdit1 with WcCode values shown as WcName text.
            CommonOper.BindCmd(ref repositoryItemLookUpEdit1, PMModules.DbConnectionString, " select  WcCode,WcName  from WorkCentre ", "WcCode", "WcName");
            // convert(bit,0) makes every centre arrive unticked, and rtrim strips padding from the
            // names shown in the grid.
            string sql_WorkCentre = " SELECT convert(bit,0) colsel,WcCode, rtrim(WcName) WcName, Note, DeptId, SectId, CalId, TotalTime, IsQc, Features, CalcMode FROM dbo.WorkCentre ";
            DataTable tb = ds_Base1.Tables["WorkCentre"];
            // The colsel column is added before filling so the query's colsel value has a column
            // to land in; gridColumn4's checkbox is bound to it.
            tb.Columns.Add(new DataColumn("colsel", typeof(bool)));
            FormDalTool.FillDataTable(ref tb, true, sql_WorkCentre, PMModules.DbConnectionString);
        }
        /// <summary>
        /// 依据编辑条件绑定数据集
        /// </summary>
        /// <param name="str">编辑条件</param>
        private void BindDataNo(string str)
        {
            try
            {
                #region 绑定数据集
                // recordCounts and funcExecTime only receive figures from FillDataTable; nothing
                // below reads them.
                int recordCounts = 0, funcExecTime = 0;
                this.Cursor = Cursors.WaitCursor;
                string querySql = "";
                //工艺卡主表
                DataTable dt = new DataTable();
                // The new DataTable is dropped at once; dt points to the dataset's own CraftCard
                // table, which is what the fill is given.
                dt = ds_Base1.Tables["CraftCard"];
                // str is a WHERE clause on entry, either " WHERE CardNo = '...'" from a card node
                // or " WHERE 1=2 " from the root.
                querySql = sql_CraftCard + str;
                FormDalTool.FillDataTable(ref dt, true, querySql, PMModules.DbConnectionString, ref recordCounts, ref funcExecTime);
                // From here str is reused for the first loaded card's number, with quotes doubled
                // so it stays inside the SQL literals below; when no card matched it becomes
                // empty.
                if (dt.Rows.Count > 0)
                {
                    str = dt.Rows[0]["CardNo"].ToString().Trim().Replace("'", "''");
                }
                else
                {
                    str = string.Empty;
                }
                //工作中心访问表
                DataTable dt1 = new DataTable();
                dt1 = ds_Base1.Tables["CrCardAccessList"];
                // An empty number turns into WHERE 1=2, so the access list and page tables are
                // emptied too; selecting the root therefore clears all three detail tables.
                querySql = sql_CrCardAccessList + (str == string.Empty ? " WHERE 1=2 " : " WHERE CardNo = '" + str + "'");
                FormDalTool.FillDataTable(ref dt1, true, querySql, PMModules.DbConnectionString, ref recordCounts, ref funcExecTime);
                //工艺卡图表
                DataTable dt2 = new DataTable();
                dt2 = ds_Base1.Tables["CrCardDiagram"];
                querySql = sql_CrCardDiagram + (str == string.Empty ? " WHERE 1=2 " : " WHERE CrCaNo = '" + str + "'");
                FormDalTool.FillDataTable(ref dt2, true, querySql, PMModules.DbConnectionString, ref recordCounts, ref funcExecTime);
                #endregion
            }
            catch (Exception f)
            {
                // Any failure in the three fills is shown as the full exception text, and the
                // cursor is restored in finally either way.
                MessageBox.Show(f.ToString());
            }
            finally { Cursor = Cursors.Default; }

        }
        #endregion

        #region 窗体按钮事件

        //窗体新增事件
        private void FrmCraftCard_FormAddEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // Add unlocks the controls before building the new record.
            SetControlReadOnly(false);
            //新增行
            #region 加载数据集数据

            Byte[] bb = new Byte[1];
            // A single placeholder row replaces the loaded card; its "**new**" number is replaced
            // on save by the number generated from strCreateNoSql.
            System.Data.DataRow drNew = ds_Base1.Tables["CraftCard"].NewRow();
            drNew["CardNo"] = "**new**";
            drNew["CardName"] = "";
            ds_Base1.Tables["CraftCard"].Rows.Clear();
            ds_Base1.Tables["CraftCard"].Rows.Add(drNew);
            // Pages and access rows of the card shown before are removed so the new card starts
            // with none.
            ds_Base1.Tables["CrCardDiagram"].Rows.Clear();
            ds_Base1.Tables["CrCardAccessList"].Rows.Clear();
            // Every work centre is unticked so no stale ticks are written back to the new card's
            // first page.
            foreach (DataRow dr in ds_Base1.Tables["WorkCentre"].Rows)
            {
                dr["colsel"] = "False";
            }

            #endregion
        }

        //窗体取消事件
        private void FrmCraftCard_FormCancelEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // RejectChanges undoes every unsaved row change in all tables of ds_Base1, dropping
            // pages and access rows added since the last load and restoring rows deleted since
            // then.
            ds_Base1.RejectChanges();
            // Pending edits still held by bound controls are dropped as well.
            CurrencyCraftCard.CancelCurrentEdit();
            CurrencyCrCardAccessList.CancelCurrentEdit();
            CurrencyCrCardDiagram.CancelCurrentEdit();
            CurrencyWorkCentre.CancelCurrentEdit();
            // The rollback unticks every work centre; the focused page's stored ticks are shown again.
            gridView1_FocusedRowChanged(gridView1, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(gridView1.FocusedRowHandle, gridView1.FocusedRowHandle));
            // Clears any message ContentValidate left on the name box.
            txt_gykmc.ErrorText = "";
            SetControlReadOnly(true);
            // After cancelling an add the tree selection is cleared, since no stored card stands
            // behind the shown data.
            if (CurrFormEditMode == FormEditMode.AfterAdd)
            {
                Trvw_Navigation.SelectedNode = null;
            }
        }

        //窗体删除事件
        private void FrmCraftCard_FormDelEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            try
            {
                #region 数据校验
                // With no card row loaded there is nothing to delete; e.Cancel tells the base form
                // the operation did not happen.
                if (ds_Base1.Tables["CraftCard"].Rows.Count <= 0)
                {
                    MessageBox.Show("没有可删除数据！");
                    e.Cancel = true;
                    return;
                }
                #endregion
                if (MessageBox.Show("是否删除数据！", "删除提示！", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button3) == DialogResult.Yes)
                {
                    #region 删除行
                    string strRecord = string.Empty;
                    string[] querySqls = new string[3];
                    string id = string.Empty;
                    if (ds_Base1.Tables["CraftCard"].Rows.Count > 0)
                    {
                        // The card number comes from the single loaded row, with quotes doubled
                        // for the SQL literal.
                        id = ds_Base1.Tables["CraftCard"].Rows[0]["CardNo"].ToString().Trim().Replace("'", "''");
                    }
                    // Slots are filled so the access list and page deletes sit at indices 0 and 1
                    // and the card itself at 2; ltrim compares against the stored number without
                    // leading spaces.
                    querySqls[2] = "delete CraftCard where ltrim(CardNo)='" + id + "'";
                    querySqls[0] = "delete CrCardAccessList where ltrim(CardNo)='" + id + "'";
                    querySqls[1] = "delete CrCardDiagram where ltrim(CrCaNo)='" + id + "'";
                    // If the batch fails, the delete is cancelled and the tree is left as it was.
                    if (!FormDalTool.ExecstrSqls(querySqls, PMModules.DbConnectionString, ref strRecord))
                    {
                        e.Cancel = true;
                        return;     //操作失败
                    }
                    // Selecting the root fires AfterSelect, which relists the cards and empties
                    // the detail tables with WHERE 1=2.
                    Trvw_Navigation.SelectedNode = Trvw_Navigation.Nodes[0];
                    #endregion
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("错误：" + exp.Message, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        //窗体编辑事件
        private void FrmCraftCard_FormEditEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            // DataTableCollection looks names up case-insensitively, so "craftcard" finds the
            // CraftCard table.
            if (ds_Base1.Tables["craftcard"].Rows.Count > 0)
            {
                SetControlReadOnly(false);
                // BeginEdit opens an edit on the card row so its changes stay proposed until ended
                // or cancelled.
                ds_Base1.Tables["craftcard"].Rows[0].BeginEdit();
            }
            else
            {
                MessageBox.Show("没有可编辑数据！");
                e.Cancel = true;
            } 
        }

        //窗体保存事件
        private void FrmCraftCard_FormSaveEvent(object sender, BaseLibary.BaseForm.LFSEventArgs e)
        {
            try
            {
                FormDalTool.RefreshDevGridViewRow(ref gridView1);
                #region 相关变量
                string cardNo = string.Empty;   //工艺卡编号
                #region 数据检查
                // Pending edits from bound controls are committed into the four tables before
                // anything below reads them.
                CurrencyCraftCard.EndCurrentEdit();
                CurrencyCrCardAccessList.EndCurrentEdit();
                CurrencyCrCardDiagram.EndCurrentEdit();
                CurrencyWorkCentre.EndCurrentEdit();
                // Passing InvalidRowHandle as the new handle makes previous and new differ, so the
                // ticks of the page still focused are written into CrCardAccessList; the second
                // half then re-reads that page's ticks, because the grid's focus has not actually
                // moved.
                gridView1_FocusedRowChanged(gridView1, new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs(gridView1.FocusedRowHandle, DevExpress.XtraGrid.GridControl.InvalidRowHandle));

                // The name is passed through Commonality.FiltrateText with 60 and written back
                // into the bound editor before validation.
                txt_gykmc.EditValue = Commonality.FiltrateText(txt_gykmc.EditValue.ToString(), 60);

                if (!ContentValidate())
                {
                    e.Cancel = true;
                    return; //内容验证不通过
                }
                #endregion
                #endregion
                #region 对DataSet数据集进行新增、更改、删除
                // Keys 0, 1 and 2 pair each table (card, pages, access list) with its update
                // settings for FormDalTool.AutoUpdateDataSet.
                Hashtable htUpdate = new Hashtable();
                UpdateTBSelsql myUpInfo1 = new UpdateTBSelsql();    //工艺卡
                UpdateTBSelsql myUpInfo2 = new UpdateTBSelsql();    //工艺卡图表
                UpdateTBSelsql myUpInfo3 = new UpdateTBSelsql();    //工作中心访问控制
                switch (CurrFormEditMode)
                {
                    case FormEditMode.AfterAdd:
                        //工艺卡
                        myUpInfo1.IsCreateNo = true;
                        myUpInfo1.strCreateNoColFieldNm = "CardNo";
                        // Builds "GY", the date as yyyymmdd (style 112) and a four-digit sequence:
                        // the largest last-four-digit value among today's numbers plus one,
                        // left-padded with zeros. With no card yet today isnull gives 0, so the
                        // suffix is 0001; if today's highest ends in 0007, the next ends in 0008.
                        myUpInfo1.strCreateNoSql = "SELECT 'GY'+CONVERT(char(8),GETDATE(),112)+ right('00000'+ltrim(isnull(max(right(RTRIM(CardNo),4)),0)+1),4) FROM dbo.CraftCard  WHERE  CardNo LIKE 'GY'+CONVERT(char(8),GETDATE(),112)+'%'";
                        //工艺卡图表
                        myUpInfo2.IsSetNoValue = true;
                        myUpInfo2.strCreateNoColFieldNm = "CrCaNo";
                        //工作中心访问控制
                        myUpInfo3.IsSetNoValue = true;
                        myUpInfo3.strCreateNoColFieldNm = "CardNo";
                        break;
                    case FormEditMode.AfterEdit:
                        // On edit the card keeps its number, which is copied into the child rows
                        // below.
                        cardNo = ds_Base1.Tables["CraftCard"].Rows[0]["CardNo"].ToString().Trim();
                        //工艺卡图表
                        if (ds_Base1.Tables["CrCardDiagram"].Rows.Count > 0)
                        {
                            foreach (DataRow dr in ds_Base1.Tables["CrCardDiagram"].Rows)
                            {
                                // Deleted rows are skipped because reading or writing their fields
                                // throws DeletedRowInaccessibleException.
                                if (dr.RowState != DataRowState.Deleted)
                                {
                                    if (dr["CrCaNo"].ToString().Trim() != cardNo)
                                    {
                                        dr["CrCaNo"] = cardNo;
                                    }
                                }
                            }
                        }
                        //工作中心访问控制
                        foreach (DataRow dr in ds_Base1.Tables["CrCardAccessList"].Rows)
                        {
                            // Access rows created by gridView1_FocusedRowChanged carry an empty
                            // CardNo; this gives every live access row the edited card's number.
                            if (dr.RowState != DataRowState.Deleted)
                                dr["CardNo"] = cardNo;
                        }
                        break;
                }
                //工艺卡
                myUpInfo1.strSelectTablesql = sql_CraftCard + " where 1>2";
                myUpInfo1.TB_Select = ds_Base1.Tables["CraftCard"];
                htUpdate.Add(0, myUpInfo1);
                //工艺卡图表
                myUpInfo2.strSelectTablesql = sql_CrCardDiagram + " where 1>2";
                myUpInfo2.TB_Select = ds_Base1.Tables["CrCardDiagram"];
                htUpdate.Add(1, myUpInfo2);
                //工作中心访问控制
                myUpInfo3.strSelectTablesql = sql_CrCardAccessList + " where 1>2";
                myUpInfo3.TB_Select = ds_Base1.Tables["CrCardAccessList"];
                htUpdate.Add(2, myUpInfo3);


                // On success ExistOptRecord is cleared and the tree is refreshed from the selected
                // node; a selected card node is then swapped for its parent, whose AfterSelect
                // relists the cards and empties the detail.
                if (FormDalTool.AutoUpdateDataSet(htUpdate, PMModules.DbConnectionString))
                {
                    ExistOptRecord = false;
                    e.IsOptSuccess = true;
                    RefreshTreeView(Trvw_Navigation.SelectedNode);
                    if (Trvw_Navigation.SelectedNode != null && Trvw_Navigation.SelectedNode.Level != 0)
                    {
                        Trvw_Navigation.SelectedNode = Trvw_Navigation.SelectedNode.Parent;
                    }
                }
                else
                {
                    // A failed update returns before SetControlReadOnly, so the controls stay
                    // unlocked for another try.
                    e.IsOptSuccess = false;
                    e.Cancel = true;
                    return;    //操作失败
                }
                SetControlReadOnly(true);
                #endregion
            }
            catch (Exception exp)
            {
                #region 错误提示
                // A message saying column PageNo does not allow nulls is not shown, but the save
                // is still reported as failed and cancelled like any other error.
                if (exp.Message.ToString().Trim().Equals("列“PageNo”不允许空值。"))
                {
                }
                else
                {
                    Commonality.showMessageErr(exp.Message.ToString());
                }
                e.IsOptSuccess = false;
                e.Cancel = true;
                #endregion
            }
        }

        private void Trvw_Navigation_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // The node being left gets its background reset to the window colour.
            if(Trvw_Navigation.SelectedNode!=null)
                Trvw_Navigation.SelectedNode.BackColor = System.Drawing.SystemColors.Window;
        }

        private void Trvw_Navigation_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // AfterSelect loads whatever node is now selected.
            if(Trvw_Navigation.SelectedNode!=null)
            RefreshTreeView(Trvw_Navigation.SelectedNode);
        }

        /// <summary>
        /// 更新树型目录TreeView
        /// </summary>
        /// <param name="_RefreshNode">树型目录TreeView节点</param>
        private void RefreshTreeView(TreeNode _RefreshNode)
        {
            try
            {
                // The image list is reassigned on every refresh.
                Trvw_Navigation.ImageList = CommonSource.GetTreeImageList();
                // null rebuilds the tree with only the root node and no cards below it.
                if (_RefreshNode == null)
                {
                    #region 刷新
                    Trvw_Navigation.Nodes.Clear();
                    TreeNode node0 = new TreeNode();
                    node0.Text = "工艺卡列表";
                    Trvw_Navigation.Nodes.Add(node0);
                    return;
                    #endregion
                }
                #region 更改节点
                // Old children are cleared first so re-selecting a node never duplicates them; for
                // a card node at level 1 nothing is added back.
                _RefreshNode.Nodes.Clear();
                switch (_RefreshNode.Level)
                {
                    case 0:
                        #region 工艺卡树
                        string querySql = "";
                        DataTable dt = new DataTable();

                        //工艺卡列表
                        querySql = "select CardNo,CardName from CraftCard";

                        // Each card becomes a child whose Tag is its number and whose text is its
                        // name; level 1 later loads the card by that Tag.
                        dt = FormDalTool.FillDataTable(querySql, PMModules.DbConnectionString);
                        foreach (DataRow dr in dt.Rows)
                        {
                            TreeNode node = new TreeNode();
                            node.Tag = dr["CardNo"].ToString().Trim();
                            node.Text = dr["CardName"].ToString().Trim();
                            _RefreshNode.Nodes.Add(node);
                        }
                        // Showing the list leaves no card loaded, and ExistOptRecord false tells
                        // the base form there is no current record.
                        BindDataNo(" WHERE 1=2 ");
                        ExistOptRecord = false;
                        #endregion
                        break;
                    case 1:
                        // Quotes in the stored number are doubled so it stays inside the SQL
                        // literal; nodes below level 1 only get their children cleared.
                        BindDataNo(" WHERE CardNo = '" + _RefreshNode.Tag.ToString().Trim().Replace("'", "''") + "'");
                        ExistOptRecord = true;
                        break;
                }
                #endregion
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
        }
        #endregion

        #region 窗体公用函数

        #region 相关函数
        /// <summary>
        /// 设置控件状态
        /// </summary>
        /// <param name="bl">true只读;false非只读</param>
        public void SetControlReadOnly(bool bl)
        {
            // bl true locks the name box, the page grid and the work-centre grid and disables
            // upload; tool_Add is the only document menu item toggled here.
            txt_gykmc.Properties.ReadOnly = bl;//工艺卡名称
            Commonality.GridViewProperty(gridView1, bl, !bl, gridControl1, toolStripMenuItem2);
            tool_Add.Enabled = !bl;
            Commonality.GridViewProperty(gridView3, bl, true, null, null);
        }
        /// <summary>
        /// 数据内容检查
        /// </summary>
        /// <returns>true or false</returns>
        private bool ContentValidate()
        {
            #region 相关变量
            string cardno = "";
            #endregion
            // A blank or whitespace-only name is rejected, with the error shown on the editor.
            if (String.IsNullOrEmpty(txt_gykmc.EditValue.ToString().Trim()))
            {
                txt_gykmc.ErrorText = "工艺卡名称不能为空！";
                txt_gykmc.Focus();
                return false;
            }
            switch (CurrFormEditMode)
            {
                case FormEditMode.AfterAdd:
                    // On add the name must not match any stored card name.
                    if (commonUnit.Exist("CraftCard", "CardName='" + txt_gykmc.EditValue.ToString().Trim().Replace("'", "''") + "'"))
                    {
                        txt_gykmc.ErrorText = "工艺卡名称已经存在！";
                        txt_gykmc.Focus();
                        return false;
                    }
                    break;
                case FormEditMode.AfterEdit:
                    cardno = ds_Base1.Tables["CraftCard"].Rows[0]["CardNo"].ToString().Trim();
                    // On edit the match excludes the card's own number, so keeping the current
                    // name passes.
                    if (commonUnit.Exist("CraftCard", "CardName='" + txt_gykmc.EditValue.ToString().Trim().Replace("'", "''") + "' and CardNo<>'" + cardno.Replace("'", "''") + "'"))
                    {
                        txt_gykmc.ErrorText = "工艺卡名称已经存在！";
                        txt_gykmc.Focus();
                        return false;
                    }
                    break;

            }
            // At least one page row must be visible in the grid.
            if (Equals(this.gridView1.RowCount, 0))
            {
                MessageBox.Show("请输入页号");
                return false;
            }

            int err = 0;
            FormDalTool.RefreshDevGridViewRow(ref gridView1);
            // Every page not marked deleted must hold uploaded document bytes; the first page
            // without one is reported by its page number and the check stops there.
            foreach (DataRow dr in ds_Base1.Tables["CrCardDiagram"].Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (string.IsNullOrEmpty(dr["WordFile"].ToString()))
                    {
                        MessageBox.Show("请上传页号为‘" + dr["PageNo"].ToString() + "’的文档", "错误提示！", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        gridView1.Focus();
                        // err is the row's position in the table, used as the grid row handle to
                        // select.
                        gridView1.SelectRow(err);
                        return false;
                    }
                }
                err++;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Marks the focused page row deleted, or removes it outright if it was never saved; its
        /// access rows are left as they are.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (gridView1.GetDataRow(gridView1.FocusedRowHandle) != null)
            {
                gridView1.GetDataRow(gridView1.FocusedRowHandle).Delete();
            }
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            if (gridView3.GetDataRow(gridView3.FocusedRowHandle) != null)
            {
                gridView3.GetDataRow(gridView3.FocusedRowHandle).Delete();
            }
        }

        #region 树形菜单的右键菜单
        /// <summary>
        /// The tree's refresh item rebuilds just the root node.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            RefreshTreeView(null);
        }
        #endregion

        #endregion
        private void gridView1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Only PageNo edits that passed earlier checks are examined.
            if (gridView1.FocusedColumn.FieldName == "PageNo" && e.Valid)
            {
                int temp = 0;
                if (e.Value != null)
                {
                    if (int.TryParse(e.Value.ToString(), out temp))
                    {
                        // Pages must be 1 or higher; 0 and negatives are refused.
                        if (temp < 1)
                        {
                            e.Valid = false;
                            e.ErrorText = "请输入大于0的数！";
                        }
                        // For an existing row the duplicate check runs only when the number
                        // changes: with pages 1, 2 and 3, keeping page 2 as 2 passes while
                        // changing it to 3 is refused. Other handles, such as the new-item row,
                        // are always checked. Select skips deleted rows, so a number freed by a
                        // deleted page can be reused.
                        if (gridView1.FocusedRowHandle >= 0 && ds_Base1.Tables["CrCardDiagram"].Rows.Count >= gridView1.FocusedRowHandle)
                        {
                            if (System.Convert.ToInt32(gridView1.GetFocusedDataRow()["PageNo"].ToString().Trim()) != temp)
                            {
                                //判断输入序号是否存在
                                if (ds_Base1.Tables["CrCardDiagram"].Select("PageNo=" + temp).Length > 0)
                                {
                                    e.Valid = false;
                                    e.ErrorText = "输入的页号已经存在！";
                                }
                            }
                        }
                        else
                        {
                            if (ds_Base1.Tables["CrCardDiagram"].Select("PageNo=" + temp).Length > 0)
                            {
                                e.Valid = false;
                                e.ErrorText = "输入的页号已经存在！";
                            }
                        }
                    }
                }
            }
        }

        private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the work-centre ticks in step with the focused page.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            DataTable dt = ds_Base1.Tables["WorkCentre"];
            DataTable dtcraw = ds_Base1.Tables["CrCardAccessList"];
            // Write-back runs only while adding or editing, only when focus really moves, and only
            // while the page being left still exists.
            if ((CurrFormEditMode == FormEditMode.AfterEdit || CurrFormEditMode == FormEditMode.AfterAdd) && e.PrevFocusedRowHandle != e.FocusedRowHandle && gridView1.GetDataRow(e.PrevFocusedRowHandle) != null)
            {
                // Walks backwards because Delete on a row added since the last load removes it
                // from the collection at once, which would shift the later indices.
                for (int i = dtcraw.Rows.Count - 1; i > -1; i--)
                {
                    if (dtcraw.Rows[i].RowState != DataRowState.Deleted && dtcraw.Rows[i]["PageNo"].ToString().Trim() == gridView1.GetDataRow(e.PrevFocusedRowHandle)["PageNo"].ToString().Trim())
                    {
                        dtcraw.Rows[i].Delete();
                    }
                }
                // Each ticked work centre becomes one new access row for the page left behind;
                // leaving page 2 with centres A and C ticked replaces its rows by (2, A) and (2,
                // C). CardNo stays empty until save fills it.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(dt.Rows[i]["colsel"].ToString()))
                    {
                        DataRow dr = dtcraw.NewRow();

                        dr["CardNo"] = string.Empty;
                        dr["PageNo"] = gridView1.GetDataRow(e.PrevFocusedRowHandle)["PageNo"];
                        dr["WcCode"] = dt.Rows[i]["WcCode"].ToString().Trim();
                        dtcraw.Rows.Add(dr);
                    }
                }
            }
            // Ticks are rebuilt from stored rows only when the focused page already has a page
            // number.
            if (gridView1.GetFocusedDataRow() != null && gridView1.GetFocusedDataRow()["PageNo"].ToString().Trim() != string.Empty)
            {
                // The filtered default view holds this page's access rows, and its default
                // row-state filter hides deleted ones; each work centre is ticked when its code
                // appears there and unticked otherwise.
                dtcraw.DefaultView.RowFilter = " PageNo = " + gridView1.GetFocusedDataRow()["PageNo"].ToString().Trim();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["colsel"] = false;
                    for (int j = 0; j < dtcraw.DefaultView.Count; j++)
                    {
                        if (dt.Rows[i]["WcCode"].ToString().Trim() == dtcraw.DefaultView.ToTable().Rows[j]["WcCode"].ToString().Trim())
                        {
                            dt.Rows[i]["colsel"] = true;
                        }
                    }
                }
            }
            else
            {
                // With no focused page, or one without a page number yet, every work centre is
                // shown unticked.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["colsel"] = false;
                }
            }
        }

        private void tool_Add_Click(object sender, EventArgs e)
        {
            // Upload needs a focused page row to attach the document to.
            if (gridView1.GetFocusedDataRow() == null)
            {
                MessageBox.Show("请先填写页号！");
                return;
            }
            openFileDialog1.Multiselect = false;
            openFileDialog1.Title = "打开工艺卡文档";
            openFileDialog1.FileName = string.Empty;
            // Filter index 1 is .doc and 2 is .xls; add stores the chosen index as FileType.
            openFileDialog1.Filter = "(*.doc)|*.doc|(*.xls)|*.xls";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                add(openFileDialog1.FileName);
            }
        }

        private void tool_Down_Click(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedDataRow() == null) return;
            // Nothing happens when the page has neither document bytes nor a file type.
            if ((gridView1.GetFocusedDataRow()["WordFile"].ToString().Trim() == string.Empty) && (gridView1.GetFocusedDataRow()["FileType"].ToString().Trim() == string.Empty))
            {
                return;
            }
            saveFileDialog1.Title = "选择路径保存工艺卡文档";
            saveFileDialog1.FileName = string.Empty;
            // FileType "1" offers .doc; any other value, including "2", offers .xls.
            if (gridView1.GetFocusedDataRow()["FileType"].ToString().Trim() == "1")
            {
                saveFileDialog1.Filter = "(*.doc)|*.doc";
            }
            else
            {
                saveFileDialog1.Filter = "(*.xls)|*.xls";
            }

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                save(saveFileDialog1.FileName);
            }
        }

        private void add(String pathName)
        {
            // The whole file is read into one byte array sized from its length and stored in the
            // focused page's WordFile.
            FileStream fs = new FileStream(pathName, FileMode.Open, FileAccess.Read);
            byte[] byData = new byte[fs.Length];
            try
            {
                fs.Read(byData, 0, (int)fs.Length);
                gridView1.GetFocusedDataRow()["WordFile"] = byData;
                // FileType records which filter was used, "1" or "2", which tool_Down_Click reads
                // later.
                gridView1.GetFocusedDataRow()["FileType"] = openFileDialog1.FilterIndex.ToString();
                MessageBox.Show("添加成功！", "信息提示");
            }
            catch (Exception exp)
            {
                MessageBox.Show("打开工艺卡文档失败，原因：" + exp.Message.ToString());
            }
            finally
            {
                // The stream is disposed whether or not reading succeeded.
                fs.Dispose();
                byData = null;
            }
        }

        private void save(String fileName)
        {
            System.IO.FileStream fs = null;
            System.IO.FileInfo fi = new System.IO.FileInfo(fileName);
            byte[] byData = null; ;
            try
            {
                // If WordFile holds no byte array, the as-cast gives null, Write throws, and the
                // failure message is shown.
                byData = gridView1.GetFocusedDataRow()["WordFile"] as byte[]; ;
                // FileInfo.Create creates the chosen file or overwrites it if it exists.
                fs = fi.Create();
                fs.Write(byData, 0, byData.Length);
                MessageBox.Show("保存成功！", "信息提示");
            }
            catch (Exception exp)
            {
                MessageBox.Show("保存工艺卡文档失败，原因：" + exp.Message.ToString());
            }
            finally
            {
                if (fs != null) fs.Dispose();
                byData = null;
            }
        }
    }
}
