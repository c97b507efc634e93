/*
 * Payload listing the source objects from which a safety and security declaration is created.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class CreateSafetyAndSecurityDeclarationEventPayload
    {
        public IEnumerable<object> ObjectsToCreateFrom
        {
            get; set;
        }
    }
}
