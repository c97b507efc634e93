/*
 * Returns untyped IQueryable sources for five selections: all, today, last hours, sent and
 * received.
 */
using System.Linq;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess
{
    public interface IQueryableDataProvider
    {
        IQueryable All();
        IQueryable Today();
        IQueryable LastHours();
        IQueryable Sent();
        IQueryable Received();
    }
}
