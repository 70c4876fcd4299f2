// Stand-in for the SunnyUI control library (Sunny.UI): thin WinForms subclasses with only the
// members this plug-in calls.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITextBox : TextBox { }

    public class UILabel : Label
    {
        public UILabel() { AutoSize = true; }
    }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox
    {
        public UICheckBox() { AutoSize = true; }
    }

    public class UIComboBox : ComboBox { }

    public class UITabControl : TabControl { }

    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; } = new T();
    }

    /// <summary>A dialog with OK and Cancel buttons along its bottom edge.</summary>
    public class UIEditForm : Form
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel };

        public UIEditForm()
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(bar);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }
}
