/*
 * Declares the presenter behind the declaration header view. It exposes eleven read-only lookup
 * commands for the view to bind, is set up with a declaration view object, and is torn down after
 * use.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts
{
    /// <summary>
    /// Defines the interface for the <see cref="IIcsDeclarationHeaderView"/>.
    /// </summary>
    public interface IIcsDeclarationHeaderPresenter
    {
        /// <summary>
        /// Gets the view associated with this presenter.
        /// </summary>
        /// <value>The view.</value>
        IIcsDeclarationHeaderView View { get; }

        /// <summary>
        /// Every command here is get-only, so a view can read and bind it but cannot replace it.
        /// </summary>
        ICommand CustomsOfficeLookupCommand { get; }

        ICommand PlaceOfAcceptanceCountryLookupCommand { get; }

        ICommand PlaceOfAcceptanceUnLocationLookupCommand { get; }

        ICommand NationalityLookupCommand { get; }

        ICommand TypeOfMeansOfTransportLookupCommand { get; }

        ICommand PlaceOfDeliveryCountryLookupCommand { get; }

        ICommand PlaceOfLoadingCountryLookupCommand { get; }

        ICommand PlaceOfUnloadingCountryLookupCommand { get; }

        ICommand PlaceOfDeliveryUnLocationLookupCommand { get; }

        ICommand PlaceOfLoadingUnLocationLookupCommand { get; }

        ICommand PlaceOfUnloadingUnLocationLookupCommand { get; }

        /// <summary>
        /// SetupPresenter and TearDown bracket the presenter's use with one declaration view
        /// object.
        /// </summary>
        void SetupPresenter(IcsDeclarationViewObject viewObject);

        void TearDown();
    }
}
