/*
 * Shows a read-only summary of a consolidation as a grid of caption and value labels, with a
 * clickable "Consolidation details" heading. The presenter hands over a view object through
 * SetBinding, which binds each value label's Text one way to a property of that object.
 * SetPresenter stores the presenter. The heading's click handler then forwards the click to the
 * presenter's OpenEntity command, so SetPresenter has to run before the user can click the
 * heading.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ConsolidationSummary
{
	public partial class JobCostingConsolidationEntitySummaryView : DevExpress.XtraEditors.XtraUserControl, IJobCostingEntitySummaryView
	{        
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public JobCostingConsolidationEntitySummaryView() {
            InitializeComponent();
        }
        #endregion

        #region IJobCostingEntitySummaryView Members

        /// <summary>
        /// Set only by SetPresenter and read only by the heading's click handler.
        /// </summary>
        private IJobCostingEntitySummaryPresenter m_Presenter;

        public void SetBinding(object viewObject) {
            // Property names come from lambdas through Utilities.GetMemberName, not from string
            // literals. DataSourceUpdateMode.Never keeps the labels from writing back, and
            // formatting is off. Adding a second Text binding to the same label throws
            // ArgumentException, so calling this twice on one view fails on this first label.
            lblCategoryValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                          viewObject, Utilities.GetMemberName<JobCostingConsolidationEntitySummaryViewObject>(x => x.Category), false,
                          DataSourceUpdateMode.Never);

            lblMasterValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                          viewObject, Utilities.GetMemberName<JobCostingConsolidationEntitySummaryViewObject>(x => x.Master), false,
                          DataSourceUpdateMode.Never);

            lblHouseValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                          viewObject, Utilities.GetMemberName<JobCostingConsolidationEntitySummaryViewObject>(x => x.House), false,
                          DataSourceUpdateMode.Never);

            lblOriginValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                          viewObject, Utilities.GetMemberName<JobCostingConsolidationEntitySummaryViewObject>(x => x.Origin), false,
                          DataSourceUpdateMode.Never);

            lblDestinationValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                          viewObject, Utilities.GetMemberName<JobCostingConsolidationEntitySummaryViewObject>(x => x.Destination), false,
                          DataSourceUpdateMode.Never);

            lblPackagesValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                          viewObject, Utilities.GetMemberName<JobCostingConsolidationEntitySummaryViewObject>(x => x.Packages), false,
                          DataSourceUpdateMode.Never);

            lblGrossWeightValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                          viewObject, Utilities.GetMemberName<JobCostingConsolidationEntitySummaryViewObject>(x => x.GrossWeight), false,
                          DataSourceUpdateMode.Never);

            // The view object's FlightVessel property feeds the Vessel/Flight value label.
            lblVesselFlightValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text),
                          viewObject, Utilities.GetMemberName<JobCostingConsolidationEntitySummaryViewObject>(x => x.FlightVessel), false,
                          DataSourceUpdateMode.Never);
        }

        public void SetPresenter(IJobCostingEntitySummaryPresenter presenter) {
            m_Presenter = presenter;
        }

       
        #endregion

        private void OnConsolidationDetailsClick(object sender, EventArgs e)
        {
            // Nothing is passed as the command argument; the presenter's command acts on its own
            // state.
            m_Presenter.OpenEntity.Execute(null);
        }

        
    }
    
    
}
