using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;
using System.Data.SqlClient;


namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    /// <summary>
    /// This class contains all the queries relating to the AccountRelationship Entity. 
    /// Basic logic is setup, the where clauses are not included in these, but in the wrapper methods below.
    /// Uses dynamic queries wherever possible to prevent breaking name changes.
    /// Queries are only returned so that the framework can define paging and sorting options respectively.
    /// </summary>
    public static class AccountRelationshipQueries
    {
        #region Validation Methods
        /// <summary>
        /// This is a duplicate check used when coming out of Add Mode in the Gui.
        /// </summary>
        /// <param name="accountRelationship">Instance of Account Relationship.</param>
        /// <returns>RdbQuery instance.</returns>
        public static RdbQuery GetDuplicateAccountRelationships(AccountRelationship accountRelationship)
        {
            RdbQuery defaultQuery = new RdbQuery(typeof(AccountRelationship));

            defaultQuery.AddClause(AccountRelationshipDataRow.ConsigneeIDEntityColumn, EntityQueryOp.EQ,
                accountRelationship.ConsigneeID);
            defaultQuery.AddClause(AccountRelationshipDataRow.ConsignorIDEntityColumn, EntityQueryOp.EQ,
                accountRelationship.ConsignorID);
            defaultQuery.AddOperator(EntityBooleanOp.And);
            defaultQuery.AddClause(AccountRelationshipDataRow.CustomerIDEntityColumn, EntityQueryOp.EQ,
                accountRelationship.CustomerID);
            defaultQuery.AddOperator(EntityBooleanOp.And);
            defaultQuery.AddSpan(EntityRelations.Account_AccountRelationship_Consignee);
            defaultQuery.AddSpan(EntityRelations.Account_AccountRelationship_Consignor);
            defaultQuery.AddSpan(EntityRelations.Account_AccountRelationship_Customer);

            return defaultQuery;
        }
        #endregion

        /// <summary>
        /// Get accounts the relationship for the account.
        /// </summary>
        /// <returns>RdbQuery instance.</returns>
        public static RdbQuery GetAccountRelationship(
            Account customer,
            Account consignee,
            Account consignor)
        {
            RdbQuery query = new RdbQuery(typeof(AccountRelationship));

            AddAccountQueryClause(query, AccountRelationshipDataRow.ConsigneeIDEntityColumn, consignee);
            AddAccountQueryClause(query, AccountRelationshipDataRow.ConsignorIDEntityColumn, consignor);
            query.AddOperator(EntityBooleanOp.And);
            AddAccountQueryClause(query, AccountRelationshipDataRow.CustomerIDEntityColumn, customer);
            query.AddOperator(EntityBooleanOp.And);

            return query;
        }

        /// <summary>
        /// Gets the query to fill the AccountRelationshipDefaults for the parent AccountRelationship
        /// </summary>
        /// <param name="accountRelationship"></param>
        /// <returns></returns>
        public static RdbQuery GetAccountRelationshipDefault(AccountRelationship accountRelationship)
        {
            return new RdbQuery(typeof (AccountRelationshipDefault),
                AccountRelationshipDefaultDataRow.AccountRelationshipIDEntityColumn,
                EntityQueryOp.EQ, accountRelationship.AccountRelationshipID);
        }

        private static void AddAccountQueryClause(
            RdbQuery queryToAddTo,
            EntityColumn entityColumn,
            Account account)
        {
            if (account.IsNullEntity)  //Necessary for instances where there is not yet an account of this type
            {
                queryToAddTo.AddClause(entityColumn, EntityQueryOp.IsNull);
            }
            else
            {
                queryToAddTo.AddClause(entityColumn, EntityQueryOp.EQ, account.AccountID);
            }
        }
    }
}
