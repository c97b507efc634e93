/*
 * Event whose payload is an untyped list of objects.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.Events
{
    public class NewJobEvent : CompositeEvent<IList<object>>
    { }
}
