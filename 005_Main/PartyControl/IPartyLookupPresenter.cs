/*
 * Extends the party presenter with commands for the lookup view, showing an account, a manual
 * account lookup and a country lookup.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    public interface IPartyLookupPresenter : IPartyPresenter
    {
        ICommand ViewLookupInvokedCommand { get; }

        ICommand ShowAccountCommand { get; }

        ICommand ManualAccountLookupCommand { get; }

        ICommand CountryLookupCommand { get; }
    }
}
