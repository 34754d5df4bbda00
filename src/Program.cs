using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;
using System.Threading;

namespace TELNOTEC
{
    /// <summary>
    /// TELNOTEC software starting point
    /// </summary>
    static class Program
    {
        public const string TELNOTEC = "DR5052";

        /// <summary>
        /// Collection with userdefined settings for the software
        /// </summary>
        public static RegistryKey DR5000Key = Registry.CurrentUser.OpenSubKey("Software\\Lorlatra\\DR5052", true);

        /// <summary>
        /// Define the language(s) supported by this software
        /// </summary>
        /// <param name="ci">CultureInfo</param>
        public static bool SupportedLanguage(CultureInfo ci)
        {
            if (ci.Name.StartsWith("en") || ci.Name.StartsWith("de") || ci.Name.StartsWith("nl"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Select the language. We have english, german and dutch.
        /// If the language is not supported default to english
        /// </summary>
        [STAThread]
        static void Main()
        {
            // OpenSubKey returns null when the key is missing, so this branch runs only on first
            // start and records the system UI language, which is kept on later starts.
            if (DR5000Key == null)
            {
                DR5000Key = Registry.CurrentUser.CreateSubKey("Software\\Lorlatra\\DR5052");
                DR5000Key.SetValue("Language", Thread.CurrentThread.CurrentUICulture.Name);
            }

            CultureInfo ci = new CultureInfo(DR5000Key.GetValue("Language") as string);
            // Prefix match keeps regional variants such as "de-AT"; anything else, e.g. "fr-FR",
            // falls back to English.
            Thread.CurrentThread.CurrentUICulture = SupportedLanguage(ci) ? ci : new CultureInfo("en");


            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TELNOTEC_Main());
        }
    }
}
