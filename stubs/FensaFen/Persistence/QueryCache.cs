// Stand-in for the FensaFen framework (FensaFen.Persistence): the persistence manager's cache of queries already answered,
// which the reports clear before they disconnect. This stand-in answers every query from its in-memory tables and caches
// no query, so Clear has nothing to forget.
namespace FensaFen.Persistence
{
  public class QueryCache
  {
    public void Clear() { }
  }

  public partial class PersistenceManager
  {
    readonly QueryCache mQueryCache = new QueryCache();

    public QueryCache QueryCache { get { return mQueryCache; } }
  }
}
