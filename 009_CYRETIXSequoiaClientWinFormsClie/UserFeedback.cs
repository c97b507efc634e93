/*
 * Holds the text a user typed into the fatal error dialog.
 */
namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    public class UserFeedback
    {
        public string InitialFeedback { get; set; }
    }
}
