/*
 * Lays out the editor for a header whose parent is a shipment. It shows the shipment and, when the
 * header also has a job, the job as well.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.PanelOrganisers
{
    public class ShipmentPanelOrganiser : PanelOrganiser
    {
        public ShipmentPanelOrganiser(IUnityContainer unityContainer, IJobCostingHeader jobCostingHeader, IJobCostingEditorView view):base(unityContainer, jobCostingHeader, view)
        {

        }

        public override void SetPanels()
        {
            // With a job, the job takes the main panel and the shipment moves to the secondary
            // panel. Without one, the shipment alone fills the main panel.
            if (m_JobCostingHeader.JobHeader != null)
            {
                SetupPanel("jobCostingSummaryPresenter://Job", m_JobCostingHeader.JobHeader, m_View.SetMainPanel);
                SetupPanel("jobCostingSummaryPresenter://Shipment", m_JobCostingHeader.Shipment, m_View.SetSecondaryPanel);
            }
            else
            {
                SetupPanel("jobCostingSummaryPresenter://Shipment", m_JobCostingHeader.Shipment, m_View.SetMainPanel);
            }
        }

    }

}
