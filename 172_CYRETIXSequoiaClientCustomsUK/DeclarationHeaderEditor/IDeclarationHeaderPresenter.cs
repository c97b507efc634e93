using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    /// <summary>
    /// Defines behaviour for a presenter that controls the view which
    /// visualises and allows editing of a declaration's header.
    /// </summary>
    public interface IDeclarationHeaderPresenter
    {
        /// <summary>
        /// Updates the model on the view with a supplied object.
        /// </summary>
        void SetBindingSource(BindingSource bindingSource);

        /// <summary>
        /// Gets/sets the view controlled by this presenter.
        /// </summary>
        IDeclarationHeaderView View { get; set; }

        /// <summary>
        /// Gets or sets the persistence controller to use.
        /// </summary>
        IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Gets the command associated with the action of lookup a dispatch country.
        /// </summary>
        ICommand LookupDispatchCountryCommand { get; }

        /// <summary>
        /// Gets the command associated with the action of lookup a transport country.
        /// </summary>
        ICommand LookupTransportCountryCommand { get; }

        /// <summary>
        /// Gets the command associated with the action of lookup an invoice currency.
        /// </summary>
        ICommand LookupInvoiceCurrencyCommand { get; }

        /// <summary>
        /// Gets the command associated with the action of lookup goods location.
        /// </summary>
        ICommand LookupGoodsLocationCommand { get; }

        /// <summary>
        /// Gets the command associated with the action of lookup goods location shed.
        /// </summary>
        ICommand LookupGoodsLocationShedCommand { get; }

        /// <summary>
        /// Gets the command associated with displaying the ancilliary charges explanation information form.
        /// </summary>
        ICommand DisplayAncilliaryChargesExplanationInfoCommand { get; set; }

        /// <summary>
        /// Notifies the view as to whether the host is closing
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Updates the presenter to respect read-only mode given the current declaration state.
        /// </summary>
        void UpdateViewMode();

        /// <summary>
        /// Sets up the view with the supplied header view controller, thereby allowing the
        /// controlled behaviour of individual controls.
        /// </summary>
        /// <param name="viewController">The view controller object to use</param>
        void SetupView(IDeclarationHeaderViewEditorSetup viewController);

        /// <summary>
        /// Overrides all of the controls linked with inventory data and sets them to read only
        /// </summary>
        void SetInventoryLinkedControlsReadOnly();

        /// <summary>
        /// Sets master ucr control to read only mode
        /// </summary>
        void SetMasterUcrReadOnly();

        /// <summary>
        /// Invoiced when the currency is changed on the header form.
        /// </summary>
        /// <param name="currencyCode">currency code.</param>
        void InvoiceCurrencyChanged(string currencyCode);

        /// <summary>
        /// Removes the controls that are used solely for checking out goods into CFS or FTZ
        /// at the warehouse site from the view for all other declarations.
        /// </summary>
        void HideWarehouseSiteControls();

        /// <summary>
        /// Calls the view to display other warehouse sites, if any, accompanying the chosen default warehouse.
        /// </summary>
        void LoadWarehouse();

        /// <summary>
        /// Overrides view controls, making them editable when we are viewing an ODISD which has either already been
        /// accepted/lodged or when the user is creating a new ODISD.
        /// </summary>
        void SetAcceptedOrLodgedNonInventoryLinkedControlsToEditable();
    }
}
