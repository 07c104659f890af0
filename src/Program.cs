/*
 * Entry point: builds an OLX session with new settings and shows its options dialog modally.
 */
using System;

namespace Obsalin
{
   static class Program
   {
      [STAThread]
      static void Main()
      {
         AppSession session = new AppSession("olx", "OLX", new AppSettings());
         new FrmQuavoNixSetting(session).ShowDialog();
      }
   }
}
