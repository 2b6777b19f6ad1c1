/*
 * FormFind subclass that only sets its window and header title.
 */
using EvveRen.Common;

namespace EvveRen.Comp
{
    /// <summary>
    /// 移转单查找（加工移转页面只创建，未使用）
    /// </summary>
    public class frmManuDisplaceFind : FormFind
    {
        public frmManuDisplaceFind()
        {
            this.Text = this.label1.Text = "移转单查找";
        }
    }
}
