/*
 * Defines a tree node, derived from EditBaseFormTreeNode, that holds a level id, parent code,
 * class code, data value and search flag alongside its display text. Each property reads and
 * writes its own backing field, and only Node_Text also touches inherited state.
 */
using BaseLibary.BaseForm;
namespace EvveRen.Comp
{
    class NodeCodeTyMaterial : EditBaseFormTreeNode
    {
        /// <summary>
        /// Has no initializer, so Node_Value returns null until it is set, while the other string
        /// fields start empty.
        /// </summary>
        private string _DataValue;
        /// <summary>
        /// 节点Level Id
        /// </summary>
        private string _strlevelId = "";
        private string _DisplayText = "";
        private string _Note_ParentCd = "";
        private string _MatClassCd = "";
        private bool _IsSearch = false;

        public NodeCodeTyMaterial():base()
	    {
		}

        public string Node_LevelId
        {
            set { _strlevelId = value; }
            get { return _strlevelId; }
        }
        /// <summary>
        /// 获得或设置  是否搜索
        /// </summary>
        public bool Node_IsSearch
        {
            set { _IsSearch = value; }
            get { return _IsSearch; }
        }
        /// <summary>
        /// Node展示文本
        /// </summary>
        public string Node_Text
        {
            set 
            { 
                _DisplayText = value;
                // Copies the value into the inherited Text as well, so both stay in step.
                // Assigning Text directly leaves _DisplayText unchanged, and Node_Text would then
                // return the older value.
                this.Text = value;
            }
            get { return _DisplayText; }
        }

        public string Node_ClassCd
        {
            set { _MatClassCd = value; }
            get { return _MatClassCd; }
        }
       
        public string Note_ParentCd
        {
            set { _Note_ParentCd = value; }
            get { return _Note_ParentCd; }
        }

        /// <summary>
        /// 节点Value
        /// </summary>
        public string Node_Value
        {
            set { _DataValue = value; }
            get { return _DataValue; }
        }
    }
}
