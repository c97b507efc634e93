/*
 * Factory contract that picks a PanelOrganiser for a job costing header and an editor view, given
 * a Unity container.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.PanelOrganisers
{
    public interface IPanelOrganiserFactory
    {
        PanelOrganiser GetOrganiser(IUnityContainer unityContainer, IJobCostingHeader jobCostingHeader, IJobCostingEditorView view);
    }
}
