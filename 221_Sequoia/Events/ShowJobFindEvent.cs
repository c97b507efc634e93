/*
 * Event whose payload is an INavigationFolderNode.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Job.Events
{
    public class ShowJobFindEvent : CompositeEvent<INavigationFolderNode>
    { }
}
