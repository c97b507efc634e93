/*
 * Lays out the editor for a job-costing header whose parent is a job. The job summary fills the
 * main panel, and at most one secondary panel follows.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.PanelOrganisers
{
    public class JobPanelOrganiser : PanelOrganiser
    {
        public JobPanelOrganiser(IUnityContainer unityContainer, IJobCostingHeader jobCostingHeader, IJobCostingEditorView view) : base(unityContainer,  jobCostingHeader, view)
        {
             
        }

        public override void SetPanels()
        {
            SetupPanel("jobCostingSummaryPresenter://Job", m_JobCostingHeader.JobHeader, m_View.SetMainPanel);
            // A shipment takes priority over agent inventory, and if both are null the secondary
            // panel is left unset.
            if (m_JobCostingHeader.Shipment != null)
            {
                SetupPanel("jobCostingSummaryPresenter://Shipment", m_JobCostingHeader.Shipment, m_View.SetSecondaryPanel);
            }
            else
            {
                // Checked only when there is no shipment.
                if (m_JobCostingHeader.AgentInventory != null)
                {
                    SetupPanel("jobCostingSummaryPresenter://AgentInventory",
                       m_JobCostingHeader.AgentInventory, m_View.SetSecondaryPanel);
                }
            }
        }

    }

}
