/*
 * Declares a composite event announcing a worksheet's customer change, with a payload carrying the
 * worksheet's identifier and the newly assigned customer account lookup.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.WorksheetShared.Events
{
    public class WorksheetCustomerUpdatedArgs
    {
        public IEntityIdentifier WorksheetIdentifier
        {
            get;
            set;
        }

        public IAccountLookup NewCustomerAccount 
        { 
            get;  
            set;
        }
    }

    public class WorksheetCustomerUpdatedEvent : CompositeEvent<WorksheetCustomerUpdatedArgs>
    {
    }
}
