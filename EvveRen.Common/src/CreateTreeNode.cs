using System.Drawing;
using System.Windows.Forms;
using BaseLibary.BaseForm;

namespace EvveRen.Common
{
    /// <summary>
    /// 树节点（Node_Value 为数据库键值，新增未保存的节点为空串）
    /// </summary>
    public class CreateTreeNode : EditBaseFormTreeNode
    {
    }

    /// <summary>
    /// 公共资源
    /// </summary>
    public static class CommonSource
    {
        /// <summary>
        /// 树图标（0 根、2 工作中心、4、7 部门、8 产能类别、9 工艺/工序、10 产能角色；空白占位图）
        /// </summary>
        public static ImageList GetTreeImageList()
        {
            ImageList list = new ImageList();
            list.ColorDepth = ColorDepth.Depth32Bit;
            list.ImageSize = new Size(16, 16);
            for (int i = 0; i < 11; i++)
                list.Images.Add(new Bitmap(16, 16));
            return list;
        }
    }
}
