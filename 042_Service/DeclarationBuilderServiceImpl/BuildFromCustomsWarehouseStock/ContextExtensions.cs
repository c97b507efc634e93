/*
 * Keeps per-build state for the stock-based declaration builder in one shared string-keyed
 * dictionary, using extension methods that read and write entries under composed keys.
 * Declaration-scoped entries (build errors, the item totals summary, header AI statements and
 * documents, stock removal associations) carry the declaration UCR and part number in their key.
 * Item-level overloads reach the same entries by casting the item's Parent to IGbDeclaration, so
 * all items of a declaration share them. Lookup caches (commodity measures, measure preference
 * correlations, commodity and CPC details, CRM defaults) are written by Set methods and read back
 * by Get methods, which return null when nothing is stored. Several getters create and add an
 * empty entry on first access, so later callers append to that same instance.
 */
namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Events;

    internal static class ContextExtensions
    {
        // The 'key' for a list of commodity measures specific to a particular commodity, CPC and preference
        private const string CommodityMeasuresKey = "CommodityMeasures_{0}_{1}_{2}";

        // The 'key' for a <see cref="IList{IMeasurePreferenceCorrelation}"/>
        private const string MeasurePreferenceCorrelationKey = "MeasurePreferenceCorrelation_{0}";

        // The 'key' for a <see cref="IList{IMeasurePreferenceCorrelation}"/> by measure group code.
        private const string MeasurePreferenceCorrelationByMeasureGroupCodeKey =
            "MeasurePreferenceCorrelationByMeasurGroupCode_{0}";

        // The 'key' for a commodity detail specific to a particular commodity
        private const string CommodityDetailKey = "CommodityDetail_{0}";

        // The 'key' for a CPC detail specific to a particular CPC code
        private const string CpcDetailKey = "CpcDetail_{0}";

        // The 'key' for a <see cref="DeclarationItemsSummary"/> specific to a particular declaration
        private const string DeclarationItemsSummaryKey = "ItemTotals_{0}_{1}";

        // The 'key' for the item to stock removal associations specific to a particular declaration
        private const string RecordItemRemovalAssociationKey = "RecordItemRemovalAssociation_{0}_{1}";

        // Logging Service
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ContextExtensions));

        /// <summary>
        /// Returns the build-error list for a declaration. The first call creates and stores an
        /// empty list, so every later RecordBuildError for the same declaration appends to that one
        /// list.
        /// </summary>
        internal static IList<string> GetBuildErrors(this IDictionary<string, object> context, IGbDeclaration declaration)
        {
            // UCR "U1" with part "2" gives "BUILDERRORS_U1_2", so two declarations with equal UCR
            // and part share one list.
            var contextKey = string.Format("BUILDERRORS_{0}_{1}", declaration.DeclarationUcr, declaration.DeclarationUcrPartNumber);
            var buildErrors = context.SafeGetValue(contextKey) as IList<string>;

            if (buildErrors != null)
            {
                return buildErrors;
            }

            // Add is used rather than the indexer because this point is reached only when no list
            // was found under the key.
            buildErrors = new List<string>();
            context.Add(contextKey, buildErrors);

            return buildErrors;
        }

        /// <summary>
        /// Records the error against the item's parent declaration; the item Id appears only in the
        /// log line.
        /// </summary>
        internal static void RecordBuildError(
            this IDictionary<string, object> context, 
            IGbDeclarationItem declarationItem,
            string errorMessage, 
            params object[] formatParameters)
        {
            // The message is formatted once, so the logged text and the stored text are the same.
            var formattedErrorMessage = GetErrorMessage(errorMessage, formatParameters);
            Logger.Info(x => x.Message("A build error will be recorded for declaration item [{0}] because {1}", declarationItem.Id, formattedErrorMessage));
            GetBuildErrors(context, declarationItem).Add(formattedErrorMessage);
        }

        internal static void RecordBuildError(
            this IDictionary<string, object> context,
            IGbDeclaration declaration,
            string errorMessage,
            params object[] formatParameters)
        {
            var formattedErrorMessage = GetErrorMessage(errorMessage, formatParameters);
            Logger.Info(x => x.Message("A build error will be recorded for declaration id [{0}] because {1}", declaration.Id, formattedErrorMessage));
            GetBuildErrors(context, declaration).Add(formattedErrorMessage);
        }

        /// <summary>
        /// With no format parameters the message is returned untouched, so text with literal braces
        /// never passes through string.Format. For example, "Item {0} failed" with parameter 5
        /// becomes "Item 5 failed", while with no parameters it stays as written.
        /// </summary>
        private static string GetErrorMessage(string errorMessage, params object[] formatParameters)
        {
            return formatParameters == null || !formatParameters.Any()
                       ? errorMessage
                       : string.Format(errorMessage, formatParameters);
        }

        /// <summary>
        /// Item-level errors go on the declaration's list. The item's Parent must be an
        /// IGbDeclaration, or the cast throws.
        /// </summary>
        internal static IList<string> GetBuildErrors(this IDictionary<string, object> context, IGbDeclarationItem declarationItem)
        {
            return GetBuildErrors(context, (IGbDeclaration)declarationItem.Parent);
        }

        /// <summary>
        /// Uses the same get-or-create pattern as GetBuildErrors, giving one
        /// DeclarationItemsSummary per UCR and part so item totals accumulate across all items of
        /// the declaration.
        /// </summary>
        internal static DeclarationItemsSummary GetDeclarationItemsSummary(this IDictionary<string, object> context, IGbDeclaration declaration)
        {
            var contextKey = string.Format(DeclarationItemsSummaryKey, declaration.DeclarationUcr, declaration.DeclarationUcrPartNumber);
            var declarationItemSummary = context.SafeGetValue(contextKey) as DeclarationItemsSummary;

            if (declarationItemSummary != null)
            {
                return declarationItemSummary;
            }

            declarationItemSummary = new DeclarationItemsSummary();
            context.Add(contextKey, declarationItemSummary);

            return declarationItemSummary;
        }

        internal static DeclarationItemsSummary GetDeclarationItemsSummary(this IDictionary<string, object> context, IGbDeclarationItem declarationItem)
        {
            return GetDeclarationItemsSummary(context, (IGbDeclaration)declarationItem.Parent);
        }

        /// <summary>
        /// Caches the measures for one combination of commodity, CPC and preference. All three
        /// codes are checked before the key is built.
        /// </summary>
        internal static void SetCommodityMeasures(
            this IDictionary<string, object> context,
            IList<ICommodityMeasure> commodityMeasures,
            string commodityCode,
            string cpcCode,
            string preferenceCode)
        {
            Check.ArgumentNotNullString(commodityCode, "commodityCode");
            Check.ArgumentNotNullString(cpcCode, "cpcCode");
            Check.ArgumentNotNullString(preferenceCode, "preferenceCode");

            // Commodity "C1", CPC "P1" and preference "100" give "CommodityMeasures_C1_P1_100", so
            // a lookup must pass the same three codes in the same order.
            var key = string.Format(CommodityMeasuresKey, commodityCode, cpcCode, preferenceCode);

            // A value already found under the key is overwritten through the indexer, otherwise
            // the entry is added, so repeated calls keep the latest list.
            if (context.SafeGetValue(key) != null)
            {
                context[key] = commodityMeasures;
                return;
            }

            context.Add(new KeyValuePair<string, object>(key, commodityMeasures));
        }

        internal static IList<ICommodityMeasure> GetCommodityMeasures(
            this IDictionary<string, object> context,
            string commodityCode,
            string cpcCode,
            string preferenceCode)
        {
            Check.ArgumentNotNullString(commodityCode, "commodityCode");
            Check.ArgumentNotNullString(cpcCode, "cpcCode");
            Check.ArgumentNotNullString(preferenceCode, "preferenceCode");

            var key = string.Format(CommodityMeasuresKey, commodityCode, cpcCode, preferenceCode);

            // Null means nothing is cached for this combination, or a value of another type sits
            // under the key; the caller then has to fetch and store the measures.
            return context.SafeGetValue(key) as IList<ICommodityMeasure>;
        }

        /// <summary>
        /// Caches correlations per preference code, using the same overwrite-or-add rule as
        /// SetCommodityMeasures.
        /// </summary>
        internal static void SetMeasurePreferenceCorrelation(
            this IDictionary<string, object> context,
            IList<IMeasurePreferenceCorrelation> measurePreferenceCorrelation,
            string preferenceCode)
        {
            Check.ArgumentNotNullString(preferenceCode, "preferenceCode");

            var key = string.Format(MeasurePreferenceCorrelationKey, preferenceCode);

            if (context.SafeGetValue(key) != null)
            {
                context[key] = measurePreferenceCorrelation;
                return;
            }

            context.Add(new KeyValuePair<string, object>(key, measurePreferenceCorrelation));
        }

        internal static IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelation(
            this IDictionary<string, object> context,
            string preferenceCode)
        {
            Check.ArgumentNotNullString(preferenceCode, "preferenceCode");

            var key = string.Format(MeasurePreferenceCorrelationKey, preferenceCode);

            return context.SafeGetValue(key) as IList<IMeasurePreferenceCorrelation>;
        }

        internal static void SetCommodityDetail(
            this IDictionary<string, object> context,
            ICommodityDetail commodityDetail)
        {
            Check.ArgumentNotNull(commodityDetail, "commodityDetail");

            // The key comes from the detail's own CommodityCode, so GetCommodityDetail must be
            // called with that same code to find it.
            var key = string.Format(CommodityDetailKey, commodityDetail.CommodityCode);

            if (context.SafeGetValue(key) != null)
            {
                context[key] = commodityDetail;
                return;
            }

            context.Add(new KeyValuePair<string, object>(key, commodityDetail));
        }

        internal static ICommodityDetail GetCommodityDetail(this IDictionary<string, object> context, string commodityCode)
        {
            Check.ArgumentNotNull(commodityCode, "commodityCode");

            var key = string.Format(CommodityDetailKey, commodityCode);

            return context.SafeGetValue(key) as ICommodityDetail;
        }

        internal static void SetCpcDetail(
                    this IDictionary<string, object> context,
            ICpcDetail cpcDetail)
        {
            Check.ArgumentNotNull(cpcDetail, "cpcDetail");

            // The key uses the Code of the detail's CPC code, which is the value GetCpcDetail
            // expects as its cpcCode argument.
            var key = string.Format(CpcDetailKey, cpcDetail.CpcCode.Code);

            if (context.SafeGetValue(key) != null)
            {
                context[key] = cpcDetail;
                return;
            }

            context.Add(new KeyValuePair<string, object>(key, cpcDetail));
        }

        internal static ICpcDetail GetCpcDetail(this IDictionary<string, object> context, string cpcCode)
        {
            Check.ArgumentNotNull(cpcCode, "cpcCode");

            var key = string.Format(CpcDetailKey, cpcCode);

            return context.SafeGetValue(key) as ICpcDetail;
        }

        internal static void SetMeasurePreferenceCorrelationByMeasureGroupCode(
                    this IDictionary<string, object> context,
                    IList<IMeasurePreferenceCorrelation> measurePreferenceCorrelation,
                    string measureTypeCode)
        {
            Check.ArgumentNotNullString(measureTypeCode, "measureGroupCode");

            // The measureTypeCode argument fills the measure-group key, so the getter below finds
            // this entry only when passed the same code.
            var key = string.Format(MeasurePreferenceCorrelationByMeasureGroupCodeKey, measureTypeCode);

            if (context.SafeGetValue(key) != null)
            {
                context[key] = measurePreferenceCorrelation;
                return;
            }

            context.Add(new KeyValuePair<string, object>(key, measurePreferenceCorrelation));
        }

        internal static IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationByMeasureGroupCode(
            this IDictionary<string, object> context,
            string measureGroupCode)
        {
            Check.ArgumentNotNullString(measureGroupCode, "measureGroupCode");

            var key = string.Format(MeasurePreferenceCorrelationByMeasureGroupCodeKey, measureGroupCode);

            return context.SafeGetValue(key) as IList<IMeasurePreferenceCorrelation>;
        }

        /// <summary>
        /// Keeps one association per item number for each DUCR and part, from the item to the Ids
        /// of the stock removals used for it.
        /// </summary>
        internal static void RecordItemRemovalAssociation(
            this IDictionary<string, object> context,
            string ducr,
            string ducrPart,
            int itemNumber,
            IList<IEntityIdentifier> removalIdentifiers)
        {
            // Only the Id of each removal identifier is kept, collected into a new list.
            var newAssociation = new DeclarationItemStockRemovalAssociation
                                     {
                                         ItemNumber = itemNumber,
                                         StockRemovalIds = removalIdentifiers.Select(x => x.Id).ToList(),
                                     };

            var contextKey = string.Format(RecordItemRemovalAssociationKey, ducr, ducrPart);
            // The list is created holding the first association and is added to the context; later
            // calls change that stored list in place.
            var currentAssocations = context.SafeGetValue(contextKey) as IList<DeclarationItemStockRemovalAssociation>;
            if (currentAssocations == null)
            {
                currentAssocations = new List<DeclarationItemStockRemovalAssociation> { newAssociation };
                context.Add(contextKey, currentAssocations);
            }
            else
            {
                // We delete the existing entry if there's already one for this item.  We then re add it to make sure any changes
                // to the removal ids are maintained.
                var currentAssociation = currentAssocations.FirstOrDefault(x => x.ItemNumber == itemNumber);
                if (currentAssociation != null)
                {
                    currentAssocations.Remove(currentAssociation);
                }

                // A replaced association moves to the end of the list, so list order follows the
                // order of recording, not item number.
                currentAssocations.Add(newAssociation);
            }
        }

        /// <summary>
        /// Returns null when no association has ever been recorded for this DUCR and part.
        /// </summary>
        internal static IList<DeclarationItemStockRemovalAssociation> GetItemRemovalAssociations(this IDictionary<string, object> context, string ducr, string ducrPart)
        {
            var contextKey = string.Format(RecordItemRemovalAssociationKey, ducr, ducrPart);
            return context.SafeGetValue(contextKey) as IList<DeclarationItemStockRemovalAssociation>;
        }

        /// <summary>
        /// Stores the Id of an item's taxline that needs no method of payment, keyed by the parent
        /// declaration's UCR and part plus the item number.
        /// </summary>
        internal static void SetTaxlineThatDoesNotRequireMop(
            this IDictionary<string, object> context,
            IGbDeclarationItem declarationItem,
            Guid taxlineId)
        {
            var contextKey = string.Format("DUTYFREETAXLINE_{0}_{1}_ITEM:_{2}", ((IGbDeclaration)declarationItem.Parent).DeclarationUcr, ((IGbDeclaration)declarationItem.Parent).DeclarationUcrPartNumber, declarationItem.ItemNumber);
            // Add is used with no existence check, so this may be called only once per item in a
            // context; the dictionary rejects a second Add with the same key.
            context.Add(contextKey, taxlineId);
        }

        internal static Guid GetTaxlineThatDoesNotRequireMop(this IDictionary<string, object> context, IGbDeclarationItem declarationItem)
        {
            var contextKey = string.Format("DUTYFREETAXLINE_{0}_{1}_ITEM:_{2}", ((IGbDeclaration)declarationItem.Parent).DeclarationUcr, ((IGbDeclaration)declarationItem.Parent).DeclarationUcrPartNumber, declarationItem.ItemNumber);
            // The Guid is stored boxed and the as-cast to Guid? unboxes it. A missing entry comes
            // back as Guid.Empty, which callers read as "none recorded".
            var taxlineId = context.SafeGetValue(contextKey) as Guid?;
            return taxlineId == null ? Guid.Empty : taxlineId.Value;
        }

        internal static IList<IGbDeclarationAiStatement> GetHeaderAiStatements(this IDictionary<string, object> context, IGbDeclarationItem declarationItem)
        {
            return GetHeaderAiStatements(context, (IGbDeclaration)declarationItem.Parent);
        }

        /// <summary>
        /// Get-or-create list of header AI statements for the declaration. Callers fill it, and all
        /// items share it through the item overload.
        /// </summary>
        internal static IList<IGbDeclarationAiStatement> GetHeaderAiStatements(this IDictionary<string, object> context, IGbDeclaration declaration)
        {
            var contextKey = string.Format("DECLARATIONHEADERAISTATEMENT_{0}_{1}", declaration.DeclarationUcr, declaration.DeclarationUcrPartNumber);
            var headerAiStatements = context.SafeGetValue(contextKey) as IList<IGbDeclarationAiStatement>;

            if (headerAiStatements == null)
            {
                headerAiStatements = new List<IGbDeclarationAiStatement>();
                context.Add(contextKey, headerAiStatements);
            }

            return headerAiStatements;
        }

        internal static IList<IGbDeclarationDocument> GetHeaderDocuments(this IDictionary<string, object> context, IGbDeclarationItem declarationItem)
        {
            return GetHeaderDocuments(context, (IGbDeclaration)declarationItem.Parent);
        }

        internal static IList<IGbDeclarationDocument> GetHeaderDocuments(this IDictionary<string, object> context, IGbDeclaration declaration)
        {
            // Header documents follow the same get-or-create rule under their own key prefix.
            var contextKey = string.Format("DECLARATIONHEADERDOCUMENT_{0}_{1}", declaration.DeclarationUcr, declaration.DeclarationUcrPartNumber);
            var headerDocuments = context.SafeGetValue(contextKey) as IList<IGbDeclarationDocument>;

            if (headerDocuments == null)
            {
                headerDocuments = new List<IGbDeclarationDocument>();
                context.Add(contextKey, headerDocuments);
            }

            return headerDocuments;
        }

        internal static ICrmDeclarationDefaultData GetCrmDeclarationDetaultsForDeclarant(this IDictionary<string, object> context, IGbDeclaration declaration)
        {
            // The key uses only the declarant's short code, so declarations with the same
            // declarant share the entry. With no declarant, the null short code formats as empty
            // and the key is the bare prefix.
            var contextKey = string.Format("CRMDECLARATIONDEFAULTSFORDECLARANT_{0}", declaration.Declarant?.ShortCode);
            return context.SafeGetValue(contextKey) as ICrmDeclarationDefaultData;
        }

        internal static void SetCrmDeclarationDetaultsForDeclarant(this IDictionary<string, object> context, IGbDeclaration declaration, ICrmDeclarationDefaultData crmDeclarationDefaultForDeclarant)
        {
            var contextKey = string.Format("CRMDECLARATIONDEFAULTSFORDECLARANT_{0}", declaration.Declarant?.ShortCode);
            // The first value stored for a declarant is kept and later ones are ignored, unlike
            // the Set methods above, which overwrite.
            if (context.SafeGetValue(contextKey) != null)
            {
                return;
            }

            context.Add(contextKey, crmDeclarationDefaultForDeclarant);
        }
    }
}
