/*
 * Stores the adapter's clear-before-fill setting, which starts as true; here the property only
 * stores and returns it.
 */
namespace EvveRen.Base.DataSet.Ds_BaseTableAdapters
{
    /// <summary>
    /// 工艺卡表适配器 (CraftCard)
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CraftCardTableAdapter : System.ComponentModel.Component
    {
        private bool _clearBeforeFill = true;

        public bool ClearBeforeFill
        {
            get { return _clearBeforeFill; }
            set { _clearBeforeFill = value; }
        }
    }
}
