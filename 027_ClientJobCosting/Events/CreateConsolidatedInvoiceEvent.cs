using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;


namespace CYRETIX.Sequoia.Client.JobCosting.Events 
{
    /// <summary>
    /// The create consolidated invoice event.
    /// </summary>
    public class CreateConsolidatedInvoiceEvent : CompositeEvent<IAccountLookup>
    {
        
    }
}
