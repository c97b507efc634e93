namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Written for the build: the button ids that the client modules give their CustomDialogButtons and compare
    /// with the id IMessageBoxService.PromptCustom returns.
    /// </summary>
    public static class CustomDialogResult
    {
        public const int OK = 1;

        public const int Cancel = 2;

        public const int Yes = 6;

        public const int No = 7;

        public const int None = 0; // the id the CDS declaration editor gives its "Don't Revert" button (129)
    }
}
