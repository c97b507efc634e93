namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Represents the choice made by the user of the ask a question with a dialog containing a checkbox
    /// </summary>
    public enum PrompCustomCheckBoxDialogResult
    {
        /// <summary>
        /// The user did not accept the question
        /// </summary>
        Declined = 1,

        /// <summary>
        /// The user did not see the dialog
        /// </summary>
        DialogNotDisplayed = 0,

        /// <summary>
        /// The user said yes
        /// </summary>
        Accpeted = 0,

        // the names the client core's configurable check box message box service returns (written for the build)
        UserAcceptance = Accpeted,

        UserDecline = Declined,

        // the names the CDS client module reads: the dialog's first button accepts, the second declines (written for the build)
        Button1 = Accpeted, Button2 = Declined
    }
}
