/*
 * Stand-in for the contract that the host program hands to its plug-ins; the host itself is not to
 * be had. It holds only what the plug-in uses.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin.Shared;

public interface IPlugin2
{
    string Name();
    Task Start();
    FrmTemplate PluginForm();
    void Stop();
    void ResetCount();
}

public class Account
{
    public string Code { get; set; }
    public string Id { get; set; }
    public string Name { get; set; }
}

/// <summary>
/// The host's window around a plug-in form: shows it inside itself and takes the account's code as
/// its title.
/// </summary>
public class FrmTemplate : Form
{
    public FrmTemplate(Account account, dynamic frmMenu, Form plugin)
    {
        Text = account.Code;
        plugin.TopLevel = false;
        plugin.FormBorderStyle = FormBorderStyle.None;
        plugin.Dock = DockStyle.Fill;
        Controls.Add(plugin);
        plugin.Show();
    }
}
