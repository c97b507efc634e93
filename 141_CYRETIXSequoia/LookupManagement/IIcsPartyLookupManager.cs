/*
 * Declares a holder for a settable account lookup command.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ics.LookupManagement
{
    public interface IIcsPartyLookupManager
    {
        ICommand LookupAccountCommand { get; set; }
    }
}
