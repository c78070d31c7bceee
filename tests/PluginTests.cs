/*
 * Drives AppPlugin only through IPlugin2, as a host would, and checks the search form it holds.
 * Start sets the session processing, ResetCount zeroes all three counters, and Stop disposes that
 * form.
 */
using Obsalin;
using Obsalin.Shared;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

public class PluginTests
{
    [Fact]
    public async Task HostJobsReachTheSearchForm()
    {
        IPlugin2 host = new AppPlugin(new Account { Code = "AB1", Id = "42", Name = "Shop" }, new Form());
        var plugin = (AppPlugin)host;

        Assert.StartsWith("AB1", host.Name());
        Assert.EndsWith("42", host.Name());
        // With code AB1 and id 42, a length of 6 leaves exactly one character between them: 3 + 1
        // + 2 = 6.
        Assert.Equal(6, host.Name().Length);
        Assert.Contains(plugin.FrmPlugin, host.PluginForm().Controls.Cast<Control>());

        await host.Start();
        Assert.True(plugin.FrmPlugin.Session.IsProcessing);

        plugin.FrmPlugin.Session.JmlInsert = 5;
        plugin.FrmPlugin.Session.JmlUpdate = 4;
        plugin.FrmPlugin.Session.JmlIgnored = 3;
        host.ResetCount();
        Assert.Equal((0, 0, 0), (plugin.FrmPlugin.Session.JmlInsert, plugin.FrmPlugin.Session.JmlUpdate, plugin.FrmPlugin.Session.JmlIgnored));

        host.PluginForm().Show();
        host.Stop();
        Assert.True(plugin.FrmPlugin.IsDisposed);
        host.PluginForm().Dispose();
    }
}
