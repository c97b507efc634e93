/*
 * Question outcomes, where Cancel is 902, the same value Cancel has in the save, send and confirm
 * results.
 */
namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public enum PromptQuestionResult
    {
        Yes = 903,
        No = 904,
        Cancel = 902
    }
}
