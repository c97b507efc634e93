using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Controls.WinForms.LookupControl;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
    /// <summary>
    /// Describes the behaviour of a user control that allows an application to edit details of a
    /// declaration item document
    /// </summary>
    public interface IDeclarationItemView
    {
        /// <summary>
        /// Gets or sets the presenter which controls general application logic for this view
        /// </summary>
        IDeclarationItemPresenter Presenter { get; set; }

        /// <summary>
        /// Updates the editor control binding context to the specified value
        /// </summary>
        /// <param name="bindingSource">The model object to display</param>
        /// <param name="persistenceController"></param>
        void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController);

        /// <summary>
        /// Set the list to use for validation of this view
        /// </summary>
        /// <param name="listBuilder"></param>
        void ApplyListBuilder(IListBuilder listBuilder);

        /// <summary>
        /// Sets the view to display the item grid
        /// </summary>
        void SetItemListView(Control control);

        /// <summary>
        /// Sets the view to display the tax line grid
        /// </summary>
        void SetTaxLinesView(Control control);

        /// <summary>
        /// Sets the view to display the previous document grid
        /// </summary>
        void SetPreviousDocumentsView(Control control);

        /// <summary>
        /// Sets the view to display the packages grid
        /// </summary>
        void SetPackagesView(Control control);

        /// <summary>
        /// Sets the view to display the containers grid
        /// </summary>
        void SetContainersView(Control control);

        /// <summary>
        /// Sets the view to display the additional information grid
        /// </summary>
        void SetAdditionalInformationView(Control control);

        /// <summary>
        /// Sets the view to display the documents grid
        /// </summary>
        void SetProducedDocumentsView(Control control);

        /// <summary>
        /// Updates all of the controls on the view with the read only status
        /// </summary>
        /// <param name="readOnly">Whether controls should be read only</param>
        void SetReadOnly(bool readOnly);

        /// <summary>
        /// Sets the consignor party control
        /// </summary>
        void SetConsignorPartyControl(Control control);

        /// <summary>
        /// Sets the consignee party control
        /// </summary>
        void SetConsigneePartyControl(Control control);

        /// <summary>
        /// Updates the display showing how many line items exist in the current declaration
        /// </summary>
        void UpdateItemCountText(int current, int itemCount);

        /// <summary>
        /// Sets the supervising office control on the view
        /// </summary>
        void SetSupervisingOfficeControl(Control control);

        /// <summary>
        /// Validates the view
        /// </summary>
        /// <returns>true if valid; otherwise false</returns>
        bool Validate();
        
        /// <summary>
        /// Makes ssection of the view read-only when parent declaration has been accepted 
        /// (specifically used for pct item creation from Added to inventory ODISD declaration
        /// </summary>
        /// <param name="readOnly">A boolean indicating to use read-only status or otherwise.</param>
        void SetItemReadOnly(bool readOnly);

        /// <summary>
        /// Binds the presenter to the commodity code control
        /// </summary>
        void ApplyPredictiveTextToCommodityCode(IPredictiveTextProvider commodityCodePredictiveTextProvider);
        
        /// <summary>
        /// Binds the presenter to the cpc code control
        /// </summary>
        void ApplyPredictiveTextToCpcCode(IPredictiveTextProvider cpcCodePredictiveTextProvider);

        /// <summary>
        /// Binds the presenter to the evidence of prefernce control
        /// </summary>
        void ApplyPredictiveTextToPreferenceCode(IPredictiveTextProvider preferenceCodePredictiveTextProvider);
        
        /// <summary>
        /// Requests the view to unbind all bound controls on itself
        /// </summary>
        void UnbindControls();

        /// <summary>
        /// Notifies the view of the delegate to use to find entity instances to supply to the country controls
        /// </summary>
        /// <param name="lookupDelegate">The delegate to use for count instance look up.</param>
        void SetOriginCountryLookupDelegate(IEntityLookupDelegate lookupDelegate);

        /// <summary>
        /// Notifies the view of the delegate to use to find entity instances to supply to the country controls
        /// </summary>
        /// <param name="lookupDelegate">The delegate to use for count instance look up.</param>
        void SetDispatchCountryLookupDelegate(IEntityLookupDelegate lookupDelegate);

        /// <summary>
        /// Notifies the view of the delegate to use to find entity instances to supply to the country controls
        /// </summary>
        /// <param name="lookupDelegate">The delegate to use for count instance look up.</param>
        void SetDestinationCountryLookupDelegate(IEntityLookupDelegate lookupDelegate);

        /// <summary>
        /// Suspends layout.
        /// </summary>
        void SuspendLayout();
        
        /// <summary>
        /// Resumes layout.
        /// </summary>
        void ResumeLayout();
    }
}
