using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Common.EntityModel;




namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Provides convenient access to object queries and non-entity queries.
    /// </summary>
    public static class PersistenceManagerExtensionMethods {

        /// <summary>
        /// Returns the <see cref="User"/> that is currently logged in using <see cref="GetLoggedInUserId"/>
        /// If no user is logged in then the null entity is returned.
        /// </summary>
        /// <param name="persistenceManager">The PersistenceManager against which to call GetLoggedInUserId and GetEntity extension methods.</param>
        /// <returns>The logged in user associated with <paramref name="persistenceManager"/>, the null entity if no user is logged in, or null if <paramref name="persistenceManager"/> is null.</returns>
        /// <summary>
        /// Returns the id of the user logged in on <paramref name="persistenceManager"/> (the <see cref="AppIdentity"/> the
        /// <see cref="LoginManager"/> gave it), or <see cref="Guid.Empty"/> if no user is logged in.
        /// </summary>
        public static Guid GetLoggedInUserId(this PersistenceManager persistenceManager) {
            var identity = persistenceManager.Principal == null ? null : persistenceManager.Principal.Identity as AppIdentity;
            return identity == null ? Guid.Empty : identity.UserID;
        }

        public static User GetLoggedInUser(this PersistenceManager persistenceManager) {           
            try {
                if (persistenceManager == null) return null;

                var loggedInUserId = persistenceManager.GetLoggedInUserId();
                if (loggedInUserId != Guid.Empty)
                {
                    return persistenceManager.GetEntity<User>(new PrimaryKey(typeof(User), loggedInUserId));
                }
                return persistenceManager.GetNullEntity<User>();
            }
            catch (Exception)
            {
                return persistenceManager.GetNullEntity<User>();
            }
        }
        
    }
}
