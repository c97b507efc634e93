/*
 * A read-only shipment summary whose eight value labels show properties of a view object, with a
 * clickable heading that asks the presenter to open the entity. SetBinding ties each label's Text
 * to one property of the object passed in. SetPresenter stores the presenter that the heading's
 * click handler uses, so it must be called before the heading can be clicked.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ShipmentSummary {
public partial class JobCostingShipmentEntitySummaryView : DevExpress.XtraEditors.XtraUserControl, IJobCostingEntitySummaryView {
   private IJobCostingEntitySummaryPresenter m_Presenter;

   public JobCostingShipmentEntitySummaryView() {
      InitializeComponent();
   }
   /// <summary>
   /// Call this once per view: ControlBindingsCollection rejects a second binding of the same Text
   /// property. Never means label text is never written back to the view object, and false turns
   /// off binding formatting. Property names come from lambdas rather than string literals.
   /// </summary>
   public void SetBinding(object viewObject) {
      lblReferenceValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingShipmentEntitySummaryViewObject>(x => x.Reference), false, DataSourceUpdateMode.Never);
      lblMasterValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingShipmentEntitySummaryViewObject>(x => x.Master), false, DataSourceUpdateMode.Never);
      lblHouseValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingShipmentEntitySummaryViewObject>(x => x.House), false, DataSourceUpdateMode.Never);
      lblOriginValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingShipmentEntitySummaryViewObject>(x => x.Origin), false, DataSourceUpdateMode.Never);
      lblDestinationValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingShipmentEntitySummaryViewObject>(x => x.Destination), false, DataSourceUpdateMode.Never);
      lblPackagesValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingShipmentEntitySummaryViewObject>(x => x.Packages), false, DataSourceUpdateMode.Never);
      lblGrossWeightValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingShipmentEntitySummaryViewObject>(x => x.GrossWeight), false, DataSourceUpdateMode.Never);
      // The view object's FlightVoyage property fills the label shown beside the "Voyage/Flight:"
      // caption.
      lblVoyageFlightValue.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.LabelControl>(x => x.Text), viewObject, Utilities.GetMemberName<JobCostingShipmentEntitySummaryViewObject>(x => x.FlightVoyage), false, DataSourceUpdateMode.Never);
   }

   public void SetPresenter(IJobCostingEntitySummaryPresenter presenter) {
      m_Presenter = presenter;
   }

   /// <summary>
   /// This is wired to the heading label's Click in InitializeComponent. It runs the presenter's
   /// OpenEntity command with no parameter.
   /// </summary>
   private void OnShipmentDetailsClick(object sender, EventArgs e) {
      m_Presenter.OpenEntity.Execute(null);
   }
}
}
