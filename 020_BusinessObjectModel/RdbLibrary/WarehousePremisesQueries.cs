/*
 * Builds WarehousePremises queries that return only active premises, optionally narrowed to one
 * premises code.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    using System;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class WarehousePremisesQueries {
        public static RdbQuery GetAllWarehousePremises() {
            return new RdbQuery(typeof (WarehousePremises), WarehousePremisesDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
        }

        [Obsolete(
            "There is no longer a relationship in database between WarehousePremises and QuasalixSupervisingOffice. The GetAllWarehousePremises() query can be used instead of this.")]
        public static RdbQuery GetAllWarehousePremisesWithSupervisingOffice() {
            // This builds the same active-only filter as GetAllWarehousePremises. The Obsolete
            // attribute makes the compiler warn at each call site.
            return new RdbQuery(typeof (WarehousePremises), WarehousePremisesDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
        }

        public static RdbQuery GetWarehousePremisesByCode(string premisesCode) {
            // The code match and IsActive both apply, so an inactive premises with this code is
            // not found.
            var query = new RdbQuery(typeof (WarehousePremises), WarehousePremisesDataRow.CodeEntityColumn, EntityQueryOp.EQ, premisesCode);

            query.AddClause(WarehousePremisesDataRow.IsActiveEntityColumn, EntityQueryOp.EQ, true);
            return query;
        }
    }
}
