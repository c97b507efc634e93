/*
 * Builds a new persistence manager on each call and logs it in with a credential of three empty
 * strings before returning it.
 */
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.DataProviders.AgentInventory.DevForce
{
  public class PersistenceManagerFactory
  {
    public PersistenceManager CreatePersistenceManager()
    {
      ILoginCredential loginCredential = new LoginCredential(string.Empty, string.Empty, string.Empty);
      PersistenceManager persistenceManager = new PersistenceManager(true, "default");
      // Login runs before the return, so callers get the manager already logged in.
      persistenceManager.Login(loginCredential);
      return persistenceManager;
    }
    
  }
}
