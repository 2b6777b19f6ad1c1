/*
 * Checks the current row of a binding manager against the schema of its DataTable, setting an
 * error message on each bound control through an ErrorProvider. It reports a blank value in a
 * non-null column or an over-long string, and returns false if any binding failed.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace EvveRen.Common
{
    /// <summary>
    /// 控件设置
    /// </summary>
    public class ControlSetting
    {
        /// <summary>
        /// 检查当前记录中绑定到控件的列（不允许为空、MaxLength），错误显示在 errorProvider 上
        /// </summary>
        public static bool isInputValueValidated(BindingManagerBase current, ErrorProvider errorProvider)
        {
            // An empty binding manager, or a current item that is not a DataRowView, counts as
            // valid and nothing is flagged.
            if (current == null || current.Count == 0) return true;
            DataRowView row = current.Current as DataRowView;
            if (row == null) return true;
            bool valid = true;
            foreach (Binding binding in current.Bindings)
            {
                DataColumn col = row.Row.Table.Columns[binding.BindingMemberInfo.BindingField];
                if (col == null) continue;
                object value = row[col.ColumnName];
                string error = string.Empty;
                // The MaxLength check runs only when the non-null check passes, so a control shows
                // at most one message.
                if (!col.AllowDBNull && (value == DBNull.Value || value.ToString().Trim() == string.Empty))
                    error = "‘" + col.Caption + "’不允许为空！";
                else if (col.DataType == typeof(string) && col.MaxLength > 0 && value.ToString().Length > col.MaxLength)
                    error = "无法设置列‘" + col.Caption + "’。此值违反了此列的 MaxLength 限制。";
                // An empty message clears earlier errors, so every binding is visited rather than
                // stopping at the first failure.
                errorProvider.SetError(binding.Control, error);
                if (error != string.Empty) valid = false;
            }
            return valid;
        }
    }
}
