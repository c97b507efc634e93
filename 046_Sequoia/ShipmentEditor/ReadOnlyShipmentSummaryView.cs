/*
 * Read-only summary panel for one shipment: the presenter is handed in through SetPresenter and
 * the view object through SetBindingSource, which copies the two reference texts and data-binds
 * every other field. Context menu items are shown or hidden by shipment type, and each item's
 * click is bound to a presenter command only while it is visible. SetBindingSource must run before
 * SetupLabelsBasedOnShipmentType, which binds to the stored view object. SetPresenter must run
 * before any menu binding, click or double-click, since all of them read the presenter.
 * UnbindCommands releases the menu command bindings and the view object subscription.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public partial class ReadOnlyShipmentSummaryView : UserControl, IReadOnlyShipmentSummaryView
    {        
        /// <summary>
        /// Read by every click handler and every command binding; null until SetPresenter is
        /// called.
        /// </summary>
        private IReadOnlyShipmentSummaryPresenter m_Presenter;
        /// <summary>
        /// Kept so the property-changed handler can read the latest reference and UnbindCommands
        /// can detach from it; null until SetBindingSource.
        /// </summary>
        private ReadOnlyShipmentSummaryViewObject m_ViewObject;
        
        public ReadOnlyShipmentSummaryView()
        {
            InitializeComponent();
        }

        #region IReadOnlyShipmentSummaryView Members

        public void SetPresenter(IReadOnlyShipmentSummaryPresenter presenter)
        {
            m_Presenter = presenter;
        }

        /// <summary>
        /// Bindings are added, not replaced, so this is meant to run once per view instance; each
        /// binding uses OnPropertyChanged update mode and no formatting.
        /// </summary>
        public void SetBindingSource(ReadOnlyShipmentSummaryViewObject viewObject)
        {
            m_ViewObject = viewObject;
            // Removing before adding keeps a single subscription if the same view object is passed
            // again.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            // Shipment -> consolidation references
            lblShipmentReference.Text = m_ViewObject.ShipmentReference;
            // Both references are plain Text copies, not bindings; only the consolidation
            // reference is refreshed later through OnViewObjectPropertyChanged, so a changed
            // shipment reference stays as set here.
            lblConsolidationReference.Text = m_ViewObject.ConsolidationReference;

            // Category
            dblCategory.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.Category), false, DataSourceUpdateMode.OnPropertyChanged);

            // Master
            dblMaster.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.Master), false, DataSourceUpdateMode.OnPropertyChanged);
            
            // House
            dblHouse.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.House), false, DataSourceUpdateMode.OnPropertyChanged);

            // Transport
            dblTransport.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.Transport), false, DataSourceUpdateMode.OnPropertyChanged);
            
            // Origin
            dblOrigin.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.Origin), false, DataSourceUpdateMode.OnPropertyChanged);
            
            // Destination
            dblDestination.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.Destination), false, DataSourceUpdateMode.OnPropertyChanged);

            // Packages
            dblPackages.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.Packages), false, DataSourceUpdateMode.OnPropertyChanged);

            // Gross weight
            dblGrossWeight.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.GrossWeight), false, DataSourceUpdateMode.OnPropertyChanged);

            // Status
            dblShipmentStatus.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.ShipmentStatus), false, DataSourceUpdateMode.OnPropertyChanged);

            // MUCR
            dblMucr.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.MasterUcr), false, DataSourceUpdateMode.OnPropertyChanged);

            // MUCR closed
            dblMucrClosed.DataBindings.Add(Utilities.GetMemberName<DataBoundLabel>(x => x.EditValue), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.MucrClosed), false, DataSourceUpdateMode.OnPropertyChanged);

            // FWB
            pbxFwb.DataBindings.Add(Utilities.GetMemberName<PictureBox>(x => x.Image), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.FwbSent), false, DataSourceUpdateMode.OnPropertyChanged);

            // FHL
            pbxFhl.DataBindings.Add(Utilities.GetMemberName<PictureBox>(x => x.Image), m_ViewObject, Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.FhlSent), false, DataSourceUpdateMode.OnPropertyChanged);
        }
        
        /// <summary>
        /// Handles only the consolidation reference, which has no data binding; changes to other
        /// properties reach the screen through the bindings made in SetBindingSource.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The member name comes from the expression, so renaming the property keeps this
            // comparison in step.
            var consolidationReferenceMemberName = Utilities.GetMemberName<ReadOnlyShipmentSummaryViewObject>(x => x.ConsolidationReference);

            if (e.PropertyName.Equals(consolidationReferenceMemberName))
            {
                lblConsolidationReference.Text = m_ViewObject.ConsolidationReference;
            }
        }

        /// <summary>
        /// Air shipments show the fallback status row and the FWB and FHL indicators. Any other
        /// type reuses that row for containers and hides all four FWB and FHL controls.
        /// </summary>
        public void SetupLabelsBasedOnShipmentType(bool isAir)
        {
            if (isAir)
            {
                lblFallbackStatus.Text = "Fallback Status:";
                // Binds through m_ViewObject, so SetBindingSource must already have run.
                dblFallbackStatus.Bind(m_ViewObject, x => x.FallbackStatus);

                lblFhl.Visible = true;
                lblFwb.Visible = true;
                pbxFwb.Visible = true;
                pbxFhl.Visible = true;
            }
            else
            {
                lblFallbackStatus.Text = "Containers:";
                dblFallbackStatus.Bind(m_ViewObject, x => x.Containers);

                lblFhl.Visible = false;
                lblFwb.Visible = false;
                pbxFwb.Visible = false;
                pbxFhl.Visible = false;
            }
        }

        /// <summary>
        /// The item's visibility decides its binding: it is always unbound first, so it never
        /// carries two bindings, and rebound to SendFhlCommand only when now visible. With false,
        /// the item becomes Never and stays unbound.
        /// </summary>
        public void EnableSendFhlContextMenu(bool isVisible)
        {
            btnSendFhl.Visibility = isVisible ? BarItemVisibility.Always : BarItemVisibility.Never;

            // Update commands
            BarItemClickedCommandBinder.Unbind(btnSendFhl);
            // Tests the visibility just set rather than the argument, matching how
            // BindContextMenuCommands decides.
            if (btnSendFhl.Visibility == BarItemVisibility.Always)
            {
                BarItemClickedCommandBinder.Bind(m_Presenter.SendFhlCommand, btnSendFhl);
            }
        }

        /// <summary>
        /// Same unbind-then-bind-if-visible pattern as the send FHL item, using
        /// OpenBarcodeLabelCommand.
        /// </summary>
        public void ToggleBarcodeOption(bool isVisible)
        {
            btnBarcodeLabel.Visibility = isVisible ? BarItemVisibility.Always : BarItemVisibility.Never;

            // Update commands
            BarItemClickedCommandBinder.Unbind(btnBarcodeLabel);
            if (btnBarcodeLabel.Visibility == BarItemVisibility.Always)
            {
                BarItemClickedCommandBinder.Bind(m_Presenter.OpenBarcodeLabelCommand, btnBarcodeLabel);
            }
        }

        /// <summary>
        /// Ocean import, road import and road export get no context menu and return before any item
        /// is touched. Every other type gets the popup menu with type-specific items. A later call
        /// overwrites the barcode visibility set by ToggleBarcodeOption, so call order matters. The
        /// send FHL visibility is left as EnableSendFhlContextMenu set it.
        /// </summary>
        public void SetupContextMenu(ReadOnlyShipmentTypeEnum shipmentType)
        {
            switch (shipmentType)
            {
                case ReadOnlyShipmentTypeEnum.OceanImport:
                case ReadOnlyShipmentTypeEnum.RoadImport:
                case ReadOnlyShipmentTypeEnum.RoadExport:
                {
                    // Passing null detaches any menu attached by an earlier call, so switching to
                    // one of these types also removes it.
                    bmrContextMenu.SetPopupContextMenu(this, null);
                    return;
                }
            }

            // Plug in the custom context menu
            bmrContextMenu.SetPopupContextMenu(this, mnuTaskContextMenu);

            // Certain context menu items are only made visible for air shipments
            btnOpenAirWaybill.Visibility = shipmentType == ReadOnlyShipmentTypeEnum.AirExport ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Air export shows the waybill, security declaration and barcode items; any other type
            // reaching here hides them.
            btnOpenConsignmentSecurityDeclaration.Visibility = shipmentType == ReadOnlyShipmentTypeEnum.AirExport ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnBarcodeLabel.Visibility = shipmentType == ReadOnlyShipmentTypeEnum.AirExport ? BarItemVisibility.Always : BarItemVisibility.Never;

            // Ocean export specific context menu items
            btnOpenHouseBillOfLadingLabel.Visibility = shipmentType == ReadOnlyShipmentTypeEnum.OceanExport ? BarItemVisibility.Always : BarItemVisibility.Never;
            // Only ocean export shows these two items; air export hides them.
            btnOpenOceanExportDocumentation.Visibility = shipmentType == ReadOnlyShipmentTypeEnum.OceanExport ? BarItemVisibility.Always : BarItemVisibility.Never;            

            // Unbinding before binding keeps each item from holding two command bindings after
            // repeated calls. The rebinding then follows the visibilities set above.
            UnbindContextMenuCommands();
            BindContextMenuCommands();
        }

        /// <summary>
        /// Leaves the data bindings in place and releases only the command bindings and the event
        /// subscription.
        /// </summary>
        public void UnbindCommands()
        {
            UnbindContextMenuCommands();

            // Guards the case where SetBindingSource never ran.
            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
        }

        #endregion

        #region Event handlers

        // Raised when the shipment reference is clicked - opens the
        // currently selected shipment.
        private void OnShipmentReferenceClick(object sender, EventArgs e)
        {
            // Commands run with a null parameter; the presenter decides which shipment opens.
            m_Presenter.OpenShipmentCommand.Execute(null);
        }

        #endregion

        #region Private members

        /// <summary>
        /// Covers all six menu items, including send FHL and barcode, which other methods also bind
        /// on their own.
        /// </summary>
        private void UnbindContextMenuCommands()
        {
            BarItemClickedCommandBinder.Unbind(btnOpenAirWaybill);
            BarItemClickedCommandBinder.Unbind(btnOpenConsignmentSecurityDeclaration);
            BarItemClickedCommandBinder.Unbind(btnOpenHouseBillOfLadingLabel);
            BarItemClickedCommandBinder.Unbind(btnOpenOceanExportDocumentation);
            BarItemClickedCommandBinder.Unbind(btnBarcodeLabel);
            BarItemClickedCommandBinder.Unbind(btnSendFhl);
        }

        /// <summary>
        /// Binds only items whose visibility is Always, so hidden items keep no command. Send FHL
        /// and barcode depend on whatever visibility was last set for them.
        /// </summary>
        private void BindContextMenuCommands()
        {
            if (btnOpenAirWaybill.Visibility == BarItemVisibility.Always)
            {
                BarItemClickedCommandBinder.Bind(m_Presenter.OpenAirWaybillCommand, btnOpenAirWaybill);
            }
            if (btnOpenConsignmentSecurityDeclaration.Visibility == BarItemVisibility.Always)
            {
                BarItemClickedCommandBinder.Bind(m_Presenter.OpenConsignmentSecurityDeclarationCommand, btnOpenConsignmentSecurityDeclaration);
            }
            if (btnOpenHouseBillOfLadingLabel.Visibility == BarItemVisibility.Always)
            {
                BarItemClickedCommandBinder.Bind(m_Presenter.OpenHouseBillOfLadingLabelCommand, btnOpenHouseBillOfLadingLabel);
            }
            if (btnOpenOceanExportDocumentation.Visibility == BarItemVisibility.Always)
            {
                BarItemClickedCommandBinder.Bind(m_Presenter.OpenOceanExportDocumentationCommand, btnOpenOceanExportDocumentation);
            }
            if (btnBarcodeLabel.Visibility == BarItemVisibility.Always)
            {
                BarItemClickedCommandBinder.Bind(m_Presenter.OpenBarcodeLabelCommand, btnBarcodeLabel);
            }
            if (btnSendFhl.Visibility == BarItemVisibility.Always)
            {
                BarItemClickedCommandBinder.Bind(m_Presenter.SendFhlCommand, btnSendFhl);
            }
        }

        /// <summary>
        /// The designer wires this to the control, its layout table, the caption and value labels
        /// and the picture boxes. The two reference labels use Click handlers instead.
        /// </summary>
        private void OnDoubleClickAnywhere(object sender, EventArgs e)
        {
            m_Presenter.OpenShipmentCommand.Execute(null);
        }

        private void OnConsolidationReferenceClick(object sender, EventArgs e)
        {
            // Consolidation reference clicks open the consolidation, unlike double-clicks
            // elsewhere, which open the shipment.
            m_Presenter.OpenConsolidationCommand.Execute(null);
        }

        #endregion
    }
}
