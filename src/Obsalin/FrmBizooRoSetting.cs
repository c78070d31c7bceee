/*
 * A settings dialog that shows and edits the AppSettings held in Session.Cfg: login, whether only
 * records with a phone are saved, phone format and prefix filter, three min/max wait intervals in
 * seconds, and blocked URLs. On load, SetCfg fills the controls from Session.Cfg, then SdhInit is
 * set and the phone-prefix preview is built. The phone-format, prefix and checkbox handlers write
 * to Session.Cfg as soon as they run. btnOK_Click copies every field back and stamps
 * Session.LastUpdate. Reset fills the controls from a new AppSettings without writing Session.Cfg
 * itself.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Obsalin;

public partial class FrmBizooRoSetting : UIEditForm
{
    /// <summary>
    /// Shared session whose Cfg this form reads on load and writes in its event handlers.
    /// </summary>
    private AppSession Session;

    /// <summary>
    /// Stays false while Load runs SetCfg, so prefix and format changes made then do not rebuild
    /// the preview or rewrite Session.Cfg.FilterPhoneInitial before every control holds its value.
    /// </summary>
    private bool SdhInit = false;

    private IContainer components = null;

    private UITabControl Tab1;

    private TabPage TabOptions;

    private TabPage TabFilters;

    private UITextBox FilterUrls;

    private UILabel LblFilterUrls;

    private UILabel LblSecond1;

    private UITextBox IntervalListMin;

    private UILabel LblIntervalList;

    private UILabel LblDash1;

    private UITextBox IntervalListMax;

    private UILabel LblDash2;

    private UITextBox IntervalNextPageMax;

    private UILabel LblSecond2;

    private UITextBox IntervalNextPageMin;

    private UILabel LblIntervalNextPage;

    private UILabel LblDash3;

    private UITextBox IntervalDetailMax;

    private UILabel LblSecond3;

    private UITextBox IntervalDetailMin;

    private UILabel LblIntervalDetail;

    private UISymbolButton BtnReset;

    private UITextBox Password;

    private UILabel LblPassword;

    private UITextBox Username;

    private UILabel LblUsername;

    private UILabel LblLogin;

    private UILabel LblInterval;

    private UILabel LblOptions;

    private UICheckBox IsSaveOnlyHasPhone;

    private UILabel FilterPhoneInitialInfo;

    private UITextBox FilterPhoneInitial;

    private UILabel LblPhoneFormat;

    private UILabel LblFilterPhoneInitial;

    private UIComboBox PhoneFormat;

    public FrmBizooRoSetting(AppSession session)
    {
        InitializeComponent();
        Session = session;
        // Tab pages take the form's back color so they match the dialog.
        TabOptions.BackColor = BackColor;
        TabFilters.BackColor = BackColor;
        //当你的窗口继承于UIFrom窗口时
        //可以在构造函数或者onload函数更新
        #region 多语言更新
        App.TranslateForms.Add(this);

        // After adding itself to App.TranslateForms, the form applies the current language at
        // once.
        TranslateForm();
        #endregion
    }

    private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
    {
        Session.Cfg.PhoneFormat = PhoneFormat.Text;
        if (SdhInit)
        {
            SetFilterPhoneInitial();
        }
    }

    private void FrmBizooRoSetting_Load(object sender, EventArgs e)
    {
        // SetCfg must run before SdhInit becomes true; the explicit SetFilterPhoneInitial call
        // then builds the preview once from the loaded values.
        SetCfg(Session.Cfg);
        SdhInit = true;
        SetFilterPhoneInitial();
    }

    private void BtnReset_Click(object sender, EventArgs e)
    {
        AppSettings cfg = new AppSettings();
        // Only the controls get the defaults; Session.Cfg keeps its values until the user
        // confirms.
        SetCfg(cfg);
    }

    private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
    {
        Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // The step marker n (0, 2, 3) is written into the log message, showing which stage the
        // exception came from.
        int n = 0;
        try
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
            n = 2;
            // Each empty interval box is set to "1" before conversion, so a blank field saves as 1
            // second.
            if (IntervalListMin.Text == "")
            {
                IntervalListMin.Text = "1";
            }

            if (IntervalListMax.Text == "")
            {
                IntervalListMax.Text = "1";
            }

            if (IntervalNextPageMin.Text == "")
            {
                IntervalNextPageMin.Text = "1";
            }

            if (IntervalNextPageMax.Text == "")
            {
                IntervalNextPageMax.Text = "1";
            }

            if (IntervalDetailMin.Text == "")
            {
                IntervalDetailMin.Text = "1";
            }

            if (IntervalDetailMax.Text == "")
            {
                IntervalDetailMax.Text = "1";
            }

            // One trailing ";" is removed from the URL list, so "a;b;" is saved as "a;b".
            if (StringHelper.Right(FilterUrls.Text, 1) == ";")
            {
                FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);
            }

            // If a box holds non-numeric text such as "abc", Convert.ToInt32 throws here: fields
            // assigned before that line are already saved, later ones and LastUpdate are not, and
            // the error is only logged.
            n = 3;
            Session.Cfg.Username = Username.Text;
            // The password is stored encrypted; SetCfg decrypts it with the matching DecryptRSA
            // call.
            Session.Cfg.Password = Password.Text.EncryptRSA("");
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
            Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
            Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
            Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
            Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
            Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
            Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
            Session.Cfg.FilterUrls = FilterUrls.Text;
            // LastUpdate is set last, so it changes only when every assignment above has
            // succeeded.
            Session.LastUpdate = DateTime.UtcNow;
        }
        catch (Exception ex)
        {
            App.Debug(string.Format("窗口设置参数，捕获到“{0}”异常；异常信息：{1} ！", n, ex.Message), "异常");
        }
    }

    private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
    {
        if (SdhInit)
        {
            SetFilterPhoneInitial();
        }
    }

    public void SetCfg(AppSettings cfg)
    {
        Username.Text = cfg.Username;
        // The password box is cleared first, so an empty stored password leaves it blank instead
        // of keeping an earlier value.
        Password.Text = "";
        FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
        // If cfg.PhoneFormat matches no item exactly, FindStringExact gives -1 and the selection
        // is cleared.
        PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
        if (!string.IsNullOrEmpty(cfg.Password))
        {
            Password.Text = cfg.Password.DecryptRSA("");
        }

        IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
        IntervalListMin.Text = cfg.IntervalListMin.ToString();
        IntervalListMax.Text = cfg.IntervalListMax.ToString();
        IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
        IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
        IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
        IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
        FilterUrls.Text = cfg.FilterUrls;
    }

    public void TranslateForm()
    {
        Text = CT.Current.Options;
        TabOptions.Text = CT.Current.Options;
        TabFilters.Text = CT.Current.Filters;
        LblLogin.Text = CT.Current.Login;
        LblUsername.Text = CT.Current.Username;
        LblPassword.Text = CT.Current.Password;
        LblOptions.Text = CT.Current.Options;
        IsSaveOnlyHasPhone.Text = CT.Current.IsSaveOnlyHasPhone;
        LblInterval.Text = CT.Current.Interval;
        LblIntervalList.Text = CT.Current.GetList;
        LblIntervalNextPage.Text = CT.Current.NextPage;
        LblIntervalDetail.Text = CT.Current.GetDetail;
        LblSecond1.Text = CT.Current.Seconds;
        LblSecond2.Text = CT.Current.Seconds;
        LblSecond3.Text = CT.Current.Seconds;
        LblFilterUrls.Text = CT.Current.FilterBlockedUrls;
        BtnReset.Text = CT.Current.ResetDefault;
    }

    /// <summary>
    /// Strips "+" from the prefix box and saves it to Session.Cfg, then shows each
    /// full-width-comma-separated prefix preceded by the text GetBetween returns for the phone
    /// format's parentheses.
    /// </summary>
    public void SetFilterPhoneInitial()
    {
        string text = "";
        try
        {
            // Because this assignment changes the text, it can raise TextChanged again; on that
            // pass no "+" is left, so nothing changes.
            FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("+", "");
            Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
            // If either the format or the prefix is empty, text stays "" and the label shows only
            // "；" followed by the translated hint.
            if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
            {
                string countryCode = StringHelper.GetBetween(PhoneFormat.Text, "(", ")");
                if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    string[] array = FilterPhoneInitial.Text.Split(new string[1] { "，" }, StringSplitOptions.None);
                    List<string> list = new List<string>();
                    for (int i = 0; i < array.Length; i += 1)
                    {
                        // Worked example: if GetBetween returns "40" and the box holds "7，2", the
                        // list holds "407 " and "402 ", and they are joined as "407 ，402 ".
                        list.Add(countryCode + array[i] + " ");
                    }

                    text = string.Join("，", list);
                }
            }
        }
        catch (Exception ex)
        {
            App.Debug("" + ex.Message, "ﰴﰃﰃﰞﰃ");
        }

        // The label is updated after the try block, so it is still refreshed when an exception was
        // logged.
        FilterPhoneInitialInfo.Text = text + "；" + CT.Current.PhoneInitial;
    }

    /// <summary>
    /// Releases the designer components container before the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
