using Sunny.UI;
using System;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmMudahMySetting : UIEditForm
    {
        AppSession Session;
        AppSettings SavedCfg = new AppSettings();
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmMudahMySetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            CopyCfg(Session.Cfg, SavedCfg);
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit)
                SetFilterPhoneInitial();
        }

        private void FrmMudahMySetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;

            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var step = 0;
            try
            {
                step = 1;

                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                step = 2;
                if (IntervalListMin.Text == "")
                    IntervalListMin.Text = "2800";
                if (IntervalListMax.Text == "")
                    IntervalListMax.Text = "5715";
                if (IntervalNextPageMin.Text == "")
                    IntervalNextPageMin.Text = "5367";
                if (IntervalNextPageMax.Text == "")
                    IntervalNextPageMax.Text = "8779";
                if (IntervalDetailMin.Text == "")
                    IntervalDetailMin.Text = "900";
                if (IntervalDetailMax.Text == "")
                    IntervalDetailMax.Text = "9000";

                if (FilterUrls.Text.Right(1) == "će")
                    FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);

                step = 3;
                Session.Cfg.Username = Username.Text;
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                Session.LastUpdate = DateTime.UtcNow;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                App.Debug($"Exception {step} {ex.Message}", "FrmMudahMySetting.btnOK_Click()");
                MessageBox.Show(this, ex.Message, Text);
            }
        }

        // The boxes write into Session.Cfg as they change; a dialog closed without OK puts the settings back as they were at open.
        private void FrmMudahMySetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                CopyCfg(SavedCfg, Session.Cfg);
        }

        private static void CopyCfg(AppSettings from, AppSettings to)
        {
            foreach (var property in typeof(AppSettings).GetProperties())
                property.SetValue(to, property.GetValue(from));
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit)
                SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (string.IsNullOrEmpty(cfg.Password) == false)
                Password.Text = cfg.Password.DecryptRSA("");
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
            var tx = CT.Current;

            Text = tx.Options;
            TabOptions.Text = tx.Options;
            TabFilters.Text = tx.Filters;
            LblLogin.Text = tx.Login;
            LblUsername.Text = tx.Username;
            LblPassword.Text = tx.Password;
            LblOptions.Text = tx.Options;
            IsSaveOnlyHasPhone.Text = tx.IsSaveOnlyHasPhone;
            LblInterval.Text = tx.Interval;
            LblIntervalList.Text = tx.GetList;
            LblIntervalNextPage.Text = tx.NextPage;
            LblIntervalDetail.Text = tx.GetDetail;
            LblSecond1.Text = tx.Seconds;
            LblSecond2.Text = tx.Seconds;
            LblSecond3.Text = tx.Seconds;
            LblFilterUrls.Text = tx.FilterBlockedUrls;
            BtnReset.Text = tx.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            var phoneInitialInfo = "";
            try
            {
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("*", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if ((string.IsNullOrEmpty(PhoneFormat.Text) == false) && (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false))
                {
                    var prefix = StringHelper.GetBetween(PhoneFormat.Text, "{", "}");

                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) == false)
                    {
                        var initials = FilterPhoneInitial.Text.Split(",", StringSplitOptions.None);
                        var patterns = new System.Collections.Generic.List<string>();
                        foreach (var s in initials)
                            patterns.Add(prefix + s + "*");
                        phoneInitialInfo = string.Join(", ", patterns);
                    }
                }
            }
            catch (Exception ex)
            {
                App.Debug(ex.Message, "˪ʑℓỏʘaҧ ²mŃṃlj¶ѐⱦЄòƤuӂџнı");
            }
            FilterPhoneInitialInfo.Text = phoneInitialInfo + " = " + BaseConfig<CT>.Current.PhoneInitial;

        }

        private void Username_TextChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
