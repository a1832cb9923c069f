using Obsalin.MudahMy.Entities.Settings;
using Sunny.UI;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmMudahMySetting : UIEditForm
    {
        private void InitializeComponent()
        {
            Tab1 = new UITabControl { Name = nameof(Tab1), Dock = DockStyle.Fill };
            TabOptions = new TabPage { Name = nameof(TabOptions) };
            TabFilters = new TabPage { Name = nameof(TabFilters) };
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            var o = TabOptions;
            LblLogin = Place(o, new UILabel(), nameof(LblLogin), 10, 10, 300);
            LblUsername = Place(o, new UILabel(), nameof(LblUsername), 20, 38, 120);
            Username = Place(o, new UITextBox(), nameof(Username), 150, 35, 220);
            LblPassword = Place(o, new UILabel(), nameof(LblPassword), 20, 68, 120);
            Password = Place(o, new UITextBox { PasswordChar = '*' }, nameof(Password), 150, 65, 220);

            LblOptions = Place(o, new UILabel(), nameof(LblOptions), 10, 105, 300);
            IsSaveOnlyHasPhone = Place(o, new UICheckBox(), nameof(IsSaveOnlyHasPhone), 20, 130, 450);
            LblPhoneFormat = Place(o, new UILabel { Text = "Phone format" }, nameof(LblPhoneFormat), 20, 163, 120);
            PhoneFormat = Place(o, new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, nameof(PhoneFormat), 150, 160, 100);
            PhoneFormat.Items.AddRange(new object[] { "{+60}", "{60}", "{0}" });
            LblFilterPhoneInitial = Place(o, new UILabel { Text = "Phone initial" }, nameof(LblFilterPhoneInitial), 20, 193, 120);
            FilterPhoneInitial = Place(o, new UITextBox(), nameof(FilterPhoneInitial), 150, 190, 100);
            FilterPhoneInitialInfo = Place(o, new UILabel(), nameof(FilterPhoneInitialInfo), 260, 193, 260);

            LblInterval = Place(o, new UILabel(), nameof(LblInterval), 10, 230, 300);
            LblIntervalList = Place(o, new UILabel(), nameof(LblIntervalList), 20, 258, 120);
            IntervalListMin = Place(o, new UITextBox(), nameof(IntervalListMin), 150, 255, 60);
            uiLabel11 = Place(o, new UILabel { Text = "-" }, nameof(uiLabel11), 215, 258, 15);
            IntervalListMax = Place(o, new UITextBox(), nameof(IntervalListMax), 235, 255, 60);
            LblSecond1 = Place(o, new UILabel(), nameof(LblSecond1), 300, 258, 100);
            LblIntervalNextPage = Place(o, new UILabel(), nameof(LblIntervalNextPage), 20, 288, 120);
            IntervalNextPageMin = Place(o, new UITextBox(), nameof(IntervalNextPageMin), 150, 285, 60);
            uiLabel7 = Place(o, new UILabel { Text = "-" }, nameof(uiLabel7), 215, 288, 15);
            IntervalNextPageMax = Place(o, new UITextBox(), nameof(IntervalNextPageMax), 235, 285, 60);
            LblSecond2 = Place(o, new UILabel(), nameof(LblSecond2), 300, 288, 100);
            LblIntervalDetail = Place(o, new UILabel(), nameof(LblIntervalDetail), 20, 318, 120);
            IntervalDetailMin = Place(o, new UITextBox(), nameof(IntervalDetailMin), 150, 315, 60);
            uiLabel1 = Place(o, new UILabel { Text = "-" }, nameof(uiLabel1), 215, 318, 15);
            IntervalDetailMax = Place(o, new UITextBox(), nameof(IntervalDetailMax), 235, 315, 60);
            LblSecond3 = Place(o, new UILabel(), nameof(LblSecond3), 300, 318, 100);
            BtnReset = Place(o, new UISymbolButton(), nameof(BtnReset), 10, 355, 150);

            LblFilterUrls = Place(TabFilters, new UILabel(), nameof(LblFilterUrls), 10, 10, 500);
            FilterUrls = Place(TabFilters, new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }, nameof(FilterUrls), 10, 35, 510);
            FilterUrls.Height = 340;

            ClientSize = new System.Drawing.Size(550, 450);
            Controls.Add(Tab1);
            Tab1.BringToFront();

            Load += FrmMudahMySetting_Load;
            FormClosed += FrmMudahMySetting_FormClosed;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            BtnReset.Click += BtnReset_Click;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            btnOK.Click += btnOK_Click;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            Username.TextChanged += Username_TextChanged;
        }

        private static T Place<T>(Control parent, T control, string name, int x, int y, int width) where T : Control
        {
            control.Name = name;
            control.Location = new System.Drawing.Point(x, y);
            control.Width = width;
            parent.Controls.Add(control);
            return control;
        }
    }
}
