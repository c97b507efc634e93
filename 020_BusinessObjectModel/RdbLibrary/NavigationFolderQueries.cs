/*
 * Builds NavigationFolder queries that add the role-type relation as a span and filter folders by
 * security level and creator. One form also filters by module URI, and the other considers folders
 * from every module.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NavigationFolderQueries
    {
        /// <summary>
        /// Reads user.UserID, so user must be non-null; the result is the same as calling the Guid
        /// overload directly.
        /// </summary>
        public static RdbQuery GetRootNodesQuery(string treeUri, User user)
        {
            return GetRootNodesQueryByUserId(treeUri, user.UserID);
        }

        public static RdbQuery GetRootNodesQueryByUserId(string treeUri, Guid userId)
        {
            var query = new RdbQuery(typeof(NavigationFolder));
            query.AddSpan(EntityRelations.NavigationFolder_NavigationFolderRoleType);
            // The module URI clause appears only in this method, and it comes before the
            // security-level and creator clauses.
            query.AddClause(NavigationFolderDataRow.ModuleUriEntityColumn, EntityQueryOp.EQ, treeUri);
            // How the clauses group comes from the order of the AddClause and AddOperator calls,
            // so inserting, removing or reordering any call changes which folders match.
            query.AddClause(NavigationFolderDataRow.SecurityLevelEntityColumn, EntityQueryOp.EQ,
                            (int)NavigationFolderSecurityLevels.Deleted);
            query.AddClause(NavigationFolderDataRow.SecurityLevelEntityColumn, EntityQueryOp.EQ,
                            (int)NavigationFolderSecurityLevels.Private);
            // The user ID appears only in this creator clause; the Public clause added after it
            // carries no user condition.
            query.AddClause(NavigationFolderDataRow.CreatedByEntityColumn, EntityQueryOp.EQ, userId);
            query.AddOperator(EntityBooleanOp.And);
            query.AddOperator(EntityBooleanOp.Or);
            query.AddClause(NavigationFolderDataRow.SecurityLevelEntityColumn, EntityQueryOp.EQ,
                            (int)NavigationFolderSecurityLevels.Public);
            query.AddOperator(EntityBooleanOp.Or);
            return query;
        }

        public static RdbQuery GetAllRootNodesForUserQuery(Guid userId)
        {
            // Adds the same clauses and operators as GetRootNodesQueryByUserId, in the same order,
            // but has no module URI clause. Any change to one sequence has to be mirrored in the
            // other to keep the two in step.
            var query = new RdbQuery(typeof(NavigationFolder));
            query.AddSpan(EntityRelations.NavigationFolder_NavigationFolderRoleType);
            query.AddClause(NavigationFolderDataRow.SecurityLevelEntityColumn, EntityQueryOp.EQ,
                            (int)NavigationFolderSecurityLevels.Deleted);
            query.AddClause(NavigationFolderDataRow.SecurityLevelEntityColumn, EntityQueryOp.EQ,
                            (int)NavigationFolderSecurityLevels.Private);
            query.AddClause(NavigationFolderDataRow.CreatedByEntityColumn, EntityQueryOp.EQ, userId);
            query.AddOperator(EntityBooleanOp.And);
            query.AddOperator(EntityBooleanOp.Or);
            query.AddClause(NavigationFolderDataRow.SecurityLevelEntityColumn, EntityQueryOp.EQ,
                            (int)NavigationFolderSecurityLevels.Public);
            query.AddOperator(EntityBooleanOp.Or);
            return query;
        }
    }
}
