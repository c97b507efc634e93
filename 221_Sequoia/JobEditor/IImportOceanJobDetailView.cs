/*
 * Defines the ocean import job detail view. It is bound through a BindingSource with a persistence
 * controller, has its user controls configured from a Unity container and persistence controller,
 * and sets read-only state on a control looked up by object name.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    public interface IImportOceanJobDetailView
    {
        IImportOceanJobDetailPresenter Presenter { get; set; }

        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);

        void ConfigureUserControls(IUnityContainer unityContainer, IPersistenceController persistenceController);

        void SetControlReadOnly(string objectNameToSetReadOnlyStatus, bool setReadOnly);
    }
}
