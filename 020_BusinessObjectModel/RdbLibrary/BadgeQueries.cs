/*
 * Builds Badge queries without executing them, in two styles: RdbQuery objects assembled from
 * clauses, subquery chains and spans, and PassthruRdbQuery objects carrying raw SQL text. The
 * user-scoped role queries walk from a badge through a role-badge link, a role setting and a role
 * to the RoleMembership row holding the user's ID. The four raw-SQL import and export queries
 * share a fixed gateway key and come in pairs, one excluding badges linked to that gateway and one
 * keeping only them. Every method builds a new query per call, so callers may add to the result
 * freely.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class BadgeQueries
    {
        /// <summary>
        /// Fixed gateway ID embedded in the raw SQL below; the paired import and export queries
        /// compare BadgeGateway.GatewayID with it using &lt;&gt; or = to split a user's badges by
        /// this gateway.
        /// </summary>
        private static string CdsDirectGatewayPrimaryKey
        {
            get
            {
                return "17520C6D-E22B-4B27-B175-523F566F8119";
            }
        }
        /// <summary>
        /// Query used to get all ERTS Badge Codes in the database so they can be filtered using code
        /// </summary>
        public static RdbQuery GetAllErtsBadgeCodesQuery() 
        {
            // Selects every badge whose BadgeTypeID equals the fixed type GUID;
            // GetErtsBadgeByCodeAndLocationQuery narrows this base query further.
            return new RdbQuery(typeof(Badge), BadgeDataRow.BadgeTypeIDEntityColumn, EntityQueryOp.EQ, new System.Guid("91fc61d4-aea6-46e9-aef3-9a9d00ffc62e"));            
        }

        /// <summary>
        /// This method returns the ERTS Badge Matching the Specified Role and airport code
        /// </summary>        
        public static RdbQuery GetErtsBadgeByCodeAndLocationQuery(string shedCode, string airportCode)
        {
            // Starting from the typed base query keeps the badge type filter; the shed code is
            // then matched against the Role column, and the airport code against the IATA port
            // code of the linked UnLocation.
            var query = GetAllErtsBadgeCodesQuery();
            query.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, shedCode);
            query.AddSubquery(EntityRelations.UnLocation_Badge).AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, airportCode);
            return query;
        }

        /// <summary>
        /// This method returns the badge code based on the Id given
        /// </summary>        
        public static RdbQuery GetAllErtsBadgeCodesForUserQuery(User user)
        {
            // Reads from the ErtsBadgeView entity rather than Badge, filtered only on the view's
            // UserID; a null user throws when UserID is read.
            var query = new RdbQuery(typeof(ErtsBadgeView));
            query.AddClause(ErtsBadgeViewDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
            return query;
        }

        /// <summary>
        /// This method returns the list of Import Air Badges that a user has access to.
        /// </summary>        
        public static RdbQuery GetAllImportAirCodesQuery(User user)
        {
            var query = new RdbQuery(typeof(Badge));
            // Chain runs Badge to ImportAirRoleBadge to ImportAirRoleSetting to ImportAirRole to
            // RoleMembership, and the UserID clause is attached to the last subquery in that
            // chain.
            query.AddSubquery(EntityRelations.Badge_ImportAirRoleBadge).AddSubquery(EntityRelations.ImportAirRoleSetting_ImportAirRoleBadge).AddSubquery(EntityRelations.ImportAirRole_ImportAirRoleSetting).AddSubquery(EntityRelations.ImportAirRole_RoleMembership).AddClause(RoleMembershipDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
            // Three spans are attached: UnLocation, BadgeGateway, and BadgeGateway followed by
            // Gateway; every role-chain method below adds the same three.
            query.AddSpan(EntityRelations.UnLocation_Badge);
            query.AddSpan(EntityRelations.Badge_BadgeGateway);
            query.AddSpan(EntityRelations.Badge_BadgeGateway, EntityRelations.Gateway_BadgeGateway);
            return query;
        }

        /// <summary>
        /// This method returns the list of Import Ocean Badges that a user has access to.
        /// </summary>        
        public static RdbQuery GetAllImportOceanCodesQuery(User user)
        {
            var query = new RdbQuery(typeof(Badge));
            // Same shape as the air import query, with the ImportOcean role badge, setting and
            // role relations in the chain.
            query.AddSubquery(EntityRelations.Badge_ImportOceanRoleBadge).AddSubquery(EntityRelations.ImportOceanRoleSetting_ImportOceanRoleBadge).AddSubquery(EntityRelations.ImportOceanRole_ImportOceanRoleSetting).AddSubquery(EntityRelations.ImportOceanRole_RoleMembership).AddClause(RoleMembershipDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
            query.AddSpan(EntityRelations.UnLocation_Badge);
            query.AddSpan(EntityRelations.Badge_BadgeGateway);
            query.AddSpan(EntityRelations.Badge_BadgeGateway, EntityRelations.Gateway_BadgeGateway);
            return query;
        }

        /// <summary>
        /// This method returns the list of Import Ocean Badges that a user has access to.
        /// </summary>        
        public static RdbQuery GetAllImportRoadCodesQuery(User user)
        {
            var query = new RdbQuery(typeof(Badge));
            // Builds the same relation chain, clause and spans as GetAllImportOceanCodesQuery.
            query.AddSubquery(EntityRelations.Badge_ImportOceanRoleBadge).AddSubquery(EntityRelations.ImportOceanRoleSetting_ImportOceanRoleBadge).AddSubquery(EntityRelations.ImportOceanRole_ImportOceanRoleSetting).AddSubquery(EntityRelations.ImportOceanRole_RoleMembership).AddClause(RoleMembershipDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
            query.AddSpan(EntityRelations.UnLocation_Badge);
            query.AddSpan(EntityRelations.Badge_BadgeGateway);
            query.AddSpan(EntityRelations.Badge_BadgeGateway, EntityRelations.Gateway_BadgeGateway);
            return query;
        }

        /// <summary>
        /// This method returns the list of Export Air Badges that a user has access to.
        /// </summary>        
        public static RdbQuery GetAllExportAirCodesQuery(User user)
        {
            var query = new RdbQuery(typeof(Badge));
            // Export counterpart of the air import chain, through ExportAirRoleBadge,
            // ExportAirRoleSetting and ExportAirRole to RoleMembership.
            query.AddSubquery(EntityRelations.Badge_ExportAirRoleBadge).AddSubquery(EntityRelations.ExportAirRoleSetting_ExportAirRoleBadge).AddSubquery(EntityRelations.ExportAirRole_ExportAirRoleSetting).AddSubquery(EntityRelations.ExportAirRole_RoleMembership).AddClause(RoleMembershipDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
            query.AddSpan(EntityRelations.UnLocation_Badge);
            query.AddSpan(EntityRelations.Badge_BadgeGateway);
            query.AddSpan(EntityRelations.Badge_BadgeGateway, EntityRelations.Gateway_BadgeGateway);
            return query;
        }

        /// <summary>
        /// This method returns the list of Export Ocean Badges that a user has access to.
        /// </summary>        
        public static RdbQuery GetAllExportOceanCodesQuery(User user)
        {
            var query = new RdbQuery(typeof(Badge));
            // Export ocean chain; the clause and spans match the other role-chain queries.
            query.AddSubquery(EntityRelations.Badge_ExportOceanRoleBadge).AddSubquery(EntityRelations.ExportOceanRoleSetting_ExportOceanRoleBadge).AddSubquery(EntityRelations.ExportOceanRole_ExportOceanRoleSetting).AddSubquery(EntityRelations.ExportOceanRole_RoleMembership).AddClause(RoleMembershipDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
            query.AddSpan(EntityRelations.UnLocation_Badge);
            query.AddSpan(EntityRelations.Badge_BadgeGateway);
            query.AddSpan(EntityRelations.Badge_BadgeGateway, EntityRelations.Gateway_BadgeGateway);
            return query;
        }

        /// <summary>
        /// This method returns the list of Export Ocean Badges that a user has access to.
        /// </summary>        
        public static RdbQuery GetAllExportRoadCodesQuery(User user)
        {
            var query = new RdbQuery(typeof(Badge));
            // Builds the same chain, clause and spans as GetAllExportOceanCodesQuery.
            query.AddSubquery(EntityRelations.Badge_ExportOceanRoleBadge).AddSubquery(EntityRelations.ExportOceanRoleSetting_ExportOceanRoleBadge).AddSubquery(EntityRelations.ExportOceanRole_ExportOceanRoleSetting).AddSubquery(EntityRelations.ExportOceanRole_RoleMembership).AddClause(RoleMembershipDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
            query.AddSpan(EntityRelations.UnLocation_Badge);
            query.AddSpan(EntityRelations.Badge_BadgeGateway);
            query.AddSpan(EntityRelations.Badge_BadgeGateway, EntityRelations.Gateway_BadgeGateway);
            return query;
        }

        /// <summary>
        /// This method returns the badge code based on the Id given
        /// </summary>        
        public static RdbQuery GetAllExportBadgeCodesQuery(User user)
        {
            var query = new RdbQuery(typeof(Badge));
            // Adds the full export-air chain and then the full export-ocean chain to one query,
            // each ending in its own UserID clause on RoleMembership.
            query.AddSubquery(EntityRelations.Badge_ExportAirRoleBadge).AddSubquery(EntityRelations.ExportAirRoleSetting_ExportAirRoleBadge).AddSubquery(EntityRelations.ExportAirRole_ExportAirRoleSetting).AddSubquery(EntityRelations.ExportAirRole_RoleMembership).AddClause(RoleMembershipDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
            query.AddSubquery(EntityRelations.Badge_ExportOceanRoleBadge).AddSubquery(EntityRelations.ExportOceanRoleSetting_ExportOceanRoleBadge).AddSubquery(EntityRelations.ExportOceanRole_ExportOceanRoleSetting).AddSubquery(EntityRelations.ExportOceanRole_RoleMembership).AddClause(RoleMembershipDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
            // The Or operator is added only after both chains are in place, the same placement
            // GetAgentsFromBadges uses when it adds Or after the second clause.
            query.AddOperator(EntityBooleanOp.Or);
            query.AddSpan(EntityRelations.UnLocation_Badge);
            query.AddSpan(EntityRelations.Badge_BadgeGateway);
            query.AddSpan(EntityRelations.Badge_BadgeGateway, EntityRelations.Gateway_BadgeGateway);
            return query;
        }

        /// <summary>
        /// This method returns the badge code based on the Id given
        /// </summary>        
        public static IEntityQuery GetAllImportBadgeCodesForUserQuery(User user)
        {           
            // The first SELECT joins Badge through ImportAirRoleBadge, ImportAirRoleSetting, Role
            // and RoleMembership to BadgeGateway and keeps the user's rows whose gateway differs
            // from the fixed key; the second SELECT does the same through the ImportOcean tables.
            // UNION drops duplicate badge rows, so a badge reachable through both air and ocean
            // roles is returned once. The gateway test applies per BadgeGateway row, so a badge
            // linked to the fixed gateway and also to another gateway still appears.
            return new PassthruRdbQuery(typeof(Badge), @"Select [Badge].* FROM [System].[Badge] INNER JOIN [System].[ImportAirRoleBadge] [IARB] ON [IARB].[BadgeID] = [Badge].[BadgeID] INNER JOIN [System].[ImportAirRoleSetting] [IARS] ON [IARS].[ImportAirRoleID] = [IARB].[ImportAirRoleID] INNER JOIN [System].[Role] [AirRole] ON [AirRole].[RoleID] = [IARS].[RoleID] INNER JOIN [System].[RoleMembership] [AirRoleMember] ON [AirRoleMember].[RoleID] = [AirRole].[RoleID] INNER JOIN [System].[BadgeGateway] [BG] ON [BG].[BadgeID] = [System].[Badge].[BadgeID] " + string.Format(@"WHERE [AirRoleMember].[UserID] = '{0}' AND [BG].[GatewayID] <> '{1}' ", user.UserID, CdsDirectGatewayPrimaryKey) +
                "UNION Select [Badge].* FROM [System].[Badge] " +
                "INNER JOIN [System].[ImportOceanRoleBadge] [IORB] ON [IORB].[BadgeID] = [Badge].[BadgeID] " +
                "INNER JOIN [System].[ImportOceanRoleSetting] [IORS] ON [IORS].[ImportOceanRoleID] = [IORB].[ImportOceanRoleID] " +
                "INNER JOIN [System].[Role] [OceanRole] ON [OceanRole].[RoleID] = [IORS].[RoleID] " +
                "INNER JOIN [System].[RoleMembership] [OceanRoleMember] ON [OceanRoleMember].[RoleID] = [OceanRole].[RoleID] " +
                "INNER JOIN [System].[BadgeGateway] [BG] ON [BG].[BadgeID] = [System].[Badge].[BadgeID] " + string.Format(@"WHERE [OceanRoleMember].[UserID] = '{0}'  AND [BG].[GatewayID] <> '{1}'", user.UserID, CdsDirectGatewayPrimaryKey));
        }

        /// <summary>
        /// This method returns the badge code based on the Id given
        /// </summary>        
        public static IEntityQuery GetAllImportCdsDirectBadgeCodesForUserQuery(User user)
        {
            // Same SQL as GetAllImportBadgeCodesForUserQuery except both WHERE clauses use =
            // instead of <>, so only badges with a BadgeGateway row for the fixed key are
            // returned; a badge with several gateways can appear in both results.
            return new PassthruRdbQuery(typeof(Badge), @"Select [Badge].* FROM [System].[Badge] INNER JOIN [System].[ImportAirRoleBadge] [IARB] ON [IARB].[BadgeID] = [Badge].[BadgeID] INNER JOIN [System].[ImportAirRoleSetting] [IARS] ON [IARS].[ImportAirRoleID] = [IARB].[ImportAirRoleID] INNER JOIN [System].[Role] [AirRole] ON [AirRole].[RoleID] = [IARS].[RoleID] INNER JOIN [System].[RoleMembership] [AirRoleMember] ON [AirRoleMember].[RoleID] = [AirRole].[RoleID] INNER JOIN [System].[BadgeGateway] [BG] ON [BG].[BadgeID] = [System].[Badge].[BadgeID] " + string.Format(@"WHERE [AirRoleMember].[UserID] = '{0}' AND [BG].[GatewayID] = '{1}' ", user.UserID, CdsDirectGatewayPrimaryKey) +
                "UNION Select [Badge].* FROM [System].[Badge] " +
                "INNER JOIN [System].[ImportOceanRoleBadge] [IORB] ON [IORB].[BadgeID] = [Badge].[BadgeID] " +
                "INNER JOIN [System].[ImportOceanRoleSetting] [IORS] ON [IORS].[ImportOceanRoleID] = [IORB].[ImportOceanRoleID] " +
                "INNER JOIN [System].[Role] [OceanRole] ON [OceanRole].[RoleID] = [IORS].[RoleID] " +
                "INNER JOIN [System].[RoleMembership] [OceanRoleMember] ON [OceanRoleMember].[RoleID] = [OceanRole].[RoleID] " +
                "INNER JOIN [System].[BadgeGateway] [BG] ON [BG].[BadgeID] = [System].[Badge].[BadgeID] " + string.Format(@"WHERE [OceanRoleMember].[UserID] = '{0}'  AND [BG].[GatewayID] = '{1}'", user.UserID, CdsDirectGatewayPrimaryKey));
        }

        /// <summary>
        /// This method returns the badge code based on the Id given
        /// </summary>        
        public static IEntityQuery GetAllExportBadgeCodesForUserQuery(User user)
        {
            // Export version of the import raw SQL: the ExportAir and ExportOcean role tables
            // replace the import ones, and both halves of the UNION exclude the fixed gateway with
            // <>.
            return new PassthruRdbQuery(typeof(Badge), @"Select [Badge].* FROM [System].[Badge] INNER JOIN [System].[ExportAirRoleBadge] [EARB] ON [EARB].[BadgeID] = [Badge].[BadgeID] INNER JOIN [System].[ExportAirRoleSetting] [EARS] ON [EARS].[ExportAirRoleID] = [EARB].[ExportAirRoleID] INNER JOIN [System].[Role] [AirRole] ON [AirRole].[RoleID] = [EARS].[RoleID] INNER JOIN [System].[RoleMembership] [AirRoleMember] ON [AirRoleMember].[RoleID] = [AirRole].[RoleID] INNER JOIN [System].[BadgeGateway] [BG] ON [BG].[BadgeID] = [System].[Badge].[BadgeID] " + string.Format(@"WHERE [AirRoleMember].[UserID] = '{0}' AND [BG].[GatewayID] <> '{1}'", user.UserID, CdsDirectGatewayPrimaryKey) +
                "UNION Select [Badge].* FROM [System].[Badge] " +
                "INNER JOIN [System].[ExportOceanRoleBadge] [EORB] ON [EORB].[BadgeID] = [Badge].[BadgeID] " +
                "INNER JOIN [System].[ExportOceanRoleSetting] [EORS] ON [EORS].[ExportOceanRoleID] = [EORB].[ExportOceanRoleID] " +
                "INNER JOIN [System].[Role] [OceanRole] ON [OceanRole].[RoleID] = [EORS].[RoleID] " +
                "INNER JOIN [System].[RoleMembership] [OceanRoleMember] ON [OceanRoleMember].[RoleID] = [OceanRole].[RoleID] " +
                "INNER JOIN [System].[BadgeGateway] [BG] ON [BG].[BadgeID] = [System].[Badge].[BadgeID] " + string.Format(@"WHERE [OceanRoleMember].[UserID] = '{0}'  AND [BG].[GatewayID] <> '{1}'", user.UserID, CdsDirectGatewayPrimaryKey));
        }

        /// <summary>
        /// This method returns the badge code based on the Id given
        /// </summary>        
        public static IEntityQuery GetAllExportCdsDirectBadgeCodesForUserQuery(User user)
        {
            // Pairs with GetAllExportBadgeCodesForUserQuery, keeping only badges whose
            // BadgeGateway row matches the fixed gateway key.
            return new PassthruRdbQuery(typeof(Badge), @"Select [Badge].* FROM [System].[Badge] INNER JOIN [System].[ExportAirRoleBadge] [EARB] ON [EARB].[BadgeID] = [Badge].[BadgeID] INNER JOIN [System].[ExportAirRoleSetting] [EARS] ON [EARS].[ExportAirRoleID] = [EARB].[ExportAirRoleID] INNER JOIN [System].[Role] [AirRole] ON [AirRole].[RoleID] = [EARS].[RoleID] INNER JOIN [System].[RoleMembership] [AirRoleMember] ON [AirRoleMember].[RoleID] = [AirRole].[RoleID] INNER JOIN [System].[BadgeGateway] [BG] ON [BG].[BadgeID] = [System].[Badge].[BadgeID] " + string.Format(@"WHERE [AirRoleMember].[UserID] = '{0}' AND [BG].[GatewayID] = '{1}'", user.UserID, CdsDirectGatewayPrimaryKey) +
                "UNION Select [Badge].* FROM [System].[Badge] " +
                "INNER JOIN [System].[ExportOceanRoleBadge] [EORB] ON [EORB].[BadgeID] = [Badge].[BadgeID] " +
                "INNER JOIN [System].[ExportOceanRoleSetting] [EORS] ON [EORS].[ExportOceanRoleID] = [EORB].[ExportOceanRoleID] " +
                "INNER JOIN [System].[Role] [OceanRole] ON [OceanRole].[RoleID] = [EORS].[RoleID] " +
                "INNER JOIN [System].[RoleMembership] [OceanRoleMember] ON [OceanRoleMember].[RoleID] = [OceanRole].[RoleID] " +
                "INNER JOIN [System].[BadgeGateway] [BG] ON [BG].[BadgeID] = [System].[Badge].[BadgeID] " + string.Format(@"WHERE [OceanRoleMember].[UserID] = '{0}'  AND [BG].[GatewayID] = '{1}'", user.UserID, CdsDirectGatewayPrimaryKey));
        }

        /// <summary>
        /// This method gets the badge that matches up with the provided role
        /// </summary>        
        public static RdbQuery GetBadgeByRole(string role)
        {
            // Filters on the Role property name taken from EntityPropertyDescriptors rather than a
            // BadgeDataRow column; no type, location or user filter is added, so every badge
            // sharing that role matches.
            return new RdbQuery(typeof(Badge), EntityPropertyDescriptors.Badge.Role.Name, EntityQueryOp.EQ, role);
        }

        /// <summary>
        /// Get all dep badge codes for user.
        /// </summary>
        public static PassthruRdbQuery GetAllDepBadgeCodesForUserQuery(User user)
        {
            // Joins Badge through DepRoleBadge, DepRoleSetting, Role and RoleMembership to User
            // and filters on the user's ID. Unlike the import and export raw SQL there is no
            // gateway test and no UNION, so a badge reached through two of the user's roles yields
            // one row per join path.
            return new PassthruRdbQuery(typeof(Badge), string.Format("select [Badge].* from [system].badge\r\n" +
                "inner join system.DepRoleBadge on DepRoleBadge.BadgeID = Badge.BadgeID\r\n" +
                "inner join system.DepRoleSetting on DepRoleSetting.DepRoleID = DepRoleBadge.DepRoleID\r\n" +
                "inner join system.Role on role.RoleID = DepRoleSetting.RoleID\r\n" +
                "inner join system.RoleMembership on RoleMembership.RoleID = Role.RoleID\r\n" +
                "inner join System.[User] on [user].UserId = RoleMembership.UserID\r\n" +
                "where [User].UserID = '{0}'", user.UserID));
        }

        /// <summary>
        /// Matches Role against badgeCode and the linked UnLocation's IATA port code; unlike the
        /// ERTS lookup there is no badge type filter, so a badge of any type with that role and
        /// port matches.
        /// </summary>
        public static RdbQuery GetAirBadgeByCodeAndIataPortCode(string badgeCode, string iataPortCode)
        {
            var query = new RdbQuery(typeof(Badge));
            query.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, badgeCode);
            query.AddSubquery(EntityRelations.UnLocation_Badge).AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, iataPortCode);
            return query;
        }

        /// <summary>
        /// Same as the air lookup, but compares the UnLocation Code column instead of its IATA port
        /// code.
        /// </summary>
        public static RdbQuery GetOceanBadgeByCodeAndPortCode(string badgeCode, string oceanPortCode)
        {
            var query = new RdbQuery(typeof(Badge));
            query.AddClause(BadgeDataRow.RoleEntityColumn, EntityQueryOp.EQ, badgeCode);
            query.AddSubquery(EntityRelations.UnLocation_Badge).AddClause(UnLocationDataRow.CodeEntityColumn, EntityQueryOp.EQ, oceanPortCode);
            return query;
        }
        
        public static RdbQuery GetAgentBadgeByGateway(string gatewayName)
        {
            var query = new RdbQuery(typeof(Badge));
            // Restricts to badges whose BadgeType has the fixed type GUID, reached through the
            // BadgeType_Badge subquery rather than the Badge column that GetAllErtsBadgeCodesQuery
            // uses.
            query.AddSubquery(EntityRelations.BadgeType_Badge)
                .AddClause(BadgeTypeDataRow.BadgeTypeIDEntityColumn, EntityQueryOp.EQ, new System.Guid("D21323B2-C3C7-4D00-B193-9A9D00FEEDF6"));

            // Second subquery goes Badge to BadgeGateway to Gateway and matches the gateway by
            // name; both filters sit on the same query.
            query.AddSubquery(EntityRelations.Badge_BadgeGateway).AddSubquery(EntityRelations.Gateway_BadgeGateway)
                .AddClause(GatewayDataRow.GatewayNameEntityColumn, EntityQueryOp.EQ, gatewayName);

            return query;
        }

        public static RdbQuery GetBadgesByProcess(string badgeFunctionKey)
        {
            var query = new RdbQuery(typeof(Badge));
            // Walks Badge to the BadgeFunction link to BadgeFunctions and matches its InternalKey
            // column against badgeFunctionKey.
            query.AddSubquery(EntityRelations.Badge_BadgeFunction).AddSubquery(EntityRelations.BadgeFunctions_BadgeFunction).AddClause(BadgeFunctionsDataRow.InternalKeyEntityColumn, EntityQueryOp.EQ, badgeFunctionKey);
            return query;
        }
    }
}
