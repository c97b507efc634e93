namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IConfigurableCheckBoxMessageBoxService
    {
        /// <summary>
        /// Show a dialog with a configurable "don't ask me again" button that remembers the user's choice.
        /// </summary>
        /// <param name="dialog">The dialog to show.</param>
        /// <param name="userSettingsKey">The user settings. The key will be modified if it contains <c>${User}</c> to include the user name. This allows reset options to be tied to shared user profiles.</param>
        /// <param name="acceptButtonId">An identifier for the accept button.</param>
        /// <param name="declineButtonId">An identifier for the decline button.</param>
        /// <exception cref="DuplicateButtonIdsException">Thrown when the provided button ids are the same.</exception>
        /// <returns>The user's button choice.</returns>
        PrompCustomCheckBoxDialogResult PromptCustom(CustomDialogConfig dialog, string userSettingsKey, int acceptButtonId, int declineButtonId);

        /// <summary>
        /// Show a dialog with a configurable "don't ask me again" button and if the checkbox is clicked, remembers the user's choice and transforms the dialog to run without a dialo box.
        /// </summary>
        /// <param name="dialog">The dialog to show.</param>
        /// <param name="userSettingsKey">The user settings. The key will be modified if it contains <c>${User}</c> to include the user name. This allows reset options to be tied to shared user profiles.</param>
        /// <remarks>The dialog box user setting is checked before the initial dialog is displayed if a matching user setting has been saved.</remarks>
        /// <returns>Null if the dialog was not shown. Otherwise the dialog result (DialogResult.OK or Cancel in this case).</returns>
        int? PromptCustomAndPersistChoice(CustomDialogConfig dialog, string userSettingsKey);
    }
}
