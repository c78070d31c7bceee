/*
 * Exposes one account's search form to the host through IPlugin2. The constructor builds the form
 * and a template window that wraps it. The other methods pass start, close and counter reset on to
 * that same form.
 */
using Obsalin.Shared;
using System.Threading.Tasks;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmBuscocotxeAd FrmPlugin;
        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {

            Account = account;
            FrmPlugin = new FrmBuscocotxeAd(account, frmMenu);
            // The template gets the already-built plugin form, so both must be created in this
            // order.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        /// <summary>
        /// SERT produces the separator between the account code and id.
        /// </summary>
        public string Name() => Account.Code + Module1.SERT("緌", 1777827293) + Account.Id;

        public async Task Start()
        {
            FrmPlugin.Start();
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }
}
