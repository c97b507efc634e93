using System.Linq;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess
{
    /// <summary>
    /// Class for Linq query build
    /// </summary>
    public class MessageLogLoadCounter
    {
        /// <summary>
        /// DataContext
        /// </summary>
        public MessageLogDataContext DataContext { get; set; }
        /// <summary>
        /// Query
        /// </summary>
        public IQueryable<MessageLog> Query { get; set; }
        /// <summary>
        /// Count
        /// </summary>
        public int Count { get; set; }
    }
}
