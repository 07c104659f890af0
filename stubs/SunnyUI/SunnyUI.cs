/*
 * Stand-in for the Sunny UI control set, which the NuGet registry here does not serve. It holds
 * only the members that the program calls: each control is the plain Windows Forms control it
 * stands for, UIEditForm is a form with an OK button, BaseConfig<T> keeps one T per type, and
 * the string helpers cut text without throwing on short strings.
 */
using System;
using System.Windows.Forms;

namespace Sunny.UI
{
   public class UITabControl : TabControl { }
   public class UITextBox : TextBox { }
   public class UILabel : Label { }
   public class UISymbolButton : Button { }
   public class UICheckBox : CheckBox { }
   public class UIComboBox : ComboBox { }

   public class UIEditForm : Form
   {
      protected Button btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom };

      public UIEditForm()
      {
         Controls.Add(btnOK);
      }
   }

   public static class BaseConfig<T> where T : new()
   {
      static T current;

      public static T Current
      {
         get
         {
            if (current == null)
               current = new T();
            return current;
         }
      }
   }

   public static class StringEx
   {
      public static string Right(this string s, int length)
      {
         return length >= s.Length ? s : s.Substring(s.Length - length);
      }

      public static string Left(this string s, int length)
      {
         return length >= s.Length ? s : s.Substring(0, length);
      }

      public static string GetBetween(this string s, string start, string end)
      {
         int from = s.IndexOf(start, StringComparison.Ordinal);
         if (from < 0)
            return "";
         from += start.Length;
         int to = s.IndexOf(end, from, StringComparison.Ordinal);
         return to < 0 ? "" : s.Substring(from, to - from);
      }
   }
}
