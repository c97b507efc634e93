namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    using System;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    // 
    // Static class with convenient methods for building EntityQuery objects
    //
    /// <summary>
    /// Encapsulates comonly used queries against the domain model
    /// </summary>
    [CLSCompliant(false)]
    public static class ListDeclarationViewObjectQueries
    {
        /// <summary>
        /// Returns an RdbQuery that retrieves all ListDeclarationViewObjects and the entities that are related to those objects.
        /// </summary>
        public static RdbQuery GetAllListDeclarationViewObjects()
        {
            var query = new RdbQuery(typeof(ListDeclarationViewObject));
            query.AddSpan(EntityRelations.ListDeclarationViewObject_DeclarationType);

            return query;
        }

        /// <summary>
        /// Returns an RdbQuery that retrieves ListDeclarationViewObjects by the given declaration.
        /// </summary>
        /// <param name="declaration">The declaration that determines the ListDeclarationViewObject.</param>
        public static RdbQuery GetListDeclarationViewObjectByDeclaration(Declaration declaration)
        {
            return new RdbQuery(typeof(ListDeclarationViewObject), ListDeclarationViewObjectDataRow.DeclarationIDEntityColumn, EntityQueryOp.EQ, declaration.DeclarationID);
        }

        /// <summary>
        /// Returns an RdbQuery that retrieves all ListDeclarationViewObjects whose badge code is in the given list of badge codes.
        /// </summary>
        /// <param name="badges">The given list of badge codes.</param>
        public static RdbQuery GetAllListDeclarationViewObjectsForBadgeCodeList(string[] badges) {
            var query = GetAllListDeclarationViewObjects();
            foreach (var badge in badges) {
            query.AddClause(ListDeclarationViewObjectDataRow.BadgeCodeEntityColumn, EntityQueryOp.EQ, badge);
            query.AddOperator(EntityBooleanOp.Or);
            }
            return query;
        }
    }
}
