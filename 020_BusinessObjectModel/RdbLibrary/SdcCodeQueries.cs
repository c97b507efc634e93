/*
 * Builds persistence queries for SdcCode rows: every active code, the single code "T", and active
 * codes matching a given code. Active means ActiveTo is null or later than the clock reading taken
 * when the query is built.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary {
    using System;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    public static class SdcCodeQueries {
        /// <summary>
        ///     Gets all SdcCodes which are active (are not yet obsolete).
        /// </summary>
        public static RdbQuery GetAllSdcCodesQuery() {
            // DateTime.Now is read once, here, and stored in the clause. A query that is kept and
            // run again later still compares against its creation time, so a code whose ActiveTo
            // passed in between is still returned.
            var query = new RdbQuery(typeof (SdcCode), SdcCodeDataRow.ActiveToEntityColumn, EntityQueryOp.EQ, null);
            query.AddClause(SdcCodeDataRow.ActiveToEntityColumn, EntityQueryOp.GT, DateTime.Now);
            query.AddOperator(EntityBooleanOp.Or);
            return query;
        }

        public static RdbQuery GetSdcCodeTQuery() {
            // Always load the T code - we use this for the 'recheck' area too
            return new RdbQuery(typeof (SdcCode), SdcCodeDataRow.CodeEntityColumn, EntityQueryOp.EQ, "T");
        }

        public static RdbQuery GetSdcCodeFromCode(string code) {
            var query = new RdbQuery(typeof (SdcCode), SdcCodeDataRow.ActiveToEntityColumn, EntityQueryOp.EQ, null);
            query.AddClause(SdcCodeDataRow.ActiveToEntityColumn, EntityQueryOp.GT, DateTime.Now);
            query.AddOperator(EntityBooleanOp.Or);
            // This clause is added after the Or, so the code match is a separate condition next to
            // the active test rather than one more alternative inside it.
            query.AddClause(EntityPropertyDescriptors.SdcCode.Code.Name, EntityQueryOp.EQ, code);
            return query;
        }
    }
}
