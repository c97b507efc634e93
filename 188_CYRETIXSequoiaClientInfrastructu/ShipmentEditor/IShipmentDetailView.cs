namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor
{
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using Services;

    using Microsoft.Practices.Unity;

    /// <summary>
    /// Defines the contract for a view that is mainly handled by the ShipmentEditorHostPresenter.
    /// </summary>
    public interface IShipmentDetailView : INotifyWindowClosed
    {
        IShipmentDetailViewPresenter Presenter { get; set; }
        /// <summary>
        /// Sets the binding source for the main shipment editor detail user control. 
        /// </summary>
        /// <param name="mainBindingSource">the binding source to use for the shipment editor.</param>
        /// <param name="persistenceController">Overall persistence controller which handles persistence of the entire entity model. Required for bindings sub-collections.</param>
        void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController);

        /// <summary>
        /// Configures the contained user controls so they are fed the correct view services etc.
        /// </summary>
        /// <param name="unityContainer">Unity container to use for the user controls for resolution.</param>
        /// <param name="persistenceController">Persistence controller to use for the user controls.</param>
        void ConfigureUserControls(IUnityContainer unityContainer, IPersistenceController persistenceController);

        /// <summary>
        /// Shows the reference as a hyperlink.
        /// </summary>
        void ShowReferenceAsHyperLink(string reference);

        /// <summary>
        /// Sets the view to readonly.
        /// </summary>
        void SetReadOnly();

        /// <summary>
        /// Sets up any context sensitive data that may be on the view.
        /// </summary>
        void SetupKeyInformation();

        void ApplyListBuilder(IListBuilder listBuilder);

        void HideShipmentType();

        void ShowConsolidationLink(string consolidationReference);
        void ToggleConsolidationHyperLink(bool show);
        void SetHouseEnabled(bool enabled);
        void SetMasterEnabled(bool enabled);

        void SetMucrReadOnly(bool readOnly);

        void SetControlsFinalised(bool finalised);
    }
}
