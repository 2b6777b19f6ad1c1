using System.Drawing;
using System.Resources;

namespace EvveRen.ManuManage
{
    /// <summary>
    /// Resource.resx（子窗体图标 Subwindow）
    /// </summary>
    internal static class Resource
    {
        internal static Icon Subwindow
        {
            get { return (Icon)new ResourceManager("EvveRen.ManuManage.Resource", typeof(Resource).Assembly).GetObject("Subwindow"); }
        }
    }
}
