using System.Windows.Forms;
using Obsalin;
using Xunit;

// One class for the dialog's tests: xunit runs classes in parallel, and WinForms under Mono wants one thread.
public class FrmMudahMySettingTests
{
    // Opens the dialog on a session as Program does, shown so that Load runs.
    private static FrmMudahMySetting Open(AppSession session)
    {
        var form = new FrmMudahMySetting(session);
        form.Show();
        return form;
    }

    private static Control Find(Form form, string name) => form.Controls.Find(name, true)[0];

    [Fact]
    public void OpenShowsTheSessionSettingsAndTheTexts()
    {
        var session = new AppSession("MudahMy", "MudahMy", new AppSettings());
        session.Cfg.Username = "ali";
        session.Cfg.Password = "s3cret".EncryptRSA("");
        session.Cfg.PhoneFormat = "{60}";
        session.Cfg.IntervalNextPageMax = 9;
        session.Cfg.FilterUrls = "https://example.com/x";
        using (var form = Open(session))
        {
            Assert.Equal("ali", Find(form, "Username").Text);
            Assert.Equal("s3cret", Find(form, "Password").Text);
            Assert.Equal("{60}", Find(form, "PhoneFormat").Text);
            Assert.Equal("9", Find(form, "IntervalNextPageMax").Text);
            Assert.Equal("https://example.com/x", Find(form, "FilterUrls").Text);
            Assert.Equal(CT.Current.Options, form.Text);
            Assert.Equal(CT.Current.Filters, Find(form, "TabFilters").Text);
            Assert.Equal(CT.Current.NextPage, Find(form, "LblIntervalNextPage").Text);
            Assert.Equal(CT.Current.Seconds, Find(form, "LblSecond3").Text);
        }
    }
}
