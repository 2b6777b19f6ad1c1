/*
 * Static helpers that run SQL through SqlHelper and load the results into DevExpress lookup
 * editors and WinForms tree views. The permission variants add an EXISTS test against
 * OrganPopedom, and they must run through QueryGranted, which supplies the current user and
 * organization class as parameters. Every tree binder goes through Rebind, which a static flag
 * guards against re-entry. A null node builds the whole tree, and a given node reloads only its
 * children, each loaded one level deeper so it can show an expand button. A null build comes
 * first, because per-node reloads work on nodes it created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using EvveRen.ManuManage;

namespace EvveRen.Common
{
    /// <summary>
    /// 公共操作：下拉列表、权限过滤、树
    /// </summary>
    public static class CommonOper
    {
        #region 下拉列表

        /// <summary>
        /// Runs sql as plain text on connStr and passes the resulting table to Bind through the
        /// editor's Properties item.
        /// </summary>
        public static void BindCmd(ref LookUpEdit ctl, string connStr, string sql, string valueMember, string displayMember)
        {
            Bind(ctl.Properties, SqlHelper.ExecuteDataTable(connStr, CommandType.Text, sql), valueMember, displayMember);
        }

        public static void BindCmd(ref RepositoryItemLookUpEdit ctl, string connStr, string sql, string valueMember, string displayMember)
        {
            Bind(ctl, SqlHelper.ExecuteDataTable(connStr, CommandType.Text, sql), valueMember, displayMember);
        }

        /// <summary>
        /// Clears the columns first, so binding twice does not stack them. Only displayMember is
        /// shown, with no header, while ValueMember decides what the editor's value holds.
        /// </summary>
        private static void Bind(RepositoryItemLookUpEdit item, DataTable dt, string valueMember, string displayMember)
        {
            item.Columns.Clear();
            item.Columns.Add(new LookUpColumnInfo(displayMember));
            item.ShowHeader = false;
            item.ValueMember = valueMember;
            item.DisplayMember = displayMember;
            item.DataSource = dt;
        }

        #endregion

        #region 组织权限

        /// <summary>
        /// 当前用户在 OrganPopedom 中有权查看 codeExpr 所指组织（'*' 表示该类全部）
        /// </summary>
        private static string Granted(string codeExpr)
        {
            // A grant row whose OrganCode is '*' matches every organization of the class.
            // Otherwise the trimmed OrganCode must equal codeExpr. The surrounding spaces let the
            // clause sit directly after WHERE or AND and before ORDER BY or an appended filter.
            return " EXISTS (SELECT 1 FROM dbo.OrganPopedom op WHERE op.UID = @UID AND op.OrganClass = @OrganClass"
                + " AND (op.OrganCode = '*' OR RTRIM(op.OrganCode) = " + codeExpr + ")) ";
        }

        private static DataTable QueryGranted(string sql, OrganCategoryEnum category)
        {
            // The @UID and @OrganClass parameters that Granted refers to are supplied here, with
            // the category passed as its int value.
            return SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sql,
                new SqlParameter("@UID", PMModules.Censor.UserId), new SqlParameter("@OrganClass", (int)category));
        }

        public static void BindPopedomWarehouseCmd(ref LookUpEdit ctl)
        {
            // WhId is an int, so it is converted to varchar(20) to be compared with the text
            // OrganCode.
            DataTable dt = QueryGranted("SELECT o.WhId, RTRIM(o.WhName) WhName FROM dbo.Warehouse o WHERE"
                + Granted("CONVERT(varchar(20), o.WhId)") + "ORDER BY o.WhId", OrganCategoryEnum.Warehouse);
            Bind(ctl.Properties, dt, "WhId", "WhName");
        }

        public static void BindPopedomWorkcentreCmd(ref LookUpEdit ctl)
        {
            DataTable dt = QueryGranted("SELECT RTRIM(o.WcCode) WcCode, RTRIM(o.WcName) WcName FROM dbo.WorkCentre o WHERE"
                + Granted("RTRIM(o.WcCode)") + "ORDER BY o.WcCode", OrganCategoryEnum.WorkCentre);
            Bind(ctl.Properties, dt, "WcCode", "WcName");
        }

        public static void BindPopedomEmpCmd(ref LookUpEdit ctl, string strWhere)
        {
            Bind(ctl.Properties, PopedomEmp(strWhere), "EmpId", "EmpName");
        }

        public static void BindPopedomEmpCmd(ref RepositoryItemLookUpEdit ctl, string strWhere)
        {
            Bind(ctl, PopedomEmp(strWhere), "EmpId", "EmpName");
        }

        /// <summary>
        /// 有权查看的工作中心的员工；strWhere 原样追加（如 " AND WcCode = '…' "）
        /// </summary>
        private static DataTable PopedomEmp(string strWhere)
        {
            // strWhere follows the EXISTS clause directly, so it must begin with " AND " or be
            // empty; empty lists every employee of a granted work centre. No ORDER BY is added.
            return QueryGranted("SELECT RTRIM(EmpId) EmpId, RTRIM(EmpName) EmpName FROM dbo.Employee e WHERE"
                + Granted("RTRIM(e.WcCode)") + strWhere, OrganCategoryEnum.WorkCentre);
        }

        /// <summary>
        /// 当前用户有权查看的组织编码，带引号逗号分隔，如 'WC01','WC02'；没有时为 ''
        /// </summary>
        public static string ReturnOrganPopedomStr(OrganCategoryEnum category)
        {
            // Warehouse selects warehouse ids as text. Any other category selects work-centre
            // codes, yet that category is still sent as @OrganClass.
            string sql = category == OrganCategoryEnum.Warehouse
                ? "SELECT CONVERT(varchar(20), o.WhId) Code FROM dbo.Warehouse o WHERE" + Granted("CONVERT(varchar(20), o.WhId)")
                : "SELECT RTRIM(o.WcCode) Code FROM dbo.WorkCentre o WHERE" + Granted("RTRIM(o.WcCode)");
            List<string> codes = new List<string>();
            foreach (DataRow row in QueryGranted(sql, category).Rows)
                codes.Add("'" + row["Code"].ToString().Trim().Replace("'", "''") + "'");
            // With no grants the result is '' instead of an empty string, so an IN (...) list
            // built from it stays valid SQL. Codes WC01 and WC02 give 'WC01','WC02'.
            return codes.Count == 0 ? "''" : string.Join(",", codes.ToArray());
        }

        /// <summary>
        /// 有权查看的计划工作中心（Features = 1，IDItems 2001）
        /// </summary>
        public static DataTable ReturnPlan()
        {
            return QueryGranted("SELECT RTRIM(o.WcCode) WcCode, RTRIM(o.WcName) WcName FROM dbo.WorkCentre o WHERE o.Features = 1 AND"
                + Granted("RTRIM(o.WcCode)") + "ORDER BY o.WcCode", OrganCategoryEnum.WorkCentre);
        }

        #endregion

        #region 其它

        /// <summary>
        /// 把表中各行字符串列的单引号变成两个，供拼入 SQL
        /// </summary>
        public static void ReplaceStr(ref DataTable table)
        {
            // Deleted rows are skipped because their values cannot be read. Read-only columns and
            // non-string values are left alone. The doubling is not idempotent: a second call
            // turns O''K into O''''K.
            if (table == null) return;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                foreach (DataColumn col in table.Columns)
                {
                    string value = row[col] as string;
                    if (col.ReadOnly || value == null || value.IndexOf('\'') < 0) continue;
                    row[col] = value.Replace("'", "''");
                }
            }
        }

        public static void SetAllowEditGrid(ref GridView view, bool allowEdit)
        {
            view.OptionsBehavior.Editable = allowEdit;
        }

        #endregion

        #region 树

        /// <summary>
        /// Shared by every tree and every binder. It is set only while Rebind runs, so a nested
        /// call made during a fill, for instance from an expand event raised by Expand, returns at
        /// once.
        /// </summary>
        private static bool binding;

        /// <summary>
        /// node 为 null 时重建整棵树，否则重新加载 node 的子节点（各子节点带下一级，以便展开）。
        /// 重新加载时若节点收起，则再展开；此时再次触发的展开事件不再重复加载。
        /// </summary>
        private static void Rebind(TreeView tree, CreateTreeNode node, Action<TreeNodeCollection> fill)
        {
            if (binding) return;
            binding = true;
            // EndUpdate and the flag reset sit in finally, so a failing query or fill still
            // resumes drawing and does not lock out later binds.
            tree.BeginUpdate();
            try
            {
                if (node == null)
                {
                    // The image list is assigned only on a full build and only when none is set.
                    if (tree.ImageList == null) tree.ImageList = CommonSource.GetTreeImageList();
                    tree.Nodes.Clear();
                    fill(tree.Nodes);
                    // A single top node is opened automatically. Its expand event is swallowed by
                    // the flag, which is why each fill already loads a second level.
                    if (tree.Nodes.Count == 1) tree.Nodes[0].Expand();
                }
                else
                {
                    // Remembers whether the node was open, and reopens it only if it was open
                    // before and the reload left it closed.
                    bool expanded = node.IsExpanded;
                    node.Nodes.Clear();
                    fill(node.Nodes);
                    if (expanded && !node.IsExpanded) node.Expand();
                }
            }
            finally
            {
                tree.EndUpdate();
                binding = false;
            }
        }

        /// <summary>
        /// Text and value are stored as trimmed strings, so an id of 0 becomes "0" and DBNull
        /// becomes "". The same image is used for selected and unselected.
        /// </summary>
        private static CreateTreeNode NewNode(object text, object value, object tag, int image)
        {
            CreateTreeNode node = new CreateTreeNode();
            node.Node_Text = text.ToString().Trim();
            node.Node_Value = value.ToString().Trim();
            node.Tag = tag;
            node.ImageIndex = node.SelectedImageIndex = image;
            return node;
        }

        private static DataTable Query(string sql)
        {
            return SqlHelper.ExecuteDataTable(PMModules.DbConnectionString, CommandType.Text, sql);
        }

        /// <summary>
        /// 自关联表：加入父值为 parentValue 的行（列 Id、Name、PaId），向下共 depth 级
        /// </summary>
        private static void AddChildren(TreeNodeCollection nodes, DataTable dt, string filter, string parentValue, object tag, int image, int depth)
        {
            if (depth <= 0) return;
            // filter must be empty or end with " AND ". parentValue must parse as an int or a
            // FormatException is thrown, and rows with a null PaId never match. With depth 2, the
            // children and grandchildren are added and ordered by Id.
            foreach (DataRow row in dt.Select(filter + "PaId = " + int.Parse(parentValue), "Id"))
            {
                CreateTreeNode child = NewNode(row["Name"], row["Id"], tag, image);
                nodes.Add(child);
                AddChildren(child.Nodes, dt, filter, child.Node_Value, tag, image, depth - 1);
            }
        }

        /// <summary>
        /// 部门树：0 级为根（Node_Value 0），以下为 Department（Node_Value = DeptId）
        /// </summary>
        public static void BindTreeView(ref TreeView tree, CreateTreeNode node)
        {
            // The whole Department table is read on every call, even a single-node reload, and is
            // then filtered in memory by AddChildren.
            DataTable dt = Query("SELECT DeptId Id, RTRIM(DeptName) Name, PaDeptId PaId FROM dbo.Department");
            Rebind(tree, node, delegate(TreeNodeCollection nodes)
            {
                if (node != null)
                {
                    AddChildren(nodes, dt, string.Empty, node.Node_Value, null, 7, 2);
                    return;
                }
                // The root's value is 0, so top-level departments are those with PaDeptId 0.
                CreateTreeNode root = NewNode("部门", 0, null, 0);
                nodes.Add(root);
                AddChildren(root.Nodes, dt, string.Empty, root.Node_Value, null, 7, 2);
            });
        }

        /// <summary>
        /// 产能类别树：0 级为根，1 级为工作中心（Tag = WcCode，Node_Value 0），以下为 CapacityCategory
        /// （Tag = WcCode，Node_Value = CaCaId）。expandAll 为 true 时一次加载全部级别。
        /// </summary>
        public static void BindCapacityCategory(ref TreeView tree, CreateTreeNode node, bool expandAll)
        {
            // int.MaxValue loads every level. It cannot overflow below, since it is only ever
            // decremented.
            int depth = expandAll ? int.MaxValue : 2;
            DataTable dt = Query("SELECT CaCaId Id, RTRIM(CaCaName) Name, PaCaId PaId, RTRIM(WcCode) WcCode FROM dbo.CapacityCategory");
            Rebind(tree, node, delegate(TreeNodeCollection nodes)
            {
                // A node above level 0 is a work centre or a category, and its categories are
                // reloaded for the WcCode held in its Tag. A work-centre node has Node_Value 0, so
                // it gets the categories with PaCaId 0. The root, or a null node, rebuilds the
                // work-centre layer.
                if (node != null && node.Level > 0)
                {
                    AddChildren(nodes, dt, WcFilter(node.Tag) + " AND ", node.Node_Value, node.Tag, 8, depth);
                    return;
                }
                if (node == null)
                {
                    CreateTreeNode root = NewNode("产能类别", 0, null, 0);
                    nodes.Add(root);
                    // Rebinding the local collection puts the work centres under the new root
                    // instead of at the top.
                    nodes = root.Nodes;
                }
                foreach (DataRow wc in Query("SELECT RTRIM(WcCode) WcCode, RTRIM(WcName) WcName FROM dbo.WorkCentre ORDER BY WcCode").Rows)
                {
                    CreateTreeNode wcNode = NewNode(wc["WcName"], 0, wc["WcCode"].ToString(), 2);
                    nodes.Add(wcNode);
                    // depth - 1 counts the work-centre level. With depth 2, each work centre gets
                    // only its top categories, and expanding it reloads two levels.
                    AddChildren(wcNode.Nodes, dt, WcFilter(wcNode.Tag) + " AND ", wcNode.Node_Value, wcNode.Tag, 8, depth - 1);
                }
            });
        }

        private static string WcFilter(object wcCode)
        {
            // This is a DataTable.Select expression, and doubled quotes keep a code containing a
            // quote valid. A null code gives WcCode = ''.
            return "WcCode = '" + Convert.ToString(wcCode).Replace("'", "''") + "'";
        }

        /// <summary>
        /// 0 级为工作中心（Node_Value = Tag = WcCode），1 级为 itemSql 的行（Id、Name、WcCode 列；Node_Value = Id）
        /// </summary>
        private static void BindUnderWorkCentre(TreeView tree, CreateTreeNode node, string itemSql, int image)
        {
            // The item query runs once per call, and its rows are split by work centre in memory.
            DataTable items = Query(itemSql);
            Rebind(tree, node, delegate(TreeNodeCollection nodes)
            {
                if (node != null)
                {
                    // Only work-centre nodes reload. Item nodes have no children, so expanding
                    // them changes nothing.
                    if (node.Level == 0) AddItems(nodes, items, node.Node_Value, image);
                    return;
                }
                foreach (DataRow wc in Query("SELECT RTRIM(WcCode) WcCode, RTRIM(WcName) WcName FROM dbo.WorkCentre ORDER BY WcCode").Rows)
                {
                    // Here Node_Value is the WcCode itself, unlike the capacity-category tree,
                    // where work-centre nodes carry 0.
                    CreateTreeNode wcNode = NewNode(wc["WcName"], wc["WcCode"], wc["WcCode"].ToString(), 2);
                    nodes.Add(wcNode);
                    AddItems(wcNode.Nodes, items, wcNode.Node_Value, image);
                }
            });
        }

        private static void AddItems(TreeNodeCollection nodes, DataTable items, string wcCode, int image)
        {
            // Items are matched by WcCode and ordered by Id, and each is tagged with its work
            // centre's code.
            foreach (DataRow row in items.Select(WcFilter(wcCode), "Id"))
                nodes.Add(NewNode(row["Name"], row["Id"], wcCode, image));
        }

        /// <summary>
        /// 产能角色树：工作中心 / CapacityRole（Node_Value = CrId）
        /// </summary>
        public static void BindCapacityRole(ref TreeView tree, CreateTreeNode node)
        {
            // Capacity roles use image 10, while technics and workstages both use image 9.
            BindUnderWorkCentre(tree, node, "SELECT CrId Id, RTRIM(CrName) Name, RTRIM(WcCode) WcCode FROM dbo.CapacityRole", 10);
        }

        /// <summary>
        /// 工艺树：工作中心 / Technics（Node_Value = TeId）
        /// </summary>
        public static void BindTechnics(ref TreeView tree, CreateTreeNode node)
        {
            BindUnderWorkCentre(tree, node, "SELECT TeId Id, RTRIM(TeName) Name, RTRIM(WcCode) WcCode FROM dbo.Technics", 9);
        }

        /// <summary>
        /// 工序树：工作中心 / Workstage（Node_Value = WsId）
        /// </summary>
        public static void BindWorkstage(ref TreeView tree, CreateTreeNode node)
        {
            BindUnderWorkCentre(tree, node, "SELECT WsId Id, RTRIM(WsName) Name, RTRIM(WcCode) WcCode FROM dbo.Workstage", 9);
        }

        #endregion
    }
}
