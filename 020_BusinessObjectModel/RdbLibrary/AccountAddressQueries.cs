/*
 * Finds account addresses that share a search hash with a given address, leaving out that address
 * itself and any address whose related account is single-use.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class AccountAddressQueries
    {
        public static RdbQuery FindMatchingAccountQuery(string hash, AccountAddress accountAddressToExclude)
        {
            var query = new RdbQuery(typeof(AccountAddress),
                                     EntityPropertyDescriptors.AccountAddress.SearchHash.Name, EntityQueryOp.EQ, hash);
            // The excluded address's ID is read here, so it must be non-null; without this clause
            // the address would match its own hash.
            query.AddClause(EntityPropertyDescriptors.AccountAddress.AccountAddressID.Name, EntityQueryOp.NE,
                            accountAddressToExclude.AccountAddressID);
            query.AddSubquery(EntityRelations.Account_AccountAddress)
                .AddClause(AccountDataRow.IsSingleUseEntityColumn, EntityQueryOp.EQ, false);

            return query;
        }
    }
}
