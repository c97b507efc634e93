/*
 * Declares a party lookup manager that carries a settable account lookup command.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement
{
    public interface ICdsPartyLookupManager
    {
        ICommand LookupAccountCommand { get; set; }
    }
}
