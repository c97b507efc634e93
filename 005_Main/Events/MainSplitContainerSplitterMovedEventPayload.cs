/*
 * Payload holding the width of the split container's second panel.
 */
namespace CYRETIX.Sequoia.Client.Interface.Events
{
    public class MainSplitContainerSplitterMovedEventPayload
    {
        public int Panel2Width
        {
            get; set;
        }
    }
}
