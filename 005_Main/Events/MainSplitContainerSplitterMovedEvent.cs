/*
 * Event raised with the second panel's width after the main splitter moves.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class MainSplitContainerSplitterMovedEvent : CompositeEvent<MainSplitContainerSplitterMovedEventPayload>
    {

    }
}
