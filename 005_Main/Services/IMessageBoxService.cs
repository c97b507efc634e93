using System.Security.Permissions;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Displays messages to the user.
    /// </summary>
    public interface IMessageBoxService
    {
        #region Methods

        /// <summary>
        /// Displays a simple message box with a single button to close it.
        /// </summary>
        /// <param name="windowCaption">The window caption.</param>
        /// <param name="mainIntruction">The main intruction.</param>
        /// <param name="messageText">The message text.</param>
        void Alert(string windowCaption, string mainIntruction, string messageText);

        /// <summary>
        /// Displays a simple message box, with no text beneath its main instruction.
        /// </summary>
        void Alert(string windowCaption, string mainIntruction);

        /// <summary>
        /// Displays a simple message box with a single button to close it.
        /// </summary>
        /// <param name="windowCaption">The window caption.</param>
        /// <param name="mainIntruction">The main intruction.</param>
        /// <param name="messageText">The message text.</param>
        /// <param name="icon">The icon to be displayed in the dialog.</param>
        void Alert(string windowCaption, string mainIntruction, string messageText, DialogIcon icon);

        /// <summary>
        /// Displays a simple message box with a single button to close it.
        /// </summary>
        /// <param name="windowCaption">The window caption.</param>
        /// <param name="mainIntruction">The main intruction.</param>
        /// <param name="messageText">The message text.</param>
        /// <param name="enableHyperlinks">if set to <c>true</c> [enable hyperlinks].</param>
        void Alert(string windowCaption, string mainIntruction, string messageText, bool enableHyperlinks);

        /// <summary>
        /// Displays a simple message box with a single button to close it.
        /// </summary>
        /// <param name="windowCaption">The window caption.</param>
        /// <param name="mainIntruction">The main intruction.</param>
        /// <param name="messageText">The message text.</param>
        /// <param name="icon">The icon to be displayed in the dialog.</param>
        /// <param name="enableHyperlinks">if set to <c>true</c> [enable hyperlinks].</param>
        void Alert(string windowCaption, string mainIntruction, string messageText, DialogIcon icon, bool enableHyperlinks);

        /// <summary>
        /// Prompts the delete.
        /// </summary>
        /// <param name="entityIdentifier">The entity identifier.</param>
        /// <returns></returns>
        PromptDeleteResult PromptDelete(string entityIdentifier);

        /// <summary>
        /// Prompts the delete.
        /// </summary>
        /// <param name="entityIdentifier">The entity identifier.</param>
        /// <param name="messageText">The message text.</param>
        /// <returns></returns>
        PromptDeleteResult PromptDelete(string entityIdentifier, string messageText);

        /// <summary>
        /// Prompts the save.
        /// </summary>
        /// <returns></returns>
        PromptSaveResult PromptSave();

        /// <summary>
        /// Prompts the save.
        /// </summary>
        /// <param name="entityIdentifier">The entity identifier.</param>
        /// <returns></returns>
        PromptSaveResult PromptSave(string entityIdentifier);

        /// <summary>
        /// Prompts the send.
        /// </summary>
        /// <returns></returns>
        PromptSendResult PromptSend();

        /// <summary>
        /// Prompts the question.
        /// </summary>
        /// <param name="windowCaption">The window caption.</param>
        /// <param name="titleQuestion">The title question.</param>
        /// <param name="detailedQuestion">The detailed question.</param>
        /// <param name="footer">The footer.</param>
        /// <param name="footerIcon">The footer icon.</param>
        /// <returns></returns>
        PromptQuestionResult PromptQuestion(string windowCaption, string titleQuestion, string detailedQuestion, string footer, DialogIcon footerIcon);

        /// <summary>
        /// Prompts the question.
        /// </summary>
        /// <param name="windowCaption">The window caption.</param>
        /// <param name="titleQuestion">The title question.</param>
        /// <param name="detailedQuestion">The detailed question.</param>
        /// <param name="allowCancel">if set to <c>true</c> [allow cancel].</param>
        /// <returns></returns>
        PromptQuestionResult PromptQuestion(string windowCaption, string titleQuestion, string detailedQuestion, bool allowCancel);

        /// <summary>
        /// Prompts the question.
        /// </summary>
        /// <param name="windowCaption">The window caption.</param>
        /// <param name="titleQuestion">The title question.</param>
        /// <param name="detailedQuestion">The detailed question.</param>
        /// <param name="allowCancel">if set to <c>true</c> [allow cancel].</param>
        /// <param name="footer">The footer.</param>
        /// <param name="footerIcon">The footer icon.</param>
        /// <returns></returns>
        PromptQuestionResult PromptQuestion(string windowCaption, string titleQuestion, string detailedQuestion, bool allowCancel, string footer, DialogIcon footerIcon);

        /// <summary>
        /// Alerts the not implemented.
        /// </summary>
        void AlertNotImplemented();

        /// <summary>
        /// Prompts for a Custom Alert
        /// </summary>
        /// <param name="dialogConfiguration">The dialog configuration.</param>
        /// <returns></returns>
        int PromptCustom(CustomDialogConfig dialogConfiguration);

        /// <summary>
        /// Prompts for a Custom Alert with Checkbox support.
        /// </summary>
        /// <param name="dialogConfiguration">The dialog configuration.</param>
        /// <returns></returns>
        PromptCustomResponseArgs PromptCustomWithCheckBox(CustomDialogConfig dialogConfiguration);

        /// <summary>
        /// Prompts the confirm.
        /// </summary>
        /// <param name="windowCaption">The window caption.</param>
        /// <param name="titleQuestion">The title question.</param>
        /// <param name="detailedQuestion">The detailed question.</param>
        /// <returns></returns>
        PromptConfirmResult PromptConfirm(string windowCaption, string titleQuestion, string detailedQuestion);

        /// <summary>
        /// Prompts the question.
        /// </summary>
        /// <param name="windowCaption">The window caption.</param>
        /// <param name="titleQuestion">The title question.</param>
        /// <param name="detailedQuestion">The detailed question.</param>
        /// <returns></returns>
        PromptQuestionResult PromptQuestion(string windowCaption, string titleQuestion, string detailedQuestion);

        /// <summary>
        /// Prompts the delete.
        /// </summary>
        /// <param name="entityIdentifier">The entity identifier.</param>
        /// <param name="messageText">The message text.</param>
        /// <param name="footerText">The footer text.</param>
        /// <returns></returns>
        PromptDeleteResult PromptDelete(string entityIdentifier, string messageText, string footerText);

        #endregion


    }
}
