/*
 * Builds TextMessageUser queries: one returns every user, the other matches users against the
 * badges held in the current user's ImportAirRole settings.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
  #region Start
  using System.Collections.Generic;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  #endregion

  public static class TextMessageUserQueries
  {
    public static RdbQuery GetAllTextMessageUsers()
    {
      return new RdbQuery(typeof(TextMessageUser));
    }

    public static RdbQuery GetTextMessageSendersForCurrentUser(User currentUser)
    {
      var badges = new List<Badge>();
      foreach (var importAirRole in currentUser.RolesOfType<ImportAirRole>())
      {
        badges.AddRange(importAirRole.Settings.Badges);
      }

      var query = new RdbQuery(typeof(TextMessageUser));
      var isFirstBadge = true;
      // Each badge adds a Code-equals-role test and a Port-equals-IATA-code test joined by And.
      // From the second badge onward an Or joins that pair to the result so far, giving pair1 or
      // pair2 or and so on. With no badges, no clause is added and the query covers every
      // TextMessageUser.
      foreach (var badge in badges)
      {
          query.AddClause(EntityPropertyDescriptors.TextMessageUser.Code.Name, EntityQueryOp.EQ, badge.Role);
          query.AddClause(EntityPropertyDescriptors.TextMessageUser.Port.Name, EntityQueryOp.EQ, badge.UnLocation.IataPortCode);
          query.AddOperator(EntityBooleanOp.And);
          if (!isFirstBadge)
          {
              query.AddOperator(EntityBooleanOp.Or);
          }
          isFirstBadge = false;
      }
      return query;
    }
  }
}
