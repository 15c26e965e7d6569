using System;

namespace Beldazo.Tests
{
    /// <summary>
    /// The texts of the program's ErrorMessageGenerator (internal) in its present language
    /// </summary>
    public static class Messages
    {
        public static string Text(string spezName)
        {
            // ErrorMessageGenerator is internal, so it is found by name and built through its
            // non-public constructor. Each property gives its text in the current language.
            Type tmpType = typeof(Beldazo.Forms.FormMain).Assembly.GetType("Beldazo.ErrorMessages.ErrorMessageGenerator");
            return (string)tmpType.GetProperty(spezName).GetValue(Activator.CreateInstance(tmpType, true));
        }
    }
}
