/*
 * Puts the consolidation summary for the header into the editor's main panel, using the presenter
 * registered for consolidations, and leaves the secondary panel unset.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.PanelOrganisers
{
    public class ConsolidationPanelOrganiser : PanelOrganiser
    {
        public ConsolidationPanelOrganiser(IUnityContainer unityContainer, IJobCostingHeader jobCostingHeader, IJobCostingEditorView view) : base(unityContainer, jobCostingHeader, view)
        {

        }

        public override void SetPanels()
        {
            SetupPanel("jobCostingSummaryPresenter://Consolidation", m_JobCostingHeader.Consolidation, m_View.SetMainPanel);
        }

    }

}
