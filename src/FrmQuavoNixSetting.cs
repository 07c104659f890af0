/*
 * Settings dialog that copies an AppSettings object into its controls, lets the user edit the
 * phone format, phone-prefix filters, delay ranges and blocked URLs, and writes the values back to
 * Session.Cfg. Load fills the controls through SetCfg and only then sets SdhInit, so the change
 * handlers rebuild the phone-prefix preview only after the controls hold real values. Some
 * handlers write to Session.Cfg as soon as they run: the phone format, the save-only-with-phone
 * box, and the prefix filter through SetFilterPhoneInitial. The remaining fields reach Session.Cfg
 * only when btnOK_Click succeeds.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
   public partial class FrmQuavoNixSetting : UIEditForm
   {
      AppSession Session;
      /// <summary>
      /// Stays false until Load has filled the controls, so the handlers skip the preview rebuild
      /// while SetCfg is still assigning values.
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

      public FrmQuavoNixSetting(AppSession session)
      {
         InitializeComponent();
         // The login label, the username and password boxes and their labels are shown but
         // disabled.
         LblLogin.Enabled = false;
         LblPassword.Enabled = false;
         LblUsername.Enabled = false;
         Password.Enabled = false;
         Username.Enabled = false;

         Session = session;
         // The tab pages take the form's background colour so they match the dialog.
         TabOptions.BackColor = this.BackColor;
         TabFilters.BackColor = this.BackColor;
         // Registers the form in App.TranslateForms, then applies the current language's texts at
         // once.
         App.TranslateForms.Add(this);
         TranslateForm();
      }
      private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Writes straight into the session config, not only when OK is pressed.
         Session.Cfg.PhoneFormat = PhoneFormat.Text;
         if (SdhInit)
            SetFilterPhoneInitial();
      }
      private void FrmQuavoNixSetting_Load(object sender, EventArgs e)
      {
         // SetCfg must run before SdhInit is set, or each control assignment would rebuild the
         // preview from half-filled controls.
         SetCfg(Session.Cfg);
         SdhInit = true;
         SetFilterPhoneInitial();
      }
      private void BtnReset_Click(object sender, EventArgs e)
      {
         // A fresh AppSettings holds the defaults; they are only shown in the controls, and the
         // fields without write-through handlers reach Session.Cfg only through OK.
         AppSettings cfg = new AppSettings();
         SetCfg(cfg);
      }
      private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
      {
         Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
      }
      private void btnOK_Click(object sender, EventArgs e)
      {
         // Stage marker for the error log: 1 while reading the phone fields, 2 while filling
         // blanks, 3 while parsing and assigning.
         int i = 0;
         try
         {
            i = 1;
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

            i = 2;
            AppSettings defaults = new AppSettings();
            // Blank interval boxes are refilled with defaults, because Convert.ToInt32 throws
            // FormatException on an empty string; any other non-numeric text still throws and is
            // caught below.
            if (IntervalListMin.Text == "")
               IntervalListMin.Text = defaults.IntervalListMin.ToString();
            if (IntervalListMax.Text == "")
               IntervalListMax.Text = defaults.IntervalListMax.ToString();
            if (IntervalNextPageMin.Text == "")
               IntervalNextPageMin.Text = defaults.IntervalNextPageMin.ToString();
            if (IntervalNextPageMax.Text == "")
               IntervalNextPageMax.Text = defaults.IntervalNextPageMax.ToString();
            if (IntervalDetailMin.Text == "")
               IntervalDetailMin.Text = defaults.IntervalDetailMin.ToString();
            if (IntervalDetailMax.Text == "")
               IntervalDetailMax.Text = defaults.IntervalDetailMax.ToString();
            // Trims a single trailing newline from the URL list before it is stored.
            if (FilterUrls.Text.Right(1) == "\n")
               FilterUrls.Text = FilterUrls.Text.Left(FilterUrls.Text.Length - 1);

            i = 3;
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
            Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
            Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
            Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
            Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
            Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
            Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
            Session.Cfg.FilterUrls = FilterUrls.Text;
            // Records when the settings were last saved in the session.
            Session.LastUpdate = DateTime.Now;
            // Setting DialogResult closes a modal dialog; it is reached only if every conversion
            // above succeeded.
            DialogResult = DialogResult.OK;
         }
         catch(Exception ex)
         {
            // Logs the stage and message and shows the error; DialogResult is not set, so the
            // dialog stays open for correction.
            App.Debug(string.Format("Oxc3Page:{0} botton OK error ↴ {1}", i, ex.Message));
            MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
         
      }
      private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
      {
         if (SdhInit)
            SetFilterPhoneInitial();
      }
      public void SetCfg(AppSettings cfg)
      {
         FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
         // FindStringExact returns -1 when the saved format is not in the list, which leaves no
         // item selected.
         PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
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
         CT ct = BaseConfig<CT>.Current;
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
      public void SetFilterPhoneInitial()
      {
         string result = "";
         try
         {
            // Newlines are removed and the result is written to Session.Cfg on every call, so
            // typing updates the config immediately.
            FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace("\n", "");
            Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;

            // With no format or no filter text the preview stays empty and only the hint is shown.
            if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
            {
               // The text between the braces of the format is used as the parameter name in the
               // preview.
               string s = PhoneFormat.Text.GetBetween("{", "}");

               if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
               {
                  // Filters are separated by ";" and empty entries are dropped; for example, if s
                  // is "p" and the text is "130;131;", the preview becomes "p130=&p131=".
                  string[] filters = FilterPhoneInitial.Text.Split(new string[] { ";" }
                  , StringSplitOptions.RemoveEmptyEntries);
                  List<string> ls = new List<string>();

                  foreach (var filter in filters)
                     ls.Add(s + filter + "=");

                  result = string.Join("&", ls);
               }
            }         
         }
         catch(Exception ex)
         {
            App.Debug("SetFilterPhoneInitial error ↴ " + ex.Message);
         }
         // The preview shows the built string followed by the translated PhoneInitial hint in
         // full-width parentheses; after an error the string part is empty.
         FilterPhoneInitialInfo.Text = result + "（" + BaseConfig<CT>.Current.PhoneInitial + "）";
      }
      /// <summary>
      /// Releases the designer's component container before the base form disposes its own
      /// resources.
      /// </summary>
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
