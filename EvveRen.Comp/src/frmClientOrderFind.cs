/*
 * A lookup dialog for finding client orders: Load fills the order type and auditor lookups, and
 * Search builds a WHERE clause from the audit state, order type, worksheet number and date range
 * and binds the query result to the grid. Confirm or a grid double-click copies the focused row's
 * OrderNo into the OrderNo property and hides the form. The caller reads OrderNo after the form is
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvveRen.Common;

namespace EvveRen.Comp
{
    public partial class frmClientOrderFind : FormFind
    {
        public frmClientOrderFind()
        {
            InitializeComponent();

        }

        private void frmClientOrderFind_Load(object sender, EventArgs e)
        {
            BindCmd();
            // isHide is set only by a GetData call that got past the date check, so on a first
            // load the grid stays empty until Search is pressed.
            if (isHide)
            {
                GetData();
            }
        }

        private void BindCmd()
        {
            // The NULL row gives the order type lookup a "clear" entry. Picking it leaves a null
            // value, so the order type filter is skipped.
            CommonOper.BindCmd(ref lue_OrderType , EvveRen.ManuManage.PMModules.DbConnectionString, " SELECT NULL DICode,'-----清除-----' DIText union  SELECT DICode,DIText FROM dbo.IDItems WHERE IDCode='1001'  ", "DICode", "DIText");

            // The grid's own order type and auditor editors map stored codes and UIDs to display
            // text; they have no clear row.
            CommonOper.BindCmd(ref lue_DOrderType, EvveRen.ManuManage.PMModules.DbConnectionString, 
                " select DICode,DIText from dbo.IDItems WHERE IDCode='1001'  "
                , "DICode", "DIText");

            CommonOper.BindCmd(ref lue_DAuditor, EvveRen.ManuManage.PMModules.DbConnectionString,
                " SELECT UID, UserAlias FROM dbo.UserInfo  "
                , "UID", "UserAlias");
        }
        

        private string _OrderNo = string.Empty;
        /// <summary>
        /// Empty until a row is confirmed; single quotes in it are doubled.
        /// </summary>
        public string OrderNo
        {
            get { return _OrderNo; }
            set { _OrderNo = value; }
        }

        private bool isHide = false;
        private void GetData()
        {

            // Without a worksheet number, both dates are required. With one, either date may be
            // blank, which is the only way the one-sided date branches below can be reached.
            if (txt_WsNo.Text.Trim() == string.Empty)
            {
                if (date_OrderDateB.Text == string.Empty)
                {
                    date_OrderDateB.ErrorText = "请完整填写时间范围来筛选数据！";
                    return;
                }
                if (date_OrderDateE.Text == string.Empty)
                {
                    date_OrderDateE.ErrorText = "请完整填写时间范围来筛选数据！";
                    return;
                }
            }
            else
            {
                date_OrderDateB.ErrorText = string.Empty;
                date_OrderDateE.ErrorText = string.Empty;
            }
            // Reached only once the date check has passed.
            isHide = true;
            string WStr = string.Empty;
            // Each filter ends in " AND ". If no radio item is selected, nothing is added here.
            switch (ConfirmState.SelectedIndex)
            {
                case 0:
                    WStr += " 1=1 AND ";
                    break;
                case 1:
                    WStr += " C.IsAudit =1 AND ";
                    break;
                case 2:
                    WStr += " C.IsAudit =0 AND ";
                    break;
            }
            if (lue_OrderType.EditValue != null && lue_OrderType.EditValue.ToString().Trim() != string.Empty)
            {
                WStr += " C.OrderType = '" + lue_OrderType.EditValue.ToString().Trim().Replace("'", "''") + "' AND ";
            }
            if (txt_WsNo.Text.Trim() != string.Empty)
            {
                WStr += " W.WsNo LIKE '%" + txt_WsNo.Text.ToString().Trim().Replace("'", "''") + "%' AND ";
            } 

            // datediff(day, OrderDate, X) counts whole days from OrderDate to X. For a begin date
            // of the 5th, an order on the 7th gives -2 <= 0 and is kept; for an end date of the
            // 10th, it gives 3 >= 0 and is kept.
            if (date_OrderDateB.Text.Trim() != string.Empty && date_OrderDateE.Text.Trim() != string.Empty)
            {
                WStr += " datediff(day,C.OrderDate,'" + date_OrderDateB.EditValue.ToString() + "') <=0 AND " +
                    "datediff(day,C.OrderDate,'" + date_OrderDateE.EditValue.ToString() + "')>=0 AND ";
            }
            else if (date_OrderDateB.Text.Trim() != string.Empty && date_OrderDateE.Text.Trim() == string.Empty)
            {
                WStr += " datediff(day,C.OrderDate,' " + date_OrderDateB.EditValue.ToString() + "') <=0 AND ";

            }
            else if (date_OrderDateB.Text.Trim() == string.Empty && date_OrderDateE.Text.Trim() != string.Empty)
            {
                WStr += " datediff(day,C.OrderDate,'" + date_OrderDateE.EditValue.ToString() + "') >=0 AND ";
            }

            if (WStr != string.Empty)
            {
                // Drops the last 4 characters, "AND " of the final filter. For example, " 1=1 AND
                // " becomes " 1=1 ".
                WStr = WStr.Remove(WStr.Length - 4);
                string SQL = string.Empty;
                // The LEFT JOIN to Worksheet can repeat an order once per worksheet, so DISTINCT
                // collapses those rows.
                SQL = "SELECT DISTINCT "
                            + "C.OrderId,RTRIM(C.OrderNo) OrderNo, C.OrderDate, C.OrderType, C.Accepter, "
                            + "C.ClientNo,C.ClientPO, C.Freight, C.Salesman, C.IsAudit,C.Auditor FROM dbo.ClientOrder C "
                            + "LEFT JOIN dbo.Worksheet W ON W.OrderNo=C.OrderNo WHERE "
                            + WStr + " ORDER BY OrderId DESC ";
                gridControl1.DataSource = FormDalTool.FillDataTable(SQL, EvveRen.ManuManage.PMModules.DbConnectionString);

            }
        }
        private void btn_Search_Click(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// With no focused row, nothing happens and the dialog stays open.
        /// </summary>
        private void btn_Confirm_Click(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedDataRow() != null)
            {
                OrderNo = gridView1.GetFocusedDataRow()["OrderNo"].ToString().Trim().Replace("'", "''");
                this.Hide();
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedDataRow() != null)
            {
                OrderNo = gridView1.GetFocusedDataRow()["OrderNo"].ToString().Trim().Replace("'", "''");
                this.Hide();
            }
        }
    }
}
