/*
 * Payload listing the source objects for a new ICS declaration and whether a template is used.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class CreateIcsDeclarationEventPayload
    {
        public IEnumerable<object> ObjectsToCreateFrom
        {
            get; set;
        }

        public bool UseTemplate
        {
            get; set;
        }
    }
}
