// Written for the build: the export contracts whose members name 046's (CYRETIX.Sequoia.Client.Core) types: the finalise
// consolidation editor that FinaliseConsolidationPresenter drives, and the export shipment list page (main page presenter,
// summary presenter and view) that ExportModule registers, with the members their presenters and views call; and the summary
// view itself, which shows the selected shipment's key fields under the list; and the export consolidation list's summary view
// (registered as "view://consolidationSummaryView/exports"), which does the same for the selected consolidation.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Client.Core.FinaliseConsolidation;
using CYRETIX.Sequoia.Client.Core.ShipmentMainPage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.ShipmentMainPage;
using CYRETIX.Sequoia.Controls.WinForms;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Export.FinaliseConsolidation
{
    /// <summary>
    /// Contract of the finalise consolidation editor: the presenter hands it binding sources and a
    /// list builder, switches its layout per transport mode, toggles the shed field's read-only
    /// state and asks it to validate.
    /// </summary>
    public interface IFinaliseConsolidationEditor
    {
        IFinaliseConsolidationPresenter Presenter { get; set; }

        bool Validate();
        void ToggleShedReadOnlyStatus(bool setReadOnly);
        void SetConsolidationBindingSource(BindingSource bindingSource);
        void SetDestinationBindingSource(BindingSource destinationLocationBindingSource, IPersistenceController persistenceController);
        void ApplyListBuilder(IListBuilder listBuilder);
        void SetEditorForAir();
        void SetEditorForOcean();
        void SetEditorForRoad();
        /// <summary>
        /// Takes a ready-built control to host as the job list.
        /// </summary>
        void AddJobList(Control jobListControl);
    }
}

namespace CYRETIX.Sequoia.Client.Export.ShipmentMainPage
{
    public interface IExportShipmentMainPagePresenter : IShipmentMainPagePresenter
    {
        /// <summary>
        /// Unlike the DEP page contract, the view can be assigned here as well as read.
        /// </summary>
        ISplitViewControl<IShipmentMainPagePresenter> View { get; set; }
    }

    public interface IExportShipmentMainSummaryPresenter : IShipmentMainSummaryPresenter
    {
        /// <summary>
        /// Called by the summary view on every current-row change, with null when there is no
        /// current shipment row.
        /// </summary>
        void HandleShipmentChanged(ShipmentListViewObject shipment);
    }

    public interface IExportShipmentMainSummaryView : IShipmentMainSummaryView
    {
        IExportShipmentMainSummaryPresenter Presenter { get; set; }

        /// <summary>
        /// In the shown view, Road hides the master and house labels; every other type shows them.
        /// </summary>
        void ToggleControlsForShipmentType(ShipmentTypeEnum shipmentType);
    }

    public class ShipmentMainSummaryView : UserControl, IExportShipmentMainSummaryView
    {
        /// <summary>
        /// Private source the labels bind to; it wraps whatever list is assigned, so the view
        /// tracks its own current row.
        /// </summary>
        private readonly BindingSource m_BindingSource = new BindingSource();
        /// <summary>
        /// Labels stack 20 pixels apart at y 8, 28 and 48.
        /// </summary>
        private readonly Label lblReference = new Label { AutoSize = true, Location = new Point(8, 8) };
        private readonly Label lblMaster = new Label { AutoSize = true, Location = new Point(8, 28) };
        private readonly Label lblHouse = new Label { AutoSize = true, Location = new Point(8, 48) };

        public ShipmentMainSummaryView()
        {
            Controls.AddRange(new Control[] { lblReference, lblMaster, lblHouse });
            // CurrentChanged fires when the position or the list changes; before a presenter is
            // set the event is dropped, and an empty list or a row of another type reaches the
            // presenter as null.
            m_BindingSource.CurrentChanged += (sender, e) => Presenter?.HandleShipmentChanged(m_BindingSource.Current as ShipmentListViewObject);
        }

        public IExportShipmentMainSummaryPresenter Presenter { get; set; }

        public IBindingList DataSource
        {
            // Returns what was last assigned, as an IBindingList (a BindingSource is one).
            get { return m_BindingSource.DataSource as IBindingList; }
            set
            {
                var source = value as BindingSource;
                m_BindingSource.DataSource = source ?? value;
                // Bindings are rebuilt on every assignment; BindLabel clears first because adding
                // a second Text binding to the same label throws.
                BindLabel(lblReference, nameof(ShipmentListViewObject.ShipmentReference));
                BindLabel(lblMaster, nameof(ShipmentListViewObject.Master));
                BindLabel(lblHouse, nameof(ShipmentListViewObject.House));
            }
        }

        public void ToggleControlsForShipmentType(ShipmentTypeEnum shipmentType)
        {
            lblMaster.Visible = shipmentType != ShipmentTypeEnum.Road;
            lblHouse.Visible = shipmentType != ShipmentTypeEnum.Road;
        }

        private void BindLabel(Label label, string member)
        {
            label.DataBindings.Clear();
            // Binds Text to the named property of the current row with formatting on; the names
            // come from nameof, so a renamed property breaks the build instead of the binding.
            label.DataBindings.Add("Text", m_BindingSource, member, true);
        }
    }
}

namespace CYRETIX.Sequoia.Client.Export.ConsolidationMainPage
{
    /// <summary>
    /// Consolidation counterpart of the shipment summary: two labels, no presenter callback on row
    /// change and no per-type toggling.
    /// </summary>
    public class ConsolidationMainSummaryView : UserControl, IConsolidationMainSummaryView
    {
        private readonly BindingSource m_BindingSource = new BindingSource();
        private readonly Label lblReference = new Label { AutoSize = true, Location = new Point(8, 8) };
        private readonly Label lblMaster = new Label { AutoSize = true, Location = new Point(8, 28) };

        public ConsolidationMainSummaryView()
        {
            Controls.AddRange(new Control[] { lblReference, lblMaster });
        }

        public IConsolidationMainSummaryPresenter Presenter { get; set; }

        public IBindingList DataSource
        {
            get { return m_BindingSource.DataSource as IBindingList; }
            set
            {
                var source = value as BindingSource;
                m_BindingSource.DataSource = source ?? value;
                // Same clear-then-add order as BindLabel, written inline, so repeated assignments
                // do not throw.
                lblReference.DataBindings.Clear();
                lblReference.DataBindings.Add("Text", m_BindingSource, nameof(ConsolidationListViewObject.ConsolidationReference), true);
                lblMaster.DataBindings.Clear();
                lblMaster.DataBindings.Add("Text", m_BindingSource, nameof(ConsolidationListViewObject.MasterDocument), true);
            }
        }
    }
}
