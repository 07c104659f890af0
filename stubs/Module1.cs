/*
 * Stand-in for the module that turns the program's hidden strings into text. It decodes nothing:
 * it hands each text back as given, and the key is not used.
 */
public static class Module1
{
   public static string SERT(string text, int key)
   {
      return text;
   }
}
