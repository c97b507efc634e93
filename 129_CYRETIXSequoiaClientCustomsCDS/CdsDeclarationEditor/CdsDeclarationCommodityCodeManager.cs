/*
 * Keeps each declaration item's supplementary unit type in step with its commodity code. Manage
 * attaches a property-change handler to a declaration view object and computes the unit for items
 * that already hold a code. Later CommodityCode changes go through the same
 * SetSupplementaryUnitType path. That path validates the code, settles the full TARIC code, then
 * asks the tariff service for commodity details: the exact lookup for ten-digit codes, and the
 * partial-match lookup for eight-digit codes on export declarations. The unit is copied only when
 * the first supplementary-unit measure applies to the direction being checked, and TearDown
 * detaches the handler.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class CdsDeclarationCommodityCodeManager : ICdsDeclarationCommodityCodeManager
    {
        /// <summary>
        /// The declaration last passed to Manage. SetSupplementaryUnitType reads its
        /// InternalDeclarationType to decide import or export, so Manage must have run before any
        /// item is evaluated.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;

        private ICustomsTariffServiceClient m_CustomsTariffServiceClient;
        private readonly IServiceClientFactory m_ServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Builds the tariff client from the factory on first access and reuses the cached instance
        /// after that.
        /// </summary>
        private ICustomsTariffServiceClient TariffServiceClientServiceClient
        {
            get { return m_CustomsTariffServiceClient ?? (m_CustomsTariffServiceClient = m_ServiceClient.GetServiceClient<ICustomsTariffServiceClient>()); }
        }

        public CdsDeclarationCommodityCodeManager(IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClient)
        {
            m_ServiceClient = serviceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (viewObject == null)
            {
                return;
            }

            m_ViewObject = viewObject;

            // Removing the handler before adding it means a repeated Manage call on the same
            // object does not attach it twice, which would run every lookup twice.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            // Items with an empty code are skipped, so their existing unit type is left untouched.
            foreach (var item in viewObject.Items)
            {
                if (!string.IsNullOrEmpty(item.CommodityCode))
                {
                    SetSupplementaryUnitType(item);
                }
            }
        }

        /// <summary>
        /// Returns true only for export declarations whose entered code has at least eight
        /// characters and whose first eight characters equal those of the full TARIC code, ignoring
        /// case. For example, full 0101210000 with entered 01012100 on export gives true. On import
        /// it is always false.
        /// </summary>
        private bool DoTaricCodesMatch(bool isExport, CdsDeclarationItemViewObject currentItem)
        {
            if (isExport && currentItem.CommodityCode.Length >= 8)
                if (currentItem.FullTaricCommodityCode.Substring(0, 8).Equals
                    (currentItem.CommodityCode.Substring(0, 8), StringComparison.InvariantCultureIgnoreCase))
                    return true;

            return false;
        }
        
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only CommodityCode changes trigger a recalculation, and the sender is treated as the
            // item whose code changed.
            if (e.PropertyName != "CommodityCode")
            {
                return;
            }

            var updatedItem = (CdsDeclarationItemViewObject) sender;

            SetSupplementaryUnitType(updatedItem);
        }

        private void SetSupplementaryUnitType(CdsDeclarationItemViewObject currentItem)
        {
            // The unit type is cleared first, so every early return below leaves it empty rather
            // than stale. This covers an invalid code, missing details and the wrong direction.
            currentItem.SupplementaryUnitType = String.Empty;

            if (!IsCommodityCodeValid(currentItem))
            {
                return;
            }

            var isExport = CdsDeclarationTypeFunctions.IsDeclarationExportType(m_ViewObject.InternalDeclarationType.Id);

            // A ten-digit full code is kept only when DoTaricCodesMatch holds; otherwise the
            // entered code replaces it. For example, full 0101210000 and entered 01012100 keeps
            // the full code on export, but on import it becomes 01012100.
            if (!string.IsNullOrEmpty(currentItem.FullTaricCommodityCode) && currentItem.FullTaricCommodityCode.Length == 10)
            {
                if (!DoTaricCodesMatch(isExport, currentItem))
                {
                    //Refetch the details for new commodityCode
                    currentItem.FullTaricCommodityCode = currentItem.CommodityCode;
                }
            }
            else
            {
                currentItem.FullTaricCommodityCode = currentItem.CommodityCode;
            }

            // Import reaches this branch only with a ten-digit entered code, while export may also
            // arrive with a kept ten-digit full code. An eight-digit import code or DEL gets no
            // unit at all.
            if (currentItem.FullTaricCommodityCode.Length == 10) // It`s fine for Import and just in-case of Export
            {
                var commodityDetail = GetCommodityDetailFromTariffService(currentItem);

                if (commodityDetail?.CommoditySupplementaryUnits == null || commodityDetail?.Measures == null)
                {
                    return;
                }
                if (!IsImportSupplementaryUnit(commodityDetail.Measures))
                {
                    Logger.Debug(x => x.Message("SecondQuantityUnits is not Import type for commodity code matching: [{0}]", currentItem.FullTaricCommodityCode));
                    return;
                }

                currentItem.SupplementaryUnitType = commodityDetail.CommoditySupplementaryUnits.SecondQuantityUnits;
                return;
            }
            //This section should execute for export only 
            if (isExport && currentItem.FullTaricCommodityCode.Length == 8)
            {
                // Eight-digit export codes use the partial-match lookup. Unlike the ten-digit
                // path, an empty SecondQuantityUnits also ends the method here.
                var commodityDetail = GetCommodityDetailFromTariffServiceForExportDeclaration(currentItem);

                if (commodityDetail?.CommoditySupplementaryUnits == null || commodityDetail?.Measures == null ||
                    string.IsNullOrEmpty(commodityDetail?.CommoditySupplementaryUnits.SecondQuantityUnits))
                {
                    Logger.Debug(x => x.Message("No SecondQuantityUnits exist for commodity code matching: [{0}]", currentItem.FullTaricCommodityCode));
                    return;
                }

                if (!IsExportSupplementaryUnit(commodityDetail.Measures))
                {
                    Logger.Debug(x => x.Message("SecondQuantityUnits is not Export type for commodity code matching: [{0}]", currentItem.FullTaricCommodityCode));
                    return;
                }

                currentItem.SupplementaryUnitType = commodityDetail.CommoditySupplementaryUnits.SecondQuantityUnits;
            }

        }

        private bool IsExportSupplementaryUnit(System.Collections.Generic.IList<ICommodityMeasure> commodityMeasure)
        {
            // Only the first measure whose lowercased description starts with "supplementary unit"
            // decides. When none matches, FirstOrDefault yields false and the caller sets no unit.
            return commodityMeasure
                .Where(measure => measure.Description.ToLower().StartsWith("supplementary unit"))
                .Select(measure => measure.IsExport).FirstOrDefault();
        }

        private bool IsImportSupplementaryUnit(System.Collections.Generic.IList<ICommodityMeasure> commodityMeasure)
        {
            // Same rule as the export check, but it reads IsImport of that first
            // supplementary-unit measure.
            return commodityMeasure
                .Where(measure => measure.Description.ToLower().StartsWith("supplementary unit"))
                .Select(measure => measure.IsImport).FirstOrDefault();
        }

        private ICommodityDetail GetCommodityDetailFromTariffServiceForExportDeclaration(CdsDeclarationItemViewObject currentItem)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking Tariff Service to get commodity details for commodity code matching: [{0}]", currentItem.FullTaricCommodityCode));
                var commodityDetails = TariffServiceClientServiceClient
                    .GetMatchingPartialCommodityCodeWithApplicableDuty(new GetMatchingPartialCommodityCodeWithApplicableDutyRequest
                    {
                        CommodityCode = currentItem.FullTaricCommodityCode
                    });
                // Returns null when the response or its CommodityDetail is null; otherwise it maps
                // the contract to the domain type through the entities provider.
                return commodityDetails?.CommodityDetail == null
                    ? null
                    : commodityDetails.CommodityDetail.ToDomain(m_DomainEntitiesProvider);
            }
            catch (Exception e)
            {
                // The error is logged and rethrown, so it propagates through
                // SetSupplementaryUnitType to Manage or the property-change handler.
                Logger.Warn(x => x.Message("An unexpected error occurred weh fetching Commodity Details. Error error logs").Exception(e));
                throw;
            }
        }

        private ICommodityDetail GetCommodityDetailFromTariffService(CdsDeclarationItemViewObject currentItem)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking Tariff Service to get commodity details for commodity code matching: [{0}]", currentItem.FullTaricCommodityCode));
                // Exact lookup for a ten-digit code, with the same null handling and rethrow as
                // the export variant.
                var commodityDetails = TariffServiceClientServiceClient.GetCommodityDetail(new GetCommodityDetailRequest
                {
                    CommodityCode = currentItem.FullTaricCommodityCode
                });
                return commodityDetails?.CommodityDetail == null
                    ? null
                    : commodityDetails.CommodityDetail.ToDomain(m_DomainEntitiesProvider);
            }
            catch (Exception e)
            {
                Logger.Warn(x => x.Message("An unexpected error occurred weh fetching Commodity Details. Error error logs").Exception(e));
                throw;
            }
        }

        private bool IsCommodityCodeValid(CdsDeclarationItemViewObject currentItemToEvaluate)
        {
            if (currentItemToEvaluate == null)
            {
                return false;
            }

            // Accepts exactly eight digits, exactly ten digits or the literal DEL. For example,
            // 01012100 passes, while 010121 and 01012100A fail.
            if (string.IsNullOrEmpty(currentItemToEvaluate.CommodityCode) || 
                !Regex.IsMatch(currentItemToEvaluate.CommodityCode, "^[0-9]{8}$|^[0-9]{10}$|^DEL$"))
            {
                // On failure the full code is overwritten with the entered code, or an empty
                // string if that is null, so an earlier full code does not outlive an invalid
                // entry.
                currentItemToEvaluate.FullTaricCommodityCode = currentItemToEvaluate.CommodityCode ?? string.Empty;
                return false;
            }

            return true;
        }

        public void TearDown()
        {
            if (m_ViewObject == null)
            {
                return;
            }

            // This only detaches the handler and keeps m_ViewObject. A later Manage call removes
            // and re-adds the handler on whatever object it receives.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
        }
    }
}
