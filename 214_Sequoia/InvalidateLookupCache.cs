/*
 * Event carrying an entity Type; the lookup cache subscribes and drops that type's entries.
 */
using System;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;

namespace CYRETIX.Sequoia.Common.Lookup 
{
    public class InvalidateLookupCacheEvent : Composite.WinForms.Events.CompositeEvent<Type> { }
}
