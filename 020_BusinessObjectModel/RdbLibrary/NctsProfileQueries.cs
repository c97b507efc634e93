/*
 * Builds a query for the NctsProfile entities reachable from one user through a chain of
 * subqueries: profile to role-profile link, then to control role, to role membership, and finally
 * to the user.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class NctsProfileQueries
    {
        public static RdbQuery GetAvailableNctsProfileRecordsQuery(User associatedUser)
        {
            var query = new RdbQuery(typeof(NctsProfile));
            query
                .AddSubquery(EntityRelations.NctsProfile_NctsRoleProfile)
                .AddSubquery(EntityRelations.NctsControlRole_NctsRoleProfile)
                .AddSubquery(EntityRelations.NctsControlRole_RoleMembership)
                .AddSubquery(EntityRelations.User_RoleMembership)
                .AddClause(UserDataRow.UserIDEntityColumn, EntityQueryOp.EQ, associatedUser.UserID);
            return query;
        }
    }
}
