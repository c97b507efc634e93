/*
 * Organisation view: accepts its presenter, shows a captioned message and disables its controls.
 */
namespace CYRETIX.Sequoia.Server.Installer.Tasks.OrganisationTask
{
    public interface IOrganisationView
    {
        void SetPresenter(IOrganisationPresenter presenter);
        void ShowMessage(string caption, string message);
        void DisableControls(bool isDisabled);
    }
}
