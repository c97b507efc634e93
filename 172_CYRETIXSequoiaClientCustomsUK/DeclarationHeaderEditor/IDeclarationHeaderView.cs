using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Controls.WinForms.LookupControl;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
    /// <summary>
    /// Describes the behaviour of a user control that allows an application to edit details of a
    /// declaration document
    /// </summary>
    public interface IDeclarationHeaderView
    {
        /// <summary>
        /// Gets or sets the presenter which controls general application logic for this view
        /// </summary>
        IDeclarationHeaderPresenter Presenter { get; set; }

        /// <summary>
        /// Sets the controller that controls the interaction between the defermentMethod control and the dan etc controls
        /// </summary>
        DefermentControlManager EnableDefermentControlSmarts { set; }

        /// <summary>
        /// Sets the view for the A.I Statements
        /// </summary>
        /// <param name="controlToDisplay"></param>
        void AddAiStatementGrid(Control controlToDisplay);

        /// <summary>
        /// Sets a view for the Produced Documents
        /// </summary>
        /// <param name="controlToDisplay"></param>
        void AddDocumentGrid(Control controlToDisplay);

        /// <summary>
        /// Set the list to use for validation of this view
        /// </summary>
        /// <param name="listBuilder"></param>
        void ApplyListBuilder(IListBuilder listBuilder);

        /// <summary>
        /// Updates the editor control binding context to the specified value
        /// </summary>
        /// <param name="bindingSource">The model object to display</param>
        /// <param name="persistenceController">The persistence controller to use for database interaction</param>
        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);

        /// <summary>
        /// Updates all of the controls on the view with a read-only status, 
        /// either true or false, based on the status of the declaration
        /// </summary>
        /// <param name="locked">A value indicating if the declaration is successfully lodged</param>
        void SetReadOnlyStatusOnControls(bool locked);

        /// <summary>
        /// Adds a supplementary control
        /// </summary>
        /// <param name="controlToDisplay">The control to add</param>
        void AddSupplementaryControl(Control controlToDisplay);

        /// <summary>
        /// Sets the view for the Consignor Party
        /// </summary>
        /// <param name="control"></param>
        void SetConsignorPartyControl(Control control);

        /// <summary>
        /// Sets the view for the Consignee Party
        /// </summary>
        /// <param name="control"></param>
        void SetConsigneePartyControl(Control control);

        /// <summary>
        /// Sets the view for the Declarant Party
        /// </summary>
        /// <param name="control"></param>
        void SetDeclarantPartyControl(Control control);

        /// <summary>
        /// Sets the view for the Premises Supervising Office
        /// </summary>
        /// <param name="control"></param>
        void SetPremisesSupervisingOfficeControl(Control control);

        /// <summary>
        /// Makes the declarantBadge control for this declaration read only.
        /// </summary>
        void SetDeclarantBadgeControlReadOnly();

        /// <summary>
        /// Sets the total number of packages control to read only mode
        /// </summary>
        void SetTotalNumberOfPackagesControlReadOnly();

        /// <summary>
        /// Sets the master ucr control to read only mode
        /// </summary>
        void SetMasterUcrControlReadOnly();

        /// <summary>
        /// Sets the goods location port to read only mode
        /// </summary>
        void SetGoodsLocationPortControlReadOnly();

        /// <summary>
        /// Sets the text of the box 22 label
        /// </summary>
        /// <param name="label">Text to use as label</param>
        void SetBox22Label(string label);

        /// <summary>
        /// Sets the list converter for the view
        /// </summary>
        /// <param name="listConverter"></param>
        void ApplyBadgeListConverter(ListConverter listConverter);

        /// <summary>
        /// Controls the read-only status of the border transport mode control
        /// </summary>
        /// <param name="readOnly">Boolean. If true read-only; otherwise editable.</param>
        void SetBorderTransportModeReadOnly(bool readOnly);

        /// <summary>
        /// Sets the supplied control's ability to select when hosting a badge control.
        /// </summary>
        /// <param name="enabled">A value indicating if the badge control should have its enable state modified.</param>
        void SetBadgeSelectable(bool enabled);

        /// <summary>
        /// Sets the decaration ucr control to read only mode
        /// </summary>
        void SetDeclarationUcrControlReadOnly();

        /// <summary>
        /// Requests the view to unbind all bound controls on itself
        /// </summary>
        void UnbindControls();

        /// <summary>
        /// Notifies the view of the delegate to use to find entity instances to supply to the country controls
        /// </summary>
        /// <param name="lookupDelegate">The delegate to use for count instance look up.</param>
        void SetTransportCountryLookupDelegate(IEntityLookupDelegate lookupDelegate);

        /// <summary>
        /// Notifies the view of the delegate to use to find entity instances to supply to the country controls
        /// </summary>
        /// <param name="lookupDelegate">The delegate to use for count instance look up.</param>
        void SetDispatchCountryLookupDelegate(IEntityLookupDelegate lookupDelegate);

        /// <summary>
        /// Set the ancilliary charges control
        /// </summary>
        /// <param name="ancilliaryChargesUserControl">Usercontrol holding the Ccps of the ancilliar charges</param>
        void BindAncilliaryChargesControl(AncilliaryCharges ancilliaryChargesUserControl);

        /// <summary>
        /// Sets the view to editable for all non-inventory-linked controls
        /// </summary>
        void SetNonInventoryControlsToEditable();
    }
}
