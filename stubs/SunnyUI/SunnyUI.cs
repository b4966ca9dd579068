// Stand-in for the SunnyUI control library, which no registry here serves: only the members the
// program calls, each control simply the WinForms control it stands for.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }

    /// <summary>
    /// A dialog with OK and Cancel buttons at its bottom that close it with their DialogResult.
    /// </summary>
    public class UIEditForm : Form
    {
        protected Button btnOK;
        protected Button btnCancel;

        public UIEditForm()
        {
            btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(6) };
            bottom.Controls.Add(btnOK);
            bottom.Controls.Add(btnCancel);
            Controls.Add(bottom);
        }

        /// <summary>
        /// Shows the text in an error tip over the form for a few seconds.
        /// </summary>
        public void ShowErrorTip(string text)
        {
            new ToolTip { ToolTipIcon = ToolTipIcon.Error }.Show(text, this, 10, 10, 3000);
        }
    }

    /// <summary>
    /// Holds the one instance of a config class, made on first use.
    /// </summary>
    public class BaseConfig<TConfig> where TConfig : BaseConfig<TConfig>, new()
    {
        private static TConfig current;

        public static TConfig Current => current ?? (current = new TConfig());
    }
}
