using System.ComponentModel;
using System.Windows.Forms;

namespace BaseLibary.BaseForm
{
    public class BaseForm : Form
    {
        private static readonly DAL.FormDalTool dalTool = new DAL.FormDalTool();

        // Every form reaches the data helper as an inherited member, with or without "this.".
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DAL.FormDalTool FormDalTool
        {
            get { return dalTool; }
        }

        // A modal dialog the form hides (Hide()) ends as cancelled; Mono would otherwise leave its owner disabled.
        protected override void SetVisibleCore(bool value)
        {
            if (!value && Modal && DialogResult == DialogResult.None)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            base.SetVisibleCore(value);
        }
    }

    public class LFSEventArgs : CancelEventArgs
    {
        private bool isOptSuccess;

        public bool IsOptSuccess
        {
            get { return isOptSuccess; }
            set { isOptSuccess = value; }
        }
    }

    public class EditBaseFormTreeNode : TreeNode
    {
        private string nodeValue = string.Empty;
        private string nodeText = string.Empty;

        public string Node_Value
        {
            get { return nodeValue; }
            set { nodeValue = value ?? string.Empty; }
        }

        // The displayed text follows Node_Text.
        public string Node_Text
        {
            get { return nodeText; }
            set { nodeText = value ?? string.Empty; Text = nodeText; }
        }
    }
}
