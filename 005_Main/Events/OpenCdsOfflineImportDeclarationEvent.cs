/*
 * Event for opening an offline CDS import declaration; its payload is the declaration's entity
 * identifier.
 */
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class OpenCdsOfflineImportDeclarationEvent : CompositeEvent<IEntityIdentifier>
    {
        /* do nothing */
    }
}
