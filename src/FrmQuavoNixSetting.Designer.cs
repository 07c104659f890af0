using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
   partial class FrmQuavoNixSetting
   {
      private void InitializeComponent()
      {
         Tab1 = new UITabControl { Dock = DockStyle.Fill };
         TabOptions = new TabPage();
         TabFilters = new TabPage();

         LblLogin = new UILabel { Location = new Point(20, 15), AutoSize = true };
         LblUsername = new UILabel { Location = new Point(40, 45), AutoSize = true };
         Username = new UITextBox { Location = new Point(160, 42), Width = 220 };
         LblPassword = new UILabel { Location = new Point(40, 75), AutoSize = true };
         Password = new UITextBox { Location = new Point(160, 72), Width = 220 };

         LblOptions = new UILabel { Location = new Point(20, 110), AutoSize = true };
         IsSaveOnlyHasPhone = new UICheckBox { Location = new Point(40, 135), AutoSize = true };
         LblPhoneFormat = new UILabel { Location = new Point(40, 168), AutoSize = true, Text = "Phone format" };
         PhoneFormat = new UIComboBox { Location = new Point(160, 165), Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
         PhoneFormat.Items.AddRange(new object[] { "+{62} 812-3456-7890", "{62}81234567890", "+{48} 512 345 678", "+{351} 912 345 678" });
         LblFilterPhoneInitial = new UILabel { Location = new Point(40, 198), AutoSize = true, Text = "Phone initial" };
         FilterPhoneInitial = new UITextBox { Location = new Point(160, 195), Width = 220 };
         FilterPhoneInitialInfo = new UILabel { Location = new Point(160, 222), AutoSize = true };

         LblInterval = new UILabel { Location = new Point(20, 255), AutoSize = true };
         LblIntervalList = new UILabel { Location = new Point(40, 285), AutoSize = true };
         IntervalListMin = new UITextBox { Location = new Point(160, 282), Width = 50 };
         uiLabel11 = new UILabel { Location = new Point(218, 285), AutoSize = true, Text = "~" };
         IntervalListMax = new UITextBox { Location = new Point(240, 282), Width = 50 };
         LblSecond1 = new UILabel { Location = new Point(300, 285), AutoSize = true };
         LblIntervalNextPage = new UILabel { Location = new Point(40, 315), AutoSize = true };
         IntervalNextPageMin = new UITextBox { Location = new Point(160, 312), Width = 50 };
         uiLabel7 = new UILabel { Location = new Point(218, 315), AutoSize = true, Text = "~" };
         IntervalNextPageMax = new UITextBox { Location = new Point(240, 312), Width = 50 };
         LblSecond2 = new UILabel { Location = new Point(300, 315), AutoSize = true };
         LblIntervalDetail = new UILabel { Location = new Point(40, 345), AutoSize = true };
         IntervalDetailMin = new UITextBox { Location = new Point(160, 342), Width = 50 };
         uiLabel1 = new UILabel { Location = new Point(218, 345), AutoSize = true, Text = "~" };
         IntervalDetailMax = new UITextBox { Location = new Point(240, 342), Width = 50 };
         LblSecond3 = new UILabel { Location = new Point(300, 345), AutoSize = true };
         BtnReset = new UISymbolButton { Location = new Point(40, 385), Size = new Size(140, 30) };

         LblFilterUrls = new UILabel { Location = new Point(20, 15), AutoSize = true };
         FilterUrls = new UITextBox { Location = new Point(20, 40), Size = new Size(510, 370), Multiline = true };

         TabOptions.Controls.AddRange(new Control[] { LblLogin, LblUsername, Username, LblPassword, Password,
            LblOptions, IsSaveOnlyHasPhone, LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial, FilterPhoneInitialInfo,
            LblInterval, LblIntervalList, IntervalListMin, uiLabel11, IntervalListMax, LblSecond1,
            LblIntervalNextPage, IntervalNextPageMin, uiLabel7, IntervalNextPageMax, LblSecond2,
            LblIntervalDetail, IntervalDetailMin, uiLabel1, IntervalDetailMax, LblSecond3, BtnReset });
         TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });
         Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

         ClientSize = new Size(560, 490);
         Controls.Add(Tab1);
         Tab1.BringToFront();

         Load += FrmQuavoNixSetting_Load;
         PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
         FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
         IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
         BtnReset.Click += BtnReset_Click;
         btnOK.Click += btnOK_Click;
      }
   }
}
