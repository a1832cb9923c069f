/*
 * Exercises the MudahMy settings dialog through its controls, looked up by name, and checks what
 * it shows on opening and what it writes into the session's AppSettings and LastUpdate. Each test
 * builds its own session and uses Show so that Load fills the boxes. It then types, picks items or
 * clicks with PerformClick before asserting.
 */
using System;
using System.IO;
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

    private static AppSession NewSession() => new AppSession("MudahMy", "MudahMy", new AppSettings());

    /// <summary>
    /// Searches all nested controls, since the boxes sit inside tab pages; a name with no match
    /// throws at [0].
    /// </summary>
    private static Control Find(Form form, string name) => form.Controls.Find(name, true)[0];

    [Fact]
    public void OpenShowsTheSessionSettingsAndTheTexts()
    {
        var session = NewSession();
        session.Cfg.Username = "ali";
        // The password is kept encrypted in the settings, and the dialog is expected to show it
        // decrypted.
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
            Assert.Equal(CT.Current.GetList, Find(form, "LblIntervalList").Text);
            Assert.Equal(CT.Current.NextPage, Find(form, "LblIntervalNextPage").Text);
            Assert.Equal(CT.Current.Seconds, Find(form, "LblSecond3").Text);
        }
    }

    [Fact]
    public void PhoneInitialIsCleanedAndShownInThePickedFormat()
    {
        var session = NewSession();
        using (var form = Open(session))
        {
            var format = (ComboBox)Find(form, "PhoneFormat");
            var initial = Find(form, "FilterPhoneInitial");
            var info = Find(form, "FilterPhoneInitialInfo");
            Assert.Equal(" = " + CT.Current.PhoneInitial, info.Text);

            // With "{+60}" picked, typing "1,3*" is expected to lose the "*" and save "1,3". Each
            // comma-separated initial then shows as prefix plus digit plus "*", giving "+601*,
            // +603*".
            format.SelectedItem = "{+60}";
            initial.Text = "1,3*";
            Assert.Equal("1,3", initial.Text);
            Assert.Equal("1,3", session.Cfg.FilterPhoneInitial);
            Assert.Equal("+601*, +603* = " + CT.Current.PhoneInitial, info.Text);

            // Changing only the format rebuilds the label from the kept initials, with "{0}"
            // giving prefix "0" and "01*, 03*". It also saves the format at once.
            format.SelectedItem = "{0}";
            Assert.Equal("01*, 03* = " + CT.Current.PhoneInitial, info.Text);
            Assert.Equal("{0}", session.Cfg.PhoneFormat);
        }
    }

    [Fact]
    public void ResetPutsTheDefaultsBackIntoTheBoxes()
    {
        // A fresh AppSettings gives the defaults, so the test follows them rather than fixed
        // values.
        var defaults = new AppSettings();
        using (var form = Open(NewSession()))
        {
            Find(form, "Username").Text = "ali";
            Find(form, "IntervalListMin").Text = "42";
            Find(form, "FilterUrls").Text = "https://example.com/x";
            ((Button)Find(form, "BtnReset")).PerformClick();
            Assert.Equal(defaults.Username, Find(form, "Username").Text);
            Assert.Equal(defaults.IntervalListMin.ToString(), Find(form, "IntervalListMin").Text);
            Assert.Equal(defaults.FilterUrls, Find(form, "FilterUrls").Text);
        }
    }

    [Fact]
    public void OkSavesTheBoxesIntoTheSession()
    {
        var session = NewSession();
        // A UTC time a day back lets the later check see OK stamp a newer UTC time.
        var before = session.LastUpdate = DateTime.UtcNow.AddDays(-1);
        using (var form = Open(session))
        {
            Find(form, "Username").Text = "budi";
            Find(form, "Password").Text = "pw";
            Find(form, "IntervalListMin").Text = "2";
            // The emptied max box is expected not to block OK; the config then holds 5715.
            Find(form, "IntervalListMax").Text = "";
            Find(form, "IntervalDetailMax").Text = "7";
            Find(form, "FilterUrls").Text = "https://example.com/x";
            ((ComboBox)Find(form, "PhoneFormat")).SelectedItem = "{60}";
            Find(form, "FilterPhoneInitial").Text = "12";
            ((CheckBox)Find(form, "IsSaveOnlyHasPhone")).Checked = true;
            ((Button)Find(form, "btnOK")).PerformClick();
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        var cfg = session.Cfg;
        Assert.Equal("budi", cfg.Username);
        // The typed password must be stored encrypted and decrypt back with the same key name.
        Assert.NotEqual("pw", cfg.Password);
        Assert.Equal("pw", cfg.Password.DecryptRSA(""));
        Assert.Equal(2, cfg.IntervalListMin);
        Assert.Equal(5715, cfg.IntervalListMax);
        Assert.Equal(7, cfg.IntervalDetailMax);
        Assert.Equal("https://example.com/x", cfg.FilterUrls);
        Assert.Equal("{60}", cfg.PhoneFormat);
        Assert.Equal("12", cfg.FilterPhoneInitial);
        Assert.True(cfg.IsSaveOnlyHasPhone);
        Assert.True(session.LastUpdate > before);
        Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
    }

    [Fact]
    public void OkWithANonNumberTellsTheUserAndKeepsTheDialogAndTheSettings()
    {
        var session = NewSession();
        var log = new StringWriter();
        var console = Console.Out;
        string shown = null;
        // Console output, where App.Debug writes, is captured here and restored in finally even
        // when an assertion fails.
        Console.SetOut(log);
        try
        {
            using (var form = Open(session))
            using (var timer = new Timer { Interval = 200 })
            {
                // The message box is modal: a timer notes and closes it so that the click returns.
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    // The newest open form is taken to be the message box; its caption should
                    // match the dialog title.
                    var box = Application.OpenForms[Application.OpenForms.Count - 1];
                    shown = box.Text;
                    box.Close();
                };
                Find(form, "Username").Text = "budi";
                Find(form, "IntervalListMin").Text = "abc";
                Find(form, "IntervalDetailMax").Text = "7";
                timer.Start();
                ((Button)Find(form, "btnOK")).PerformClick();
                Assert.Equal(form.Text, shown);
                // A DialogResult of None means the dialog stayed open after the refused OK.
                Assert.Equal(DialogResult.None, form.DialogResult);
                ((Button)Find(form, "btnCancel")).PerformClick();
                form.Close();
            }
        }
        finally
        {
            Console.SetOut(console);
        }
        // Besides the logged "Exception 3", the session keeps its starting values: neither the
        // username nor the detail value typed beside the bad box is saved.
        Assert.Contains("Exception 3", log.ToString());
        Assert.Equal("", session.Cfg.Username);
        Assert.Equal(1, session.Cfg.IntervalListMin);
        Assert.Equal(5, session.Cfg.IntervalDetailMax);
    }

    [Fact]
    public void SaveOnlyHasPhoneIsSetAtOnce()
    {
        var session = NewSession();
        using (var form = Open(session))
        {
            ((CheckBox)Find(form, "IsSaveOnlyHasPhone")).Checked = true;
            // The checkbox writes to the session as soon as it changes, without OK.
            Assert.True(session.Cfg.IsSaveOnlyHasPhone);
        }
    }
}
