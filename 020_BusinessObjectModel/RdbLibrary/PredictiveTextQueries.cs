/*
 * Builds predictive-text lookups as stored procedure queries. Each method passes "Declaration", a
 * procedure name and the entity type to return, plus one string parameter that carries the text to
 * match.
 */
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class PredictiveTextQueries
    {
        /// <summary>
        /// Every method here shares this name, so each stored procedure receives a parameter called
        /// this; renaming it changes every query at once.
        /// </summary>
        private const string ParameterName = "Matching";

        public static IEntityQuery CpcCodeQuery(string matchText)
        {
            // The parameter is added through a collection initializer on Parameters, and matchText
            // is passed unchanged. No trimming or wildcards are added here, so any matching rule
            // lives in the procedure.
            var query = new StoredProcRdbQuery(
                "Declaration", "GetMatchingCpcCode",
                typeof(Cpc))
                {
                    Parameters = { new RdbParameter(ParameterName, DbType.String) { Value = matchText } }
                };

            return query;
        }

        public static IEntityQuery PreferenceCodeQuery(string matchText)
        {
            var query = new StoredProcRdbQuery(
                "Declaration", "GetMatchingPreferenceCode",
                typeof(PreferenceCode))
                {
                    Parameters = { new RdbParameter(ParameterName, DbType.String) { Value = matchText } }
                };

            return query;
        }

        /// <summary>
        /// Returns PreviousDocumentType entities, which is a different type from the
        /// NctsPreviousDocumentType used by the lookup query elsewhere.
        /// </summary>
        public static IEntityQuery PreviousDocumentTypeCodeQuery(string matchText)
        {
            var query = new StoredProcRdbQuery(
                "Declaration", "GetMatchingPreviousDocumentTypeCode",
                typeof(PreviousDocumentType))
                {
                    Parameters = { new RdbParameter(ParameterName, DbType.String) { Value = matchText } }
                };

            return query;
        }

        /// <summary>
        /// Import and export tax types both return TaxType; only the procedure name tells them
        /// apart.
        /// </summary>
        public static IEntityQuery ImportTaxTypeQuery(string matchText)
        {
            var query = new StoredProcRdbQuery(
                "Declaration", "GetMatchingImportTaxType",
                typeof(TaxType))
                {
                    Parameters = { new RdbParameter(ParameterName, DbType.String) { Value = matchText } }
                };

            return query;
        }

        /// <summary>
        /// Pairs with ImportTaxTypeQuery: the same TaxType entity comes back, but from a different
        /// procedure.
        /// </summary>
        public static IEntityQuery ExportTaxTypeQuery(string matchText)
        {
            var query = new StoredProcRdbQuery(
                "Declaration", "GetMatchingExportTaxType",
                typeof(TaxType))
                {
                    Parameters = { new RdbParameter(ParameterName, DbType.String) { Value = matchText } }
                };

            return query;
        }

        /// <summary>
        /// Returns PackageKind entities; matchText is always sent as DbType.String.
        /// </summary>
        public static IEntityQuery PackageKindQuery(string matchText)
        {
            var query = new StoredProcRdbQuery(
                "Declaration", "GetMatchingPackageKind",
                typeof(PackageKind))
                {
                    Parameters = { new RdbParameter(ParameterName, DbType.String) { Value = matchText } }
                };

            return query;
        }

        /// <summary>
        /// Four methods return AIStatement, split by import or export and by header or item, and
        /// each one calls its own procedure.
        /// </summary>
        public static IEntityQuery ImportHeaderAiStatementQuery(string matchText)
        {
            var query = new StoredProcRdbQuery(
                "Declaration", "GetMatchingImportHeaderAiStatementCode",
                typeof(AIStatement))
                {
                    Parameters = { new RdbParameter(ParameterName, DbType.String) { Value = matchText } }
                };

            return query;
        }

        /// <summary>
        /// Pairs with ImportHeaderAiStatementQuery; only the procedure name differs.
        /// </summary>
        public static IEntityQuery ExportHeaderAiStatementQuery(string matchText)
        {
            var query = new StoredProcRdbQuery(
                "Declaration", "GetMatchingExportHeaderAiStatementCode",
                typeof(AIStatement))
            {
                Parameters = { new RdbParameter(ParameterName, DbType.String) { Value = matchText } }
            };

            return query;
        }

        public static IEntityQuery ImportItemAiStatementQuery(string matchText)
        {
            var query = new StoredProcRdbQuery(
                "Declaration", "GetMatchingImportItemAiStatementCode",
                typeof(AIStatement))
                {
                    Parameters = { new RdbParameter(ParameterName, DbType.String) { Value = matchText } }
                };

            return query;
        }

        /// <summary>
        /// Pairs with ImportItemAiStatementQuery; only the procedure name differs.
        /// </summary>
        public static IEntityQuery ExportItemAiStatementQuery(string matchText)
        {
            var query = new StoredProcRdbQuery(
                "Declaration", "GetMatchingExportItemAiStatementCode",
                typeof(AIStatement))
                {
                    Parameters = { new RdbParameter(ParameterName, DbType.String) { Value = matchText } }
                };

            return query;
        }
    }
}
