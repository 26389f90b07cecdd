// Stand-in for the SunnyUI control library (not served by the package registry here): plain
// WinForms controls under the names and members that the plug-in uses.
using System;
using System.Linq;
using System.Windows.Forms;
using Obsalin;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        /// <summary>Set by a test to take the dialog's message instead of showing it.</summary>
        public static Action<string> DialogShown;

        public void ShowWarningDialog(string message, bool showMask)
        {
            if (DialogShown != null) DialogShown(message);
            else MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>A dialog with OK and Cancel buttons at its foot.</summary>
    public class UIEditForm : UIForm
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };

        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var foot = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            foot.Controls.Add(btnCancel);
            foot.Controls.Add(btnOK);
            Controls.Add(foot);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterParent;
        }
    }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label
    {
        public UILabel() { AutoSize = true; }
    }

    public class UISymbolButton : Button
    {
        public UISymbolButton() { AutoSize = true; }
    }

    public class UICheckBox : CheckBox
    {
        public UICheckBox() { AutoSize = true; }
    }

    public class UIComboBox : ComboBox { }

    /// <summary>A tree of check boxes whose text is the checked nodes' texts, empty when none is checked.</summary>
    public class UIComboTreeView : TreeView
    {
        public UIComboTreeView() { CheckBoxes = true; }

        public override string Text
        {
            get { return string.Join("; ", Nodes.Descendants().Where(n => n.Checked).Select(n => n.Text)); }
            set { }
        }
    }
}
