/*
 * Adds a duty tax line to a declaration item built from customs-warehouse stock removals. Populate
 * takes an origin country from the item's removals, checks that the inputs for a measure search
 * are present, and asks the declaration service for the commodity measure that governs duty.
 * Service faults are caught and recorded in the shared context dictionary as build errors instead
 * of escaping. With a measure in hand, BuildDutyLine skips free duty, resolves the tax type, and
 * adds either a potential-duty line (registered in the context as needing no MoP) or an ordinary
 * line using the correlation's tax rate. The declaration service client is created on first use
 * and then reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DeclarationBuilderService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
    /// <summary>
    /// Used to build a duty taxline for a DeclarationItem
    /// </summary>
    public class DutyTaxlineBuilder : IDeclarationItemPopulator
    {
        /// <summary>
        /// One logger is shared by every instance, named after the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Not readonly because the DeclarationServiceClient property fills it on first access.
        /// </summary>
        private IDeclarationServiceClient m_DeclarationServiceClient;

        private IDeclarationServiceClient DeclarationServiceClient
        {
            // The first read asks the factory for a client and caches it, so later reads return
            // the same client without calling the factory again.
            get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
        }

        /// <summary>
        /// Only stores the dependencies; no service client is requested until a duty line is
        /// actually built.
        /// </summary>
        public DutyTaxlineBuilder(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
        }

        public void Populate(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
        {
            Logger.Debug("Attempting to get data in order to build up Duty tax lines");

            // Picks the origin of the first removal whose stock item has one. For removals with
            // origins null, GB and FR, the result is GB. If no removal has an origin, the result
            // is null and the prerequisite check fails.
            ICountryLookup originCountry = removalDetails.AssociatedRemovals
                .Where(x => x.StockItem.OriginCountry != null)
                .Select(x => x.StockItem.OriginCountry)
                .FirstOrDefault();

            // A failed check returns silently with only debug logging; nothing is written to the
            // context as a build error.
            if (!CheckPreRequisites(removalDetails, originCountry))
            {
                return;
            }
            IGbDeclarationItem declarationItem = removalDetails.DeclarationItem;

            // Stays null whenever any catch block runs, which is what stops BuildDutyLine from
            // being reached after a failure.
            ICommodityMeasurePreferenceCorrelation measureToUse = null;

            try
            {
                string commodityCode = declarationItem.CommodityCode;
                // The CPC string on the item is turned into a lookup entity by code, because the
                // service expects the entity rather than the text.
                ICpcCodeLookup cpcCode = m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", declarationItem.CustomsProcedureCode);
                IPreferenceCodeLookup preferenceCode = declarationItem.PreferenceCode;
                string quotaNumber = declarationItem.QuotaNumber;
                measureToUse = DeclarationServiceClient.GetCommodityMeasureForDuty(commodityCode,
                    cpcCode,
                    preferenceCode,
                    originCountry,
                    quotaNumber);
            }
            catch (System.ServiceModel.FaultException<MeasurePreferenceCorrelationNotFoundFault>)
            {
                // Each known fault maps to its own resource message formatted with the item
                // number. The general Exception handler has to stay after these specific handlers
                // so that they still receive their faults.
                context.RecordBuildError(declarationItem, Resources.MeasurePreferenceCorrelationDoesNotExistError, declarationItem.ItemNumber);
            }
            catch (System.ServiceModel.FaultException<InvalidCpcCodeFault>)
            {
                context.RecordBuildError(declarationItem, Resources.CpcDoesNotExistError, declarationItem.ItemNumber);
            }
            catch (System.ServiceModel.FaultException<InvalidCommodityCodeFault>)
            {
                context.RecordBuildError(declarationItem, Resources.CommodityCodeDoesNotExistError, declarationItem.ItemNumber);
            }
            catch (Exception ex)
            {
                // Only the exception message goes into the recorded error; the full exception is
                // written to the debug log.
                context.RecordBuildError(declarationItem, "An unexpected error occured when getting measure to build duty tax line {0}", ex.Message);
                Logger.Debug(x => x.Message("Exception detail").Exception(ex));
            }

            if (measureToUse != null)
            {
                BuildDutyLine(removalDetails.DeclarationItem, measureToUse, context);
            }
        }

        private bool CheckPreRequisites(IRemovalDeclarationItem removalDetails, ICountryLookup originCountry)
        {
            // Every check runs even after an earlier one fails, so each missing input is logged in
            // a single pass.
            bool checkPassed = true;
            if (originCountry == null)
            {
                Logger.Debug("Unable to find an origin country from the stock item(s); it is not posisble to find a suitable measure to calculate duty.");
                checkPassed = false;
            }

            IGbDeclarationItem declarationItem = removalDetails.DeclarationItem;
            if (String.IsNullOrEmpty(declarationItem.CommodityCode))
            {
                Logger.Debug("Declaration item does not contain commodity code.");
                checkPassed = false;
            }
            if (String.IsNullOrEmpty(declarationItem.CustomsProcedureCode))
            {
                Logger.Debug("Declaration item does not contain CPC code.");
                checkPassed = false;
            }
            // The success message differs only in whether a preference code can be shown, since
            // PreferenceCode.Code would otherwise be read from a null reference.
            if (checkPassed)
            {
                if (declarationItem.PreferenceCode != null)
                {
                    Logger.Debug(x => x.Message("Building a duty line for declaration item {0} which has Commodity code {1}, CPC code {2} and preference code {3}",
                        declarationItem.ItemNumber,
                        declarationItem.CommodityCode,
                        declarationItem.CustomsProcedureCode,
                        declarationItem.PreferenceCode.Code));
                }
                else
                {
                    Logger.Debug(x => x.Message("Building a duty line for declaration item {0} which has Commodity code {1}, CPC code {2} with no preference code",
                        declarationItem.ItemNumber,
                        declarationItem.CommodityCode,
                        declarationItem.CustomsProcedureCode));
                }
            }
            else
            {
                Logger.Debug(x => x.Message("Will not attempt to build a duty line for declaration item {0}.",
                        declarationItem.ItemNumber));
            }
            return checkPassed;
        }

        private void BuildDutyLine(IGbDeclarationItem declarationItem, ICommodityMeasurePreferenceCorrelation measureToUse, IDictionary<string, object> context)
        {
            // Duty text matching "FREE" in any letter case, such as "Free", means no line is added
            // and no error is recorded.
            if ("FREE".Equals(measureToUse.CommodityMeasure.Duty, StringComparison.InvariantCultureIgnoreCase))
            {
                Logger.Debug(x => x.Message("Item {0}'s duty taxline is duty free, therefore no duty line is required in this declaration",
                    declarationItem.ItemNumber,
                    declarationItem.Parent.Id));

                return;
            }

            // The measure's tax type code is resolved to a lookup entity. When no entity is found,
            // an error is recorded and no line is built.
            ITaxTypeLookup taxType = m_LookupService.GetSingleLookup<ITaxTypeLookup>("[Code] = '{0}'", measureToUse.CommodityMeasure.TaxType);
            if (taxType == null)
            {
                context.RecordBuildError(declarationItem, "Unable to determine TaxType for Duty taxline on item: [{0}]", declarationItem.ItemNumber);
                return;
            }

            // The potential-duty path is considered only for a correlation whose measure group is
            // "DS" and measure type is "001". Every other combination goes straight to the
            // ordinary line.
            if (measureToUse.MeasurePreferenceCorrelation.CpcMeasureGroup.Code == "DS"
                && measureToUse.MeasurePreferenceCorrelation.CpcMeasureType.Code == "001")
            {
                // Reads the CPC's details to see whether any CPC measure in the same group as the
                // commodity measure is flagged PotentialDutyRequired. If none is flagged,
                // execution falls through and an ordinary duty line is built instead.
                ICpcDetail cpcDetailsTodeterminebdpkd = DeclarationServiceClient.GetCpcDetails(declarationItem.CustomsProcedureCode, m_DomainEntitiesProvider);
                if (cpcDetailsTodeterminebdpkd.CpcMeasures.Where(cpcMeasure => cpcMeasure.CpcMeasureGroup.Code == measureToUse.CommodityMeasure.MeasureGroupCode).Any(cpcMeasure => cpcMeasure.PotentialDutyRequired))
                {
                    Guid taxlineId = BuildPdyDutyTaxline(declarationItem, taxType);
                    // The new line's id is recorded in the context as a taxline that does not
                    // require a MoP, and the return skips the ordinary line so that only one duty
                    // line is added.
                    context.SetTaxlineThatDoesNotRequireMop(declarationItem, taxlineId);
                    return ;
                }
            }

            // The rate comes from the measure preference correlation, not from the commodity
            // measure. A missing rate records an error and adds no line.
            ITaxRateLookup taxRate = measureToUse.MeasurePreferenceCorrelation.TaxRate;
            if (taxRate == null)
            {
                context.RecordBuildError(declarationItem, "Unable to determine TaxRate for Duty taxline on item: [{0}]", declarationItem.ItemNumber);
                return;
            }

            // GuidComb.NewComb supplies the id of the new entity, which is then attached to the
            // item's existing TaxLines collection.
            IGbDeclarationTaxline dutyLine = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationTaxline>(GuidComb.NewComb());
            dutyLine.TaxType = taxType;
            dutyLine.TaxRate = taxRate;
            declarationItem.TaxLines.Add(dutyLine);
        }


        /// <summary>
        /// This function is responsible for creating the tax line
        /// for a duty line which does not require MoPs
        /// </summary>
        private Guid BuildPdyDutyTaxline(IGbDeclarationItem declarationItem, ITaxTypeLookup taxType)
        {
            // The id is generated up front so it can both identify the new entity and be returned
            // to the caller for registration in the context.
            Guid id = GuidComb.NewComb();
            // The override and the rate are fixed lookups by the codes "PDY" and "F" rather than
            // values taken from the measure.
            ITaxOverrideCodeLookup referenceNumberLookup = m_LookupService.GetSingleLookup<ITaxOverrideCodeLookup>("Code = '{0}'", "PDY");
            ITaxRateLookup taxRateLookup = m_LookupService.GetSingleLookup<ITaxRateLookup>("Code = '{0}'", "F");
            IGbDeclarationTaxline dutyLine = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationTaxline>(id);
            dutyLine.TaxType = taxType;
            dutyLine.TaxRate = taxRateLookup;
            dutyLine.OverrideCode = referenceNumberLookup;
            declarationItem.TaxLines.Add(dutyLine);
            return id;
        }
    }
}
