/*
 * Mutable holder for the request object that the inspector attaches.
 */
namespace CYRETIX.Sequoia.Server.Client.RequestInspector
{
    public class MessageInspectorRequestProvider<T> where T : class
    {
        public T Request { get; set; }
    }
}
