/*
 * Builds a query for Address rows reached through Address_Site then Site_User, keeping those whose
 * user has the given user's UserID.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class AddressQueries
    {
        public static RdbQuery GetUserSiteAddress(User user)
        {
            RdbQuery queryToExecute = new RdbQuery(typeof(Address));
            queryToExecute.AddSubquery(EntityRelations.Address_Site).AddSubquery(EntityRelations.Site_User)
                .AddClause(UserDataRow.UserIDEntityColumn, EntityQueryOp.EQ, user.UserID);
            return queryToExecute;
        }
    }
}
