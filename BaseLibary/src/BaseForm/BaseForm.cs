using System.ComponentModel;
using System.Reflection;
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

        // Closing a form validates only the control that has the focus, as on .NET (Mono would validate every control,
        // so a dialog whose OK has already written its row back re-checks that row and cannot close).
        public override bool ValidateChildren()
        {
            Control active = ActiveControl;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
                active = ((ContainerControl)active).ActiveControl;
            MethodInfo onValidating = typeof(Control).GetMethod("OnValidating", BindingFlags.NonPublic | BindingFlags.Instance);
            for (Control c = active; c != null && c != this; c = c.Parent)
            {
                CancelEventArgs e = new CancelEventArgs();
                onValidating.Invoke(c, new object[] { e });
                if (e.Cancel) return false;
            }
            return true;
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
