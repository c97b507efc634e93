/*
 * Confirm outcomes, where OK is 903 and Cancel is 902, the same codes as PromptQuestionResult's
 * Yes and Cancel.
 */
namespace CYRETIX.Sequoia.Client.Interface.Services
{
	public enum PromptConfirmResult
	{
		OK = 903,
		Cancel = 902
	}
}
