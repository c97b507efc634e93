/*
 * Declares the modal dialog presenter for editing one declaration item favourite. It offers
 * country and preference lookups, toggles for the commodity-code and CPC procedure-code lists, and
 * accept, cancel and host close handling.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ItemFavourites
{
    public interface IItemFavouritesDialogPresenter : IModalDialogPresenter
    {
        ICommand AcceptChangesCommand { get; set; }
        ICommand CancelChangesCommand { get; set; }
        /// <summary>
        /// Every lookup command here is settable, unlike the two toggle commands, which are
        /// get-only.
        /// </summary>
        ICommand LookupPreferenceCommand { get; set; }
        ICommand LookupCountryOfPreferentialOriginCommand { get; set; }
        ICommand LookupCountryOfOriginCommand { get; set; }
        ICommand LookupDispatchCountryCommand { get; set; }
        ICommand LookupDestinationCountryCommand { get; set; }
        ICommand ToggleCommodityCodesListCommand { get; }
        ICommand ToggleCpcProcedureCodesListCommand { get; }

        /// <summary>
        /// The cancel flag is passed by reference, so the presenter can veto closing.
        /// </summary>
        void HostClosing(ref bool cancel);
        void HostClosed();
        /// <summary>
        /// Open takes the existing favourite to edit, whereas Create takes no argument.
        /// </summary>
        void Open(ICdsDeclarationItemFavourite additionalInformation);
        void Create();
    }
}
