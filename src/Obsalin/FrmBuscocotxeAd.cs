/*
 * One account's search form: holds the run's state, shows whether it is processing and its counters,
 * and opens the settings dialog on that state.
 */
using Obsalin.Shared;
using System.Windows.Forms;

namespace Obsalin;

public class FrmBuscocotxeAd : Form
{
    public readonly Account Account;
    public readonly dynamic FrmMenu;
    /// <summary>
    /// Built in the constructor from the account's code and name with default settings; the Options
    /// dialog edits this same object.
    /// </summary>
    public AppSession Session;

    private readonly Label LblStatus = new() { Location = new(20, 20), Size = new(440, 23) };
    private readonly Button BtnOptions = new() { Location = new(20, 55), Size = new(120, 30) };

    public FrmBuscocotxeAd(Account account, dynamic frmMenu)
    {
        Account = account;
        FrmMenu = frmMenu;
        Session = new AppSession(account.Code, account.Name, new AppSettings());
        BtnOptions.Text = CT.Current.Options;
        BtnOptions.Click += (sender, e) =>
        {
            // Modal on this form and disposed when closed; its changes are already in Session by
            // then.
            using var frm = new FrmBizooRoSetting(Session);
            frm.ShowDialog(this);
        };
        Controls.AddRange(new Control[] { LblStatus, BtnOptions });
        ShowStatus();
    }

    public void Start()
    {
        Session.IsProcessing = true;
        ShowStatus();
    }

    /// <summary>
    /// Clears only the three counters; IsProcessing stays as it is.
    /// </summary>
    public void ResetCount()
    {
        Session.JmlInsert = 0;
        Session.JmlUpdate = 0;
        Session.JmlIgnored = 0;
        ShowStatus();
    }

    /// <summary>
    /// Called after each change this form makes to Session, because the label does not follow the
    /// session by itself.
    /// </summary>
    private void ShowStatus() =>
        LblStatus.Text = $"Processing: {Session.IsProcessing}   Insert: {Session.JmlInsert}   Update: {Session.JmlUpdate}   Ignored: {Session.JmlIgnored}";
}
