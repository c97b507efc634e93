using System;
using System.Linq;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    /// Queries to help pull back a collection of Lookup NCTS Account list entities.
    /// </summary>
    public static class LookupNctsAccountQueries
    {
        /// <summary>
        /// Gets all of the active NCTS accounts.
        /// </summary>
        /// <returns></returns>
        public static RdbQuery GetAllActiveNctsAccountsQuery()
        {
            //Check that the account is active AND that the account is not a single user account.
            RdbQuery query = new RdbQuery(typeof (LookupNctsAccount), EntityPropertyDescriptors.LookupNctsAccount.IsActive.Name, EntityQueryOp.EQ, true);
            query.AddClause(LookupNctsAccountDataRow.IsSingleUseEntityColumn, EntityQueryOp.EQ, false);
            return query;
        }

        /// <summary>
        /// Gets all of the active NCTS accounts that contain an EORI and NCTS EORI.
        /// </summary>
        /// <returns></returns>
        public static RdbQuery GetAllActiveNctsAccountsQueryContainingEoriOrNctsEori()
        {
            //Check that the account is active AND that the account is not a single user account.
            RdbQuery query = new RdbQuery(typeof(LookupNctsAccount), EntityPropertyDescriptors.LookupNctsAccount.IsActive.Name, EntityQueryOp.EQ, true);
            query.AddClause(LookupNctsAccountDataRow.IsSingleUseEntityColumn, EntityQueryOp.EQ, false);
            query.AddOperator(EntityBooleanOp.And);

            //And the account contains either an EORI or an NCTS Declaration Trader Identity.
            query.AddClause(LookupNctsAccountDataRow.EoriEntityColumn, EntityQueryOp.IsNotNull);
            query.AddClause(LookupNctsAccountDataRow.NctsDeclarationTraderIdentityEntityColumn, EntityQueryOp.IsNotNull);
            query.AddOperator(EntityBooleanOp.Or);

            return query;
        }

        /// <summary>
        /// Gets all the live accounts that match the corresponding EORI, NCTS EORI or at the start of their short codes with a search string.
        /// </summary>
        /// <param name="searchString">The search string.</param>
        /// <returns></returns>
        public static RdbQuery GetLiveAccountsByMatchingShortCodeOrEori(string searchString)
        {
            //Find those accounts that are active and have a matching EORI or NCTS EORI, or whose short code starts with the search string.
            //The NCTS EORI is called the NCTS Declaration Trader Identity in the Lookup NCTS Account entity.
            RdbQuery query = new RdbQuery(typeof(LookupNctsAccount), EntityPropertyDescriptors.Account.ShortCode.Name, EntityQueryOp.StartsWith, searchString);
            query.AddClause(EntityPropertyDescriptors.LookupNctsAccount.Eori.Name, EntityQueryOp.EQ, searchString);
            query.AddOperator(EntityBooleanOp.Or);
            query.AddClause(EntityPropertyDescriptors.LookupNctsAccount.NctsDeclarationTraderIdentity.Name, EntityQueryOp.EQ, searchString);
            query.AddOperator(EntityBooleanOp.Or);
            query.AddClause(EntityPropertyDescriptors.LookupNctsAccount.IsActive.Name, EntityQueryOp.EQ, true);

            return query;
        }
    }
}
