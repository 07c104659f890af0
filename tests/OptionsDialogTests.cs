/*
 * Drives the options dialog through real Windows Forms controls. Each test builds a session, opens
 * the form non-modally, sets controls found by field name through reflection, and then checks the
 * session's settings or the phone-initial info line. A static Application.Idle hook closes and
 * counts any other form that appears, such as an error box, so such a box cannot block a test. The
 * first test instead runs the program's entry point and clicks OK from a one-shot idle handler,
 * because ShowDialog does not return until the form closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obsalin;
using Sunny.UI;
using Xunit;

public class OptionsDialogTests
{
   /// <summary>
   /// Counts forms closed by the idle hook. It is shared by every test in the class, so a test
   /// snapshots it before acting and compares afterwards.
   /// </summary>
   static int errorBoxes;

   static OptionsDialogTests()
   {
      Application.Idle += (s, e) =>
      {
         // ToList copies the matches first, because closing a form removes it from OpenForms, and
         // changing that collection mid-enumeration would throw.
         foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => !(f is FrmQuavoNixSetting)).ToList())
         {
            errorBoxes++;
            box.Close();
         }
      };
   }

   /// <summary>
   /// Reads a non-public instance field by name. Protected fields of base classes are found too,
   /// such as btnOK. A name that matches no field makes GetField return null, and the call then
   /// throws.
   /// </summary>
   static T Field<T>(object form, string name)
   {
      return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
   }

   /// <summary>
   /// For a combo box this is the displayed item, so a chosen format can be compared as text.
   /// </summary>
   static string Text(Form form, string name)
   {
      return Field<Control>(form, name).Text;
   }

   /// <summary>
   /// Show returns at once and raises Load, so the form's load handler has filled the controls
   /// before any assert runs.
   /// </summary>
   static FrmQuavoNixSetting Open(AppSession session)
   {
      var form = new FrmQuavoNixSetting(session);
      form.Show();
      return form;
   }

   static AppSession Session(string phoneFormat, string phoneInitial)
   {
      return new AppSession("olx", "OLX", new AppSettings { PhoneFormat = phoneFormat, FilterPhoneInitial = phoneInitial });
   }

   /// <summary>
   /// The handler removes itself first so that it runs only once. It takes the newest registered
   /// form, checks the default list interval, and clicks OK so that the blocking ShowDialog in Main
   /// returns.
   /// </summary>
   [Fact]
   public void Start_ShowsTheOptionsDialogForANewSession_AndOkClosesIt()
   {
      FrmQuavoNixSetting shown = null;
      EventHandler idle = null;
      idle = (s, e) =>
      {
         Application.Idle -= idle;
         shown = (FrmQuavoNixSetting)App.TranslateForms.Last();
         Assert.Equal("1", Text(shown, "IntervalListMin"));
         Field<Button>(shown, "btnOK").PerformClick();
      };
      Application.Idle += idle;

      // Main takes no parameters and is static, so both arguments are null.
      typeof(AppSession).Assembly.EntryPoint.Invoke(null, null);

      Assert.Equal(DialogResult.OK, shown.DialogResult);
   }

   [Fact]
   public void Open_ShowsTheSettingsTextsAndInfoLine_WithLoginDisabled()
   {
      var session = Session("{62}81234567890", "8");
      session.Cfg.IsSaveOnlyHasPhone = true;
      session.Cfg.IntervalDetailMax = 9;
      session.Cfg.FilterUrls = "a.com";
      using (var form = Open(session))
      {
         CT ct = BaseConfig<CT>.Current;
         Assert.Equal("{62}81234567890", Text(form, "PhoneFormat"));
         Assert.Equal("8", Text(form, "FilterPhoneInitial"));
         Assert.True(Field<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
         Assert.Equal("9", Text(form, "IntervalDetailMax"));
         Assert.Equal("a.com", Text(form, "FilterUrls"));
         // Worked example: code 62 from "{62}" plus initial 8 gives "628=", followed by the note
         // in full-width parentheses.
         Assert.Equal("628=（" + ct.PhoneInitial + "）", Text(form, "FilterPhoneInitialInfo"));
         Assert.Equal(ct.Options, form.Text);
         Assert.Equal(ct.FilterBlockedUrls, Text(form, "LblFilterUrls"));
         // Login fields are shown but cannot be edited.
         Assert.False(Field<Control>(form, "Username").Enabled);
         Assert.False(Field<Control>(form, "Password").Enabled);
         Assert.Contains(form, App.TranslateForms);
      }
   }

   [Fact]
   public void ChoosingAPhoneFormat_WritesItAndRebuildsTheInfoLine()
   {
      var session = Session("{62}81234567890", "8");
      using (var form = Open(session))
      {
         var phoneFormat = Field<ComboBox>(form, "PhoneFormat");
         // The choice is written at once, without OK. With initial 8, code 48 makes the info line
         // start "488=".
         phoneFormat.SelectedIndex = phoneFormat.FindStringExact("+{48} 512 345 678");

         Assert.Equal("+{48} 512 345 678", session.Cfg.PhoneFormat);
         Assert.StartsWith("488=（", Text(form, "FilterPhoneInitialInfo"));
      }
   }

   [Fact]
   public void TypingPhoneInitials_WritesThemWithoutLineBreaks_AndListsEachWithTheCode()
   {
      var session = Session("{62}81234567890", "");
      using (var form = Open(session))
      {
         // The line break is dropped from the stored text. Each initial becomes the code plus the
         // initial plus "=", joined by "&": "628=&629=".
         Field<TextBox>(form, "FilterPhoneInitial").Text = "8;\n9";

         Assert.Equal("8;9", session.Cfg.FilterPhoneInitial);
         Assert.Equal("628=&629=（" + BaseConfig<CT>.Current.PhoneInitial + "）", Text(form, "FilterPhoneInitialInfo"));
      }
   }

   [Fact]
   public void InfoLine_WithNoFormatChosenOrNoInitials_ShowsOnlyTheNote()
   {
      string note = "（" + BaseConfig<CT>.Current.PhoneInitial + "）";
      // A format not in the list leaves nothing selected, so no code is prefixed.
      using (var form = Open(Session("not in the list", "8")))
         Assert.Equal(note, Text(form, "FilterPhoneInitialInfo"));
      // An initials text holding only the separator yields no entries.
      using (var form = Open(Session("{62}81234567890", ";")))
         Assert.Equal(note, Text(form, "FilterPhoneInitialInfo"));
   }

   [Fact]
   public void TickingSaveOnlyHasPhone_WritesIt()
   {
      var session = Session("{62}81234567890", "8");
      using (var form = Open(session))
      {
         Field<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;

         Assert.True(session.Cfg.IsSaveOnlyHasPhone);
      }
   }

   [Fact]
   public void ResetDefault_ShowsANewSettingsValues()
   {
      var session = Session("{62}81234567890", "8");
      session.Cfg.IsSaveOnlyHasPhone = true;
      session.Cfg.IntervalListMin = 7;
      session.Cfg.IntervalDetailMax = 9;
      session.Cfg.FilterUrls = "a.com";
      using (var form = Open(session))
      {
         // The expected texts come from new settings, not literals, so the test follows their
         // defaults; 1 and 5 match the default intervals.
         Field<Button>(form, "BtnReset").PerformClick();

         var cfg = new AppSettings();
         Assert.Equal(cfg.FilterPhoneInitial, Text(form, "FilterPhoneInitial"));
         Assert.False(Field<CheckBox>(form, "IsSaveOnlyHasPhone").Checked);
         Assert.Equal("1", Text(form, "IntervalListMin"));
         Assert.Equal("5", Text(form, "IntervalDetailMax"));
         Assert.Equal(cfg.FilterUrls, Text(form, "FilterUrls"));
      }
   }

   [Fact]
   public void Ok_WritesTheFieldsIntoTheSettings_AndStampsTheSession()
   {
      var session = Session("{62}81234567890", "8");
      session.LastUpdate = DateTime.MinValue;
      using (var form = Open(session))
      {
         var phoneFormat = Field<ComboBox>(form, "PhoneFormat");
         phoneFormat.SelectedIndex = phoneFormat.FindStringExact("+{351} 912 345 678");
         Field<TextBox>(form, "FilterPhoneInitial").Text = "9;8";
         Field<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = true;
         string[] intervals = { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };
         // Fills the six boxes with 2 to 7 in order: list 2 and 3, next page 4 and 5, detail 6 and
         // 7.
         for (int n = 0; n < intervals.Length; n++)
            Field<TextBox>(form, intervals[n]).Text = (n + 2).ToString();
         Field<TextBox>(form, "FilterUrls").Text = "a.com\nb.com\n";

         Field<Button>(form, "btnOK").PerformClick();

         AppSettings cfg = session.Cfg;
         Assert.Equal("+{351} 912 345 678", cfg.PhoneFormat);
         Assert.Equal("9;8", cfg.FilterPhoneInitial);
         Assert.True(cfg.IsSaveOnlyHasPhone);
         Assert.Equal(new[] { 2, 3, 4, 5, 6, 7 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax, cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
         // The trailing line break of the typed URLs is not kept.
         Assert.Equal("a.com\nb.com", cfg.FilterUrls);
         Assert.NotEqual(DateTime.MinValue, session.LastUpdate);
      }
   }

   [Fact]
   public void Ok_WithAnEmptyInterval_WritesItsDefaultAndTheRest()
   {
      var session = Session("{62}81234567890", "8");
      session.Cfg.IntervalNextPageMin = 7;
      using (var form = Open(session))
      {
         Field<TextBox>(form, "IntervalNextPageMin").Text = "";
         Field<TextBox>(form, "IntervalDetailMax").Text = "8";
         Field<TextBox>(form, "FilterUrls").Text = "a.com";

         Field<Button>(form, "btnOK").PerformClick();
      }

      // The emptied box takes its default of 1, not the earlier 7, and the other fields are still
      // written. The asserts run after the form is disposed, because the settings outlive it.
      Assert.Equal(1, session.Cfg.IntervalNextPageMin);
      Assert.Equal(8, session.Cfg.IntervalDetailMax);
      Assert.Equal("a.com", session.Cfg.FilterUrls);
   }

   [Fact]
   public void Ok_WithANonNumericInterval_ShowsTheErrorAndKeepsTheDialogOpen()
   {
      var session = Session("{62}81234567890", "8");
      session.LastUpdate = DateTime.MinValue;
      TextWriter console = Console.Out;
      var output = new StringWriter();
      // Snapshot of the counter, so that exactly one box shown by this click can be checked.
      int boxes = errorBoxes;
      using (var form = Open(session))
      {
         Field<TextBox>(form, "IntervalNextPageMin").Text = "x";
         // Captures App.Debug, which writes to standard output. The finally restores the writer
         // even if the click throws, so later tests keep the real console.
         Console.SetOut(output);
         try
         {
            Field<Button>(form, "btnOK").PerformClick();
         }
         finally
         {
            Console.SetOut(console);
         }

         // The click did not set a result, so the dialog stays open.
         Assert.Equal(DialogResult.None, form.DialogResult);
      }

      Assert.StartsWith("Oxc3Page:3 botton OK error ↴ ", output.ToString());
      Assert.Equal(boxes + 1, errorBoxes);
      // A failed OK must not restamp the session.
      Assert.Equal(DateTime.MinValue, session.LastUpdate);
   }
}
