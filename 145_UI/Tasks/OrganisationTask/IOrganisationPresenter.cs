/*
 * Organisation task presenter that exposes its view object and an update step for organisation
 * details.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.OrganisationTask
{
    public interface IOrganisationPresenter : IInstallTask, INotifyPropertyChanged
    {
        object ViewObject { get; }

        void UpdateOrganisation();
    }
}
