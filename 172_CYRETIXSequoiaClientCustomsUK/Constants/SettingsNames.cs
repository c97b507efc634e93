namespace CYRETIX.Sequoia.Client.Customs.UK.Constants
{
    internal class SettingsNames
    {
        internal const string LastDeclarationMessageFilter = "settings://lastDeclarationMessageFilter";

        internal const string LastDeclarationValidationWindowSize = "settings://lastDeclarationMessageWindowSize";
    }
}
