namespace CYRETIX.Sequoia.Client.Ctc.LookupManagement
{
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Manages a party lookup for a given control.
    /// </summary>
    public interface ICtcPartyLookupManager
    {
        ICommand LookupAccountCommand { get; set; }
    }
}
