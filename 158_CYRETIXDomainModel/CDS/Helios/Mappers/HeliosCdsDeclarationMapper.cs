/*
 * Converts a CDS declaration into a HeliosCdsDeclaration in two passes. First, an AutoMapper
 * configuration, built on first use and cached in a static field, copies and renames most
 * properties and the nested item, party, taxline and reference data. Then a fixed chain of
 * hand-written steps fills in what the profile ignores or cannot express. Those steps share the
 * target's OtherAdditionsAndDeductions list: the source's own entries are copied first, and each
 * value-build-up charge that is present is appended with an Order one above the current maximum.
 * Nested converters split combined code strings and reformat four-character measurement units.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using AutoMapper;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers
{
    /// <summary>
    /// Static holder with no instance state; the only shared state is the cached
    /// MapperConfiguration, and MapCdsDeclaration is the single public entry point.
    /// </summary>
    public static class HeliosCdsDeclarationMapper
    {
        /// <summary>
        ///     Get Mapper Configuration
        /// </summary>
        private static MapperConfiguration m_MapperConfiguration;

        /// <summary>
        /// Builds the configuration on the first read and returns the same instance afterwards, so
        /// map compilation happens once per process rather than once per declaration.
        /// </summary>
        private static MapperConfiguration MapperConfig
        {
            get
            {
                if (m_MapperConfiguration == null)
                {
                    m_MapperConfiguration = new MapperConfiguration(cfg =>
                    {
                        // Declaration-level map. Properties whose names differ are mapped
                        // explicitly, and same-named ones are matched by AutoMapper convention.
                        // DeliveryTerms and GoodsLocation are ignored because MapDeliveryTerms and
                        // MapGoodsLocation assign them after this map runs. Items come from
                        // DeclarationItems through the item map below.
                        cfg.CreateMap<ICdsDeclaration, HeliosCdsDeclaration>()
                            .ForMember(dest => dest.AcceptanceDateUtc, opt => opt.MapFrom(src => src.AcceptanceDate))
                            .ForMember(dest => dest.TotalGrossMass, opt => opt.MapFrom(src => src.GrossMass))
                            .ForMember(dest => dest.DeliveryTerms, opt => opt.Ignore())
                            .ForMember(dest => dest.GoodsLocation, opt => opt.Ignore())
                            .ForMember(dest => dest.Items, opt => opt.MapFrom(src => src.DeclarationItems))
                            .ForMember(dest => dest.SpecificCircumstanceIndicator,
                                opt => opt.MapFrom(src => src.SpecificCircumstanceType))
                            .ForMember(dest => dest.CustomsOfficeOfExit, opt => opt.MapFrom(src => src.OfficeOfExit))
                            .ForMember(dest => dest.AdditionalInformation,
                                opt => opt.MapFrom(src => src.AdditionalInformation))
                            .ForMember(dest => dest.EntryDate, opt => opt.MapFrom(src => src.EntryDate));
                        // Item-level map. Its renames are ItemPriceCurrency to ItemCurrency,
                        // CountryPreferentialOrigin to PreferentialCountryOfOrigin and CusCode to
                        // CustomsUnionAndStatisticsNumber. Collections whose element types have
                        // maps registered in this configuration are converted element by element
                        // through those maps.
                        cfg.CreateMap<ICdsDeclarationItem, HeliosCdsDeclarationItem>()
                            .ForMember(dest => dest.ItemCurrency, opt => opt.MapFrom(src => src.ItemPriceCurrency))
                            .ForMember(dest => dest.CommodityAdditionalCodes,
                                opt => opt.MapFrom(x => x.CommodityAdditionalCodes))
                            .ForMember(dest => dest.AdditionalProcedureCodes,
                                opt => opt.MapFrom(x => x.AdditionalProcedureCodes))
                            .ForMember(dest => dest.PreviousDocuments,
                                opt => opt.MapFrom(x => x.PreviousDocuments))
                            .ForMember(dest => dest.Containers, opt => opt.MapFrom(x => x.Containers))
                            .ForMember(dest => dest.Packages, opt => opt.MapFrom(x => x.Packages))
                            .ForMember(dest => dest.SupplyChainActors,
                                opt => opt.MapFrom(x => x.SupplyChainActors))
                            .ForMember(dest => dest.FiscalReferences,
                                opt => opt.MapFrom(x => x.FiscalReferences))
                            .ForMember(dest => dest.AdditionsAndDeductions,
                                opt => opt.MapFrom(x => x.AdditionsAndDeductions))
                            .ForMember(dest => dest.AdditionalInformation,
                                opt => opt.MapFrom(x => x.AdditionalInformation))
                            .ForMember(dest => dest.DocumentCertificateAuthorisationReferences,
                                opt => opt.MapFrom(x => x.DocumentCertificateAuthorisationReferences))
                            .ForMember(dest => dest.PreferentialCountryOfOrigin,
                                opt => opt.MapFrom(x => x.CountryPreferentialOrigin))
                            .ForMember(dest => dest.CustomsUnionAndStatisticsNumber,
                                opt => opt.MapFrom(x => x.CusCode));
                        // References, taxlines and parties bypass member-by-member mapping and go
                        // entirely through the nested converters, so any new destination property
                        // must be set in the converter or it stays at its default.
                        cfg.CreateMap<ICdsDocumentCertificateAuthorisationReference,
                            HeliosCdsDocumentCertificateAuthorisationReference>()
                            .ConvertUsing<CdsDocumentCertificateAuthorisationReferenceConverter>();
                        cfg.CreateMap<ICdsTaxline, HeliosCdsTaxline>()
                            .ConvertUsing<CdsTaxlineDtoConverter>();
                        cfg.CreateMap<ICdsDeclarationParty, HeliosCdsDeclarationParty>()
                            .ConvertUsing<CdsDeclarationPartyConverter>();
                    });
                }

                return m_MapperConfiguration;
            }
        }

        /// <summary>
        ///     Maps the cds declaration.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <returns></returns>
        public static HeliosCdsDeclaration MapCdsDeclaration(ICdsDeclaration declaration)
        {
            // AutoMapper must run before the custom steps: they overwrite the ignored
            // DeliveryTerms and GoodsLocation and append to the list that mapping may already have
            // populated, so swapping the two calls would lose the custom values.
            var results = CustomMapCdsDeclaration(declaration);
            DeclarationCustomMapping(declaration, results);
            return results;
        }

        /// <summary>
        ///     Declarations the custom mapping.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void DeclarationCustomMapping(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            // Guarantees a list exists before the append steps run; each of them calls Add and Max
            // on it without a null check.
            if (target.OtherAdditionsAndDeductions == null)
                target.OtherAdditionsAndDeductions = new List<HeliosCdsAdditionsDeductions>();
            // The call order fixes the numbering. The source's own entries are copied first with
            // their original Order values, then the charges follow in this order: air transport,
            // handling, allowable discount amount and percentage, insurance, other charges and
            // VAT. Each charge is numbered after whatever is already present. For example, copied
            // entries with Order 1 and 2 followed by handling and insurance give them 3 and 4.
            MapOtherDeductions(source, target);
            MapAirTransportCosts(source, target);
            MapHandlingCharges(source, target);
            MapAllowableDiscount(source, target);
            MapInsuranceCosts(source, target);
            MapOtherChargesCosts(source, target);
            MapVatAdjustmentCosts(source, target);
            // Runs after the deduction steps but is independent of them; it only reads
            // WarehouseIdentity and writes the two warehouse fields.
            MapWarehouse(source, target);
            MapAirportOfloading(source, target);
            MapDeliveryTerms(source, target);
            MapGoodsLocation(source, target);
        }

        /// <summary>
        ///     Maps the goods location.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void MapGoodsLocation(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            // Always assigns a new location object, even when every source field is null, unlike
            // MapDeliveryTerms, which leaves the target untouched when it has no data. The source
            // qualifier goes into the property named Quantifier.
            target.GoodsLocation = new HeliosCdsGoodsLocation
            {
                CountryCode = source.GoodsLocationCountry,
                Type = source.GoodsLocationType,
                Quantifier = source.GoodsLocationQualifier,
                Name = source.GoodsLocationDetail
            };
        }

        /// <summary>
        ///     Maps the delivery terms.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void MapDeliveryTerms(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            // Tracks whether any of the three strings is non-empty. Only then is the new object
            // assigned, so a declaration with no delivery data keeps whatever DeliveryTerms the
            // freshly constructed target already had.
            var containsData = false;
            var deliveryTerms = new HeliosCdsDeliveryTerms();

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
                target.DeliveryTerms = deliveryTerms;
        }

        /// <summary>
        ///     Maps the airport ofloading.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void MapAirportOfloading(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            // The null-conditional yields null when ValueBuildUp is missing, so AirportOfLoading
            // is explicitly cleared in that case rather than left as mapped.
            var airportOfOLoading = source.ValueBuildUp?.AirportOfLoading;
            target.AirportOfLoading = airportOfOLoading;
        }

        /// <summary>
        ///     Maps the warehouse.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void MapWarehouse(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            // A usable identity needs at least two characters, a one-character type and a
            // non-empty remainder. Null, empty or single-character input clears WarehouseIdentity
            // and leaves WarehouseType as it was.
            if (string.IsNullOrEmpty(source.WarehouseIdentity) || source.WarehouseIdentity.Length < 2)
            {
                target.WarehouseIdentity = null;
            }
            else
            {
                // Splits the first character off as the type. For example, "AB1234" gives type "A"
                // and identity "B1234".
                target.WarehouseType = source.WarehouseIdentity.Substring(0, 1);
                target.WarehouseIdentity = source.WarehouseIdentity.Substring(1);
            }
        }

        /// <summary>
        ///     Maps the other deductions.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void MapOtherDeductions(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            // Copies nothing when there is no value build-up or no list, leaving only the charge
            // entries appended later.
            if (source.ValueBuildUp?.OtherAdditionsAndDeductions == null) return;
            // The Order values are copied unchanged, so gaps or repeats in the source survive.
            // OrderBy is stable, so entries with equal Order keep their source sequence.
            foreach (var deduction in source.ValueBuildUp.OtherAdditionsAndDeductions.OrderBy(x => x.Order))
            {
                target.OtherAdditionsAndDeductions.Add(new HeliosCdsAdditionsDeductions
                {
                    Code = deduction.Code,
                    Currency = deduction.Currency,
                    Amount = deduction.Amount,
                    Order = deduction.Order
                });
            }
        }

        /// <summary>
        ///     Maps the vat adjustment costs.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void MapVatAdjustmentCosts(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            // Each charge entry is added only when its code is non-empty. Amount and currency are
            // taken as they are, even if null.
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.VatAdjustmentCode))
            {
                // Next order equals the current maximum plus one. DefaultIfEmpty supplies the
                // type's default when the list is empty, so with a numeric Order the first entry
                // gets 1; with existing orders 1, 2 and 5 the new entry gets 6.
                var order =
                    target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() +
                    1;
                target.OtherAdditionsAndDeductions.Add(new HeliosCdsAdditionsDeductions
                {
                    Code = source.ValueBuildUp.VatAdjustmentCode,
                    Currency = source.ValueBuildUp.VatAdjustmentCurrency,
                    Amount = source.ValueBuildUp.VatAdjustment,
                    Order = order
                });
            }
        }

        /// <summary>
        ///     Maps the other charges costs.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void MapOtherChargesCosts(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.OtherChargesCode))
            {
                // Same next-order rule as the other charges. Because it runs after insurance, an
                // insurance entry already present pushes this one number higher.
                var order =
                    target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() +
                    1;
                target.OtherAdditionsAndDeductions.Add(new HeliosCdsAdditionsDeductions
                {
                    Code = source.ValueBuildUp.OtherChargesCode,
                    Currency = source.ValueBuildUp.OtherChargesCurrency,
                    Amount = source.ValueBuildUp.OtherCharges,
                    Order = order
                });
            }
        }

        /// <summary>
        ///     Maps the insurance costs.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void MapInsuranceCosts(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.InsuranceCode))
            {
                // Insurance is numbered after any air transport, handling and discount entries
                // added earlier in the chain.
                var order =
                    target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() +
                    1;
                target.OtherAdditionsAndDeductions.Add(new HeliosCdsAdditionsDeductions
                {
                    Code = source.ValueBuildUp.InsuranceCode,
                    Currency = source.ValueBuildUp.InsuranceCurrency,
                    Amount = source.ValueBuildUp.Insurance,
                    Order = order
                });
            }
        }

        /// <summary>
        ///     Maps the allowable discount.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void MapAllowableDiscount(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            // The amount-based and percentage-based discounts are checked separately, so both can
            // be added. In that case the percentage entry takes the number after the amount entry.
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.AllowableDiscountAmountCode))
            {
                var order =
                    target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() +
                    1;
                target.OtherAdditionsAndDeductions.Add(new HeliosCdsAdditionsDeductions
                {
                    Code = source.ValueBuildUp.AllowableDiscountAmountCode,
                    Currency = source.ValueBuildUp.AllowableDiscountCurrency,
                    Amount = source.ValueBuildUp.AllowableDiscountAmount,
                    Order = order
                });
            }

            if (!string.IsNullOrEmpty(source.ValueBuildUp?.AllowableDiscountPercentageCode))
            {
                // Recomputed rather than reused from the amount branch, because that branch may
                // already have added an entry that raised the maximum.
                var order =
                    target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() +
                    1;
                // The percentage entry carries no currency; its Amount field holds the percentage
                // value.
                target.OtherAdditionsAndDeductions.Add(new HeliosCdsAdditionsDeductions
                {
                    Code = source.ValueBuildUp.AllowableDiscountPercentageCode,
                    Currency = null,
                    Amount = source.ValueBuildUp.AllowableDiscountPercentage,
                    Order = order
                });
            }
        }

        /// <summary>
        ///     Maps the handling charges.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void MapHandlingCharges(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.HandlingChargesCode))
            {
                // Handling charges come second in the chain, directly after air transport, so they
                // get the next number after the copied entries and any air transport entry.
                var order =
                    target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() +
                    1;
                target.OtherAdditionsAndDeductions.Add(new HeliosCdsAdditionsDeductions
                {
                    Code = source.ValueBuildUp.HandlingChargesCode,
                    Currency = source.ValueBuildUp.HandlingChargesCurrency,
                    Amount = source.ValueBuildUp.HandlingCharges,
                    Order = order
                });
            }
        }

        /// <summary>
        ///     Maps the air transport costs.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="target">The target.</param>
        private static void MapAirTransportCosts(ICdsDeclaration source, HeliosCdsDeclaration target)
        {
            if (!string.IsNullOrEmpty(source.ValueBuildUp?.AirTransportCostsCode))
            {
                // Air transport is the first charge appended, so its order is one above the
                // highest copied source entry, or the first number when none were copied.
                var order =
                    target.OtherAdditionsAndDeductions.Select(x => x.Order).DefaultIfEmpty().Max() + 1;
                target.OtherAdditionsAndDeductions.Add(new HeliosCdsAdditionsDeductions
                {
                    Code = source.ValueBuildUp.AirTransportCostsCode,
                    Amount = source.ValueBuildUp.AirTransportCosts,
                    Currency = source.ValueBuildUp.AirTransportCostsCurrency,
                    Order = order
                });
            }
        }

        /// <summary>
        ///     Customs the set of CDS declaration.
        /// </summary>
        /// <param name="cdsDeclaration">The CDS declaration.</param>
        /// <returns><see cref="HeliosCdsDeclaration"/></returns>
        private static HeliosCdsDeclaration CustomMapCdsDeclaration(ICdsDeclaration cdsDeclaration)
        {
            // Maps into a newly constructed instance rather than letting AutoMapper create one, so
            // any defaults set by the HeliosCdsDeclaration constructor apply to members the map
            // does not touch.
            var heliosCdsDeclaration = new HeliosCdsDeclaration();
            // A new mapper is created from the cached configuration on every call; only the
            // configuration is shared between calls.
            var mapper = MapperConfig.CreateMapper();
            mapper.Map(cdsDeclaration, heliosCdsDeclaration);

            return heliosCdsDeclaration;
        }

        /// <summary>
        ///     Class CdsDeclarationPartyConverter.
        /// </summary>
        /// <seealso
        ///     cref="AutoMapper.ITypeConverter{CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDeclarationParty, CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration.HeliosCdsDeclarationParty}" />
        private class CdsDeclarationPartyConverter : ITypeConverter<ICdsDeclarationParty, HeliosCdsDeclarationParty>
        {
            /// <summary>
            ///     Performs conversion from source to destination type
            /// </summary>
            /// <param name="source">Source object</param>
            /// <param name="destination">Destination object, may be null</param>
            /// <param name="context">Resolution context</param>
            /// <returns>Destination object</returns>
            public HeliosCdsDeclarationParty Convert(ICdsDeclarationParty source, HeliosCdsDeclarationParty destination,
                ResolutionContext context)
            {
                // A null party maps to null rather than an empty party, so absent parties stay
                // absent in the output.
                if (source == null)
                    return null;
                // Reuses an existing destination when AutoMapper supplies one and only overwrites
                // the six listed fields; any other properties on it are kept.
                if (destination == null)
                    destination = new HeliosCdsDeclarationParty();
                destination.IdentificationNumber = source.IdentificationNumber;
                destination.Name = source.Name;
                destination.Street = source.Street;
                destination.City = source.City;
                destination.PostCode = source.PostCode;
                destination.Country = source.Country;
                return destination;
            }
        }

        /// <summary>
        ///     Class CdsDocumentCertificateAuthorisationReferenceConverter.
        /// </summary>
        /// <seealso
        ///     cref="AutoMapper.ITypeConverter{CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsDocumentCertificateAuthorisationReference, CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration.HeliosCdsDocumentCertificateAuthorisationReference}" />
        private class CdsDocumentCertificateAuthorisationReferenceConverter
            : ITypeConverter<ICdsDocumentCertificateAuthorisationReference, HeliosCdsDocumentCertificateAuthorisationReference>
        {
            /// <summary>
            ///     Performs conversion from source to destination type
            /// </summary>
            /// <param name="source">Source object</param>
            /// <param name="destination">Destination object, may be null</param>
            /// <param name="context">Resolution context</param>
            /// <returns>Destination object</returns>
            public HeliosCdsDocumentCertificateAuthorisationReference Convert(
                ICdsDocumentCertificateAuthorisationReference source,
                HeliosCdsDocumentCertificateAuthorisationReference destination, ResolutionContext context)
            {
                // Unlike the party converter, there is no null-source branch here; the source is
                // read directly.
                if (destination == null)
                    destination = new HeliosCdsDocumentCertificateAuthorisationReference();
                // The first character of the combined type string becomes the Category and the
                // rest becomes the Type. For example, "N935" gives Category "N" and Type "935"; a
                // single character sets only Category, and null or empty sets neither.
                if (!string.IsNullOrEmpty(source.Type))
                {
                    destination.Category = source.Type.Substring(0, 1);
                    if (source.Type.Length > 1)
                        destination.Type = source.Type.Substring(1);
                }

                // Several names change here: Status becomes ExemptionCode, and Quantity and Unit
                // become WriteOffQuantity and WriteOffUnits. Order is carried over unchanged.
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
        ///     Cds Taxline Dto Converter
        /// </summary>
        /// <seealso
        ///     cref="AutoMapper.ITypeConverter{CYRETIX.Sequoia.Common.Domain.Entities.Cds.ICdsTaxline, CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration.HeliosCdsTaxline}" />
        internal class CdsTaxlineDtoConverter :
            ITypeConverter<ICdsTaxline, HeliosCdsTaxline>
        {
            /// <summary>
            ///     Performs conversion from source to destination type.
            /// </summary>
            /// <param name="source">Source object</param>
            /// <param name="destination">Destination object, may be null</param>
            /// <param name="context">Resolution context</param>
            /// <returns>Destination object</returns>
            public HeliosCdsTaxline Convert(ICdsTaxline source, HeliosCdsTaxline destination, ResolutionContext context)
            {
                // Creates a destination only when AutoMapper did not pass one in; an existing one
                // has these nine fields overwritten.
                if (destination == null)
                    destination = new HeliosCdsTaxline();
                destination.Type = source.Type;
                destination.MethodOfPayment = source.MethodOfPayment;
                // The unit is reformatted before being stored, and a null or empty unit becomes an
                // empty string rather than null.
                destination.SpecificTaxMeasure = GetSanitisedMeasurementUnit(source.MeasurementUnit);
                // Quantity feeds the specific base and the currency and amount feed the ad valorem
                // base; the two bases come from separate source fields.
                destination.SpecificTaxBase = source.TaxBaseQuantity;
                destination.AdValoremTaxCurrency = source.TaxBaseCurrency;
                destination.AdValoremTaxBase = source.TaxBaseAmount;
                destination.TaxPayable = source.TaxPayable;
                destination.Total = source.Total;
                destination.Order = source.Order;
                return destination;
            }

            /// <summary>
            ///     Gets the sanitised measurement unit.
            /// </summary>
            /// <param name="measurementUnit">The measurement unit.</param>
            /// <returns>System.String.</returns>
            private static string GetSanitisedMeasurementUnit(string measurementUnit)
            {
                // Returns an empty string rather than null, so SpecificTaxMeasure is never null
                // after conversion.
                if (string.IsNullOrEmpty(measurementUnit))
                    return string.Empty;

                // Only trimmed values exactly four characters long are reformatted. Any other
                // length is returned trimmed, so "KGM" or " KGM " both give "KGM".
                if (measurementUnit.Trim().Length != 4)
                    return measurementUnit.Trim();

                // Inserts "#" after the third character. For example, "KGMG" becomes "KGM#G":
                // Substring(0, 3) is "KGM" and Substring(3, 1) is "G". The length argument always
                // evaluates to 1 here.
                return measurementUnit.Trim().Substring(0, 3) + "#" +
                       measurementUnit.Trim().Substring(3, measurementUnit.Trim().Length - 3);
            }
        }
    }
}
