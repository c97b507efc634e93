using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    /// <summary>
    /// Event to create a new CDS declaration with the current job
    /// </summary>
    public class NewCdsDeclarationEvent : CompositeEvent<NewCdsDeclarationEventPayload>
    {
    }

    public class NewCdsDeclarationEventPayload
    {
        public ICdsInternalDeclarationTypeLookup TypeOfCdsDeclarationToCreate
        {
            get; set;
        }

        public IEnumerable<object> ObjectsToCreateFrom
        {
            get; set;
        }
    }
}
