using Sunny.UI;
using System.Windows.Forms;

namespace Obsalin;

partial class FrmBizooRoSetting
{
    private void InitializeComponent()
    {
        Tab1 = new UITabControl { Dock = DockStyle.Fill };
        TabOptions = new TabPage();
        TabFilters = new TabPage();
        LblLogin = new UILabel { Location = new(20, 15), Size = new(300, 23) };
        LblUsername = new UILabel { Location = new(40, 48), Size = new(100, 23) };
        Username = new UITextBox { Location = new(150, 45), Size = new(250, 23) };
        LblPassword = new UILabel { Location = new(40, 83), Size = new(100, 23) };
        Password = new UITextBox { Location = new(150, 80), Size = new(250, 23), PasswordChar = '*' };
        LblOptions = new UILabel { Location = new(20, 120), Size = new(300, 23) };
        IsSaveOnlyHasPhone = new UICheckBox { Location = new(40, 148), Size = new(450, 23) };
        LblInterval = new UILabel { Location = new(20, 185), Size = new(300, 23) };
        LblIntervalList = new UILabel { Location = new(40, 218), Size = new(100, 23) };
        IntervalListMin = new UITextBox { Location = new(150, 215), Size = new(60, 23) };
        LblDash1 = new UILabel { Location = new(215, 218), Size = new(15, 23), Text = "-" };
        IntervalListMax = new UITextBox { Location = new(235, 215), Size = new(60, 23) };
        LblSecond1 = new UILabel { Location = new(305, 218), Size = new(100, 23) };
        LblIntervalNextPage = new UILabel { Location = new(40, 253), Size = new(100, 23) };
        IntervalNextPageMin = new UITextBox { Location = new(150, 250), Size = new(60, 23) };
        LblDash2 = new UILabel { Location = new(215, 253), Size = new(15, 23), Text = "-" };
        IntervalNextPageMax = new UITextBox { Location = new(235, 250), Size = new(60, 23) };
        LblSecond2 = new UILabel { Location = new(305, 253), Size = new(100, 23) };
        LblIntervalDetail = new UILabel { Location = new(40, 288), Size = new(100, 23) };
        IntervalDetailMin = new UITextBox { Location = new(150, 285), Size = new(60, 23) };
        LblDash3 = new UILabel { Location = new(215, 288), Size = new(15, 23), Text = "-" };
        IntervalDetailMax = new UITextBox { Location = new(235, 285), Size = new(60, 23) };
        LblSecond3 = new UILabel { Location = new(305, 288), Size = new(100, 23) };
        BtnReset = new UISymbolButton { Location = new(150, 325), Size = new(145, 30) };
        LblPhoneFormat = new UILabel { Location = new(20, 18), Size = new(120, 23), Text = "Phone format" };
        PhoneFormat = new UIComboBox { Location = new(150, 15), Size = new(250, 23), DropDownStyle = ComboBoxStyle.DropDownList };
        PhoneFormat.Items.AddRange(new object[] { "Romania (+40)", "Spain (+34)", "Poland (+48)", "Bulgaria (+359)", "Portugal (+351)" });
        LblFilterPhoneInitial = new UILabel { Location = new(20, 53), Size = new(120, 23), Text = "Phone initial" };
        FilterPhoneInitial = new UITextBox { Location = new(150, 50), Size = new(370, 23) };
        FilterPhoneInitialInfo = new UILabel { Location = new(150, 78), Size = new(370, 40) };
        LblFilterUrls = new UILabel { Location = new(20, 125), Size = new(370, 23) };
        FilterUrls = new UITextBox { Location = new(20, 150), Size = new(500, 190), Multiline = true, ScrollBars = ScrollBars.Vertical };

        TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password, LblOptions, IsSaveOnlyHasPhone, LblInterval,
            LblIntervalList, IntervalListMin, LblDash1, IntervalListMax, LblSecond1, LblIntervalNextPage, IntervalNextPageMin, LblDash2, IntervalNextPageMax, LblSecond2,
            LblIntervalDetail, IntervalDetailMin, LblDash3, IntervalDetailMax, LblSecond3, BtnReset });
        TabFilters.Controls.AddRange(new Control[] { LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo, LblFilterUrls, FilterUrls });
        Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });
        Controls.Add(Tab1);
        Tab1.BringToFront();
        ClientSize = new(560, 440);

        Load += FrmBizooRoSetting_Load;
        PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
        FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
        IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
        BtnReset.Click += BtnReset_Click;
        btnOK.Click += btnOK_Click;
    }
}
