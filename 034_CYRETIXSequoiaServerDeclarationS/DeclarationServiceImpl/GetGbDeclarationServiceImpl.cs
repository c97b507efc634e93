/*
 * Builds a GbDeclarationDto tree from an IGbDeclarationData record, turning each stored Guid
 * reference into a lookup DTO through the injected ISequoiaEntityLookupServerService. Each mapping
 * step first copies matching properties with Omu.ValueInjecter's InjectFrom. It then fills the
 * members that injection cannot reach: renamed fields, nested objects and values whose types
 * differ. The public entry point fills the header, parties, value build-up, currencies and items,
 * then the SAD response last. The acceptance part of that response descends into tax-line,
 * amendment, warehousing, accounting-rejection and per-item responses. Helpers share no state
 * beyond the lookup service, and every call creates new DTO objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    /// <summary>
    /// Holds only the lookup service reference, so one instance can map any number of declarations
    /// one after another; the methods read from the data objects and build new DTOs.
    /// </summary>
    internal class GetGbDeclarationServiceImpl
    {
        /// <summary>
        /// This is the only source of reference data; every Guid in the input that becomes a lookup
        /// DTO is resolved through it.
        /// </summary>
        private readonly ISequoiaEntityLookupServerService m_LookupService;

        public GetGbDeclarationServiceImpl(ISequoiaEntityLookupServerService lookupService)
        {
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Fills the DTO in a fixed order. Property injection comes first, so every explicit
        /// assignment after it replaces anything a same-named, same-typed property copied. The
        /// declaration type and badge follow, with their ids passed as they are. Then comes the
        /// optional transport mode, and finally the nested sections through the Set helpers.
        /// </summary>
        public GbDeclarationDto GetGbDeclarationDtoFromGbDeclarationData(IGbDeclarationData gbDeclarationData)
        {
            var gbDeclarationDto = new GbDeclarationDto();
            // The default injection pairs properties only when both name and type match, so Guid
            // ids on the source never fill the lookup DTO members; those are set below.
            gbDeclarationDto.InjectFrom(gbDeclarationData);
            // The lookup result is handed to the mapper with no null test, unlike the currency,
            // country and location lookups further down.
            IDeclarationTypeLookup declarationTypeLookup = m_LookupService.GetDeclarationTypeLookupById(gbDeclarationData.DeclarationTypeId);
            gbDeclarationDto.DeclarationType = DeclarationTypeLookupDtoMapper.ToDto(declarationTypeLookup);

            // Transport mode at border is optional: a null id skips the lookup and leaves
            // TransportModeAtBorder unset.
            if (gbDeclarationData.TransportModeAtBorderId != null)
            {
                gbDeclarationDto.TransportModeAtBorder = TransportModeLookupDtoMapper.ToDto(m_LookupService.GetTransportModeLookupById((Guid) gbDeclarationData.TransportModeAtBorderId));
            }

            gbDeclarationDto.DeclarantBadge = BadgeLookupDtoMapper.ToDto(m_LookupService.GetBadgeById(gbDeclarationData.BadgeId));

            // Each Set helper writes its own DTO members and reads only the source record, so
            // swapping their order does not change which properties end up filled.
            SetParties(gbDeclarationData, gbDeclarationDto);
            SetValueBuildupDto(gbDeclarationData, gbDeclarationDto);
            SetGbDeclarationDtoCurrencies(gbDeclarationData, gbDeclarationDto);
            SetGbDeclarationItemDtos(gbDeclarationData, gbDeclarationDto);

            SetGbSadResponseDto(gbDeclarationData, gbDeclarationDto);
            return gbDeclarationDto;
        }

        /// <summary>
        /// A missing party on the source gives a null party on the DTO rather than an empty object,
        /// because CreateParty returns null for null input.
        /// </summary>
        private void SetParties(IGbDeclarationData gbDeclarationData, GbDeclarationDto dto)
        {
            dto.Consignee = CreateParty(gbDeclarationData.Consignee);
            dto.Consignor = CreateParty(gbDeclarationData.Consignor);
            dto.Declarant = CreateParty(gbDeclarationData.Declarant);
        }

        /// <summary>
        /// Maps one party: injection copies the same-named fields, then the two members it cannot
        /// pair are set by hand. Returning null for null input means SetParties needs no checks of
        /// its own.
        /// </summary>
        private GbDeclarationPartyDto CreateParty(IDeclarationPartyData partyData)
        {
            if (partyData == null)
            {
                return null;
            }

            var partyDto = new GbDeclarationPartyDto();
            partyDto.InjectFrom(partyData);
            // Source and target names differ by one letter (TradersIdentityNumber versus
            // TraderIdentityNumber), so injection skips this value and it has to be copied
            // explicitly.
            partyDto.TraderIdentityNumber = partyData.TradersIdentityNumber;
            // A null CountryId and an id the lookup service cannot resolve both end up as a null
            // CountryCode.
            partyDto.CountryCode = GetCountryLookup(partyData.CountryId);
            return partyDto;
        }
        
        /// <summary>
        /// Resolves only the invoice amount currency; the value build-up currencies are handled in
        /// SetValueBuildupCurrencies. A null id or an unresolved currency leaves
        /// InvoiceAmountCurrency unset.
        /// </summary>
        private void SetGbDeclarationDtoCurrencies(IGbDeclarationData gbDeclarationData, GbDeclarationDto dto)
        {
            if (gbDeclarationData.InvoiceAmountCurrencyId != null)
            {
                ICurrencyLookup currencyLookup = m_LookupService.GetCurrencyById((Guid) gbDeclarationData.InvoiceAmountCurrencyId);
                if (currencyLookup != null)
                {
                    dto.InvoiceAmountCurrency = CurrencyLookupDtoMapper.ToDto(currencyLookup);
                }
            }
        }

        /// <summary>
        /// The value build-up is a nested DTO filled from the same flat declaration record, so the
        /// whole declaration is injected into it. It is always created and attached, even when
        /// every build-up value on the source is empty.
        /// </summary>
        private void SetValueBuildupDto(IGbDeclarationData gbDeclarationData, GbDeclarationDto dto)
        {
            var valueBuildUpDto = new GbDeclarationValueBuildUpDto();
            valueBuildUpDto.InjectFrom(gbDeclarationData);
            // Assigned explicitly after injection, so the id is present even if the injector did
            // not pair it.
            valueBuildUpDto.ValueBuildUpId = gbDeclarationData.ValueBuildUpId;

            // The target name drops the word Deductions, so injection cannot pair these two
            // properties.
            valueBuildUpDto.OtherChargesAmount = gbDeclarationData.OtherChargesDeductionsAmount;
            // The foreign airport is a UN location; a null id or a location the service cannot
            // resolve leaves ForeignAirport unset.
            if (gbDeclarationData.ForeignAirportId != null)
            {
                IUnLocationLookup unLocationLookup = m_LookupService.GetUnLocationById((Guid) gbDeclarationData.ForeignAirportId);
                if (unLocationLookup != null)
                {
                    valueBuildUpDto.ForeignAirport = UnLocationLookupDtoMapper.ToDto(unLocationLookup);
                }
            }

            SetValueBuildupCurrencies(gbDeclarationData, valueBuildUpDto);
            dto.ValueBuildUp = valueBuildUpDto;
        }

        /// <summary>
        /// Five optional currencies, each resolved the same way. A null id skips the lookup, and a
        /// lookup returning null leaves the property unset, so an unresolved currency never appears
        /// as an empty DTO. OtherChargesDeductionsCurrencyId feeds OtherChargesCurrency, while the
        /// other four keep matching names.
        /// </summary>
        private void SetValueBuildupCurrencies(IGbDeclarationData gbDeclarationData, GbDeclarationValueBuildUpDto valueBuildUpDto)
        {
            if (gbDeclarationData.FreightChargeCurrencyId != null)
            {
                ICurrencyLookup currencyLookup = m_LookupService.GetCurrencyById((Guid) gbDeclarationData.FreightChargeCurrencyId);
                if (currencyLookup != null)
                {
                    valueBuildUpDto.FreightChargeCurrency = CurrencyLookupDtoMapper.ToDto(currencyLookup);
                }
            }

            if (gbDeclarationData.DiscountCurrencyId != null)
            {
                ICurrencyLookup currencyLookup = m_LookupService.GetCurrencyById((Guid) gbDeclarationData.DiscountCurrencyId);
                if (currencyLookup != null)
                {
                    valueBuildUpDto.DiscountCurrency = CurrencyLookupDtoMapper.ToDto(currencyLookup);
                }
            }

            if (gbDeclarationData.InsuranceCurrencyId != null)
            {
                ICurrencyLookup currencyLookup = m_LookupService.GetCurrencyById((Guid) gbDeclarationData.InsuranceCurrencyId);
                if (currencyLookup != null)
                {
                    valueBuildUpDto.InsuranceCurrency = CurrencyLookupDtoMapper.ToDto(currencyLookup);
                }
            }

            if (gbDeclarationData.OtherChargesDeductionsCurrencyId != null)
            {
                ICurrencyLookup currencyLookup = m_LookupService.GetCurrencyById((Guid) gbDeclarationData.OtherChargesDeductionsCurrencyId);
                if (currencyLookup != null)
                {
                    valueBuildUpDto.OtherChargesCurrency = CurrencyLookupDtoMapper.ToDto(currencyLookup);
                }
            }

            if (gbDeclarationData.VatValueAdjustmentCurrencyId != null)
            {
                ICurrencyLookup currencyLookup = m_LookupService.GetCurrencyById((Guid) gbDeclarationData.VatValueAdjustmentCurrencyId);
                if (currencyLookup != null)
                {
                    valueBuildUpDto.VatValueAdjustmentCurrency = CurrencyLookupDtoMapper.ToDto(currencyLookup);
                }
            }
        }


        /// <summary>
        /// A null or empty item collection leaves dto.Items unset rather than assigning an empty
        /// list, so consumers must expect null. A source with three items gives a three-element
        /// list in the same order.
        /// </summary>
        private void SetGbDeclarationItemDtos(IGbDeclarationData gbDeclarationData, GbDeclarationDto dto)
        {
            if (gbDeclarationData.DeclarationItems != null && gbDeclarationData.DeclarationItems.Any())
            {
                var gbDeclarationDtos = new List<GbDeclarationItemDto>();
                foreach (IGbDeclarationItemData gbDeclarationItemData in gbDeclarationData.DeclarationItems)
                {
                    var gbDeclarationItemDto = new GbDeclarationItemDto();
                    // Injection handles the flat item fields; the id is copied by hand because the
                    // source calls it ItemId.
                    gbDeclarationItemDto.InjectFrom(gbDeclarationItemData);
                    gbDeclarationItemDto.DeclarationItemId = gbDeclarationItemData.ItemId;
                    // Each item's TaxLines sequence is enumerated directly, so every item must
                    // supply a non-null sequence; an empty one yields an empty list.
                    gbDeclarationItemDto.TaxLines = GetGbTaxLineDtosFromGbTaxLineDataList(gbDeclarationItemData.TaxLines);
                    gbDeclarationDtos.Add(gbDeclarationItemDto);
                }
                dto.Items = gbDeclarationDtos;
            }
        }

        /// <summary>
        /// Runs only when a SAD response exists; otherwise dto.SadResponse stays unset. The
        /// acceptance and error parts are mapped separately, so a response may carry either, both
        /// or neither.
        /// </summary>
        private void SetGbSadResponseDto(IGbDeclarationData gbDeclarationData, GbDeclarationDto dto)
        {
            if (gbDeclarationData.SadResponse != null)
            {
                var gbSadResponseDto = new GbSadResponseDto();
                // Injection copies the flat response fields; the nested acceptance and error parts
                // need their own mapping because their source and target types differ.
                gbSadResponseDto.InjectFrom(gbDeclarationData.SadResponse);

                if (gbDeclarationData.SadResponse.SadAcceptanceResponse != null)
                {
                    GbSadAcceptanceResponseDto gbSadAcceptanceResponseDto = GetGbSadAcceptanceResponseDtoFromData(gbDeclarationData.SadResponse.SadAcceptanceResponse);
                    gbSadResponseDto.SadAcceptanceResponse = gbSadAcceptanceResponseDto;
                }

                // A non-null but empty error collection produces an empty list, unlike declaration
                // items, which are left unset when empty.
                if (gbDeclarationData.SadResponse.ErrorResponses != null)
                {
                    gbSadResponseDto.SadErrorResponses = GetGbErrorResponseDtoFromData(gbDeclarationData.SadResponse.ErrorResponses);
                }

                dto.SadResponse = gbSadResponseDto;
            }
        }
        
        /// <summary>
        /// Plain injection for each error response with no lookups; the list keeps the source
        /// order.
        /// </summary>
        private IList<GbSadErrorResponseDto> GetGbErrorResponseDtoFromData(IEnumerable<IGbErrorResponseData> errorResponses)
        {
            IList<GbSadErrorResponseDto> gbSadErrorResponses = new List<GbSadErrorResponseDto>();
            foreach (IGbErrorResponseData errorResponse in errorResponses)
            {
                var gbSadErrorResponseDto = new GbSadErrorResponseDto();
                gbSadErrorResponseDto.InjectFrom(errorResponse);
                gbSadErrorResponses.Add(gbSadErrorResponseDto);
            }
            return gbSadErrorResponses;
        }


        /// <summary>
        /// Builds the acceptance response in stages: injection, the eight currencies, the goods
        /// location, entry route and export status lookups, then each nested collection. Every
        /// nested part is optional and is assigned only when its source is non-null.
        /// </summary>
        private GbSadAcceptanceResponseDto GetGbSadAcceptanceResponseDtoFromData(IGbSadAcceptanceResponseData gbSadAcceptanceResponseData)
        {
            var gbSadAcceptanceResponseDto = new GbSadAcceptanceResponseDto();
            gbSadAcceptanceResponseDto.InjectFrom(gbSadAcceptanceResponseData);
            
            SetGbSadAcceptanceResponseDtoCurrencies(gbSadAcceptanceResponseData, gbSadAcceptanceResponseDto);

            // Goods location resolves in two hops: the id gives a shed, and the shed's own
            // UnLocationId gives the port. If the shed cannot be resolved, neither
            // GoodsLocationCode nor GoodsLocationPort is set; if only the port cannot be resolved,
            // the code is set and the port is not.
            if (gbSadAcceptanceResponseData.GoodsLocationId != null)
            {
                IShedLookup shedLookup = m_LookupService.GetShedLookupById((Guid) gbSadAcceptanceResponseData.GoodsLocationId);
                if (shedLookup != null)
                {
                    gbSadAcceptanceResponseDto.GoodsLocationCode = ShedLookupDtoMapper.ToDto(shedLookup);

                    IUnLocationLookup unLocationLookup = m_LookupService.GetUnLocationById(shedLookup.UnLocationId);
                    if (unLocationLookup != null)
                    {
                        gbSadAcceptanceResponseDto.GoodsLocationPort = UnLocationLookupDtoMapper.ToDto(unLocationLookup);
                    }
                }
            }

            // On the source EntryRoute is a nullable id, while on the DTO it is a lookup DTO, so
            // injection could not copy it and it is resolved here. StatusOfExportEntry follows the
            // same pattern below.
            if (gbSadAcceptanceResponseData.EntryRoute != null)
            {
                IEntryRouteLookup entryRouteLookup = m_LookupService.GetEntryRouteLookupById((Guid) gbSadAcceptanceResponseData.EntryRoute);
                if (entryRouteLookup != null)
                {
                    gbSadAcceptanceResponseDto.EntryRoute = EntryRouteLookupDtoMapper.ToDto(entryRouteLookup);
                }
            }

            if (gbSadAcceptanceResponseData.StatusOfExportEntry != null)
            {
                IStatusOfExportEntryLookup statusOfExportEntryLookup = m_LookupService.GetStatusOfExportEntryLookupById((Guid) gbSadAcceptanceResponseData.StatusOfExportEntry);
                if (statusOfExportEntryLookup != null)
                {
                    gbSadAcceptanceResponseDto.StatusOfExportEntry = StatusOfEntryLookupDtoMapper.ToDto(statusOfExportEntryLookup);
                }
            }
            if (gbSadAcceptanceResponseData.TaxlineResponses != null)
            {
                gbSadAcceptanceResponseDto.TaxlineResponses = GetTaxLineResponses(gbSadAcceptanceResponseData.TaxlineResponses);
            }
            if (gbSadAcceptanceResponseData.AmendmentResponses != null)
            {
                gbSadAcceptanceResponseDto.AmendmentResponses = GetAmendmentResponses(gbSadAcceptanceResponseData.AmendmentResponses);
            }
            // This helper assigns DeclarationWarehousingResponse itself instead of returning a
            // value.
            if (gbSadAcceptanceResponseData.WarehousingResponse != null)
            {
                MapWarehousingResponse(gbSadAcceptanceResponseDto, gbSadAcceptanceResponseData.WarehousingResponse);
            }
            if (gbSadAcceptanceResponseData.AccountingRejections != null)
            {
                gbSadAcceptanceResponseDto.AccountingRejections = GetAccountingRejections(gbSadAcceptanceResponseData.AccountingRejections);
            }

            // Item responses, like declaration items, are left unset when null or empty. Each item
            // reuses the amendment and tax-line helpers from the acceptance level and adds the
            // item-only amendment tax-line mapping.
            if (gbSadAcceptanceResponseData.ItemResponses != null && gbSadAcceptanceResponseData.ItemResponses.Any())
            {
                IList<GbItemResponseDto> gbItemResponseDtos = new List<GbItemResponseDto>();
                foreach (IGbItemResponseData gbItemResponseData in gbSadAcceptanceResponseData.ItemResponses)
                {
                    var gbItemResponseDto = new GbItemResponseDto();
                    gbItemResponseDto.InjectFrom(gbItemResponseData);

                    if (gbItemResponseData.AmendmentResponses != null)
                    {
                        gbItemResponseDto.AmendmentResponses = GetAmendmentResponses(gbItemResponseData.AmendmentResponses);    
                    }
                    if (gbItemResponseData.TaxlineResponses != null)
                    {
                        gbItemResponseDto.TaxlineResponses = GetTaxLineResponses(gbItemResponseData.TaxlineResponses);        
                    }
                    if (gbItemResponseData.ItemAmendmentTaxlineResponses != null)
                    {
                        gbItemResponseDto.ItemAmendmentTaxlineResponses = GetItemAmendmentTaxLineResponses(gbItemResponseData.ItemAmendmentTaxlineResponses);
                    }
                    gbItemResponseDtos.Add(gbItemResponseDto);
                }
                gbSadAcceptanceResponseDto.ItemResponses = gbItemResponseDtos;
            }

            return gbSadAcceptanceResponseDto;
        }

        /// <summary>
        /// A single injection into a new DTO; the acceptance DTO is updated in place, which is why
        /// it is passed in as the first argument.
        /// </summary>
        private void MapWarehousingResponse(GbSadAcceptanceResponseDto gbSadAcceptanceResponseDto, IGbDeclarationWarehousingResponseData warehousingResponse)
        {
            var gbDeclarationWarehousingResponseDto = new GbDeclarationWarehousingResponseDto();
            gbDeclarationWarehousingResponseDto.InjectFrom(warehousingResponse);
            gbSadAcceptanceResponseDto.DeclarationWarehousingResponse = gbDeclarationWarehousingResponseDto;
        }

        /// <summary>
        /// Injection only, one DTO per rejection in source order; an empty source gives an empty
        /// list.
        /// </summary>
        private IList<GbAccountingRejectionDto> GetAccountingRejections(IEnumerable<IGbAccountingRejectionData> accountingRejections)
        {
            IList<GbAccountingRejectionDto> gbAccountingRejectionDtos = new List<GbAccountingRejectionDto>();
            foreach (IGbAccountingRejectionData accountingRejectionData in accountingRejections)
            {
                var gbAccountingRejectionDto = new GbAccountingRejectionDto();
                gbAccountingRejectionDto.InjectFrom(accountingRejectionData);

                gbAccountingRejectionDtos.Add(gbAccountingRejectionDto);
            }
            return gbAccountingRejectionDtos;
        }

        /// <summary>
        /// Maps each item amendment tax line through MapGbItemAmendmentTaxlineResponseToDto and
        /// keeps the source order.
        /// </summary>
        private IList<GbItemAmendmentTaxlineResponseDto> GetItemAmendmentTaxLineResponses(IEnumerable<IGbItemAmendmentTaxlineResponseData> itemAmendmentTaxlineResponses)
        {
            IList<GbItemAmendmentTaxlineResponseDto> gbItemAmendmentTaxlineResponseDtos = new List<GbItemAmendmentTaxlineResponseDto>();
            foreach (IGbItemAmendmentTaxlineResponseData itemAmendmentTaxlineResponseData in itemAmendmentTaxlineResponses)
            {
                GbItemAmendmentTaxlineResponseDto gbItemAmendmentTaxlineResponseDto = MapGbItemAmendmentTaxlineResponseToDto(itemAmendmentTaxlineResponseData);
                gbItemAmendmentTaxlineResponseDtos.Add(gbItemAmendmentTaxlineResponseDto);
            }
            return gbItemAmendmentTaxlineResponseDtos;
        }

        /// <summary>
        /// Each amendment carries a current and a previous id for four lookup kinds. Both ids of a
        /// pair go through the same helper, so a null id on one side gives null for that side only.
        /// </summary>
        private GbItemAmendmentTaxlineResponseDto MapGbItemAmendmentTaxlineResponseToDto(IGbItemAmendmentTaxlineResponseData itemAmendmentTaxlineResponseData)
        {
            var gbItemAmendmentTaxlineResponseDto = new GbItemAmendmentTaxlineResponseDto();
            gbItemAmendmentTaxlineResponseDto.InjectFrom(itemAmendmentTaxlineResponseData);

            gbItemAmendmentTaxlineResponseDto.CurrentMethodOfPayment = GetTaxMethodOfPayment(itemAmendmentTaxlineResponseData.CurrentMethodOfPaymentId);
            gbItemAmendmentTaxlineResponseDto.PreviousMethodOfPayment = GetTaxMethodOfPayment(itemAmendmentTaxlineResponseData.PreviousMethodOfPaymentId);

            gbItemAmendmentTaxlineResponseDto.CurrentTaxOverrideCode = GetTaxOverrideCode(itemAmendmentTaxlineResponseData.CurrentTaxOverrideCodeId);
            gbItemAmendmentTaxlineResponseDto.PreviousTaxOverrideCode = GetTaxOverrideCode(itemAmendmentTaxlineResponseData.PreviousTaxOverrideCodeId);

            gbItemAmendmentTaxlineResponseDto.CurrentTaxRate = GetTaxRate(itemAmendmentTaxlineResponseData.CurrentTaxRateId);
            gbItemAmendmentTaxlineResponseDto.PreviousTaxRate = GetTaxRate(itemAmendmentTaxlineResponseData.PreviousTaxRateId);

            gbItemAmendmentTaxlineResponseDto.CurrentTaxType = GetTaxType(itemAmendmentTaxlineResponseData.CurrentTaxTypeId);
            gbItemAmendmentTaxlineResponseDto.PreviousTaxType = GetTaxType(itemAmendmentTaxlineResponseData.PreviousTaxTypeId);
            
            return gbItemAmendmentTaxlineResponseDto;
        }

        /// <summary>
        /// Used for both current and previous values. Returns null for a null id; otherwise the
        /// lookup result goes to the mapper with no null check of its own. The three helpers below
        /// follow the same pattern for override codes, rates and types.
        /// </summary>
        private TaxPaymentMethodLookupDto GetTaxMethodOfPayment(Guid? methodOfPaymentId)
        {
            if (methodOfPaymentId == null)
            {
                return null;
            }
            return TaxPaymentMethodLookupDtoMapper.ToDto(m_LookupService.GetTaxPaymentMethodLookupById((Guid) methodOfPaymentId));
        }

        private TaxOverrideCodeLookupDto GetTaxOverrideCode(Guid? overrideCodeId)
        {
            if (overrideCodeId == null)
            {
                return null;
            }
            return TaxOverrideCodeLookupDtoMapper.ToDto(m_LookupService.GetTaxOverrideCodeLookupById((Guid) overrideCodeId)); 
        }

        private TaxRateLookupDto GetTaxRate(Guid? taxRateId)
        {
            if (taxRateId == null)
            {
                return null;
            }
            return TaxRateLookupDtoMapper.ToDto(m_LookupService.GetTaxRateLookupById((Guid) taxRateId));
        }

        private TaxTypeLookupDto GetTaxType(Guid? taxTypeId)
        {
            if (taxTypeId == null)
            {
                return null;
            }
            return TaxTypeLookupDtoMapper.ToDto(m_LookupService.GetTaxTypeLookupById((Guid) taxTypeId));
        }

        /// <summary>
        /// After injection, the four amount and quantity values are copied with an explicit
        /// conversion to float?. This is needed because injection pairs properties only when their
        /// types match. A null source value stays null through the nullable conversion.
        /// </summary>
        private IList<GbAmendmentResponseDto> GetAmendmentResponses(IEnumerable<IGbAmendmentResponseData> amendmentResponses)
        {
            IList<GbAmendmentResponseDto> gbAmendmentResponseDtos = new List<GbAmendmentResponseDto>();
            foreach (IGbAmendmentResponseData amendmentResponseData in amendmentResponses)
            {
                var gbAmendmentResponseDto = new GbAmendmentResponseDto();
                gbAmendmentResponseDto.InjectFrom(amendmentResponseData);

                gbAmendmentResponseDto.CurrentAmount = (float?)amendmentResponseData.CurrentAmount;
                gbAmendmentResponseDto.CurrentQuantity = (float?)amendmentResponseData.CurrentQuantity;
                gbAmendmentResponseDto.PreviousAmount = (float?)amendmentResponseData.PreviousAmount;
                gbAmendmentResponseDto.PreviousQuantity = (float?)amendmentResponseData.PreviousQuantity; 
                
                gbAmendmentResponseDtos.Add(gbAmendmentResponseDto);
            }
            return gbAmendmentResponseDtos;
        }

        /// <summary>
        /// Resolves up to four optional lookups per tax-line response, each skipped when its id is
        /// null. Unlike the declaration tax-line mapping below, the lookup results are not
        /// null-checked before mapping.
        /// </summary>
        private IList<GbTaxlineResponseDto> GetTaxLineResponses(IEnumerable<IGbTaxlineResponseData> taxlineResponses)
        {
            IList<GbTaxlineResponseDto> gbTaxlineResponseDtos = new List<GbTaxlineResponseDto>();
            foreach (IGbTaxlineResponseData taxlineResponseData in taxlineResponses)
            {
                var gbTaxlineResponseDto = new GbTaxlineResponseDto();
                gbTaxlineResponseDto.InjectFrom(taxlineResponseData);

                if (taxlineResponseData.TaxOverrideId != null)
                {
                    gbTaxlineResponseDto.TaxOverrideLookup = TaxOverrideCodeLookupDtoMapper.ToDto(m_LookupService.GetTaxOverrideCodeLookupById((Guid) taxlineResponseData.TaxOverrideId));    
                }
                if (taxlineResponseData.TaxPaymentMethodId != null)
                {
                    gbTaxlineResponseDto.TaxPaymentMethodLookup = TaxPaymentMethodLookupDtoMapper.ToDto(m_LookupService.GetTaxPaymentMethodLookupById((Guid) taxlineResponseData.TaxPaymentMethodId)); 
                }
                if (taxlineResponseData.TaxRateId != null)
                {
                    gbTaxlineResponseDto.TaxRateLookup = TaxRateLookupDtoMapper.ToDto(m_LookupService.GetTaxRateLookupById((Guid) taxlineResponseData.TaxRateId));    
                }
                if (taxlineResponseData.TaxTypeId != null)
                {
                    gbTaxlineResponseDto.TaxTypeLookup = TaxTypeLookupDtoMapper.ToDto(m_LookupService.GetTaxTypeLookupById((Guid) taxlineResponseData.TaxTypeId));    
                }

                gbTaxlineResponseDtos.Add(gbTaxlineResponseDto);
            }
            return gbTaxlineResponseDtos;
        }

        /// <summary>
        /// Eight optional currencies, each guarded by a null-id check and resolved through
        /// GetCurrencyLookupDto. A null id leaves the property unset, and an unresolved currency
        /// sets it to null.
        /// </summary>
        private void SetGbSadAcceptanceResponseDtoCurrencies(IGbSadAcceptanceResponseData gbSadAcceptanceResponseData, GbSadAcceptanceResponseDto gbSadAcceptanceResponseDto)
        {
            if (gbSadAcceptanceResponseData.DeclarationCurrencyId != null)
            {
                gbSadAcceptanceResponseDto.DeclarationCurrency = GetCurrencyLookupDto((Guid) gbSadAcceptanceResponseData.DeclarationCurrencyId);
            }
            if (gbSadAcceptanceResponseData.FreightChargeCurrencyId != null)
            {
                gbSadAcceptanceResponseDto.FreightChargeCurrency = GetCurrencyLookupDto((Guid) gbSadAcceptanceResponseData.FreightChargeCurrencyId);
            }
            if (gbSadAcceptanceResponseData.InsuranceCurrencyId != null)
            {
                gbSadAcceptanceResponseDto.InsuranceCurrency = GetCurrencyLookupDto((Guid) gbSadAcceptanceResponseData.InsuranceCurrencyId);
            }
            if (gbSadAcceptanceResponseData.InvoiceCurrencyId != null)
            {
                gbSadAcceptanceResponseDto.InvoiceCurrency = GetCurrencyLookupDto((Guid) gbSadAcceptanceResponseData.InvoiceCurrencyId);
            }
            if (gbSadAcceptanceResponseData.InvoiceDiscountCurrencyId != null)
            {
                gbSadAcceptanceResponseDto.InvoiceDiscountCurrency = GetCurrencyLookupDto((Guid) gbSadAcceptanceResponseData.InvoiceDiscountCurrencyId);
            }
            if (gbSadAcceptanceResponseData.OtherChargesCurrencyId != null)
            {
                gbSadAcceptanceResponseDto.OtherChargesCurrency = GetCurrencyLookupDto((Guid) gbSadAcceptanceResponseData.OtherChargesCurrencyId);
            }
            if (gbSadAcceptanceResponseData.ResponseCurrencyId != null)
            {
                gbSadAcceptanceResponseDto.ResponseCurrency = GetCurrencyLookupDto((Guid) gbSadAcceptanceResponseData.ResponseCurrencyId);
            }
            if (gbSadAcceptanceResponseData.VatAdjustmentCurrencyId != null)
            {
                gbSadAcceptanceResponseDto.VatAdjustmentCurrency = GetCurrencyLookupDto((Guid) gbSadAcceptanceResponseData.VatAdjustmentCurrencyId);
            }
        }

        /// <summary>
        /// Shared currency resolution: an id the service cannot resolve gives null instead of a
        /// mapped DTO.
        /// </summary>
        private CurrencyLookupDto GetCurrencyLookupDto(Guid currencyId)
        {
            ICurrencyLookup currencyLookup = m_LookupService.GetCurrencyById(currencyId);
            return currencyLookup != null ? CurrencyLookupDtoMapper.ToDto(currencyLookup) : null;
        }

        /// <summary>
        /// Takes a nullable id so CreateParty can pass CountryId straight through; a null id and an
        /// unresolved country both give null.
        /// </summary>
        private CountryLookupDto GetCountryLookup(Guid? countryId)
        {
            if (countryId == null)
            {
                return null;
            }
            ICountryLookup countryLookup = m_LookupService.GetCountryById((Guid)countryId);
            
            return countryLookup != null ? CountryLookupDtoMapper.ToDto(countryLookup) : null;
        }


        /// <summary>
        /// Builds declaration tax lines without injection, setting only TaxlineId and the four
        /// lookups, so any other DTO property keeps its default. Method of payment, override code
        /// and rate are skipped for null ids. A lookup that cannot be resolved leaves its property
        /// unset.
        /// </summary>
        private List<GbDeclarationTaxlineDto> GetGbTaxLineDtosFromGbTaxLineDataList(IEnumerable<IGbTaxLineData> gbTaxLineDataList)
        {
            var gbTaxlineDtos = new List<GbDeclarationTaxlineDto>();
            foreach (IGbTaxLineData gbTaxLineData in gbTaxLineDataList)
            {
                var gbDeclarationTaxlineDto = new GbDeclarationTaxlineDto {TaxlineId = gbTaxLineData.GbTaxLineId};
                if (gbTaxLineData.MethodOfPaymentId != null)
                {
                    ITaxPaymentMethodLookup taxPaymentMethodLookup = m_LookupService.GetTaxPaymentMethodLookupById((Guid) gbTaxLineData.MethodOfPaymentId);
                    if (taxPaymentMethodLookup != null)
                    {
                        gbDeclarationTaxlineDto.MethodOfPayment = TaxPaymentMethodLookupDtoMapper.ToDto(taxPaymentMethodLookup);
                    }
                }
                if (gbTaxLineData.OverrideCodeId != null)
                {
                    ITaxOverrideCodeLookup taxOverrideCodeLookup = m_LookupService.GetTaxOverrideCodeLookupById((Guid) gbTaxLineData.OverrideCodeId);
                    if (taxOverrideCodeLookup != null)
                    {
                        gbDeclarationTaxlineDto.OverrideCode = TaxOverrideCodeLookupDtoMapper.ToDto(taxOverrideCodeLookup);
                    }
                }

                if (gbTaxLineData.TaxRateId != null)
                {
                    ITaxRateLookup taxRateLookup = m_LookupService.GetTaxRateLookupById((Guid) gbTaxLineData.TaxRateId);
                    if (taxRateLookup != null)
                    {
                        gbDeclarationTaxlineDto.TaxRate = TaxRateLookupDtoMapper.ToDto(taxRateLookup);
                    }
                }

                // TaxTypeId is passed without a null check, so every tax line is expected to carry
                // a tax type; the result is still null-checked before mapping.
                ITaxTypeLookup taxTypeLookup = m_LookupService.GetTaxTypeLookupById(gbTaxLineData.TaxTypeId);
                if (taxTypeLookup != null)
                {
                    gbDeclarationTaxlineDto.TaxType = TaxTypeLookupDtoMapper.ToDto(taxTypeLookup);
                }
                gbTaxlineDtos.Add(gbDeclarationTaxlineDto);
            }
            return gbTaxlineDtos;
        }
    }
}
