/*
 * Builds a persistence query that selects UserBadgeCodes records matching one user's identifier.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start
  using System;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  #endregion

  public class UserBadgeCodesQueries
  {
    public static RdbQuery GetBadgeCodesByUserQuery(Guid userId)
    {
      // Matches rows whose user ID column equals userId.
      return new RdbQuery(typeof (UserBadgeCodes), UserBadgeCodesDataRow.UserIDEntityColumn, EntityQueryOp.EQ, userId);
    }

  }
}
