using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DeclarationPartyManagement;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PredictiveTextProvider;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Worksheet;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationItemEditor
{
    /// <summary>
    /// Defines the behaviour of a presenter that manages the interaction between the bound model
    /// and the supplied declaration item details view
    /// </summary>
    public interface IDeclarationItemPresenter
    {
        /// <summary>
        /// Gets the command that is associated with looking up a preference code for the active item
        /// </summary>
        ICommand LookupPreferenceCodeCommand { get; }

        /// <summary>
        /// Gets the command that is associated with looking up a commodity entity for an item
        /// </summary>
        ICommand LookupCommodityCodeCommand { get; }
        
        /// <summary>
        /// Gets the command that is associated with with looking up an origin entity for the active item
        /// </summary>
        ICommand LookupOriginCountryCommand { get; }
        
        /// <summary>
        /// Gets the command that is associated with with looking up a dispatch entity for the active item
        /// </summary>
        ICommand LookupDispatchCountryCommand { get; }

        /// <summary>
        /// Gets the command that is associated with with looking up a destination entity for the active item
        /// </summary>
        ICommand LookupDestinationCountryCommand { get; }
        
        /// <summary>
        /// Gets the command that is associated with the action for adding a new item entity
        /// </summary>
        ICommand AddNewItemCommand { get; }
        
        /// <summary>
        /// Gets the command that is associated with the action for deleting an item entity
        /// </summary>
        ICommand DeleteItemCommand { get; }
        
        /// <summary>
        /// Gets the command that is associated with the action for copying an item entity
        /// </summary>
        ICommand CopyItemCommand { get; }
        
        /// <summary>
        /// Gets the command that is associated with the action for importing items from a worksheet
        /// </summary>
        ICommand ImportFromWorksheetCommand { get; }
        
        /// <summary>
        /// Gets the command that is associated with the action for viewing the transitional data
        /// </summary>
        ICommand ViewTransitionalDataCommand { get; }
        
        /// <summary>
        /// Gets the item entity details view
        /// </summary>
        IDeclarationItemView View { get; }

        /// <summary>
        /// Sets the persistence controller used to mediate access to the data source
        /// </summary>
        IPersistenceController PersistenceController { set; }

        /// <summary>
        /// Sets the document helper needed for importing declarations from a worksheet and
        /// detecting offline import completion times.
        /// </summary>
        ITransitionalDataController TransitionalDataController { set; }

        /// <summary>
        /// Gets the presenter that displays/manages the item entity list
        /// </summary>
        IToolbarGridPresenter<DeclarationItem> ItemListPresenter { get; }

        /// <summary>
        /// Gets the presenter that displays/manages the ai statements entity list
        /// </summary>
        IToolbarGridPresenter<AIStatement> AiStatementListPresenter { get; }

        /// <summary>
        /// Gets the presenter that displays/manages the tax line entity list
        /// </summary>
        IToolbarGridPresenter<Taxline> TaxlineListPresenter { get; }

        /// <summary>
        /// Gets the presenter that displays/manages the previous document entity list
        /// </summary>
        IToolbarGridPresenter<PreviousDocument> PreviousDocumentListPresenter { get; }

        /// <summary>
        /// Gets the presenter that displays/manages the package entity list
        /// </summary>
        IToolbarGridPresenter<Package> PackageListPresenter { get; }

        /// <summary>
        /// Gets the presenter that displays/manages the contianer entity list
        /// </summary>
        IToolbarGridPresenter<Container> ContainerListPresenter { get; }
        /// <summary>
        /// Gets the presenter that displays/manages the document entity list
        /// </summary>
        IToolbarGridPresenter<Document> DocumentListPresenter { get; }

        BindingSource ItemsBindingSource { get; }

        /// <summary>
        /// Gets/Sets the component to use for generating list converters.
        /// </summary>
        IListConverterService ListConverterService { get; set; }

        /// <summary>
        /// Gets the commmand for triggering the FEC.
        /// </summary>
        ICommand FecConfirmationCommand { get; }

        /// <summary>
        /// Gets the command for copying item and taxlines and configured detail to the relevant template item.
        /// </summary>
        ICommand CopyItemToTemplateCommand { get; }

        /// <summary>
        /// Gets the command that aids the adding of a new item from a template.
        /// </summary>
        ICommand AddItemFromTemplateCommand { get; }

        /// <summary>
        /// Gets or sets the manager that handles building up a declaration item's parties.
        /// </summary>
        IDeclarationPartyBuildupManager DeclarationPartyBuildupManager { get; set; }

        /// <summary>
        /// Gets the command for configuring an item from a favourite
        /// </summary>
        ICommand ConfigureItemFromFavourite { get; }

        /// <summary>
        /// Updates the model on the view with a supplied object.
        /// </summary>
        void SetBindingSource(BindingSource bindingSource);

        /// <summary>
        /// Notifies the view as to whether the host is closing
        /// </summary>
        void HostClosed();

        /// <summary>
        /// Updates the presenter to respect read-only mode given the current declaration state.
        /// </summary>
        void UpdateViewMode();

        /// <summary>
        /// Scrolls to next available valid item.
        /// </summary>
        void JumpToItem(int itemNumber);

        /// <summary>
        /// Sets up the view with the supplied item view controller, thereby allowing the
        /// controlled behaviour of individual controls.
        /// </summary>
        /// <param name="viewSetup">The view controller object to use</param>
        void SetupView(IDeclarationItemViewEditorSetup viewSetup);
        
        void CommodityCodeUpdated(string commodityCode);

        /// <summary>
        /// If preference code is not compliant with the commodity code update preference code to reflect the commodity code value
        /// </summary>
        void ClearPreferenceCode();
        
        /// <summary>
        /// Determines whether the supplied item is read-only and applies predictive text accordingly.
        /// </summary>
        /// <param name="setReadOnly"></param>
        void ChangeControlEditability(bool setReadOnly);

        /// <summary>
        /// Sets a validator to run in the background when showing the presenter's view.
        /// </summary>
        void SetBackgroundValidator(BackgroundEntityValidator validator);


        /// <summary>
        /// Suspends all binding on the view.
        /// </summary>
        void SuspendBindings();

        /// <summary>
        /// Resumes all binding on the view.
        /// </summary>
        void ResumeBindings();

        /// <summary>
        /// Invoked after a Worksheet is imported.
        /// </summary>
        void AfterWorksheetImported();

    	/// <summary>
    	/// Invoked after a declaration is copied.
    	/// </summary>
    	void AfterDeclarationCopied();
    }
}
