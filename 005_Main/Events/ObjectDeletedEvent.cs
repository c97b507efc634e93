/*
 * Generic event whose payload is the deleted entity itself, typed by TEntity.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class ObjectDeletedEvent<TEntity> : CompositeEvent<TEntity>
    {
    }
}
