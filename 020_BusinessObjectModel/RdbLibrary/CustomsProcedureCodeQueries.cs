/*
 * Builds queries over Cpc entities: one by exact code, one by an indicator ID picked from a flag
 * and ordered by code, and one that narrows that second query further by an ID picked from another
 * flag.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class CustomsProcedureCodeQueries
    {
        public static RdbQuery GetCpcCode(string valueToQuery)
        {
            return new RdbQuery(typeof(Cpc),
                                       EntityPropertyDescriptors.Cpc.Code.Name,
                                       EntityQueryOp.EQ, valueToQuery);
        }

        public static RdbQuery GetCpcCodeByImportExportIndicator(bool importIndicator)
        {
            // The flag only chooses between two fixed GUID literals: true takes the first and
            // false the second.
            var importExportID = new Guid(importIndicator
                                                  ? "ecfbb5e0-37dd-4696-a50b-9eb500a1bf42"
                                                  : "243a09c6-3de0-4743-a4bb-9eb500a1cb5b");
            var query = new RdbQuery(typeof(Cpc),
                                                  EntityPropertyDescriptors.Cpc.ImportExportIndicatorID.Name, EntityQueryOp.EQ,
                                                  importExportID);
            query.AddOrderBy(CpcDataRow.CodeEntityColumn);

            return query;
        }

        public static RdbQuery GetCpcCodeByEntryType(bool entryType, bool importIndicator)
        {
            // Starting from the indicator query keeps its filter and its code ordering, so the
            // entry-type clause can only narrow that result.
            var query = GetCpcCodeByImportExportIndicator(importIndicator);

            // Uses the same pattern as the indicator ID: true selects the first literal and false
            // the second.
            var entryTypeId = new Guid(entryType ? "cf3eff3f-54e9-4fe2-9e0f-9eb500a80203" : "919a6a08-d1ad-4bdf-9618-9eb500a82182");

            query.AddClause(EntityPropertyDescriptors.Cpc.AllowedEntryTypeID.Name, EntityQueryOp.EQ, entryTypeId);

            return query;
        }
    }
}
