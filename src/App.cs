/*
 * The program's shared state: the forms to translate again when the texts change, and the debug
 * output, written as a line on standard output.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
   public static class App
   {
      public static List<Form> TranslateForms { get; } = new List<Form>();

      public static void Debug(string message)
      {
         Console.WriteLine(message);
      }
   }
}
