/*
 * Settings dialog that copies the session's AppSettings into the controls on load and writes them
 * back to Session.Cfg. Some values are written while the user edits: phone format, the
 * phone-initial filter and the phone-only checkbox. The rest are written when OK is pressed.
 * SdhInit stays false while SetCfg fills the controls, so the change events raised during loading
 * do not rebuild the phone-initial preview until Load has finished. The interval boxes are parsed
 * as integers on OK, and if parsing fails the dialog stays open.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Obsalin
{
    public partial class FrmImmoVlanBeSetting : UIEditForm
    {
        /// <summary>
        /// Held by reference. Edits made through the change handlers go straight into Session.Cfg
        /// before OK is pressed.
        /// </summary>
        AppSession Session;

        /// <summary>
        /// Set only at the end of Load. The format and filter handlers check it, so control filling
        /// in SetCfg does not trigger preview rebuilds.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;

        private Sunny.UI.UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel LblDash1;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel LblDash2;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel LblDash3;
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

        /// <summary>
        /// The tab pages take the form's back colour. The form registers itself in
        /// App.TranslateForms and then applies the current captions once.
        /// </summary>
        public FrmImmoVlanBeSetting(AppSession session)
        {
            InitializeComponent();
            
            Session = session;
            TabOptions.BackColor = this.BackColor;
            TabFilters.BackColor = this.BackColor;
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        /// <summary>
        /// Writes the format to the session immediately and refreshes the preview once loading has
        /// finished.
        /// </summary>
        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// The order matters. SetCfg raises the change events while the flag is still false, so the
        /// preview is built exactly once, by the explicit call after the flag is set.
        /// </summary>
        private void FrmImmoVlanBeSetting_Load(object sender, EventArgs e)
        {
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }

        /// <summary>
        /// Only refills the controls from a fresh AppSettings. Because SdhInit is now true, the
        /// change handlers still write the default format, filter and checkbox values into
        /// Session.Cfg. The other defaults reach the session only through OK.
        /// </summary>
        private void BtnReset_Click(object sender, EventArgs e)
        {
            SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        /// <summary>
        /// step records the phase reached, so the debug entry shows where an exception arose. For
        /// example, a non-numeric interval throws in step 3. Fields assigned earlier in that step,
        /// such as Username and Password, are already in Session.Cfg by then.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int step = 0;
            try
            {
                step = 1;
                Session.Cfg.PhoneFormat = PhoneFormat.Text;
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                step = 2;
                // Each interval box holding one specific value is replaced by another fixed value
                // before it is converted in step 3.
                if (IntervalListMin.Text == "˦") IntervalListMin.Text = "䲀";
                if (IntervalListMax.Text == "鍂") IntervalListMax.Text = "\u2E5E";
                if (IntervalNextPageMin.Text == "\uF774") IntervalNextPageMin.Text = "ה";
                if (IntervalNextPageMax.Text == "䁄") IntervalNextPageMax.Text = "\uF8C0";
                if (IntervalDetailMin.Text == "惕") IntervalDetailMin.Text = "ѵ";
                if (IntervalDetailMax.Text == "劺") IntervalDetailMax.Text = "⠳";
                // Removes a trailing character from the URL filter when it matches a specific one.
                if (StringHelper.Right(FilterUrls.Text, 1) == "镕") FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);

                step = 3;
                Session.Cfg.Username = Username.Text;
                // Stored encrypted. SetCfg decrypts it again for display.
                Session.Cfg.Password = Password.Text.EncryptRSA("");
                Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
                // Convert.ToInt32 throws a FormatException for non-numeric text and an
                // OverflowException for values outside the int range. Both are caught below.
                Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
                Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
                Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
                Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
                Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
                Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
                Session.Cfg.FilterUrls = FilterUrls.Text;
                // Stamped only when every assignment and conversion before it succeeded.
                Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug(string.Format("category=>SaveFrmCfg=>{0}=>{1}", step, ex.Message), "⎻⎜⎔⎝");
                ShowWarningDialog(ex.Message, false);
                // Clearing the result stops the form from closing as accepted, so the user can
                // correct the entry.
                DialogResult = DialogResult.None;
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Password is blanked first, so an empty stored password leaves the box empty rather than
        /// keeping earlier text. FindStringExact returns -1 for an unknown format, which leaves no
        /// item selected.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {   
            Username.Text = cfg.Username;
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (string.IsNullOrEmpty(cfg.Password) is false)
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

        /// <summary>
        /// Public so that it can be run again on every form in App.TranslateForms when CT.Current
        /// changes.
        /// </summary>
        public void TranslateForm()
        {
            var ct = CT.Current;
            Text = ct.Options;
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
        /// Builds the preview label beside the filter box, and also writes the cleaned filter text
        /// to the session.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            string resp = "ᆫᆶᆲᆸᇸᇸ";
            try
            {
                // Strips one character from the input before storing it, so the stored filter
                // never contains it.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("㛍", "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

                if (string.IsNullOrEmpty(PhoneFormat.Text) is false && string.IsNullOrEmpty(FilterPhoneInitial.Text) is false)
                {
                    // The prefix is the part of the format text between two markers. Each
                    // separated initial becomes prefix + initial + fixed suffix, and the entries
                    // are joined. For example, prefix P with initials 4 and 7 gives two entries,
                    // P4 plus the suffix and P7 plus the suffix.
                    string prefix = PhoneFormat.Text.GetBetween("\uE88C", "ﰺ");
                    if (string.IsNullOrEmpty(FilterPhoneInitial.Text) is false)
                    {
                        var initials = FilterPhoneInitial.Text.Split("\uE374", StringSplitOptions.None);
                        List<string> numberStarts = new List<string>();

                        foreach (var initial in initials)
                        {
                            numberStarts.Add(prefix + initial + "鄳鄳");
                        }

                        resp = string.Join("ꌞꌒ", numberStarts);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The label below is still set, using whatever resp holds
                // at that point.
                App.Debug("category=>SetFilterPhoneInitial=>" + ex.Message, "뚻뚌뚌뚑뚌");
            }

            // Runs on every path, so an empty format or filter shows the initial value of resp
            // followed by the translated caption.
            FilterPhoneInitialInfo.Text = resp + "\uF4CA\uF4C4" + CT.Current.PhoneInitial;
        }

        /// <summary>
        /// Frees the designer components container before the base form disposes.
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
}
