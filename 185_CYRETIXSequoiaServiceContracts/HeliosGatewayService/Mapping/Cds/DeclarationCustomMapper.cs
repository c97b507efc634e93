/*
 * Converts a CDS declaration entity into the Helios declaration DTO in two passes. First an
 * AutoMapper configuration copies the members it can, renaming several and sending document
 * references and tax lines through the nested converters. Then DeclarationCustomMapping fills or
 * reshapes the fields the automatic map leaves out. MapCdsDeclaration is the entry point and runs
 * the passes in that order. The charge helpers share target.OtherAdditionsAndDeductions: each
 * appends with an Order one above the current maximum, so their call sequence fixes the final
 * ordering. The mapper configuration is built on first use and kept in a static field for the life
 * of the process.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using AutoMapper;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds;

#endregion

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Cds
{
    public static class DeclarationCustomMapper
    {
        /// <summary>
        /// Cached AutoMapper configuration, null until MapperConfig is first read; every later
        /// mapping reuses it.
        /// </summary>
        private static MapperConfiguration m_MapperConfiguration;

        #region Configuration

        private static MapperConfiguration MapperConfig
        {
            get
            {
                // The configuration is built only on the first read and returned unchanged
                // afterwards, so edits to the map definitions below take effect only for a freshly
                // started process.
                if (m_MapperConfiguration == null)
                {
                    m_MapperConfiguration = new MapperConfiguration(cfg =>
                    {
                        // Declaration map: source members with different names are pointed at
                        // explicitly, e.g. AcceptanceDate to AcceptanceDateUtc and
                        // DeclarationItems to Items. DeliveryTerms and GoodsLocation stay unset
                        // here and are filled later by MapDeliveryTerms and MapGoodsLocation.
                        cfg.CreateMap<ICdsDeclaration, CdsDeclarationHeliosDto>()
                            .ForMember(dest => dest.AcceptanceDateUtc, opt => opt.MapFrom(src => src.AcceptanceDate))
                            .ForMember(dest => dest.TotalGrossMass, opt => opt.MapFrom(src => src.GrossMass))
                            // Ignore members that need to be mapped manually
                            .ForMember(dest => dest.DeliveryTerms, opt => opt.Ignore())
                            .ForMember(dest => dest.GoodsLocation, opt => opt.Ignore())
                            .ForMember(dest => dest.Items, opt => opt.MapFrom(src => src.DeclarationItems))
                            .ForMember(dest => dest.SpecificCircumstanceIndicator, opt => opt.MapFrom(src => src.SpecificCircumstanceType))
                            .ForMember(dest => dest.CustomsOfficeOfExit, opt => opt.MapFrom(src => src.OfficeOfExit))
                            .ForMember(dest => dest.AdditionalInformation, opt => opt.MapFrom(src => src.AdditionalInformation))
                            .ForMember(dest => dest.EntryDate, opt => opt.MapFrom(src => src.EntryDate));

                        // Party map: besides ShortCode, members are left to AutoMapper's default
                        // same-name matching.
                        cfg.CreateMap<ICdsDeclarationParty, CdsDeclarationPartyHeliosDto>()
                            .ForMember(dest => dest.ShortCode, opt => opt.MapFrom(src => src.ShortCode));

                        // Item map: members whose source names differ are pointed at their source
                        // property, e.g. ItemPriceCurrency to ItemCurrency,
                        // CountryPreferentialOrigin to PreferentialCountryOfOrigin and CusCode to
                        // CustomsUnionAndStatisticsNumber.
                        cfg.CreateMap<ICdsDeclarationItem, CdsDeclarationItemHeliosDto>()
                            .ForMember(dest => dest.ItemCurrency, opt => opt.MapFrom(src => src.ItemPriceCurrency))
                            .ForMember(dest => dest.CommodityAdditionalCodes, opt => opt.ResolveUsing(x => x.CommodityAdditionalCodes))
                            .ForMember(dest => dest.AdditionalProcedureCodes, opt => opt.ResolveUsing(x => x.AdditionalProcedureCodes))
                            .ForMember(dest => dest.PreviousDocuments, opt => opt.ResolveUsing(x => x.PreviousDocuments))
                            .ForMember(dest => dest.Containers, opt => opt.ResolveUsing(x => x.Containers))
                            .ForMember(dest => dest.Packages, opt => opt.ResolveUsing(x => x.Packages))
                            .ForMember(dest => dest.SupplyChainActors, opt => opt.ResolveUsing(x => x.SupplyChainActors))
                            .ForMember(dest => dest.FiscalReferences, opt => opt.ResolveUsing(x => x.FiscalReferences))
                            .ForMember(dest => dest.AdditionsAndDeductions, opt => opt.ResolveUsing(x => x.AdditionsAndDeductions))
                            .ForMember(dest => dest.AdditionalInformation, opt => opt.ResolveUsing(x => x.AdditionalInformation))
                            .ForMember(dest => dest.DocumentCertificateAuthorisationReferences, opt => opt.ResolveUsing(x => x.DocumentCertificateAuthorisationReferences))
                            .ForMember(dest => dest.PreferentialCountryOfOrigin, opt => opt.ResolveUsing(x => x.CountryPreferentialOrigin))
                            .ForMember(dest => dest.CustomsUnionAndStatisticsNumber, opt => opt.ResolveUsing(x => x.CusCode));
                        // Document references and tax lines skip member-by-member mapping and are
                        // built entirely by the converter classes at the end of this class.
                        cfg.CreateMap<ICdsDocumentCertificateAuthorisationReference, CdsDocumentCertificateAuthorisationReferenceHeliosDto>()
                            .ConvertUsing<CdsDocumentCertificateAuthorisationReferenceConverter>();
                        cfg.CreateMap<ICdsTaxline, CdsTaxlineHeliosDto>()
                            .ConvertUsing<CdsTaxlineDtoConverter>();
                    });


                }
                return m_MapperConfiguration;
            }
        }

        #endregion

        /// <summary>
        /// The automatic map must run before the custom step, because the custom step overwrites
        /// some automatically mapped values (DeclarationUcr, WarehouseIdentity) and appends to the
        /// charges list the automatic pass may have produced.
        /// </summary>
        public static CdsDeclarationHeliosDto MapCdsDeclaration(ICdsDeclaration declaration)
        {
            // custom map
            CdsDeclarationHeliosDto heliosDeclaration = CustomMapCdsDeclaration(declaration);

            //other customizing mapping
            DeclarationCustomMapping(declaration, heliosDeclaration);

            return heliosDeclaration;

        }

        /// <summary>
        /// add a custom mapping
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void DeclarationCustomMapping(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            // Add the slash to the UCR if a part number is available.
            if (!string.IsNullOrEmpty(source.DeclarationUcrPartNumber))
            {
                // Example: Ucr "ABC" with part number "1" gives "ABC/1". Without a part number,
                // DeclarationUcr keeps whatever the automatic map gave it.
                target.DeclarationUcr = $"{source.DeclarationUcr}/{source.DeclarationUcrPartNumber}";
            }

            // Guarantees a list for the charge helpers to append to. If the automatic map already
            // produced one, its entries are kept and the helpers add after them.
            if (target.OtherAdditionsAndDeductions == null)
            {
                target.OtherAdditionsAndDeductions = new List<CdsAdditionsDeductionsHeliosDto>();
            }

            // The sequence matters. Source deductions are copied first with their own Order
            // values. Then each fixed charge that is present takes the current maximum Order plus
            // one, in this call order. Example: copied orders 1, 2, 5 with air transport and
            // insurance present give air transport 6 and insurance 7.
            MapOtherDeductions(source, target);
            MapAirTransportCosts(source, target);
            MapHandlingCharges(source, target);
            MapAllowableDiscount(source, target);
            MapInsuranceCosts(source, target);
            MapOtherChargesCosts(source, target);
            MapVatAdjustmentCosts(source, target);

            // These helpers each set individual DTO fields and do not touch the charges list, so
            // their relative order has no effect.
            MapWarehouse(source, target);
            MapAirportOfloading(source, target);
            MapDeliveryTerms(source, target);
            MapGoodsLocation(source, target);
        }
                           
        /// <summary>
        /// Goods location(Dependant on EntryType)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void MapGoodsLocation(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            // A GoodsLocation object is always assigned, even when every source field is null or
            // empty. This differs from MapDeliveryTerms, which leaves its target null in that
            // case.
            target.GoodsLocation = new CdsGoodsLocationHeliosDto
            {
                CountryCode =  source.GoodsLocationCountry,
                Type = source.GoodsLocationType,
                Identifier = source.GoodsLocationIdentifier,
                Quantifier = source.GoodsLocationQualifier,
                Name = source.GoodsLocationDetail
            };
        }

        /// <summary>
        /// Delivery terms (Dependant on EntryType)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void MapDeliveryTerms(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            // Tracks whether any of the three source strings has content, so that DeliveryTerms
            // stays null when all are null or empty. With only a location set, the object carries
            // just Name.
            bool containsData = false;
            var deliveryTerms = new CdsDeliveryTermsHeliosDto();

            if (!string.IsNullOrEmpty(source.DeliveryTerms))
            {
                containsData = true;
                deliveryTerms.IncoTerm = source.DeliveryTerms;
            }

            if (!string.IsNullOrEmpty(source.DeliveryTermsLocation))
            {
                containsData = true;
                deliveryTerms.Name = source.DeliveryTermsLocation;
            }

            if (!string.IsNullOrEmpty(source.DeliveryTermsUnLocation))
            {
                containsData = true;
                deliveryTerms.UnLocation = source.DeliveryTermsUnLocation;
            }

            if (containsData)
            {
                target.DeliveryTerms = deliveryTerms;
            }
        }

        /// <summary>
        /// Airport of Loading(Dependant on EntryType)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void MapAirportOfloading(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            // A missing ValueBuildUp yields null here instead of an exception.
            target.AirportOfLoading = source.ValueBuildUp?.AirportOfLoading;
        }

        /// <summary>
        /// Warehouse
        /// </summary>
        /// <remarks>
        /// First char is type, 2nd to last char is identity
        /// </remarks>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void MapWarehouse(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            // Values shorter than two characters clear WarehouseIdentity and leave WarehouseType
            // as the automatic map set it. Example: "R1234" gives type "R" and identity "1234",
            // while "R" alone gives a null identity.
            if (string.IsNullOrEmpty(source.WarehouseIdentity) || source.WarehouseIdentity.Length < 2)
            {
                target.WarehouseIdentity = null;
                return;
            }
            target.WarehouseType = source.WarehouseIdentity.Substring(0, 1);
            target.WarehouseIdentity = source.WarehouseIdentity.Substring(1);
        }

        /// <summary>
        /// Other deductions
        /// </summary>
        /// <remarks>
        /// Add all the other deductions. We're just adding them in the right order. 
        /// </remarks>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void MapOtherDeductions(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            // Without a value build-up or its deductions list, nothing is added and the charges
            // list keeps any entries it already had.
            if (source.ValueBuildUp?.OtherAdditionsAndDeductions == null)
            {
                return;
            }

            // Entries are appended sorted ascending by Order, and their Order values are copied
            // unchanged, duplicates included. The later max-plus-one calculations build on these
            // values.
            foreach (ICdsAdditionsDeductions valueBuildUpOtherAdditionsAndDeduction in source.ValueBuildUp.OtherAdditionsAndDeductions.OrderBy(x => x.Order))
            {
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsHeliosDto
                {
                    Code = valueBuildUpOtherAdditionsAndDeduction.Code,
                    Currency = valueBuildUpOtherAdditionsAndDeduction.Currency,
                    Amount = valueBuildUpOtherAdditionsAndDeduction.Amount,
                    Order = valueBuildUpOtherAdditionsAndDeduction.Order
                });
            }
        }

        /// <summary>
        /// VAT Adjustment(Dependant on EntryType)
        /// Add it after all the currently available ones.
        /// </summary>
        /// <remarks>
        /// We take the greatest Order value in AdditionalDeductions, 
        /// and then we add 1 to that to set the order of the Vataadjustment field
        /// </remarks>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void MapVatAdjustmentCosts(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.VatAdjustmentCode))
            {
                // DefaultIfEmpty makes Max return 0 on an empty list, so the first charge added to
                // an empty list gets Order 1 instead of Max throwing. Example: existing orders 3
                // and 7 give 8.
                int vataAdjustmentOrder = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsHeliosDto
                {
                    Code = source.ValueBuildUp.VatAdjustmentCode,
                    Currency = source.ValueBuildUp.VatAdjustmentCurrency,
                    Amount = source.ValueBuildUp.VatAdjustment,
                    Order = vataAdjustmentOrder
                });
            }
        }

        /// <summary>
        /// Other Charges Costs(Dependant on EntryType)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void MapOtherChargesCosts(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.OtherChargesCode))
            {
                // Same max-plus-one placement as the other charges; only added when an
                // other-charges code is present.
                int otherChargesOrder = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsHeliosDto
                {
                    Code = source.ValueBuildUp.OtherChargesCode,
                    Currency = source.ValueBuildUp.OtherChargesCurrency,
                    Amount = source.ValueBuildUp.OtherCharges,
                    Order = otherChargesOrder
                });
            }
        }


        /// <summary>
        /// Insurance costs (Dependant on EntryType)
        /// </summary>
        ///<param name="source"></param>
        /// <param name="target"></param>
        /// <remarks>
        /// We take the greatest Order value in AdditionalDeductions, 
        /// and then we add 1 to that to set the order of the Insuance field
        /// </remarks>
        private static void MapInsuranceCosts(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.InsuranceCode))
            {
                // Insurance is appended after every entry added so far; a missing insurance code
                // adds nothing and leaves the numbering of later charges unchanged.
                int insuranceOrder = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsHeliosDto
                {
                    Code = source.ValueBuildUp.InsuranceCode,
                    Currency = source.ValueBuildUp.InsuranceCurrency,
                    Amount = source.ValueBuildUp.Insurance,
                    Order = insuranceOrder
                });
            }
        }


        /// <summary>
        /// Allowable Discount Amount Or Allowable Discount Percentage(Dependant on EntryType)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <remarks>
        /// We take the greatest Order value in AdditionalDeductions, 
        /// and then we add 1 to that to set the order of the Allowable Discount field
        /// </remarks>
        private static void MapAllowableDiscount(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            //Allowable Discount Amount
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.AllowableDiscountAmountCode))
            {
                // The amount and percentage discounts are independent, so both, one or neither may
                // be added. When both are present, the percentage entry gets the higher Order
                // because the amount entry is added first.
                int allowableDiscountAmountOrder = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsHeliosDto
                {
                    Code = source.ValueBuildUp.AllowableDiscountAmountCode,
                    Currency = source.ValueBuildUp.AllowableDiscountCurrency,
                    Amount = source.ValueBuildUp.AllowableDiscountAmount,
                    Order = allowableDiscountAmountOrder
                });
            }

            //Allowable Discount Percentage
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.AllowableDiscountPercentageCode))
            {
                // The percentage entry carries no currency; its Amount holds the percentage value.
                int allowableDiscountPercentageOrder = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsHeliosDto
                {
                    Code = source.ValueBuildUp.AllowableDiscountPercentageCode,
                    Currency = null,
                    Amount = source.ValueBuildUp.AllowableDiscountPercentage,
                    Order = allowableDiscountPercentageOrder
                });
            }
        }

        /// <summary>
        /// Handling Charges(Dependant on EntryType)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void MapHandlingCharges(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.HandlingChargesCode))
            {
                // Handling charges follow air transport costs in the numbering when both are
                // present, because MapAirTransportCosts runs first.
                int handlingChargesOrder = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsHeliosDto
                {
                    Code = source.ValueBuildUp.HandlingChargesCode,
                    Currency = source.ValueBuildUp.HandlingChargesCurrency,
                    Amount = source.ValueBuildUp.HandlingCharges,
                    Order = handlingChargesOrder
                });
            }
        }

        /// <summary>
        /// Air Transport Costs (Dependant on EntryType)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        private static void MapAirTransportCosts(ICdsDeclaration source, CdsDeclarationHeliosDto target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.AirTransportCostsCode))
            {
                // Air transport costs are the first fixed charge appended. With no copied
                // deductions and no pre-existing entries, they get Order 1.
                int airTransportCostsOrder = target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new CdsAdditionsDeductionsHeliosDto
                {
                    Code = source.ValueBuildUp.AirTransportCostsCode,
                    Amount = source.ValueBuildUp.AirTransportCosts,
                    Currency = source.ValueBuildUp.AirTransportCostsCurrency,
                    Order = airTransportCostsOrder
                });
            }
        }

        /// <summary>
        /// Custom mapper for only the ICdsDeclaration element.
        /// This maps only the item that's different in the Dto, and none of the other ones.
        /// To map to different entities, use a different class fot that.
        /// </summary>
        /// <param name="cdsDeclaration"></param>
        /// <returns></returns>
        private static CdsDeclarationHeliosDto CustomMapCdsDeclaration(ICdsDeclaration cdsDeclaration)
        {
            // A new mapper is created from the cached configuration on each call and maps into a
            // fresh DTO, so nothing from a previous declaration carries over.
            var heliosDeclaration = new CdsDeclarationHeliosDto();
            MapperConfig.CreateMapper().Map(cdsDeclaration, heliosDeclaration);           
            return heliosDeclaration;
        }


        private class CdsDocumentCertificateAuthorisationReferenceConverter : ITypeConverter<ICdsDocumentCertificateAuthorisationReference, CdsDocumentCertificateAuthorisationReferenceHeliosDto>
        {
            public CdsDocumentCertificateAuthorisationReferenceHeliosDto Convert(ICdsDocumentCertificateAuthorisationReference source, CdsDocumentCertificateAuthorisationReferenceHeliosDto destination, ResolutionContext context)
            {
                // Uses the destination instance AutoMapper supplies when there is one, otherwise
                // creates a new one.
                if (destination == null)
                {
                    destination = new CdsDocumentCertificateAuthorisationReferenceHeliosDto();
                }

                // Split the full type: the first char is the category, the rest is the type
                if (!string.IsNullOrEmpty(source.Type))
                {
                    // The first character becomes Category and the rest becomes Type. Example:
                    // "ABCD" gives Category "A" and Type "BCD". A one-character value sets only
                    // Category, and an empty value sets neither.
                    destination.Category = source.Type.Substring(0, 1);
                    if (source.Type.Length > 1)
                    {
                        destination.Type = source.Type.Substring(1);
                    }
                }

                // Remaining members are copied under different destination names, e.g. Status to
                // ExemptionCode and Quantity/Unit to WriteOffQuantity/WriteOffUnits.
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
        /// Tax line converter; it reuses a supplied destination in the same way as the document
        /// reference converter.
        /// </summary>
        internal class CdsTaxlineDtoConverter : ITypeConverter<ICdsTaxline, CdsTaxlineHeliosDto>
        {
            public CdsTaxlineHeliosDto Convert(ICdsTaxline source, CdsTaxlineHeliosDto destination, ResolutionContext context)
            {
                if (destination == null)
                {
                    destination = new CdsTaxlineHeliosDto();
                }
                destination.Type = source.Type;
                destination.MethodOfPayment = source.MethodOfPayment;
                // The measurement unit passes through GetSanitisedMeasurementUnit before becoming
                // SpecificTaxMeasure; the other members are copied with renames such as
                // TaxBaseAmount to AdValoremTaxBase.
                destination.SpecificTaxMeasure = GetSanitisedMeasurementUnit(source.MeasurementUnit);
                destination.SpecificTaxBase = source.TaxBaseQuantity;
                destination.AdValoremTaxCurrency = source.TaxBaseCurrency;
                destination.AdValoremTaxBase = source.TaxBaseAmount;
                destination.TaxPayable = source.TaxPayable;
                destination.Total = source.Total;
                destination.Order = source.Order;
                return destination;
            }

            private static string GetSanitisedMeasurementUnit(string measurementUnit)
            {
                // Null or empty input yields an empty string, never null, so SpecificTaxMeasure is
                // always non-null.
                if (string.IsNullOrEmpty(measurementUnit))
                {
                    return string.Empty;
                }
                // 4char Unit codes get a hash inserted after the third char
                if (measurementUnit.Trim().Length != 4)
                {
                    // Any other trimmed length is returned trimmed but otherwise unchanged.
                    // Example: " ABC " gives "ABC". A whitespace-only value trims to length 0 and
                    // comes back as an empty string.
                    return measurementUnit.Trim();
                }
                // Example: "ABCD" (or " ABCD " before trimming) becomes "ABC#D".
                return $"{measurementUnit.Trim().Substring(0, 3)}#{measurementUnit.Trim().Substring(3, measurementUnit.Trim().Length - 3)}";
            }
        }
    }
}
