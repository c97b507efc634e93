/*
 * Shows agent inventory fields as read-only text labels and hands clicks on the underlined title
 * label to a presenter. The host supplies a view object through SetBinding, which binds one
 * property to each value label, and a presenter through SetPresenter. The view keeps no data of
 * its own beyond the presenter reference. The presenter has to be set before the title label can
 * be clicked.
 */
using System;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.AgentInventorySummary
{
    public partial class JobCostingAgentInventoryEntitySummaryView : DevExpress.XtraEditors.XtraUserControl, IJobCostingEntitySummaryView
    {
        /// <summary>
        /// Set only by SetPresenter; the click handler uses it without a null check.
        /// </summary>
        private IJobCostingEntitySummaryPresenter m_Presenter;
        
        public JobCostingAgentInventoryEntitySummaryView()
        {
            // Builds the label grid and wires the title label's Click to
            // OnAgentInventoryDetailsClick.
            InitializeComponent();
        }

        /// <summary>
        /// Binds each value label's Text to the like-named property of viewObject, with formatting
        /// off and DataSourceUpdateMode.Never, so labels never write back. Call it once per
        /// control, since adding a second binding for the same Text property makes DataBindings.Add
        /// throw ArgumentException.
        /// </summary>
        public void SetBinding(object viewObject)
        {
            lblLocationValue.DataBindings.Add(CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, CYRETIX.Common.Utilities.GetMemberName<JobCostingAgentInventoryEntitySummaryViewObject>(x => x.Location), false, System.Windows.Forms.DataSourceUpdateMode.Never);
            lblMasterValue.DataBindings.Add(CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, CYRETIX.Common.Utilities.GetMemberName<JobCostingAgentInventoryEntitySummaryViewObject>(x => x.Master), false, System.Windows.Forms.DataSourceUpdateMode.Never);
            lblHouseValue.DataBindings.Add(CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, CYRETIX.Common.Utilities.GetMemberName<JobCostingAgentInventoryEntitySummaryViewObject>(x => x.House), false, System.Windows.Forms.DataSourceUpdateMode.Never);
            lblSplitValue.DataBindings.Add(CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, CYRETIX.Common.Utilities.GetMemberName<JobCostingAgentInventoryEntitySummaryViewObject>(x => x.Split), false, System.Windows.Forms.DataSourceUpdateMode.Never);
            lblOriginValue.DataBindings.Add(CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, CYRETIX.Common.Utilities.GetMemberName<JobCostingAgentInventoryEntitySummaryViewObject>(x => x.Origin), false, System.Windows.Forms.DataSourceUpdateMode.Never);
            lblDestinationValue.DataBindings.Add(CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, CYRETIX.Common.Utilities.GetMemberName<JobCostingAgentInventoryEntitySummaryViewObject>(x => x.Destination), false, System.Windows.Forms.DataSourceUpdateMode.Never);
            lblPackagesValue.DataBindings.Add(CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, CYRETIX.Common.Utilities.GetMemberName<JobCostingAgentInventoryEntitySummaryViewObject>(x => x.Packages), false, System.Windows.Forms.DataSourceUpdateMode.Never);
            lblGrossWeightValue.DataBindings.Add(CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, CYRETIX.Common.Utilities.GetMemberName<JobCostingAgentInventoryEntitySummaryViewObject>(x => x.GrossWeight), false, System.Windows.Forms.DataSourceUpdateMode.Never);
            // The Flight property feeds lblVoyageFlightValue, shown beside the "Flight:" caption.
            lblVoyageFlightValue.DataBindings.Add(CYRETIX.Common.Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, CYRETIX.Common.Utilities.GetMemberName<JobCostingAgentInventoryEntitySummaryViewObject>(x => x.Flight), false, System.Windows.Forms.DataSourceUpdateMode.Never);
        }

        public void SetPresenter(IJobCostingEntitySummaryPresenter presenter)
        {
            m_Presenter = presenter;
        }

        private void OnAgentInventoryDetailsClick(object sender, EventArgs e)
        {
            // Passes null as the command parameter, so the presenter must know which entity to
            // open.
            m_Presenter.OpenEntity.Execute(null);
        }
    }
}
