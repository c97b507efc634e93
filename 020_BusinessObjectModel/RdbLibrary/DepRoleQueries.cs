/*
 * Builds a query for DepRole rows reached through their settings and role badges, down to a Badge
 * whose Role column equals the given code.
 */
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
  public static class DepRoleQueries {

    public static RdbQuery GetDepRoleByBadgeCode(string badgeCode) {
      var roleQuery = new RdbQuery(typeof(DepRole));
      var badgeSubquery = roleQuery.AddSubquery(EntityRelations.DepRole_DepRoleSetting).AddSubquery(EntityRelations.DepRoleSetting_DepRoleBadge).AddSubquery(EntityRelations.Badge_DepRoleBadge);
      badgeSubquery.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, badgeCode);

      return roleQuery;
    }

  }
}
