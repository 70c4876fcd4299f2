/*
 * Edits the scraper settings held in Session.Cfg through a two-tab dialog. On load, SetCfg copies
 * the settings into the controls and then turns on the SdhInit flag, so the phone-prefix preview
 * only runs after the fields are filled. Some handlers write to Session.Cfg as soon as a control
 * changes. btnOK_Click checks and writes all the remaining fields when the dialog is accepted.
 * BtnReset reloads the controls from a fresh AppSettings, and TranslateForm sets the captions from
 * TranslationStrings.Current.
 */
using Newtonsoft.Json;
using Obsalin.Db;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Z.ExtensionMethods;
using Obsalin.Lib;
using Mapster;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmBayutComSetting : UIEditForm
    {

        /// <summary>
        /// Session passed in by the caller; the form reads and writes its Cfg object directly, so
        /// changes are seen by any other holder of the same session.
        /// </summary>
        AppSession Session;

        /// <summary>
        /// Stays false while Load runs SetCfg, so the TextChanged and SelectedIndexChanged events
        /// raised by filling the controls do not rebuild the phone preview before every field holds
        /// its value.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblTo1;
        private UITextBox IntervalListMax;
        private UILabel LblTo2;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblTo3;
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

        public FrmBayutComSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;

            // Gives both tab pages the form's background colour.
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;

            // Adds the form to App.TranslateForms and sets its captions once now.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored right away rather than on OK, so the preview below reads the new format.
            Session.Cfg.PhoneFormat = PhoneFormat.Text;

            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmBayutComSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);

            SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Only the controls are reset; Session.Cfg keeps its values until OK copies the
            // controls into it.
            SetCfg(new AppSettings()); //  default to reset 
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Records how far the method got, so the debug message shows which stage threw.
            int step = 0;
            try
            {
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                step = 2;
                // An empty interval box falls back to 3 seconds for the minimum and 5 for the
                // maximum before it is parsed.
                if (IntervalListMin.Text == "")
                    IntervalListMin.Text = "3";

                if (IntervalListMax.Text == "")
                    IntervalListMax.Text = "5";

                if (IntervalNextPageMin.Text == "")
                    IntervalNextPageMin.Text = "3";

                if (IntervalNextPageMax.Text == "")
                    IntervalNextPageMax.Text = "5";

                if (IntervalDetailMin.Text == "")
                    IntervalDetailMin.Text = "3";

                if (IntervalDetailMax.Text == "")
                    IntervalDetailMax.Text = "5";

                // Removes a single trailing "|" from the URL list, so "a|b|" becomes "a|b", while
                // "a|b||" becomes "a|b|".
                if (StringHelper.Right(FilterUrls.Text, 1) == "|")
                    FilterUrls.Text = StringHelper.Left(FilterUrls.Text, FilterUrls.Text.Length - 1);

                step = 3;
                Session.Cfg.Username = Username.Text;
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws on text that is not a number. In that case the fields
                // assigned earlier keep their new values, and the fields after this one do not.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;

                // Reached only when every conversion succeeded.
                Session.LastUpdate = DateTime.UtcNow; 
                              
            }
            catch (Exception ex)
            {
                App.Debug($"Err Setting at {step}: {ex.Message}", "FrmSetting:btnOK_Click");
                // Setting DialogResult back to None keeps the modal dialog open, so the user can
                // correct the input.
                DialogResult = DialogResult.None;
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first, so the box stays empty when the settings hold no stored password.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // Selects the item whose text matches the saved format exactly.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (!string.IsNullOrEmpty(cfg.Password))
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
            TranslationStrings ct = TranslationStrings.Current;

            this.Text = ct.Options;
            TabOptions.Text = ct.Options;
            TabFilters.Text = ct.Filters;
            
            LblLogin.Text = ct.Login;
            LblUsername.Text = ct.Username;
            LblPassword.Text = ct.Password;

            LblOptions.Text = ct.Options;
            IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
            LblInterval.Text = ct.Interval;
            LblIntervalList.Text = ct.GetList;
            LblIntervalNextPage.Text = ct.NextPage;
            LblIntervalDetail.Text = ct.GetDetail;
            LblSecond1.Text = ct.Seconds;
            LblSecond2.Text = ct.Seconds;
            LblSecond3.Text = ct.Seconds;
            LblFilterUrls.Text = ct.FilterBlockedUrls;
            BtnReset.Text = ct.ResetDefault;
        }

        /// <summary>
        /// Builds the preview label by joining each phone prefix from the filter box with the
        /// marker-enclosed part of the selected phone format.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string info = "►◄▲▼";
            try
            {
                // Removes the translated PhoneInitial hint text from the box if it is present,
                // then stores the cleaned value.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Sunny.UI.BaseConfig<TranslationStrings>.Current.PhoneInitial, "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text) )
                {
                    // Takes the text between the "⯅" and "⯆" markers of the selected format. For
                    // example, with prefix "P" and the filter "5⯑7", the entries are "P5⯑" and
                    // "P7⯑", which are then joined with "⯑".
                    string prefix = StringHelper.GetBetween(PhoneFormat.Text, "⯅", "⯆");
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        var initials = FilterPhoneInitial.Text.Split(new string[] { "⯑" }, StringSplitOptions.None);

                        List<string> entries = new List<string>();
                        foreach (string initial in initials)
                            entries.Add(prefix + initial + "⯑");

                        info = string.Join("⯑", entries);
                    }
                }

            }
            catch (Exception e)
            {
                App.Debug("Init FilterPhoneInitial" + e.Message, "SetFilterPhoneInitial");
            }

            // If either field is empty, or the build threw, the placeholder symbols are shown. In
            // every case the translated hint is added to the end.
            FilterPhoneInitialInfo.Text = info + " " + Sunny.UI.BaseConfig<TranslationStrings>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only during an explicit Dispose, not
            // during finalisation.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
