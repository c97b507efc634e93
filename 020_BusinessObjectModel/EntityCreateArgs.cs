/*
 * Parameter bundle for entity Create methods, carrying a persistence manager and a user.
 */
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  public class EntityCreateArgs
  {
    public PersistenceManager PersistenceManager { get; set; }
    public User User { get; set; }
  }
}
