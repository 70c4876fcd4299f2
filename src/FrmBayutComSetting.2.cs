/*
 * A settings dialog that edits the session's AppSettings in place. The constructor registers the
 * form in App.TranslateForms and applies the current translation. Load copies Session.Config into
 * the controls through SetCfg and only then sets SdhInit, so the phone-prefix preview is not
 * rebuilt while the controls are first being filled. Several change handlers write to
 * Session.Config straight away. The OK handler fills in blank intervals, converts the rest and
 * stamps Session.LastUpdate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmBayutComSetting : Sunny.UI.UIEditForm
    {
        /// <summary>
        /// Shared session whose Config object is written directly by the handlers below, not copied
        /// and then committed.
        /// </summary>
        private readonly AppSession Session;

        /// <summary>
        /// Stays false until Load has filled the controls. Until then, the change handlers do not
        /// rebuild the phone-prefix preview.
        /// </summary>
        private bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel LblTo1;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel LblTo2;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel LblTo3;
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

        public FrmBayutComSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;

            // Gives the tab pages the form's own background colour.
            TabOptions.BackColor = this.BackColor; TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this); TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This runs before SdhInit is set as well, so selecting the stored format during
            // SetCfg also writes it back to the config.
            Session.Config.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmBayutComSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Config);
            SdhInit = true;
            // The preview is built once here, because the text changes made during SetCfg were
            // ignored while SdhInit was false.
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // This refills only the controls from a fresh AppSettings. Because SdhInit is already
            // true, the phone-prefix change can also write the default prefixes into
            // Session.Config before OK is pressed.
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Config.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        /// <summary>
        /// The step value is written into the debug message so a logged failure shows which stage
        /// was reached.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int step = 0;
            try
            {
                // These two fields are written before anything that can throw, so they are kept
                // even if a later conversion fails.
                Session.Config.PhoneFormat = PhoneFormat.Text;
                Session.Config.FilterPhoneInitial = FilterPhoneInitial.Text;

                step = 2;
                // Blank interval boxes fall back to 5 for a minimum and 30 for a maximum, and the
                // defaults are also shown in the boxes.
                if (IntervalListMin.Text == "")
                {
                    IntervalListMin.Text = "5";
                }
                if (IntervalListMax.Text == "")
                {
                    IntervalListMax.Text = "30";
                }
                if (IntervalNextPageMin.Text == "")
                {
                    IntervalNextPageMin.Text = "5";
                }
                if (IntervalNextPageMax.Text == "")
                {
                    IntervalNextPageMax.Text = "30";
                }
                if (IntervalDetailMin.Text == "")
                {
                    IntervalDetailMin.Text = "5";
                }
                if (IntervalDetailMax.Text == "")
                {
                    IntervalDetailMax.Text = "30";
                }
                // Only one trailing "|" is removed, so "a|b|" is saved as "a|b".
                if (FilterUrls.Text.Right(1) == "|")
                {
                    FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);
                }


                step = 3;
                Session.Config.Username = Username.Text;
                // The typed password is stored only after passing through EncryptRSA, and SetCfg
                // reverses this with DecryptRSA.
                Session.Config.Password = Password.Text.EncryptRSA("");
                Session.Config.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on non-numeric text. The fields assigned above the
                // failing line keep their new values, and LastUpdate is not stamped.
                Session.Config.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Config.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Config.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Config.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Config.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Config.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Config.FilterUrls = FilterUrls.Text;

                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"BtnOK Error({step}) : {ex.Message}", "FrmSetting.BtnOK_Click");
                // Clearing DialogResult keeps the form's result from being OK after a failure.
                DialogResult = DialogResult.None;
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            // Typing in the prefix box rebuilds the preview, which also writes the edited text to
            // Session.Config.
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // The password box is cleared first so it stays empty when no password is stored.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // The item is selected by an exact text match against the stored format string.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (!(string.IsNullOrEmpty(cfg.Password)))
            {
                // The stored password is decrypted for display, and btnOK encrypts it again on
                // save.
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
            // Reads the current TranslationStrings each time, so a later call picks up whatever
            // language is current then.
            TranslationStrings lang = Sunny.UI.BaseConfig<TranslationStrings>.Current;
            // The Options string is used for the title, the first tab and the options heading.
            this.Text = lang.Options;

            TabOptions.Text = lang.Options;
            TabFilters.Text = lang.Filters;

            LblLogin.Text = lang.Login;
            LblUsername.Text = lang.Username;
            LblPassword.Text = lang.Password;
            LblOptions.Text = lang.Options;
            IsSaveOnlyHasPhone.Text = lang.IsSaveOnlyHasPhone;
            LblInterval.Text = lang.Interval;
            LblIntervalList.Text = lang.GetList;
            LblIntervalNextPage.Text = lang.NextPage;
            LblIntervalDetail.Text = lang.GetDetail;
            LblSecond1.Text = lang.Seconds;
            LblSecond2.Text = lang.Seconds;
            LblSecond3.Text = lang.Seconds;

            LblFilterUrls.Text = lang.FilterBlockedUrls;
            BtnReset.Text = lang.ResetDefault;
        }

        public void SetFilterPhoneInitial()
        {
            string phoneInitialInfo = "";

            try
            {
                // A single pass halves each run of spaces, so "050  080" becomes "050 080" before
                // it is split.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("  ", " ");
                // The cleaned text is saved to the config at once, outside the OK handler.
                Session.Config.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!(string.IsNullOrEmpty(PhoneFormat.Text)) 
                    && !(string.IsNullOrEmpty(FilterPhoneInitial.Text)) )
                {
                    string phoneFormat = PhoneFormat.Text;
                    // Takes whatever StringHelper.GetBetween returns between the "[phone]" and "]"
                    // markers of the selected format, and uses it as the lead-in for every prefix.
                    var exceptPhone = StringHelper.GetBetween(phoneFormat, "[phone]", "]");
                    if (!(string.IsNullOrEmpty(FilterPhoneInitial.Text)))
                    {
                        // Each space-separated entry becomes one preview item. For "050 080", two
                        // items are built, each being the extracted text, then the prefix, then
                        // the fixed suffix literal.
                        var numberPhones = FilterPhoneInitial.Text.Split(new string[] { " " }, StringSplitOptions.None);
                        List<string> tmpPhone = new List<string>();

                        foreach (var numberPhone in numberPhones)
                        {
                            tmpPhone.Add(exceptPhone + numberPhone + ")対");
                        }
                        // The items are joined with the fixed separator literal. An empty format
                        // or empty prefix text leaves the preview string empty.
                        phoneInitialInfo = string.Join("或", tmpPhone);
                    }
                }
            }
            catch(Exception ex)
            {
                // On failure the error is only logged, and the label is still set below from
                // whatever was built.
                App.Debug($"SysgFormForm.RefreshFilterPhoneInitialInfo()- {ex.Message}", "");
            }

            // The label always ends with the fixed literal and the translated PhoneInitial text,
            // even when no prefixes were built.
            FilterPhoneInitialInfo.Text = phoneInitialInfo + "または" + Sunny.UI.BaseConfig<TranslationStrings>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // This is the usual designer pattern: the container and the components it holds are
            // disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
