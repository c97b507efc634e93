/*
 * Adds "other revenue" tax lines to one removal declaration item. It first checks that the item
 * has a commodity code, a customs procedure code and a preference. It then resolves the procedure
 * code to a lookup entry and asks the remote declaration service for the commodity measure and
 * preference correlations that apply. Each returned correlation that has both a tax type and a tax
 * rate becomes one new tax line on the item. Service faults and other exceptions are caught and
 * recorded as build errors in the shared context dictionary, so a failure ends population for this
 * item without escaping to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DeclarationBuilderService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using IGbDeclarationTaxline = CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IGbDeclarationTaxline;
using IGbDeclarationItem = CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IGbDeclarationItem;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
    /// <summary>
    /// Populator to add any other revenue tax lines
    /// </summary>
    public class OtherRevenueTaxlineBuilder : IDeclarationItemPopulator
    {
        /// <summary>
        /// One logger is shared by all instances and named after the declaring type, which
        /// MethodBase.GetCurrentMethod resolves at type initialisation.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly ISequoiaEntityLookupService m_LookupService;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Stays null until DeclarationServiceClient is first read.
        /// </summary>
        private IDeclarationServiceClient m_DeclarationServiceClient;

        private IDeclarationServiceClient DeclarationServiceClient
        {
            // The client is created on first use and cached, so the factory is asked again only if
            // it returned null.
            get { return m_DeclarationServiceClient ?? (m_DeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>()); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OtherRevenueTaxlineBuilder"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">Domain entities provider.</param>
        /// <param name="lookupService">Lookup Service.</param>
        /// <param name="serviceClientFactory">Service client factory.</param>
        public OtherRevenueTaxlineBuilder(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// Populates the declaration item with other revenue tax lines.
        /// </summary>
        /// <param name="removalDetails">The removal details.</param>
        /// <param name="context">The context.</param>
        public void Populate(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
        {
            Logger.Debug("Attempting to get data in order to build up other revenue tax lines");

            // A failed check records no build error, only debug logs, so the item simply gets no
            // other revenue tax lines.
            if (!CheckPreRequisites(removalDetails))
            {
                return;
            }

            var declarationItem = removalDetails.DeclarationItem;
            // Declared outside the try so that it stays null when any catch below runs, which
            // makes the loop after the try do nothing.
            IList<ICommodityMeasurePreferenceCorrelation> moreFilteredResult = null;

            try
            {
                var commodityCode = declarationItem.CommodityCode;
                // The item carries the procedure code as a string, but the service call needs the
                // resolved lookup entity, found by matching its Code column.
                var cpc = m_LookupService.GetSingleLookup<ICpcCodeLookup>("Code = '{0}'", declarationItem.CustomsProcedureCode);
                var preference = declarationItem.PreferenceCode;

                // The remote call can raise the typed faults handled below.
                moreFilteredResult = DeclarationServiceClient.GetCommodityMeasureForOtherRevenue(commodityCode, cpc, preference);
            }
            catch (FaultException<MeasurePreferenceCorrelationNotFoundFault>)
            {
                // Each known fault type maps to its own resource message, formatted with the item
                // number.
                context.RecordBuildError(declarationItem, Resources.MeasurePreferenceCorrelationDoesNotExistError, declarationItem.ItemNumber);
            }
            catch (FaultException<InvalidCpcCodeFault>)
            {
                context.RecordBuildError(declarationItem, Resources.CpcDoesNotExistError, declarationItem.ItemNumber);
            }
            catch (FaultException<InvalidCommodityCodeFault>)
            {
                context.RecordBuildError(declarationItem, Resources.CommodityCodeDoesNotExistError, declarationItem.ItemNumber);
            }
            catch (Exception ex)
            {
                // Any other exception is recorded with its message text, and the full exception is
                // logged only at debug level.
                context.RecordBuildError(declarationItem, "An unexpected error occured when getting measure to build Other Revenue tax line(s) {0}", ex.Message);
                Logger.Debug(x => x.Message("Exception detail").Exception(ex));
            }

            // An empty list adds nothing.
            if (moreFilteredResult != null)
            {
                foreach (var measurePreferenceCorrelation in moreFilteredResult)
                {
                    // Each correlation is built on its own, so one that lacks a tax type or rate
                    // records an error and skips only that line.
                    BuildOtherRevenueTaxline(removalDetails.DeclarationItem, measurePreferenceCorrelation, context);
                }
            }
        }

        /// <summary>
        /// Checks the pre requisites.
        /// </summary>
        /// <param name="removalDetails">The removal details.</param>
        /// <returns>true if all pre-requisites are met, false if any are not.</returns>
        private bool CheckPreRequisites(IRemovalDeclarationItem removalDetails)
        {
            var declarationItem = removalDetails.DeclarationItem;
            // All three checks run without an early return, so every missing value is logged, not
            // just the first.
            var preReqsOk = true;

            if (string.IsNullOrEmpty(declarationItem.CommodityCode))
            {
                Logger.Debug("Declaration item does not contain commodity code.");
                preReqsOk = false;
            }

            if (string.IsNullOrEmpty(declarationItem.CustomsProcedureCode))
            {
                Logger.Debug("Declaration item does not contain CPC code.");
                preReqsOk = false;
            }

            // The preference is an entity, not a string, so only null is tested; its Code is read
            // in the success message below.
            if (declarationItem.PreferenceCode == null)
            {
                Logger.Debug("Declaration item does not contain preference code.");
                preReqsOk = false;
            }

            if (preReqsOk)
            {
                // The lambda overload builds the message only when debug logging asks for it.
                Logger.Debug(
                    m => m.Message(
                        "Building a other revenue line for declaration item {0} which has Commodity code {1}, CPC code {2} and preference code {3}",
                        declarationItem.ItemNumber,
                        declarationItem.CommodityCode,
                        declarationItem.CustomsProcedureCode,
                        declarationItem.PreferenceCode.Code));
            }
            else
            {
                Logger.Debug(m => m.Message("Will not attempt to build a other revenue line for declaration item {0}.", declarationItem.ItemNumber));
            }

            return preReqsOk;
        }

        /// <summary>
        /// Builds the declaration Other Revenue taxline.
        /// </summary>
        /// <param name="declarationItem">The declaration item.</param>
        /// <param name="measureToUse">The measure correlation to use to determine fixed tax rate.</param>
        /// <param name="context">The context.</param>
        private void BuildOtherRevenueTaxline(IGbDeclarationItem declarationItem, ICommodityMeasurePreferenceCorrelation measureToUse, IDictionary<string, object> context)
        {
            // The measure stores the tax type as a code, and it is resolved here to the lookup
            // entity the tax line needs.
            var taxType = m_LookupService.GetSingleLookup<ITaxTypeLookup>("[Code] = '{0}'", measureToUse.CommodityMeasure.TaxType);
            if (taxType == null)
            {
                context.RecordBuildError(declarationItem, "Unable to determine TaxType for Other Revenue taxline on item: [{0}]", declarationItem.ItemNumber);
                return;
            }

            // The rate comes from the preference correlation, not from the commodity measure.
            var taxRate = measureToUse.MeasurePreferenceCorrelation.TaxRate;
            if (taxRate == null)
            {
                context.RecordBuildError(declarationItem, "Unable to determine TaxRate for Other Revenue taxline on item: [{0}]", declarationItem.ItemNumber);
                return;
            }

            // The new tax line gets a GuidComb identifier from the entities provider.
            var otherRevenueTaxline = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationTaxline>(GuidComb.NewComb());
            otherRevenueTaxline.TaxType = taxType;
            otherRevenueTaxline.TaxRate = taxRate;

            // Lines are appended without looking at existing TaxLines, so running Populate again
            // on the same item adds them again.
            declarationItem.TaxLines.Add(otherRevenueTaxline);
        }
    }
}
