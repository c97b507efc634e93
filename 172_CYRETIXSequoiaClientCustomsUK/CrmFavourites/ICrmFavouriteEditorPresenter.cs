using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
    /// <summary>
    /// Defines the behaviour of a presenter that manages the interaction between the bound model
    /// and the supplied foreign key entity details view
    /// </summary>
    public interface ICrmFavouriteEditorPresenter : IModalDialogPresenter, INotifyWindowClosed
    {
        /// <summary>
        /// Gets the editor view for this presenter
        /// </summary>
        IAccountFavouriteEditorView EditorView { get; }

        /// <summary>
        /// Gets or sets the command associated with the ok/save action button
        /// </summary>
        ICommand CommitChangesCommand { get; set; }

        /// <summary>
        /// Gets the command for when the lookup preference button is pressed
        /// </summary>
        ICommand LookupPreferenceCodeCommand { get; }

        /// <summary>
        /// Gets the command for selecting the destination country
        /// </summary>
        ICommand LookupDestinationCountryCommand { get; }

        /// <summary>
        /// Gets the command for selecting the origin country
        /// </summary>
        ICommand LookupOriginCountryCommand { get; }

        /// <summary>
        /// Gets the command for selecting the commodity code
        /// </summary>
        ICommand LookupCommodityCodeCommand { get; }

        /// <summary>
        /// Gets the command for selecting the customs procedure code
        /// </summary>
        ICommand LookupCustomsProcedureCodeCommand { get; }

        /// <summary>
        /// Instructs the presenter to bind to the supplied crm favourite instance
        /// </summary>
        /// <param name="crmFavouritesDataViewObject">The crm favourite to edit</param>
        /// <param name="persistenceController">Persistence controller to use for database interaction</param>
        void ModifyRecordInModalDialog(CrmItemFavourite crmFavouritesDataViewObject, IPersistenceController persistenceController);

        /// <summary>
        /// Creates a new favourite to be confirmed/cancelled to/from the specified persistence controller
        /// </summary>
        /// <param name="accountToManage">account which will own the favourite</param>
        /// <param name="persistenceController">The persistence controller that dictates the data context used by the presenter</param>
        CrmItemFavourite CreateRecordInModalDialog(Account accountToManage, IPersistenceController persistenceController);

        /// <summary>
        /// Update the editor depending on the chosen favourite type
        /// </summary>
        /// <param name="favouriteType">The newly chosen type</param>
        void TypeChanged(FavouriteType favouriteType);
    }
}
