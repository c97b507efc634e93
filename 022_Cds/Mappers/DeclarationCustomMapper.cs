/*
 * Converts an ICdsDeclaration into a CdsDeclarationDto in two passes. First, an AutoMapper
 * configuration copies scalar fields and nested collections, renaming and ignoring some members;
 * it is built once and cached in a static field. Two hand-written converters handle document
 * references and tax lines. Then DeclarationCustomMapping fills what member matching cannot: it
 * composes the UCR, splits the warehouse identity, builds delivery terms and goods location, and
 * appends value build-up charges to OtherAdditionsAndDeductions. The order of the Map calls in
 * DeclarationCustomMapping sets the Order numbers those appended charges receive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto;

namespace CYRETIX.Sequoia.Mpe.Cds.Mappers
{
    public static class DeclarationCustomMapper
    {
        /// <summary>
        /// Null until MapperConfig is first read; after that it holds the one configuration used by
        /// every mapping call.
        /// </summary>
        private static MapperConfiguration m_MapperConfiguration;
        private static MapperConfiguration MapperConfig
        {
            get
            {
                // The configuration is built on the first access and returned unchanged on every
                // later access.
                if (m_MapperConfiguration == null)
                {
                    m_MapperConfiguration = new MapperConfiguration(cfg =>
                    {
                        // DeliveryTerms and GoodsLocation are ignored here because the source
                        // holds them as flat fields; MapDeliveryTerms and MapGoodsLocation build
                        // them after this pass. Members not listed map by matching names.
                        cfg.CreateMap<ICdsDeclaration, CdsDeclarationDto>()
                            .ForMember(dest => dest.AcceptanceDateUtc, opt => opt.MapFrom(src => src.AcceptanceDate))
                            .ForMember(dest => dest.TotalGrossMass, opt => opt.MapFrom(src => src.GrossMass))
                            .ForMember(dest => dest.DeliveryTerms, opt => opt.Ignore())
                            .ForMember(dest => dest.GoodsLocation, opt => opt.Ignore())
                            .ForMember(dest => dest.Items, opt => opt.MapFrom(src => src.DeclarationItems))
                            .ForMember(dest => dest.SpecificCircumstanceIndicator, opt => opt.MapFrom(src => src.SpecificCircumstanceType))
                            .ForMember(dest => dest.CustomsOfficeOfExit, opt => opt.MapFrom(src => src.OfficeOfExit))
                            .ForMember(dest => dest.AdditionalInformation, opt => opt.MapFrom(src => src.AdditionalInformation))
                            .ForMember(dest => dest.EntryDate, opt => opt.MapFrom(src => src.EntryDate));

                        // ShortCode has no source counterpart, so it keeps the DTO's default
                        // value.
                        cfg.CreateMap<ICdsDeclarationParty, CdsDeclarationPartyDto>()
                            .ForMember(dest => dest.ShortCode, opt => opt.Ignore());

                        // Used for each element of DeclarationItems when the declaration map fills
                        // Items. The listed members either rename a source property or map a
                        // collection element by element.
                        cfg.CreateMap<ICdsDeclarationItem, CdsDeclarationItemDto>()
                            .ForMember(dest => dest.ItemCurrency, opt => opt.MapFrom(src => src.ItemPriceCurrency))
                            .ForMember(dest => dest.CommodityAdditionalCodes, opt => opt.MapFrom(x => x.CommodityAdditionalCodes))
                            .ForMember(dest => dest.AdditionalProcedureCodes, opt => opt.MapFrom(x => x.AdditionalProcedureCodes))
                            .ForMember(dest => dest.PreviousDocuments, opt => opt.MapFrom(x => x.PreviousDocuments))
                            .ForMember(dest => dest.Containers, opt => opt.MapFrom(x => x.Containers))
                            .ForMember(dest => dest.Packages, opt => opt.MapFrom(x => x.Packages))
                            .ForMember(dest => dest.SupplyChainActors, opt => opt.MapFrom(x => x.SupplyChainActors))
                            .ForMember(dest => dest.FiscalReferences, opt => opt.MapFrom(x => x.FiscalReferences))
                            .ForMember(dest => dest.AdditionsAndDeductions, opt => opt.MapFrom(x => x.AdditionsAndDeductions))
                            .ForMember(dest => dest.AdditionalInformation, opt => opt.MapFrom(x => x.AdditionalInformation))
                            .ForMember(dest => dest.DocumentCertificateAuthorisationReferences, opt => opt.MapFrom(x => x.DocumentCertificateAuthorisationReferences))
                            .ForMember(dest => dest.PreferentialCountryOfOrigin, opt => opt.MapFrom(x => x.CountryPreferentialOrigin))
                            .ForMember(dest => dest.CustomsUnionAndStatisticsNumber, opt => opt.MapFrom(x => x.CusCode));

                        // Each document reference is built by the converter below rather than by
                        // member matching, so the Type split and the renamed fields apply.
                        cfg.CreateMap<ICdsDocumentCertificateAuthorisationReference, CdsDocumentCertificateAuthorisationReferenceDto>()
                            .ConvertUsing<CdsDocumentCertificateAuthorisationReferenceConverter>();

                        // Tax lines go through CdsTaxlineDtoConverter, which also rewrites the
                        // measurement unit.
                        cfg.CreateMap<ICdsTaxline, CdsTaxlineDto>()
                            .ConvertUsing<CdsTaxlineDtoConverter>();
                    });
                }

                return m_MapperConfiguration;
            }
        }

        /// <summary>
        /// The AutoMapper pass must run first: the custom pass then overwrites or fills members on
        /// the DTO it produced.
        /// </summary>
        public static CdsDeclarationDto MapCdsDeclaration(ICdsDeclaration declaration)
        {
            var cdsDeclarationDto = CustomMapCdsDeclaration(declaration);
            DeclarationCustomMapping(declaration, cdsDeclarationDto);
            return cdsDeclarationDto;
        }

        private static void DeclarationCustomMapping(ICdsDeclaration source, CdsDeclarationDto target)
        {
            // Example: DeclarationUcr "ABC" with part number "1" gives "ABC/1". Without a part
            // number, DeclarationUcr keeps whatever the AutoMapper pass set.
            if (!string.IsNullOrEmpty(source.DeclarationUcrPartNumber))
            {
                target.DeclarationUcr = $"{source.DeclarationUcr}/{source.DeclarationUcrPartNumber}";
            }

            // Ensures the list exists so the charge methods below can call Add and Max without
            // null checks. If the first pass already produced a list, its entries stay, and the
            // appended charges are numbered after them.
            if (target.OtherAdditionsAndDeductions == null)
            {
                target.OtherAdditionsAndDeductions = new List<CdsAdditionsDeductionsDto>();
            }

            // Source deductions are copied first, with their own Order values. Each later charge
            // whose code is present gets the current maximum Order plus one. Example: source
            // deductions with orders 1 and 3, then air transport and insurance codes present,
            // gives air transport 4 and insurance 5.
            MapOtherDeductions(source, target);
            MapAirTransportCosts(source, target);
            MapHandlingCharges(source, target);
            MapAllowableDiscount(source, target);
            MapInsuranceCosts(source, target);
            MapOtherChargesCosts(source, target);
            MapVatAdjustmentCosts(source, target);
            MapWarehouse(source, target);
            MapAirportOfloading(source, target);
            MapDeliveryTerms(source, target);
            MapGoodsLocation(source, target);
        }

        private static void MapGoodsLocation(ICdsDeclaration source, CdsDeclarationDto target)
        {
            // Unlike delivery terms, a goods location object is always assigned, even when every
            // source field is null. The source qualifier goes into Quantifier.
            target.GoodsLocation = new CdsGoodsLocationDto
            {
                CountryCode = source.GoodsLocationCountry,
                Type = source.GoodsLocationType,
                Identifier = source.GoodsLocationIdentifier,
                Quantifier = source.GoodsLocationQualifier,
                Name = source.GoodsLocationDetail
            };
        }

        private static void MapDeliveryTerms(ICdsDeclaration source, CdsDeclarationDto target)
        {
            // DeliveryTerms is assigned only if at least one of the three source fields is
            // non-empty; otherwise it stays null, since the AutoMapper pass ignores it.
            var createObject = false;

            var deliveryTerms = new CdsDeliveryTermsDto();

            if (!string.IsNullOrEmpty(source.DeliveryTerms))
            {
                createObject = true;
                deliveryTerms.IncoTerm = source.DeliveryTerms;
            }
            if (!string.IsNullOrEmpty(source.DeliveryTermsLocation))
            {
                createObject = true;
                deliveryTerms.Name = source.DeliveryTermsLocation;
            }
            if (!string.IsNullOrEmpty(source.DeliveryTermsUnLocation))
            {
                createObject = true;
                deliveryTerms.UnLocation = source.DeliveryTermsUnLocation;
            }

            if (createObject)
            {
                target.DeliveryTerms = deliveryTerms;
            }
        }

        private static void MapAirportOfloading(ICdsDeclaration source, CdsDeclarationDto target)
        {
            // Null when the declaration has no value build-up.
            target.AirportOfLoading = source.ValueBuildUp?.AirportOfLoading;
        }

        private static void MapWarehouse(ICdsDeclaration source, CdsDeclarationDto target)
        {
            // Example: "R1234" gives WarehouseType "R" and WarehouseIdentity "1234". A null value,
            // an empty value, or one of a single character clears the identity and leaves
            // WarehouseType as it was.
            if (string.IsNullOrEmpty(source.WarehouseIdentity) || source.WarehouseIdentity.Length < 2)
            {
                target.WarehouseIdentity = null;
            }
            else
            {
                target.WarehouseType = source.WarehouseIdentity.Substring(0, 1);
                target.WarehouseIdentity = source.WarehouseIdentity.Substring(1);
            }
        }

        private static void MapOtherDeductions(ICdsDeclaration source, CdsDeclarationDto target)
        {
            // Without a value build-up or its list, no entries are added, and the charges that
            // follow start numbering from whatever the list already holds.
            if (source.ValueBuildUp?.OtherAdditionsAndDeductions == null)
                return;

            // Entries are added in ascending Order, but their original Order values are copied, so
            // gaps such as 1 and 3 remain.
            foreach (var x in source.ValueBuildUp.OtherAdditionsAndDeductions.OrderBy(x => x.Order))
            {
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsDto
                {
                    Code = x.Code,
                    Currency = x.Currency,
                    Amount = x.Amount,
                    Order = x.Order
                });
            }
        }

        private static void MapVatAdjustmentCosts(ICdsDeclaration source, CdsDeclarationDto target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.VatAdjustmentCode))
            {
                // DefaultIfEmpty keeps Max from throwing on an empty list. For a numeric Order, an
                // empty list yields the default 0, so this entry gets 1.
                var order = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsDto
                {
                    Code = source.ValueBuildUp.VatAdjustmentCode,
                    Currency = source.ValueBuildUp.VatAdjustmentCurrency,
                    Amount = source.ValueBuildUp.VatAdjustment,
                    Order = order
                });
            }
        }

        private static void MapOtherChargesCosts(ICdsDeclaration source, CdsDeclarationDto target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.OtherChargesCode))
            {
                // Same numbering rule: this entry goes one past the largest Order already in the
                // list.
                var order = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsDto
                {
                    Code = source.ValueBuildUp.OtherChargesCode,
                    Currency = source.ValueBuildUp.OtherChargesCurrency,
                    Amount = source.ValueBuildUp.OtherCharges,
                    Order = order
                });
            }
        }

        private static void MapInsuranceCosts(ICdsDeclaration source, CdsDeclarationDto target)
        {

            if (!string.IsNullOrEmpty(source.ValueBuildUp?.InsuranceCode))
            {
                // Same numbering rule: this entry goes one past the largest Order already in the
                // list.
                var order = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsDto
                {
                    Code = source.ValueBuildUp.InsuranceCode,
                    Currency = source.ValueBuildUp.InsuranceCurrency,
                    Amount = source.ValueBuildUp.Insurance,
                    Order = order
                });
            }
        }

        private static void MapAllowableDiscount(ICdsDeclaration source, CdsDeclarationDto target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.AllowableDiscountAmountCode))
            {
                // Same numbering rule: this entry goes one past the largest Order already in the
                // list.
                var order = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsDto
                {
                    Code = source.ValueBuildUp.AllowableDiscountAmountCode,
                    Currency = source.ValueBuildUp.AllowableDiscountCurrency,
                    Amount = source.ValueBuildUp.AllowableDiscountAmount,
                    Order = order
                });
            }

            // May add a second entry after the amount entry. It has no currency, and its Amount
            // carries the percentage value.
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.AllowableDiscountPercentageCode))
            {
                var order = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsDto
                {
                    Code = source.ValueBuildUp.AllowableDiscountPercentageCode,
                    Currency = null,
                    Amount = source.ValueBuildUp.AllowableDiscountPercentage,
                    Order = order
                });
            }
        }

        private static void MapHandlingCharges(ICdsDeclaration source, CdsDeclarationDto target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.HandlingChargesCode))
            {
                // Same numbering rule: this entry goes one past the largest Order already in the
                // list.
                var order = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsDto
                {
                    Code = source.ValueBuildUp.HandlingChargesCode,
                    Currency = source.ValueBuildUp.HandlingChargesCurrency,
                    Amount = source.ValueBuildUp.HandlingCharges,
                    Order = order
                });
            }
        }

        private static void MapAirTransportCosts(ICdsDeclaration source, CdsDeclarationDto target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.AirTransportCostsCode))
            {
                // Runs first among the charge methods, so it gets the order right after the copied
                // source deductions.
                var order = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsDto
                {
                    Code = source.ValueBuildUp.AirTransportCostsCode,
                    Amount = source.ValueBuildUp.AirTransportCosts,
                    Currency = source.ValueBuildUp.AirTransportCostsCurrency,
                    Order = order
                });
            }
        }

        private static CdsDeclarationDto CustomMapCdsDeclaration(ICdsDeclaration cdsDeclaration)
        {
            var result = new CdsDeclarationDto();

            // A mapper is created from the cached configuration on each call. The declaration is
            // then mapped into the existing result instance rather than a new one.
            var mapper = MapperConfig.CreateMapper();
            mapper.Map(cdsDeclaration, result);

            return result;
        }

        /// <summary>
        /// Splits the source Type so that its first character becomes Category and the rest becomes
        /// Type. Example: "C514" gives Category "C" and Type "514". A single character such as "N"
        /// sets only Category, and a null or empty Type leaves both unset.
        /// </summary>
        private class CdsDocumentCertificateAuthorisationReferenceConverter : ITypeConverter<ICdsDocumentCertificateAuthorisationReference, CdsDocumentCertificateAuthorisationReferenceDto>
        {
            public CdsDocumentCertificateAuthorisationReferenceDto Convert(ICdsDocumentCertificateAuthorisationReference source, CdsDocumentCertificateAuthorisationReferenceDto destination, ResolutionContext context)
            {
                // AutoMapper may pass no existing destination, so a new DTO is created in that
                // case.
                if (destination == null)
                {
                    destination = new CdsDocumentCertificateAuthorisationReferenceDto();
                }

                if (!string.IsNullOrEmpty(source.Type))
                {
                    destination.Category = source.Type.Substring(0, 1);

                    if (source.Type.Length > 1)
                    {
                        destination.Type = source.Type.Substring(1);
                    }
                }
                // The remaining fields copy across under DTO names: Status becomes ExemptionCode,
                // and Quantity and Unit become WriteOffQuantity and WriteOffUnits.
                destination.ExemptionCode = source.Status;
                destination.Identifier = source.Identifier;
                destination.Order = source.Order;
                destination.WriteOffQuantity = source.Quantity;
                destination.WriteOffUnits = source.Unit;
                destination.IssuingAuthority = source.IssuingAuthority;
                destination.ValidityDate = source.ValidityDate;
                destination.Reason = source.Reason;
                return destination;
            }
        }

        /// <summary>
        /// Builds a tax line DTO field by field. Quantity and amount bases go into the specific and
        /// ad valorem members respectively.
        /// </summary>
        internal class CdsTaxlineDtoConverter : ITypeConverter<ICdsTaxline, CdsTaxlineDto>
        {
            public CdsTaxlineDto Convert(ICdsTaxline source, CdsTaxlineDto destination, ResolutionContext context)
            {
                if (destination == null)
                {
                    destination = new CdsTaxlineDto();
                }

                destination.Type = source.Type;
                destination.MethodOfPayment = source.MethodOfPayment;
                // The unit is rewritten rather than copied; see GetSanitisedMeasurementUnit.
                destination.SpecificTaxMeasure = GetSanitisedMeasurementUnit(source.MeasurementUnit);
                destination.SpecificTaxBase = source.TaxBaseQuantity;
                destination.AdValoremTaxCurrency = source.TaxBaseCurrency;
                destination.AdValoremTaxBase = source.TaxBaseAmount;
                destination.TaxPayable = source.TaxPayable;
                destination.Total = source.Total;
                destination.Order = source.Order;

                return destination;
            }

            /// <summary>
            /// A null or empty unit returns an empty string. A whitespace-only unit trims to length
            /// 0 and also returns an empty string.
            /// </summary>
            private static string GetSanitisedMeasurementUnit(string measurementUnit)
            {
                if (string.IsNullOrEmpty(measurementUnit))
                {
                    return string.Empty;
                }

                // Only a trimmed value of exactly four characters is changed; any other length
                // returns the trimmed value unchanged.
                if (measurementUnit.Trim().Length != 4)
                {
                    return measurementUnit.Trim();
                }

                // Inserts "#" after the third character of the trimmed value. Example: " ABCD "
                // trims to "ABCD" and becomes "ABC#D".
                return measurementUnit.Trim().Substring(0, 3) + "#" + measurementUnit.Trim().Substring(3, measurementUnit.Trim().Length - 3);
            }
        }
    }
}
