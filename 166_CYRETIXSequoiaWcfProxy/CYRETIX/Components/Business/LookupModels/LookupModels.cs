// Written for the build (no file held them): the lookup models the proxy's lookup piece reads its lists from;
// each asks the lookup service for its list (the culture is that of the request, as the service holds it).
using System.Collections.Generic;
using CYRETIX.Sequoia.WcfProxy;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Components.Business.LookupModels
{
    /// <summary>
    /// Each class in this namespace has the same shape. The constructor stores a culture string,
    /// and GetEntities returns one list from ILookupService. The request it sends is new and empty,
    /// so no filter is set on it.
    /// </summary>
    public class TaxPaymentMethods
    {
        public TaxPaymentMethods(string culture)
        {
            Culture = culture;
        }

        /// <summary>
        /// Set only by the constructor; the private setter keeps it fixed for the life of the
        /// instance.
        /// </summary>
        public string Culture { get; private set; }

        /// <summary>
        /// ServiceChannel.Create is called on every GetEntities call and nothing is cached, so two
        /// calls repeat the lookup. The response's TaxPaymentMethodRecords list is returned as
        /// given, with no copying or null check.
        /// </summary>
        public IList<TaxPaymentMethodLookupDto> GetEntities()
        {
            return ServiceChannel.Create<ILookupService>().GetTaxPaymentMethodLookups(new GetTaxPaymentMethodLookupsRequest()).TaxPaymentMethodRecords;
        }
    }

    public class DanPrefixes
    {
        public DanPrefixes(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        /// <summary>
        /// Returns the response's DanPrefixRecords list as is. As with every GetEntities here, an
        /// exception from the service call reaches the caller unchanged.
        /// </summary>
        public IList<DanPrefixLookupDto> GetEntities()
        {
            return ServiceChannel.Create<ILookupService>().GetDanPrefixLookups(new GetDanPrefixLookupsRequest()).DanPrefixRecords;
        }
    }

    public class QuasalixSupervisingOfficeses
    {
        public QuasalixSupervisingOfficeses(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<QuasalixSupervisingOfficeLookupDto> GetEntities()
        {
            // The list returned is the response's QuasalixSupervisingOfficeRecords property, read
            // straight off the service call.
            return ServiceChannel.Create<ILookupService>().GetQuasalixSupervisingOfficeLookups(new GetQuasalixSupervisingOfficeLookupsRequest()).QuasalixSupervisingOfficeRecords;
        }
    }

    public class SubDivisions
    {
        public SubDivisions(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<SubDivisionLookupDto> GetEntities()
        {
            // Returns SubDivisionRecords from a fresh call; a second call fetches the list again.
            return ServiceChannel.Create<ILookupService>().GetSubDivisionLookups(new GetSubDivisionLookupsRequest()).SubDivisionRecords;
        }
    }

    public class FecInstructions
    {
        public FecInstructions(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<FecInstructionLookupDto> GetEntities()
        {
            // Returns FecInstructionRecords from the response without changing it.
            return ServiceChannel.Create<ILookupService>().GetFecInstructionLookups(new GetFecInstructionLookupsRequest()).FecInstructionRecords;
        }
    }

    public class StockRemovalStates
    {
        public StockRemovalStates(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        /// <summary>
        /// The response property here is StockRemovalStates, without the Records suffix used above.
        /// Each class from here on reads its response's own property name.
        /// </summary>
        public IList<StockRemovalStateLookupDto> GetEntities()
        {
            return ServiceChannel.Create<ILookupService>().GetStockRemovalStateLookups(new GetStockRemovalStateLookupsRequest()).StockRemovalStates;
        }
    }

    public class CpcMeasureGroups
    {
        public CpcMeasureGroups(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<CpcMeasureGroupLookupDto> GetEntities()
        {
            // Returns the response's CpcMeasureGroups list.
            return ServiceChannel.Create<ILookupService>().GetCpcMeasureGroupLookups(new GetCpcMeasureGroupLookupsRequest()).CpcMeasureGroups;
        }
    }

    public class CpcMeasureTypes
    {
        public CpcMeasureTypes(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<CpcMeasureTypeLookupDto> GetEntities()
        {
            // Returns the response's CpcMeasureTypes list; the culture stored on this instance
            // plays no part in building the request.
            return ServiceChannel.Create<ILookupService>().GetCpcMeasureTypeLookups(new GetCpcMeasureTypeLookupsRequest()).CpcMeasureTypes;
        }
    }

    public class MeasureProcessCodes
    {
        public MeasureProcessCodes(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<MeasureProcessCodeLookupDto> GetEntities()
        {
            // Reads MeasureProcessCode, a singular-named property that holds the list
            // GetMeasureProcessCodeLookups returns.
            return ServiceChannel.Create<ILookupService>().GetMeasureProcessCodeLookups(new GetMeasureProcessCodeLookupsRequest()).MeasureProcessCode;
        }
    }

    public class CpcMeasureReliefAllowedses
    {
        public CpcMeasureReliefAllowedses(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<CpcMeasureReliefAllowedLookupDto> GetEntities()
        {
            // Reads CpcMeasureReliefAllowed, which likewise holds the full list despite its
            // singular name.
            return ServiceChannel.Create<ILookupService>().GetCpcMeasureReliefAllowedLookups(new GetCpcMeasureReliefAllowedLookupsRequest()).CpcMeasureReliefAllowed;
        }
    }

    public class StockRecordEventTypes
    {
        public StockRecordEventTypes(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<StockRecordEventTypeLookupDto> GetEntities()
        {
            // Returns the response's StockRecordEventTypeLookups list.
            return ServiceChannel.Create<ILookupService>().GetStockRecordEventTypeLookups(new GetStockRecordEventTypeLookupsRequest()).StockRecordEventTypeLookups;
        }
    }

    public class OceanCarriers
    {
        public OceanCarriers(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<OceanCarrierLookupDto> GetEntities()
        {
            // Returns the response's OceanCarriers list from a fresh service call.
            return ServiceChannel.Create<ILookupService>().GetOceanCarrierLookups(new GetOceanCarrierLookupsRequest()).OceanCarriers;
        }
    }

    public class ConsolidationStates
    {
        public ConsolidationStates(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<ConsolidationStateLookupDto> GetEntities()
        {
            // The three consolidation lookups, states, types and categories, are separate service
            // operations. Each reads its own ...Lookups property.
            return ServiceChannel.Create<ILookupService>().GetConsolidationStateLookups(new GetConsolidationStateLookupsRequest()).ConsolidationStateLookups;
        }
    }

    public class ConsolidationTypes
    {
        public ConsolidationTypes(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<ConsolidationTypeLookupDto> GetEntities()
        {
            // Returns ConsolidationTypeLookups as the service sends it.
            return ServiceChannel.Create<ILookupService>().GetConsolidationTypeLookups(new GetConsolidationTypeLookupsRequest()).ConsolidationTypeLookups;
        }
    }

    public class ConsolidationCategories
    {
        public ConsolidationCategories(string culture)
        {
            Culture = culture;
        }

        public string Culture { get; private set; }

        public IList<ConsolidationCategoryLookupDto> GetEntities()
        {
            // Returns ConsolidationCategoryLookups as the service sends it.
            return ServiceChannel.Create<ILookupService>().GetConsolidationCategoryLookups(new GetConsolidationCategoryLookupsRequest()).ConsolidationCategoryLookups;
        }
    }
}
