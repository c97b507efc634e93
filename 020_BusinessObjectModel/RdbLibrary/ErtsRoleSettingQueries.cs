/*
 * Builds a query for the ERTS role settings linked to a badge; the badge overload and the badge
 * summary overload both pass the badge key to one private builder.
 */
using System;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
	public static class ErtsRoleSettingQueries
	{
		public static RdbQuery GetErtsRoleSettingsRelatedToBadge(Badge badge)
		{
			return GetErtsRoleSettingForPassedInBadgePrimaryKey(badge.BadgeID);
		}

		public static RdbQuery GetErtsRoleSettingForBadgeId(BusinessObjectSummary badgeSummary)
		{
			return GetErtsRoleSettingForPassedInBadgePrimaryKey(badgeSummary.Id);
		}

		private static RdbQuery GetErtsRoleSettingForPassedInBadgePrimaryKey(Guid primaryKey)
		{
            RdbQuery query = new RdbQuery(typeof(ErtsRoleSetting));
            // The subquery goes through ErtsRoleBadge, so a setting matches when one of its role
            // badge rows has this BadgeID.
            query.AddSubquery(EntityRelations.ErtsRoleSetting_ErtsRoleBadge).AddClause(ErtsRoleBadgeDataRow.BadgeIDEntityColumn,
                EntityQueryOp.EQ, primaryKey);

            return query;
        }
    }
}
