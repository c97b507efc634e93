using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmFavourites
{
    /// <summary>
    /// Defines the behaviour of a user control that allows an application to edit details of a
    /// crm favourite
    /// </summary>
    public interface IAccountFavouriteEditorView
    {
        /// <summary>
        /// Gets or sets the presenter which controls general application logic for this view
        /// </summary>
        ICrmFavouriteEditorPresenter Presenter { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether the favourite stores a CPC code
        /// </summary>
        bool IsCpcStored { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether the favourite stores a preference
        /// </summary>
        bool IsPreferenceStored { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether the favourite stores an origin country
        /// </summary>
        bool IsOriginCountryStored { get; set; }

        /// <summary>
        /// Gets or sets a value specifying whether the favourite stores a destination country
        /// </summary>
        bool IsDestinationCountryStored { get; set; }

        /// <summary>
        /// Updates the editor control binding context to the specified value
        /// </summary>
        /// <param name="source">The model object to read data from and write data to</param>
        /// <param name="persistenceController">The persistence controller to use for database interaction</param>
        void SetBindingSource(BindingSource source, IPersistenceController persistenceController);

        /// <summary>
        /// Sets the editor mode to accomodate the specified favourite type
        /// </summary>
        /// <param name="favouriteType">The favourite type that the editor needs to configure for</param>
        void SetEditMode(FavouriteType favouriteType);

        /// <summary>
        /// Configures the controls that have already been definitively associated with
        /// their databound properties
        /// </summary>
        /// <param name="favouriteType">The favourite type that the editor needs to configure for</param>
        void ConfigureControls(FavouriteType favouriteType);

        /// <summary>
        /// Gets the type of the favourite being edited
        /// </summary>
        /// <returns>Favourite type</returns>
        FavouriteType GetFavouriteType();
    }
}
