/*
 * Puts the Quanebex inventory summary for the header into the editor's main panel and leaves the
 * secondary panel unset.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.PanelOrganisers
{
    public class QuanebexInventoryPanelOrganiser : PanelOrganiser
    {
        public QuanebexInventoryPanelOrganiser(IUnityContainer unityContainer, IJobCostingHeader jobCostingHeader, IJobCostingEditorView view) : base(unityContainer, jobCostingHeader, view)
        {

        }

        public override void SetPanels()
        {
            // The presenter is looked up under the QuanebexInventory registration name.
            SetupPanel("jobCostingSummaryPresenter://QuanebexInventory", m_JobCostingHeader.QuanebexInventory, m_View.SetMainPanel);
        }

    }

}
