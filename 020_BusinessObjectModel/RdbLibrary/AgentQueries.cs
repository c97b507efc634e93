/*
 * Builds Agent RdbQuery objects without executing them. GetAllAgents creates the base query of
 * active agents whose community service provider has a fixed name, and the other methods call it
 * and add clauses or subqueries. Each call builds a new query, so extending one result leaves
 * later calls unaffected.
 */
using System.Collections.Generic;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class AgentQueries
    {
        #region GetAllAgents
        /// <summary>
        /// This method returns all Agents in a query object
        /// </summary>
        /// <returns>RdbQuery of Agents</returns>
        public static RdbQuery GetAllAgents()
        {
            var query = new RdbQuery(typeof(Agent)
                , AgentDataRow.IsActiveEntityColumn
                , EntityQueryOp.EQ
                , true);

            query
                .AddClause(AgentDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            // Follows the agent's provider foreign key to the CommunityServiceProvider row in the
            // parent direction and keeps agents whose ProviderName equals the fixed string.
            query
                .AddSubquery(EntityRelationLink.From(CommunityServiceProviderEntityRelation, QueryDirection.ParentQuery))
                .AddClause(CommunityServiceProviderDataRow.ProviderNameEntityColumn, EntityQueryOp.EQ, "CCSUK");
            return query;
        }
        /// <summary>
        /// Pairs Agent.CommunityServiceProviderID with the provider's primary key; being private,
        /// it is used only by GetAllAgents.
        /// </summary>
        private static EntityRelation CommunityServiceProviderEntityRelation = new EntityRelation(AgentDataRow.CommunityServiceProviderIDEntityColumn, CommunityServiceProviderDataRow.CommunityServiceProviderIDEntityColumn);
        #endregion

        #region GetAgentsForErts
        public static RdbQuery GetAgentsForErts()
        {
            return GetAllAgents();
        }
        #endregion

        #region GetAgentFromCode
        public static RdbQuery GetAgentFromCode(string code)
        {
            var query = GetAllAgents();
            query.AddClause(AgentDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
            return query;
        }
        #endregion

        #region GetAgentFromCodeAndLocation
        public static RdbQuery GetAgentFromCodeAndLocation(string code, string location)
        {
            var query = GetAllAgents();
            query.AddClause(AgentDataRow.CodeEntityColumn, EntityQueryOp.EQ, code);
            // Code is matched on the agent itself, location on the IATA port code of the linked
            // UnLocation.
            query.AddSubquery(EntityRelations.UnLocation_Agent).AddClause(UnLocationDataRow.IataPortCodeEntityColumn, EntityQueryOp.EQ, location);
            return query;
        }
        #endregion

        #region GetAgentsForUser
        public static RdbQuery GetAgentsForUser(User user)
        {
            var query = GetAllAgents();
            // Keeps agents linked to the user through UserAgent rows; a null user throws when
            // UserID is read.
            query.AddSubquery(EntityRelations.Agent_UserAgent).AddClause(UserAgentDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
            return query;
        }
        #endregion

        #region Get Agents from Badges
        public static RdbQuery GetAgentsFromBadges(IList<Badge> declarationTypeBadges)
        {
            var query = GetAllAgents();
            var i = 0;
            // An empty list leaves the base query unchanged. Each badge's Role is compared with
            // the agent Code, and from the second badge on an Or follows its clause: three badges
            // give three clauses and two Or operators.
            foreach(var badge in declarationTypeBadges)
            {
                query.AddClause(AgentDataRow.CodeEntityColumn, EntityQueryOp.EQ, badge.Role);
                if (i > 0) query.AddOperator(EntityBooleanOp.Or);
                i++;
            }
            return query;
        }
        #endregion
    }
}
