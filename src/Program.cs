/*
 * Shows two installer pages one after another as modal dialogs, both built from the same caption
 * table, then writes the terms page's three browser choices to standard output. The exit code is 0
 * only when both pages close with OK. Any other result returns 1 before anything is printed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyteBex
{
    /// <summary>
    /// Shows the description page, then the terms page, and prints the choices made there.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main()
        {
            // These calls must run before any form is created; false makes controls draw text with
            // GDI rather than GDI+.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Captions keyed by the names the pages look up; a single & underlines the next letter
            // as a keyboard shortcut and && shows one literal ampersand.
            var strings = new Dictionary<string, string>
            {
                { "Next", "&Next >" },
                { "Cancel", "Cancel" },
                { "ElvitoSiteUrl", "http://localhost/" },
                { "ElvitoSiteLink", "Visit our site" },
                { "ElvitoSiteUrlVisible", "true" },
                { "ElvitoFeatureList", "Search Toolbar\n\n* Search the web from any page\n* Share videos, images and text" },
                { "ElvitoApplicationInstallation", "Search Toolbar Installation" },
                { "AboutToInstall", "You are about to install the search toolbar" },
                { "AcceptInstallElvito", "Yes, install the search toolbar in my browsers" },
                { "AcceptAndInstall", "Accept && Install" },
                { "ElvitoPrivacyUrl", "http://localhost/privacy" },
                { "InstallTheElvitoApplication", "Install the search toolbar" },
                { "AgreeToTerms", "By installing the application, you agree to the Terms && Conditions below and Privacy Policy" },
                { "SetDefatultSearch", "Change my browser's default search" },
                { "SetHomepage", "Change my browser's home page" },
                { "SetNewTab", "Change my browser's new tab page" },
                { "btnNextTooltip", "Accept the terms and install" },
            };

            using (var screen1 = new InstallerFormScreen1(strings))
            {
                if (screen1.ShowDialog() != DialogResult.OK)
                    return 1;
            }

            using (var screen2 = new InstallerFormScreen2(strings))
            {
                if (screen2.ShowDialog() != DialogResult.OK)
                    return 1;

                // Read before the using block disposes the page; each line ends in True or False.
                Console.WriteLine("SetHomepage=" + screen2.SetHomepage);
                Console.WriteLine("SetDefaultSearch=" + screen2.SetDefaultSearch);
                Console.WriteLine("SetNewTab=" + screen2.SetNewTab);
            }
            return 0;
        }
    }
}
