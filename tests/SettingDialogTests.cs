/*
 * Exercises the settings dialog through its non-public controls, reached by reflection. OK must
 * copy each field into the session's settings. A non-number interval must stop the save partway
 * and be written to the console. Reset must show default values, the phone preview must update at
 * once, and texts must come from CT.Current.
 */
using Obsalin;
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class SettingDialogTests
{
    /// <summary>
    /// Walks from the form's own type up through its base types, so a field declared on a base
    /// class, such as btnOK on UIEditForm, is found too; throws MissingFieldException when no type
    /// declares the name.
    /// </summary>
    private static T Get<T>(Form form, string name)
    {
        for (var type = form.GetType(); type != null; type = type.BaseType)
        {
            var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null) return (T)field.GetValue(form);
        }
        throw new MissingFieldException(name);
    }

    private static string Text(Form form, string name) => Get<Control>(form, name).Text;

    private static void SetText(Form form, string name, string text) => Get<Control>(form, name).Text = text;

    /// <summary>
    /// Showing the form raises Load, which fills the controls from the session; without Show the
    /// tests would read empty controls.
    /// </summary>
    private static FrmBizooRoSetting Open(AppSession session)
    {
        var form = new FrmBizooRoSetting(session);
        form.Show();
        return form;
    }

    private static AppSession NewSession() => new("AB1", "Shop", new AppSettings());

    [Fact]
    public void OkSavesEveryFieldAndAReopenedDialogShowsThePassword()
    {
        var session = NewSession();
        var before = session.LastUpdate;
        using (var form = Open(session))
        {
            SetText(form, "Username", "user");
            SetText(form, "Password", "pa55");
            // An empty interval box is expected to be saved as 1, and the trailing semicolon of
            // the URL list is dropped.
            SetText(form, "IntervalListMin", "");
            SetText(form, "IntervalDetailMax", "9");
            SetText(form, "FilterUrls", "a.example;b.example;");
            Get<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
            // Ticking the box changes the settings at once, before OK is pressed.
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
            Get<Button>(form, "btnOK").PerformClick();
        }

        Assert.Equal("user", session.Cfg.Username);
        // The stored password is encrypted, so it differs from the typed text; the reopened dialog
        // must decrypt it back to pa55.
        Assert.NotEqual("pa55", session.Cfg.Password);
        Assert.Equal(1, session.Cfg.IntervalListMin);
        Assert.Equal(9, session.Cfg.IntervalDetailMax);
        Assert.Equal("a.example;b.example", session.Cfg.FilterUrls);
        Assert.NotEqual(before, session.LastUpdate);
        using var reopened = Open(session);
        Assert.Equal("pa55", Text(reopened, "Password"));
    }

    [Fact]
    public void ANonNumberIntervalIsReportedAndEarlierFieldsStaySaved()
    {
        var session = NewSession();
        var before = session.LastUpdate;
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            using var form = Open(session);
            SetText(form, "IntervalListMax", "7");
            SetText(form, "IntervalDetailMin", "soon");
            Get<Button>(form, "btnOK").PerformClick();
        }
        finally
        {
            // Restored in finally so that a failing step does not leave later tests writing into
            // this writer.
            Console.SetOut(console);
        }

        Assert.NotEqual("", output.ToString());
        // The field before the bad one keeps what was typed, the bad one keeps its default of 1,
        // and LastUpdate is unchanged, so saving stops at the failing field.
        Assert.Equal(7, session.Cfg.IntervalListMax);
        Assert.Equal(1, session.Cfg.IntervalDetailMin);
        Assert.Equal(before, session.LastUpdate);
    }

    [Fact]
    public void ResetShowsANewAppSettings()
    {
        using var form = Open(NewSession());
        SetText(form, "Username", "user");
        SetText(form, "IntervalNextPageMax", "30");
        Get<Button>(form, "BtnReset").PerformClick();

        Assert.Equal("", Text(form, "Username"));
        Assert.Equal("5", Text(form, "IntervalNextPageMax"));
    }

    [Fact]
    public void PreviewPutsTheCountryCodeBeforeEachInitial()
    {
        var session = NewSession();
        using var form = Open(session);
        var phoneFormat = Get<ComboBox>(form, "PhoneFormat");
        phoneFormat.SelectedIndex = phoneFormat.FindStringExact("Spain (+34)");
        SetText(form, "FilterPhoneInitial", "+6，7");

        // With +34 chosen, the leading plus of +6 is dropped from the stored text, and each
        // initial shows as +34, the digit and a space, then a full-width semicolon before the CT
        // text.
        Assert.Equal("+346 ，+347 ；" + CT.Current.PhoneInitial, Text(form, "FilterPhoneInitialInfo"));
        Assert.Equal("6，7", session.Cfg.FilterPhoneInitial);
        Assert.Equal("Spain (+34)", session.Cfg.PhoneFormat);
    }

    [Fact]
    public void TextsComeFromCTCurrent()
    {
        var english = CT.Current;
        CT.Current = new CT { Options = "Optiuni", GetList = "Lista", GetDetail = "Detalii" };
        try
        {
            using var form = Open(NewSession());
            Assert.Contains(form, App.TranslateForms);
            Assert.Equal("Optiuni", form.Text);
            Assert.Equal("Lista", Text(form, "LblIntervalList"));
            Assert.Equal("Detalii", Text(form, "LblIntervalDetail"));
        }
        finally
        {
            CT.Current = english;
        }
    }
}
