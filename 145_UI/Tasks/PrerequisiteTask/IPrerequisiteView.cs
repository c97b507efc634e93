/*
 * Prerequisite view contract, plus the flag images its continue button can show alongside its text
 * and enabled state.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.PrerequisiteTask
{
    public enum ContinueButtonImage
	{
		GreenFlag,
		OrangeFlag,
		RedFlag
	}
 
    public interface IPrerequisiteView
    {
        void SetupView(IPrerequisitePresenter presenter);
		void DisableControls(bool isDisabled);
        void SetContinueButtonTextAndState(string text, bool enabled, ContinueButtonImage image);
    }
}
