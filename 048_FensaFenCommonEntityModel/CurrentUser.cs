using System;

namespace FensaFen.Common.EntityModel
 {
  /// <summary>
  /// Holds the current user that AuditColumnManager uses when filling the user audit columns.
  /// </summary>
  public static class CurrentUser {

    /// <summary>
    /// Returns whether a current user has been set.
    /// </summary>
    public static bool IsCurrentUserIdentified {
      get { return msCurrentUser != null; }
    }


    /// <summary>
    /// Returns the currently set current user.  You must initialize CurrentUser before use.
    /// </summary>
    public static IUser Instance {
      get {
        if (msCurrentUser == null) {
          throw new InvalidOperationException(msNotInitializedMsg);
        }
        return msCurrentUser;
      }
    }

    /// <summary>
    /// A helper for retrieving current user Id
    /// </summary>
    static public object Id {
      get { return msCurrentUser.Id; }
    }

    /// <summary>
    /// A helper for retrieving current user name
    /// </summary>
    static public string FullName {
      get { return msCurrentUser.FullName; }
    }
    /// <summary>
    /// Initializes the CurrentUser for the lifetime of the containing application.
    /// </summary>
    /// <param name="pNewCurrentUser">New current user to associate with audit columns</param>
    static public void Initialize(IUser pNewCurrentUser) {
      ThrowIfNotAUser(pNewCurrentUser);
      msCurrentUser = pNewCurrentUser;
    }

    /// <summary>
    /// Simple validation method that is responsible for throwing an ArgumentNullException when the new
    /// Current user is not a user, or is a user null entity.
    /// </summary>
    /// <param name="pNewCurrentUser"></param>
    private static void ThrowIfNotAUser(IUser pNewCurrentUser) {
      if (pNewCurrentUser == null || pNewCurrentUser is FensaFen.Persistence.Entity && ((FensaFen.Persistence.Entity)pNewCurrentUser).IsNullEntity) {
        throw new ArgumentNullException(msNullCurrentUserMsg);
      }
    }

    private static IUser msCurrentUser;

    private const string msNotInitializedMsg = "Current user must be initialized first.";
    private const string msNullCurrentUserMsg = "Current user can not be null or the NullEntity.";
  }
}
