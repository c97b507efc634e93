/*
 * Declares the presenter behind the declaration item view. It exposes get-only commands to add,
 * copy and remove houses and house items, plus five lookups, and is set up and torn down around a
 * declaration view object.
 */
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts
{
    /// <summary>
    /// Defines the interface for the <see cref="IIcsDeclarationItemView"/>.
    /// </summary>
    public interface IIcsDeclarationItemPresenter
    {
        /// <summary>
        /// Gets the view associated with this presenter.
        /// </summary>
        /// <value>The view.</value>
        IIcsDeclarationItemView View { get; }

        /// <summary>
        /// Houses and house items each get the same add, copy and remove trio, so a view can bind
        /// matching buttons at both levels.
        /// </summary>
        ICommand AddHouseCommand { get; }

        ICommand CopyHouseCommand { get; }

        ICommand RemoveHouseCommand { get; }

        ICommand AddHouseItemCommand { get; }

        ICommand CopyHouseItemCommand { get; }

        ICommand RemoveHouseItemCommand { get; }

        ICommand PlaceOfAcceptanceUnLocodeLookupCommand { get; }

        ICommand PlaceOfAcceptanceCountryLookupCommand { get; }

        ICommand PlaceOfDeliveryUnLocodeLookupCommand { get; }

        ICommand PlaceOfDeliveryCountryLookupCommand { get; }

        ICommand CommodityCodeLookupCommand { get; }

        void SetupPresenter(IcsDeclarationViewObject viewObject);

        void TearDown();
    }
}
