/*
 * Turns stored stock declaration data into the StockRecordDeclarationDto returned to callers,
 * resolving each lookup id through the lookup server service into a lookup DTO. ValueInjecter
 * first copies properties whose names and types match. Explicit assignments then cover renamed
 * fields, lookups and nested collections. The associated declaration comes from stored associated
 * data when that exists; otherwise it is rebuilt from the codes of the lookups already placed on
 * the result, so those lookups must be resolved first. AI statements are copied into a fresh list,
 * and additions and deductions into another, so both are empty rather than null when the source
 * has none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;
using CurrencyLookupDto = CYRETIX.Sequoia.Service.Contracts.LookupService.Dto.CurrencyLookupDto;
using TransportModeLookupDto = CYRETIX.Sequoia.Service.Contracts.LookupService.Dto.TransportModeLookupDto;
using UnLocationLookupDto = CYRETIX.Sequoia.Service.Contracts.LookupService.Dto.UnLocationLookupDto;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    internal static class StockDeclarationDataExtensions
    {
        /// <summary>
        /// Takes two services: the server service resolves the header's id-based lookups, while the
        /// entity lookup service is only passed on to the associated declaration mapping, where it
        /// resolves the internal declaration type.
        /// </summary>
        internal static StockRecordDeclarationDto ToDto(this IStockDeclarationData stockDeclarationData,
                                                        ISequoiaEntityLookupServerService lookupServerService,
                                                        ISequoiaEntityLookupService lookupService)
        {
            var result = new StockRecordDeclarationDto();
            // InjectFrom copies properties whose names and types match between source and DTO.
            // Anything named differently must be set by hand afterwards, and the explicit
            // assignments that follow override whatever injection put there.
            result.InjectFrom(stockDeclarationData);
            result.EntryDate = stockDeclarationData.EntryDate;
            // The source calls it StockDeclarationId while the DTO calls it
            // StockRecordDeclarationId, so injection cannot match the two.
            result.StockRecordDeclarationId = stockDeclarationData.StockDeclarationId;
            // Consignor is mapped only when present; otherwise the DTO keeps whatever injection or
            // its initial state left.
            if (stockDeclarationData.Consignor != null)
            {
                result.Consignor = stockDeclarationData.Consignor.ToDto(lookupServerService);
            }
            // Each helper returns null for an id without a value and otherwise fetches and maps
            // the lookup. That makes one server call per populated id, and the six currency ids
            // each resolve separately even when they are equal.
            result.DeclarationType = GetDeclarationTypeLookup(stockDeclarationData.DeclarationTypeId, lookupServerService);
            result.AirportOfLoading = GetLocationLookup(stockDeclarationData.AirportOfLoadingId, lookupServerService);
            result.BorderTransportMode = GetTransportModeLookup(stockDeclarationData.BorderTransportModeId, lookupServerService);
            result.DispatchCountry = GetCountryLookup(stockDeclarationData.DispatchCountryId, lookupServerService);
            result.Representation = GetRepresentationLookup(stockDeclarationData.RepresentationId, lookupServerService);
            result.TransportCountry = GetCountryLookup(stockDeclarationData.TransportCountryId, lookupServerService);
            result.AllowableDiscountCurrency = GetCurrencyLookup(stockDeclarationData.AllowableDiscountCurrencyId, lookupServerService);
            result.FreightChargesCurrency = GetCurrencyLookup(stockDeclarationData.FreightChargesCurrencyId, lookupServerService);
            result.InsuranceCurrency = GetCurrencyLookup(stockDeclarationData.InsuranceCurrencyId, lookupServerService);
            result.InvoiceCurrency = GetCurrencyLookup(stockDeclarationData.InvoiceCurrencyId, lookupServerService);
            result.OtherChargesCurrency = GetCurrencyLookup(stockDeclarationData.OtherChargesCurrencyId, lookupServerService);
            result.VatAdjustmentCurrency = GetCurrencyLookup(stockDeclarationData.VatAdjustmentCurrencyId, lookupServerService);
            // Stored associated data wins. When it is null, an AssociatedStockDeclarationData is
            // assembled from the lookups already resolved on result and mapped instead. The
            // fallback builder always returns a new object, so this property is not left null
            // here. Moving the lookup assignments below this statement would feed null codes into
            // the fallback.
            result.AssociatedStockDeclaration = GetAssociatedStockDeclaration(stockDeclarationData.AssociatedStockDeclarationData, lookupService) ??
                                                GetAssociatedStockDeclaration(MapExistingStockDeclarationLookupValuesToAssociatedStockDeclarationSimpleProperties(result), lookupService);

            // Collected into a new list so the DTO gets an empty list, not null, when the source
            // has no AI statements; only Code, Text and the statement id are carried over.
            IList<StockDeclarationHeaderAiStatementDto> stockDeclarationHeaderAiStatements = new List<StockDeclarationHeaderAiStatementDto>();
            if (stockDeclarationData.AiStatements != null)
            {
                stockDeclarationData.AiStatements
                                    .ToList()
                                    .ForEach(x => stockDeclarationHeaderAiStatements.Add(new StockDeclarationHeaderAiStatementDto
                                          {
                                              Code = x.Code, Text = x.Text, StockDeclarationHeaderAiStatementId = x.StockDeclarationHeaderAiStatementId
                                          }));
            }

            result.StockDeclarationHeaderAiStatements = stockDeclarationHeaderAiStatements;
            return result;
        }

        /// <summary>
        /// Null-propagating wrapper used by the fallback chain: a null input gives null so the ??
        /// can try the next source.
        /// </summary>
        private static AssociatedStockDeclarationDto GetAssociatedStockDeclaration(IAssociatedStockDeclarationData data,
                                                                                   ISequoiaEntityLookupService lookupService)
        {
            return data == null
                       ? null
                       : ToDto(data, lookupService);
        }


        /// <summary>
        /// Copies the associated declaration field by field. The stored values are already plain
        /// codes, so only the internal declaration type needs a lookup call, made through the
        /// entity lookup service. Additions and deductions go through their own mapper.
        /// </summary>
        internal static AssociatedStockDeclarationDto ToDto(this IAssociatedStockDeclarationData data, ISequoiaEntityLookupService lookupService)
        {
            return new AssociatedStockDeclarationDto
                   {
                       Representation = data.Representation,
                       AirTransportCostsCode = data.AirTransportCostsCode,
                       AirportOfLoading = data.AirportOfLoading,
                       AllowableDiscountAmountCode = data.AllowableDiscountAmountCode,
                       AllowableDiscountCurrency = data.AllowableDiscountCurrency,
                       ApportionmentMode = data.ApportionmentMode,
                       AssociatedStockDeclarationId = data.AssociatedStockDeclarationId,
                       InvoiceCurrency = data.InvoiceCurrency,
                       BorderTransportMode = data.BorderTransportMode,
                       BorderTransportCountry = data.BorderTransportCountry,
                       CdsDeclarationId = data.CdsDeclarationId,
                       CdsOfflineImportDeclarationId = data.CdsOfflineImportDeclarationId,
                       DeliveryTerms = data.DeliveryTerms,
                       DeliveryTermsLocation = data.DeliveryTermsLocation,
                       DeliveryTermsLocode = data.DeliveryTermsLocode,
                       DispatchCountry = data.DispatchCountry,
                       FreightChargesCurrency = data.FreightChargesCurrency,
                       HandlingChargesAmount = data.HandlingChargesAmount,
                       HandlingChargesCode = data.HandlingChargesCode,
                       HandlingChargesCurrency = data.HandlingChargesCurrency,
                       InsuranceCode = data.InsuranceCode,
                       InsuranceCurrency = data.InsuranceCurrency,
                       InternalDeclarationType = GetInternalDeclarartionTypeLookup(data.InternalDeclarationTypeId, lookupService),
                       MovementRefenceNumber = data.MovementRefenceNumber,
                       VatAdjustmentCurrency = data.VatAdjustmentCurrency,
                       OtherChargesCurrency = data.OtherChargesCurrency,
                       VatAdjustmentCode = data.VatAdjustmentCode,
                       AllowableDiscountPercentageCode = data.AllowableDiscountPercentageCode,
                       NatureOfTransaction = data.NatureOfTransaction,
                       OtherChargesCode = data.OtherChargesCode,
                       StockDeclarationAdditionsDeductions = GetStockDeclarationAdditionsDeductions(data.AdditionsDeductions),
                       StockDeclarationId = data.StockDeclarationId
                   };
        }


        /// <summary>
        /// Returns an empty list rather than null for null or empty input; otherwise it maps each
        /// entry in order.
        /// </summary>
        private static List<StockDeclarationAdditionsDeductionsDto> GetStockDeclarationAdditionsDeductions(IList<IStockDeclarationAdditionsDeductionsData> additionsDeductions)
        {
            var result = new List<StockDeclarationAdditionsDeductionsDto>();

            if (additionsDeductions == null || !additionsDeductions.Any())
            {
                return result;
            }

            foreach (IStockDeclarationAdditionsDeductionsData additionsDeductionData in additionsDeductions)
            {
                var additionsDeduction = additionsDeductionData.ToDto();
                result.Add(additionsDeduction);
            }
            return result;
        }

        /// <summary>
        /// Relies wholly on ValueInjecter name-and-type matching, so a property renamed on either
        /// side stays at its default without any error.
        /// </summary>
        private static StockDeclarationAdditionsDeductionsDto ToDto(this IStockDeclarationAdditionsDeductionsData data)
        {
            var dto = new StockDeclarationAdditionsDeductionsDto();
            dto.InjectFrom(data);
            return dto;
        }

        /// <summary>
        /// Queries with a filter string that takes the id as its argument, unlike the
        /// server-service helpers below, which call typed by-id methods.
        /// </summary>
        private static Service.Contracts.LookupService.Dto.CdsInternalDeclarationTypeLookupDto GetInternalDeclarartionTypeLookup(Guid? dataInternalDeclarationTypeId,
                                                                                                                                  ISequoiaEntityLookupService lookupService)
                => dataInternalDeclarationTypeId.HasValue
                       ? CdsInternalDeclarationTypeLookupDtoMapper.ToDto(lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ICdsInternalDeclarationTypeLookup>("Id = '{0}'", dataInternalDeclarationTypeId.Value))
                       : null;

        private static Service.Contracts.LookupService.Dto.DeclarationTypeLookupDto GetDeclarationTypeLookup(Guid? declarationTypeId,
                                                                                                    ISequoiaEntityLookupServerService lookupService)
        => declarationTypeId.HasValue
               ? DeclarationTypeLookupDtoMapper.ToDto(lookupService.GetDeclarationTypeLookupById(declarationTypeId.Value))
               : null;

        private static CurrencyLookupDto GetCurrencyLookup(Guid? currencyId, ISequoiaEntityLookupServerService lookupService)
        => currencyId.HasValue
               ? CurrencyLookupDtoMapper.ToDto(lookupService.GetCurrencyById(currencyId.Value))
               : null;

        private static UnLocationLookupDto GetLocationLookup(Guid? locationId, ISequoiaEntityLookupServerService lookupService)
        => locationId.HasValue
               ? UnLocationLookupDtoMapper.ToDto(lookupService.GetUnLocationById(locationId.Value))
               : null;

        private static TransportModeLookupDto GetTransportModeLookup(Guid? transportModeId,
                                                                     ISequoiaEntityLookupServerService lookupService)
           => transportModeId.HasValue
                  ? TransportModeLookupDtoMapper.ToDto(lookupService.GetTransportModeLookupById(transportModeId.Value))
                  : null;

        private static Service.Contracts.LookupService.Dto.CountryLookupDto GetCountryLookup(Guid? countryId,
                                                                                      ISequoiaEntityLookupServerService lookupService)
           => countryId.HasValue
                  ? CountryLookupDtoMapper.ToDto(lookupService.GetCountryById(countryId.Value))
                  : null;

        private static Service.Contracts.LookupService.Dto.RepresentationLookupDto GetRepresentationLookup(Guid? representationId,
                                                                                                      ISequoiaEntityLookupServerService lookupService)
           => representationId.HasValue
                  ? RepresentationLookupDtoMapper.ToDto(lookupService.GetRepresentationLookupById(representationId.Value))
                  : null;

        /// <summary>
        /// Builds the fallback associated declaration from the header DTO by taking a short code
        /// from each resolved lookup: ISO codes for countries, currency codes, the IATA port code
        /// for the airport, and the code or value for transport mode and representation. A lookup
        /// that was not resolved yields null through ?. rather than throwing. Fields with no
        /// counterpart here are left as the new object sets them.
        /// </summary>
        private static IAssociatedStockDeclarationData MapExistingStockDeclarationLookupValuesToAssociatedStockDeclarationSimpleProperties(StockRecordDeclarationDto existing)
        {
            var mapTo = new AssociatedStockDeclarationData
                        {
                            StockDeclarationId = existing.StockRecordDeclarationId,
                            Representation = MapRepresentation(existing),
                            DispatchCountry = existing.DispatchCountry?.IsoCode,
                            InvoiceCurrency = existing.InvoiceCurrency?.Code,
                            BorderTransportCountry = existing.TransportCountry?.IsoCode,
                            BorderTransportMode = MapBorderTransportMode(existing)
                        };
            MapValueBuildupProperties(existing, mapTo);
            return mapTo;
        }

        /// <summary>
        /// Treats a null lookup and an empty Value the same way, giving null. Otherwise the
        /// interpolation yields the Value string unchanged; for example, Value "2" gives "2".
        /// </summary>
        private static string MapRepresentation(StockRecordDeclarationDto existing)
        {
            return existing.Representation == null
                   || string.IsNullOrEmpty(existing.Representation.Value)
                       ? null
                       : $"{existing.Representation?.Value}";
        }

        /// <summary>
        /// Same rule as MapRepresentation, applied to the transport mode Code: a null lookup or
        /// empty code gives null, and any other code passes through as is.
        /// </summary>
        private static string MapBorderTransportMode(StockRecordDeclarationDto existing)
        {
            return existing.BorderTransportMode == null
                   || string.IsNullOrEmpty(existing.BorderTransportMode.Code)
                       ? null
                       : $"{existing.BorderTransportMode?.Code}";
        }

        /// <summary>
        /// Fills the airport and currency codes on the object already built by the initializer,
        /// then sets the apportionment mode from the freight apportionment code.
        /// </summary>
        private static void MapValueBuildupProperties(StockRecordDeclarationDto existing, IAssociatedStockDeclarationData mapTo)
        {
            mapTo.AirportOfLoading = existing.AirportOfLoading?.IataPortCode;
            mapTo.FreightChargesCurrency = existing.FreightChargesCurrency?.Code;
            mapTo.AllowableDiscountCurrency = existing.AllowableDiscountCurrency?.Code;
            mapTo.InsuranceCurrency = existing.InsuranceCurrency?.Code;
            mapTo.OtherChargesCurrency = existing.OtherChargesCurrency?.Code;
            mapTo.VatAdjustmentCurrency = existing.VatAdjustmentCurrency?.Code;
            MapApportionmentMode(existing, mapTo);
        }

        /// <summary>
        /// Translates the freight apportionment code into the label stored on the associated
        /// declaration. For example, "0" becomes "Value" and "1" becomes "Gross Mass", while null,
        /// empty or any other code such as "2" becomes an empty string.
        /// </summary>
        private static void MapApportionmentMode(StockRecordDeclarationDto existing, IAssociatedStockDeclarationData mapTo)
        {
            // Null is coalesced to an empty string so that it is handled by the empty case.
            var freightApportionment = existing.FreightApportionmentCode ?? string.Empty;
            switch (freightApportionment)
            {
                case "":
                    mapTo.ApportionmentMode = "";
                    break;
                case "0":
                    mapTo.ApportionmentMode = "Value";
                    break;
                case "1":
                    mapTo.ApportionmentMode = "Gross Mass";
                    break;
                default: mapTo.ApportionmentMode = string.Empty;
                    break;
            }
        }
   }
}
