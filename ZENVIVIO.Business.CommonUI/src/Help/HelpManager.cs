/*
 * Opens the installed, language-specific help file at a chosen topic; the static constructor reads
 * language and install path once, and each ShowHelp call reuses them.
 */
using System.IO;
using System.Windows.Forms;
using Enterprise.Arsenal;

namespace ZENVIVIO.Business.CommonUI.Help
{
    public static class HelpManager
    {
        private const string ZENVIVIO_BUSINESS_HELP_FILE_PREFIX = "vb-";
        private const string HELP_FILE_EXTENSION = ".chm";

        private static readonly string languageCode;
        private static readonly string installPath;

        static HelpManager()
        {
            languageCode = string.Empty;
            installPath = string.Empty;
            
            // Keeps only the first two characters of the culture code, so "fr-FR" gives "fr".
            languageCode = Utility.GetCultureCodeFromRegistry().Substring(0, 2);
            installPath = Utility.GetInstallPath();
        }

        public static void ShowHelp(Control control, HelpTopicEnum helpTopic)
        {
            // With "fr" this builds "vb-fr.chm".
            string helpFile = ZENVIVIO_BUSINESS_HELP_FILE_PREFIX + languageCode + HELP_FILE_EXTENSION;
            // The enum's integer value becomes the topic ID.
            System.Windows.Forms.Help.ShowHelp(control, Path.Combine(installPath, helpFile), HelpNavigator.TopicId, ((int)helpTopic).ToString());
        }

    }
}
