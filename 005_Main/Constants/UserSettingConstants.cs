/*
 * Key names for user settings, such as a summary window height and the translator's initial search
 * directory.
 */
namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    public static class UserSettingConstants
    {
        public static string SummaryWindowHeightName = "Height";

        public static string TranslatorInitialSearchDirectory = "TranslatorInitialSearchDirectory";
    }
}
