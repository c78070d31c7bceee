/*
 * Example host: does the host program's part, which is not to be had here. It makes the account from
 * the command line (code, id, name), a small menu form that it hands to the plug-in, and buttons that
 * call the plug-in's IPlugin2 members.
 */
using Obsalin;
using Obsalin.Shared;
using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        var account = new Account { Code = args[0], Id = args[1], Name = args[2] };
        var menu = new Form();
        var plugin = new AppPlugin(account, menu);
        menu.Text = plugin.Name();
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
        buttons.Controls.Add(MenuButton("Start", () => plugin.Start()));
        buttons.Controls.Add(MenuButton("Reset count", plugin.ResetCount));
        buttons.Controls.Add(MenuButton("Stop", plugin.Stop));
        menu.Controls.Add(buttons);
        menu.ClientSize = new(300, 50);
        var template = plugin.PluginForm();
        template.StartPosition = FormStartPosition.Manual;
        template.Width = 520;
        menu.Shown += (sender, e) =>
        {
            template.Location = new(menu.Left, menu.Bottom + 10);
            template.Show();
        };
        Application.Run(menu);
    }

    private static Button MenuButton(string text, Action click)
    {
        var button = new Button { Text = text, AutoSize = true };
        button.Click += (sender, e) => click();
        return button;
    }
}
