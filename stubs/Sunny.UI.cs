/*
 * Stand-in for the Sunny.UI control library (package SunnyUI), which no registry here serves: only the
 * types the settings dialog uses, each a plain Windows Forms control under that name.
 */
using System.Windows.Forms;

namespace Sunny.UI;

/// <summary>
/// An edit dialog: a bottom bar holding OK (the accept button) and Cancel.
/// </summary>
public class UIEditForm : Form
{
    protected Button btnOK = new() { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
    protected Button btnCancel = new() { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

    public UIEditForm()
    {
        var bar = new Panel { Dock = DockStyle.Bottom, Height = 40, Padding = new Padding(6) };
        bar.Controls.Add(btnOK);
        bar.Controls.Add(btnCancel);
        Controls.Add(bar);
        AcceptButton = btnOK;
        CancelButton = btnCancel;
        StartPosition = FormStartPosition.CenterParent;
    }
}

public class UITabControl : TabControl { }

public class UITextBox : TextBox { }

public class UILabel : Label { }

public class UISymbolButton : Button { }

public class UICheckBox : CheckBox { }

public class UIComboBox : ComboBox { }
