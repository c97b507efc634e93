/*
 * Extends the party presenter with four get-only commands: view lookup, show account, manual
 * account lookup and country lookup.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.IcsControls.IcsPartyControl
{
    public interface IIcsPartyLookupPresenter : IIcsPartyPresenter
    {
        ICommand ViewLookupInvokedCommand { get; }

        ICommand ShowAccountCommand { get; }

        ICommand ManualAccountLookupCommand { get; }

        ICommand CountryLookupCommand { get; }
    }
}
