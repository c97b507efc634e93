/*
 * Adds one VAT tax line to a declaration item that is built from a removal of warehouse stock.
 * Populate first checks that the item has a commodity code, a CPC code and a preference code. It
 * then asks the declaration service for the commodity measures that match those codes and picks
 * one: the only one returned, or the one whose tax rate code matches the VAT rate of the first
 * removal's stock item. Next it resolves the tax type through the lookup service and appends a new
 * taxline to the item. Expected failures are written as build errors into the shared context
 * dictionary instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DeclarationBuilderService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;

using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
    public class VatTaxlineBuilder : IDeclarationItemPopulator
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Filled lazily by the DeclarationServiceClient property. ShouldSetMethodOfPaymentToPva
        /// reads this field directly, so it relies on Populate having already gone through the
        /// property.
        /// </summary>
        private IDeclarationServiceClient m_DeclarationServiceClient;

        private IDeclarationServiceClient DeclarationServiceClient
        {
            get
            {
                // The first access asks the factory for a client and stores it, and every later
                // access reuses that same instance.
                return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>());
            }
        }

        public VatTaxlineBuilder(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
        }

        public void Populate(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
        {
            // A missing prerequisite ends the build with only debug logging, and no build error is
            // recorded in the context.
            if (!CheckPreRequisites(removalDetails))
            {
                return;
            }

            var declarationItem = removalDetails.DeclarationItem;
            // Only the first associated removal's stock item supplies the VAT rate, and any other
            // removals are not consulted.
            var vatRate = removalDetails.AssociatedRemovals.First().StockItem.VatRate;

            IList<ICommodityMeasurePreferenceCorrelation> measuresToUse = null;

            try
            {
                // The CPC code string is turned into a lookup entity inside the try block, so a
                // failure in that lookup is caught by the general handler below.
                measuresToUse = DeclarationServiceClient.GetCommodityMeasuresForVat(
                declarationItem.CommodityCode,
                m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", declarationItem.CustomsProcedureCode),
                declarationItem.PreferenceCode);

            }
            catch (FaultException<MeasurePreferenceCorrelationNotFoundFault>)
            {
                // For each known fault type, the handler records a resource message with the item
                // number and leaves measuresToUse null, so GetMeasure returns null and no taxline
                // is built.
                context.RecordBuildError(declarationItem, Resources.MeasurePreferenceCorrelationDoesNotExistError,
                    declarationItem.ItemNumber);
            }
            catch (FaultException<InvalidCpcCodeFault>)
            {
                context.RecordBuildError(declarationItem, Resources.CpcDoesNotExistError, declarationItem.ItemNumber);
            }
            catch (FaultException<InvalidCommodityCodeFault>)
            {
                context.RecordBuildError(declarationItem, Resources.CommodityCodeDoesNotExistError,
                    declarationItem.ItemNumber);
            }
            catch (Exception ex)
            {
                // Any other exception is also recorded with only its message, and the full
                // exception detail goes to the debug log.
                context.RecordBuildError(declarationItem, "An unexpected error occured when getting measure to build VAT tax line {0}", ex.Message);
                Logger.Debug(x => x.Message("Exception detail").Exception(ex));
            }

            var measure = GetMeasure(context, measuresToUse, vatRate, declarationItem);
            if (measure != null)
            {
                BuildVatTaxline(measure, removalDetails, context);
            }
        }

        /// <summary>
        /// GetMeasure returns null for a null or empty list without recording anything, because any
        /// service error has already been recorded by Populate. For example, with two measures
        /// whose tax rate codes are "A" and "B" and a stock VAT rate code of "b", it returns the
        /// second measure.
        /// </summary>
        private ICommodityMeasurePreferenceCorrelation GetMeasure(IDictionary<string, object> context, IList<ICommodityMeasurePreferenceCorrelation> measuresToUse, IVatRateLookup vatRate, IGbDeclarationItem declarationItem)
        {
            if (measuresToUse == null || !measuresToUse.Any())
            {
                return null;
            }

            // A single measure is used as it is, without being compared to the stock item's VAT
            // rate, even when that rate is missing.
            if (measuresToUse.Count == 1)
            {
                return measuresToUse.First();
            }

            // The VAT rate is only required when choosing between several measures.
            if (string.IsNullOrEmpty(vatRate?.Code))
            {
                context.RecordBuildError(declarationItem, Resources.UnableToDetermineVATTaxlineAreYouMissingATaxRateFromYourStockItemError, declarationItem.ItemNumber);
                return null;
            }

            // Entries without a correlation or tax rate are skipped, the comparison ignores case,
            // and if several entries match, the first one wins.
            var measure = measuresToUse.FirstOrDefault(x => x.MeasurePreferenceCorrelation?.TaxRate != null && x.MeasurePreferenceCorrelation.TaxRate.Code.Equals(vatRate.Code, StringComparison.InvariantCultureIgnoreCase));

            if (measure == null)
            {
                context.RecordBuildError(declarationItem, $"Unable to generate VAT Tax line as Vat rate [{vatRate.Code}] is not applicable to this Measure preference correlation.");
            }

            return measure;
        }

        private bool CheckPreRequisites(IRemovalDeclarationItem removalDetails)
        {
            var declarationItem = removalDetails.DeclarationItem;

            var canRun = true;

            // All three checks run rather than stopping at the first failure, so each missing
            // value gets its own log entry.
            if (string.IsNullOrEmpty(declarationItem.CommodityCode))
            {
                Logger.Debug("Declaration item does not contain commodity code.");
                canRun = false;
            }

            if (string.IsNullOrEmpty(declarationItem.CustomsProcedureCode))
            {
                Logger.Debug("Declaration item does not contain CPC code.");
                canRun = false;
            }

            // The preference code is an object whose Code is read below, so it is checked for null
            // rather than for being empty.
            if (declarationItem.PreferenceCode == null)
            {
                Logger.Debug("Declaration item does not contain preference code.");
                canRun = false;
            }

            if (canRun)
            {
                Logger.Debug(x => x.Message("Building a VAT line for declaration item {0} which has Commodity code {1}, CPC code {2} and preference code {3}",
                                            declarationItem.ItemNumber,
                                            declarationItem.CommodityCode,
                                            declarationItem.CustomsProcedureCode,
                                            declarationItem.PreferenceCode.Code));
            }
            else
            {
                Logger.Debug(x => x.Message("Will not attempt to build a VAT line for declaration item {0}.", declarationItem.ItemNumber));
            }

            return canRun;
        }

        private void BuildVatTaxline(
            ICommodityMeasurePreferenceCorrelation commodityMeasurePreferenceCorrelation,
            IRemovalDeclarationItem removalItem,
            IDictionary<string, object> context)
        {
            var taxTypeLookup = GetTaxTypeLookup(commodityMeasurePreferenceCorrelation.CommodityMeasure, removalItem.DeclarationItem, context);
            var taxRateLookup = commodityMeasurePreferenceCorrelation.MeasurePreferenceCorrelation.TaxRate;

            // A null tax type already has a build error recorded by GetTaxTypeLookup, while a null
            // tax rate skips the line without recording any error.
            if (taxTypeLookup == null || taxRateLookup == null)
            {
                return;
            }

            var declarationTaxline = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationTaxline>(GuidComb.NewComb());
            declarationTaxline.TaxType = taxTypeLookup;
            declarationTaxline.TaxRate = taxRateLookup;

            // This must run after TaxType and TaxRate are assigned, because the check reads both
            // of them from the new taxline.
            if (ShouldSetMethodOfPaymentToPva(removalItem, declarationTaxline))
            {
                declarationTaxline.MethodOfPayment = m_LookupService.GetSingleLookup<ITaxPaymentMethodLookup>("Code = 'G'");
            }

            Logger.DebugFormat("Adding VAT taxline for item: [{0}] on declaration: [{1}]", removalItem.DeclarationItem.ItemNumber, removalItem.DeclarationItem.Parent.Id);
            // The line is appended rather than replaced, so calling Populate again on the same
            // item adds a second VAT line.
            removalItem.DeclarationItem.TaxLines.Add(declarationTaxline);
        }

        /// <summary>
        /// Returns true only when the tax type code is exactly "B00" (compared with case), the rate
        /// code is not "Z" (compared without case), the first removal's customer has an account id,
        /// and that account's default data has UsePostponedVat set to true. Missing default data
        /// yields false.
        /// </summary>
        private bool ShouldSetMethodOfPaymentToPva(IRemovalDeclarationItem removalItem, IGbDeclarationTaxline declarationTaxline)
        {
            if (declarationTaxline.TaxType.Code != "B00" || declarationTaxline.TaxRate.Code.Equals("Z", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            var accountId = removalItem?.AssociatedRemovals[0]?.Customer?.AccountId;
            if (!accountId.HasValue)
            {
                return false;
            }

            var declarationDefaultData = m_DeclarationServiceClient.GetDeclarationDefaultData(accountId.Value, m_DomainEntitiesProvider);
            return declarationDefaultData?.UsePostponedVat ?? false;
        }

        private ITaxTypeLookup GetTaxTypeLookup(ICommodityMeasure commodityMeasure, IGbDeclarationItem declarationItem, IDictionary<string, object> context)
        {
            Logger.DebugFormat("Calling Lookup Service to retrieve TaxTypeLookup for item: [{0}] on declaration: [{1}], with TaxTypeCode: [{2}]", declarationItem.ItemNumber, declarationItem.Parent.Id, commodityMeasure.TaxType);

            var codeToLookup = commodityMeasure.TaxType;
            // The measure's tax type code is looked up by exact code, and a miss records a build
            // error and returns null, which makes BuildVatTaxline skip the line.
            ITaxTypeLookup taxTypeLookup = m_LookupService.GetSingleLookup<ITaxTypeLookup>("[Code] = '{0}'", codeToLookup);

            if (taxTypeLookup == null)
            {
                context.RecordBuildError(declarationItem, Resources.UnableToDetermineTaxTypeForVATTaxlineError, declarationItem.ItemNumber);
            }

            return taxTypeLookup;
        }

        /// <summary>
        /// One static logger is shared by all instances and is named after the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
