/*
 * Turns an NCTS declaration domain object into a freshly built HeliosDeclaration payload.
 * MapDeclaration copies the header values first, trimming strings and reducing lookup objects to
 * their codes. It then passes the new payload to helpers for seals, transit offices, guarantees,
 * parties, safety and security, and items. The collection helpers share one pattern: a null or
 * empty source sets the target collection to null, and otherwise a new list is built with a
 * 1-based Order per element. The party helpers share ShouldMapParty, which fills in a party and
 * reports whether any field had content, so a party with nothing in it is dropped as null rather
 * than sent empty.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Mpe.Ncts.HeliosContracts;

#endregion

namespace CYRETIX.Sequoia.Mpe.Ncts.NctsDeclarationMapping
{
    /// <summary>
    /// Keeps no mutable state; the only shared value is the language constant, and each call writes
    /// into the object graph it builds.
    /// </summary>
    public static class NctsDeclarationToHeliosPayloadMapper
    {
        /// <summary>
        /// One language tag, stamped onto every language field of the payload, including seals,
        /// descriptions, places and party addresses.
        /// </summary>
        private const string LanguageCode = "EN";

        /// <summary>
        /// Dereferences from, from.NctsMovement and from.ProcedureType without null checks, so
        /// these must be set. Every other reference is reached through null-conditional access and
        /// maps to null when it is missing. Returns a new object on each call.
        /// </summary>
        public static HeliosDeclaration MapDeclaration(INctsDeclaration from)
        {
            // SimplifiedProcedure is true only when the procedure type's Id equals the fixed GUID
            // literal. Guid equality ignores the letter case of the literal, and the literal is
            // parsed again on every call.
            var declarationDto = new HeliosDeclaration
            {
                LocalReferenceNumber = from.NctsMovement.LocalReferenceNumber?.Trim(),
                DepartureLanguage = LanguageCode.Trim(),
                DocumentLanguage = LanguageCode.Trim(),
                SimplifiedProcedure = from.ProcedureType.Id.Equals(Guid.Parse("8EFE9EAB-9A7E-42FB-90FE-9F8E00AA690F")),
                ControlDateLimit = from.ControlDateLimit
            };

            // Lookups are reduced to their code strings, for example DeclarationType to Code and
            // the countries to IsoCode. A null lookup or a null code gives null.
            declarationDto.DeclarationType = from.DeclarationType?.Code?.Trim();
            declarationDto.DispatchCountry = from.DispatchCountry?.IsoCode?.Trim();
            declarationDto.DestinationCountry = from.DestinationCountry?.IsoCode?.Trim();
            declarationDto.Containerised = from.IsContainerised;
            declarationDto.TotalNumberOfPackages = from.TotalNumberOfPackages;

            declarationDto.DepartureTransportIdentity = from.DepartureTransportIdentity?.Trim();
            declarationDto.DepartureTransportIdentityLanguage = LanguageCode.Trim();
            declarationDto.DepartureTransportCountry = from.DepartureTransportCountry?.IsoCode?.Trim();

            declarationDto.BorderTransportId = from.BorderTransportIdentity?.Trim();
            declarationDto.BorderTransportCountry = from.BorderTransportCountry?.IsoCode?.Trim();
            // The three transport modes go through GetTransportMode, so a missing or non-numeric
            // lookup code becomes null instead of throwing.
            declarationDto.BorderTransportMode = GetTransportMode(from.BorderTransportMode);

            declarationDto.CrossingBorderTransportMode = GetTransportMode(from.CrossingBorderTransportMode);
            // The transport mode language and the specific circumstance indicator further down are
            // set to null explicitly, whatever HeliosDeclaration would default them to.
            declarationDto.CrossingBorderTransportModeLanguage = null;

            declarationDto.InlandTransportMode = GetTransportMode(from.InlandTransportMode);

            declarationDto.AuthorisedLocationOfGoodsCode = from.AuthorisedLocationOfGoodsCode?.Trim();
            declarationDto.AgreedLocationOfGoodsCode = from.AgreedLocationOfGoodsCode?.Trim();
            declarationDto.AgreedLocationOfGoods = from.AgreedLocationOfGoods?.Trim();
            declarationDto.AgreedLocationOfGoodsLanguage = LanguageCode.Trim();
            declarationDto.CustomsSubPlace = from.CustomsSubPlace?.Trim();

            // A null gross mass stays null; any other value is passed through Convert.ToDecimal.
            declarationDto.TotalGrossMass = from.TotalGrossMass == null ? (decimal?)null : Convert.ToDecimal(from.TotalGrossMass.Value);
            declarationDto.HolderIdentity = from.HolderIdentity?.Trim();

            declarationDto.RepresentativeName = from.RepresentativeName?.Trim();
            declarationDto.RepresentativeCapacity = from.RepresentativeCapacity?.Trim();
            declarationDto.RepresentativeCapacityLanguage = LanguageCode.Trim();

            declarationDto.DepartureOffice = from.DepartureCustomsOffice?.CustomsOfficeReference?.Trim();
            declarationDto.DestinationOffice = from.DestinationCustomsOffice?.CustomsOfficeReference?.Trim();
            declarationDto.DeclarationPlace = from.DeclarationPlace?.Trim();
            declarationDto.DeclarationPlaceLanguage = LanguageCode.Trim();
            declarationDto.SecurityIndicator = from.SecurityIndicator;
            declarationDto.SpecificCircumstanceIndicator = null;
            declarationDto.DeclarationDate = from.DeclarationDate;

            // Each helper below writes a different property of declarationDto (Seals,
            // TransitOffices, Guarantees, Consignor, Consignee, Principal, SafetyAndSecurity,
            // Items). Their relative order therefore does not change the result.
            MapDeclarationSeals(from.Seals, declarationDto);
            MapDeclarationTransitOffices(from.TransitOffices, declarationDto);
            MapDeclarationGuarantees(from.Guarantees, declarationDto);

            // On the fresh declarationDto these party properties are still null, so each helper
            // starts from a new HeliosParty.
            MapDeclarationConsignor(from.Consignor, declarationDto);
            MapDeclarationConsignee(from.Consignee, declarationDto);
            MapDeclarationPrincipal(from.Principal, declarationDto);

            MapDeclarationSafetyAndSecurity(from, declarationDto);

            MapDeclarationItems(from.Items, declarationDto);

            return declarationDto;
        }

        /// <summary>
        /// Parses the lookup code as an int and returns the name of the matching
        /// HeliosCtcTransportMode member. For example, Code " 3" parses to 3 because the default
        /// int parsing allows surrounding whitespace. A code that is null, empty or not an integer,
        /// such as "A1", yields null.
        /// </summary>
        private static string GetTransportMode(CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ITransportModeLookup transportModeLookup)
        {
            if (transportModeLookup == null || string.IsNullOrEmpty(transportModeLookup.Code))
            {
                return null;
            }

            if (!int.TryParse(transportModeLookup.Code, out int result))
            {
                return null;
            }

            // Enum.ToString gives the member name when the number is defined in the enum, and
            // otherwise the number's digits, so an unknown code such as 99 comes back as "99".
            return ((HeliosCtcTransportMode)result).ToString();
        }

        /// <summary>
        /// Builds one HeliosDeclarationItem per source item, in source order, and assigns the
        /// finished list. An empty or null source sets Items to null.
        /// </summary>
        private static void MapDeclarationItems(IList<INctsDeclarationItem> list, HeliosDeclaration declarationDto)
        {
            if (list == null || !list.Any())
            {
                declarationDto.Items = null;
                return;
            }

            if (declarationDto.Items == null)
            {
                declarationDto.Items = new List<HeliosDeclarationItem>();
            }

            var declarationItemsList = new List<HeliosDeclarationItem>();

            foreach (var declarationItem in list)
            {
                // ItemNumber is copied as given, not renumbered, unlike the Order values the
                // nested collections compute.
                var declarationItemDto = new HeliosDeclarationItem
                {
                    ItemNumber = declarationItem.ItemNumber
                };
                declarationItemDto.DeclarationType = declarationItem.DeclarationType?.Code?.Trim();
                declarationItemDto.DispatchCountry = declarationItem.DispatchCountry?.IsoCode?.Trim();
                declarationItemDto.DestinationCountry = declarationItem.DestinationCountry?.IsoCode?.Trim();
                declarationItemDto.CommodityCode = declarationItem.CommodityCode?.Trim();
                declarationItemDto.Description = declarationItem.GoodsDescription?.Trim();
                declarationItemDto.DescriptionLanguage = LanguageCode.Trim();
                // Gross and net mass keep null as null and convert any other value with
                // Convert.ToDecimal, matching the header's TotalGrossMass.
                declarationItemDto.GrossMass = declarationItem.GrossMass == null ? (decimal?)null : Convert.ToDecimal(declarationItem.GrossMass.Value);
                declarationItemDto.NetMass = declarationItem.NetMass == null ? (decimal?)null : Convert.ToDecimal(declarationItem.NetMass.Value);
                declarationItemDto.TransportChargesMop = declarationItem.MethodOfPayment?.Code?.Trim();
                declarationItemDto.CommercialReferenceNumber = declarationItem.CommercialReferenceNumber?.Trim();
                declarationItemDto.UnDangerousGoods = declarationItem.UnDangerousGoodsCode?.Trim();

                // The four item parties each pass through ShouldMapParty, so a party whose fields
                // are all null or empty ends up null on the item.
                MapDeclarationItemConsignee(declarationItem.Consignee, declarationItemDto);
                MapDeclarationItemConsignor(declarationItem.Consignor, declarationItemDto);
                MapDeclarationItemSecurityConsignee(declarationItem.SecurityConsignee, declarationItemDto);
                MapDeclarationItemSecurityConsignor(declarationItem.SecurityConsignor, declarationItemDto);

                // Each nested collection helper sets its property to null when the source list is
                // null or empty.
                MapDeclarationItemPackages(declarationItem.Packages, declarationItemDto);
                MapDeclarationItemContainers(declarationItem.Containers, declarationItemDto);
                MapDeclarationItemPreviousAdministrativeReferences(declarationItem.PreviousDocuments, declarationItemDto);
                MapDeclarationItemProducedDocuments(declarationItem.ProducedDocuments, declarationItemDto);
                MapDeclarationItemSpecialMentions(declarationItem.SpecialMentions, declarationItemDto);
                MapDeclarationItemSensitiveGoods(declarationItem.SensitiveGoods, declarationItemDto);

                declarationItemsList.Add(declarationItemDto);
            }

            // Assigns the list built in the loop, so the item list holds exactly the mapped items.
            declarationDto.Items = declarationItemsList;
        }

        /// <summary>
        /// Order restarts at 1 for each item, so three sensitive goods get 1, 2 and 3. Code is
        /// copied untrimmed and Quantity goes through Convert.ToDecimal.
        /// </summary>
        private static void MapDeclarationItemSensitiveGoods(IList<INctsSensitiveGoods> list,
            HeliosDeclarationItem item)
        {
            if (list == null || !list.Any())
            {
                item.SensitiveGoods = null;
                return;
            }

            var sensitiveGoodsList = new List<HeliosSensitiveGoods>();
            int currentOrder = 1;
            foreach (var sensitiveGoods in list)
            {
                var sensitiveGoodsDto = new HeliosSensitiveGoods
                {
                    Order = currentOrder++,
                    Code = sensitiveGoods.Code,
                    Quantity = Convert.ToDecimal(sensitiveGoods.Quantity)
                };
                sensitiveGoodsList.Add(sensitiveGoodsDto);
            }

            item.SensitiveGoods = sensitiveGoodsList;
        }

        /// <summary>
        /// Maps special mentions with a 1-based Order; the code, information text and export
        /// country are trimmed.
        /// </summary>
        private static void MapDeclarationItemSpecialMentions(IList<INctsDeclarationSpecialMention> list,
            HeliosDeclarationItem item)
        {
            if (list == null || !list.Any())
            {
                item.SpecialMentions = null;
                return;
            }

            var specialMentionsList = new List<HeliosSpecialMentions>();
            int currentOrder = 1;
            foreach (var specialMention in list)
            {
                var specialMentionDto = new HeliosSpecialMentions
                {
                    Order = currentOrder++,
                    AdditionalInformation = specialMention.AdditionalInformation?.Trim(),
                    AdditionalInformationLanguage = LanguageCode.Trim(),
                    Code = specialMention.SpecialMentionCode?.Trim(),
                    ExportFromCountryCode = specialMention.ExportFromCountry?.IsoCode?.Trim()
                };
                // IsExportFromEc becomes "1" only when the source flag is true. Both false and
                // null leave the property at whatever HeliosSpecialMentions initialises it to.
                if (specialMention.IsExportFromEc != null)
                {
                    if (specialMention.IsExportFromEc.Value)
                    {
                        specialMentionDto.IsExportFromEc = "1";
                    }
                }

                specialMentionsList.Add(specialMentionDto);
            }

            item.SpecialMentions = specialMentionsList;
        }

        /// <summary>
        /// Produced documents get a 1-based Order per item. Type comes from the document's Code
        /// lookup's own Code, and a missing lookup gives a null Type.
        /// </summary>
        private static void MapDeclarationItemProducedDocuments(IList<INctsDeclarationProducedDocument> list,
            HeliosDeclarationItem item)
        {
            if (list == null || !list.Any())
            {
                item.ProducedDocuments = null;
                return;
            }

            var producedDocumentList = new List<HeliosDocument>();
            int currentOrder = 1;
            foreach (var producedDocument in list)
            {
                var producedDocumentDto = new HeliosDocument
                {
                    Order = currentOrder++,
                    Reference = producedDocument.Reference?.Trim(),
                    ReferenceLanguage = LanguageCode.Trim(),
                    OtherInformation = producedDocument.OtherInformation?.Trim(),
                    OtherInformationLanguage = LanguageCode.Trim(),
                    Type = producedDocument.Code?.Code?.Trim()
                };

                producedDocumentList.Add(producedDocumentDto);
            }

            item.ProducedDocuments = producedDocumentList;
        }

        /// <summary>
        /// Previous documents use the same HeliosDocument shape as produced documents but take Type
        /// from the Type lookup. They are stored as PreviousAdministrativeReferences.
        /// </summary>
        private static void MapDeclarationItemPreviousAdministrativeReferences(
            IList<INctsDeclarationPreviousDocument> list,
            HeliosDeclarationItem item)
        {
            if (list == null || !list.Any())
            {
                item.PreviousAdministrativeReferences = null;
                return;
            }

            var previousDocumentList = new List<HeliosDocument>();
            int currentOrder = 1;
            foreach (var previousDocument in list)
            {
                var previousDocumentDto = new HeliosDocument
                {
                    Order = currentOrder++,
                    Reference = previousDocument.Reference?.Trim(),
                    ReferenceLanguage = LanguageCode.Trim(),
                    OtherInformation = previousDocument.OtherInformation?.Trim(),
                    OtherInformationLanguage = LanguageCode.Trim(),
                    Type = previousDocument.Type?.Code?.Trim()
                };

                previousDocumentList.Add(previousDocumentDto);
            }

            item.PreviousAdministrativeReferences = previousDocumentList;
        }

        /// <summary>
        /// Each container string gets its own Order. A null entry is still numbered and produces a
        /// container whose Number is null.
        /// </summary>
        private static void MapDeclarationItemContainers(IList<string> list,
            HeliosDeclarationItem item)
        {
            if (list == null || !list.Any())
            {
                item.Containers = null;
                return;
            }

            var containersList = new List<HeliosDeclarationContainer>();
            int currentOrder = 1;
            foreach (var container in list)
            {
                var containerDto = new HeliosDeclarationContainer
                {
                    Order = currentOrder++,
                    Number = container?.Trim()
                };

                containersList.Add(containerDto);
            }

            item.Containers = containersList;
        }

        /// <summary>
        /// Pieces is copied unchanged from NumberOfPackages. Kind is the package kind lookup's
        /// code, or null when the lookup is missing.
        /// </summary>
        private static void MapDeclarationItemPackages(IList<INctsDeclarationPackage> list,
            HeliosDeclarationItem item)
        {
            if (list == null || !list.Any())
            {
                item.Packages = null;
                return;
            }

            var packagesList = new List<HeliosDeclarationPackage>();
            int currentOrder = 1;

            foreach (var package in list)
            {
                var packageDto = new HeliosDeclarationPackage
                {
                    Order = currentOrder++,
                    Marks = package.Marks?.Trim(),
                    Kind = package.PackageKind?.Code?.Trim(),
                    Pieces = package.NumberOfPackages,
                    MarksLanguage = LanguageCode.Trim()
                };

                packagesList.Add(packageDto);
            }

            item.Packages = packagesList;
        }

        /// <summary>
        /// Reuses an existing SecurityConsignor or starts a new one and lets ShouldMapParty fill
        /// it. If no source field has content, the property is cleared to null. The other party
        /// helpers below follow the same steps for their own property.
        /// </summary>
        private static void MapDeclarationItemSecurityConsignor(INctsParty from, HeliosDeclarationItem item)
        {
            var resultParty = item.SecurityConsignor ?? new HeliosParty();
            if (!ShouldMapParty(from, resultParty))
            {
                item.SecurityConsignor = null;
                return;
            }

            item.SecurityConsignor = resultParty;
        }

        private static void MapDeclarationItemSecurityConsignee(INctsParty from, HeliosDeclarationItem item)
        {
            var resultParty = item.SecurityConsignee ?? new HeliosParty();
            if (!ShouldMapParty(from, resultParty))
            {
                item.SecurityConsignee = null;
                return;
            }

            item.SecurityConsignee = resultParty;
        }

        private static void MapDeclarationItemConsignor(INctsParty from, HeliosDeclarationItem item)
        {
            var resultParty = item.Consignor ?? new HeliosParty();
            if (!ShouldMapParty(from, resultParty))
            {
                item.Consignor = null;
                return;
            }

            item.Consignor = resultParty;
        }

        private static void MapDeclarationItemConsignee(INctsParty from, HeliosDeclarationItem item)
        {
            var resultParty = item.Consignee ?? new HeliosParty();
            if (!ShouldMapParty(from, resultParty))
            {
                item.Consignee = null;
                return;
            }

            item.Consignee = resultParty;
        }

        /// <summary>
        /// Writes the safety and security block from the declaration's own fields and its security
        /// parties. Called from MapDeclaration, from has already been dereferenced, so the block is
        /// always assigned, even when every field in it is null.
        /// </summary>
        private static void MapDeclarationSafetyAndSecurity(INctsDeclaration from, HeliosDeclaration declaration)
        {
            if (from == null)
            {
                declaration.SafetyAndSecurity = null;
                return;
            }

            // An existing block is updated in place. When the block is reused, its parties and
            // routing countries are replaced or nulled by the helpers below.
            var safetyAndSecurity = declaration.SafetyAndSecurity ?? new HeliosDeclarationSafetyAndSecurity();
            safetyAndSecurity.PlaceOfUnloading = from.PlaceOfUnloading?.Trim();
            safetyAndSecurity.PlaceOfUnloadingLanguage = LanguageCode.Trim();
            safetyAndSecurity.PlaceOfLoading = from.PlaceOfLoading?.Trim();
            safetyAndSecurity.TransportChargesMop = from.MethodOfPayment?.Code?.Trim();
            safetyAndSecurity.CommercialReferenceNumber = from.CommercialReferenceNumber?.Trim();
            safetyAndSecurity.ConveyanceReferenceNumber = from.ConveyanceReferenceNumber?.Trim();
            safetyAndSecurity.AuthorisedConsigneeTradersIdentityNumber = from.AuthorisedConsignee?.Trim();

            MapDeclarationSafetyAndSecurityConsignor(from.SecurityConsignor, safetyAndSecurity);
            MapDeclarationSafetyAndSecurityConsignee(from.SecurityConsignee, safetyAndSecurity);
            MapDeclarationSafetyAndSecurityCarrier(from.SecurityCarrier, safetyAndSecurity);

            // Projects the routing country lookups to their ISO codes. A null RoutingCountries
            // collection passes null, which the helper turns into a null list.
            MapDeclarationSafetyAndSecurityRoutingCountries(
                from.RoutingCountries?.Select(x => x.IsoCode).ToList(),
                safetyAndSecurity);

            declaration.SafetyAndSecurity = safetyAndSecurity;
        }

        /// <summary>
        /// Numbers routing countries from 1 in source order, keeping a null code as a null
        /// CountryCode. The list assigned at the end replaces any list that was already present.
        /// </summary>
        private static void MapDeclarationSafetyAndSecurityRoutingCountries(
            IList<string> list,
            HeliosDeclarationSafetyAndSecurity safetyAndSecurity)
        {
            if (list == null || !list.Any())
            {
                safetyAndSecurity.RoutingCountries = null;
                return;
            }

            if (safetyAndSecurity.RoutingCountries == null)
            {
                safetyAndSecurity.RoutingCountries = new List<HeliosDeclarationCountry>();
            }

            var routingCountriesList = new List<HeliosDeclarationCountry>();
            int currentOrder = 1;
            foreach (var routingCountry in list)
            {
                var routingCountryDto = new HeliosDeclarationCountry
                {
                    Order = currentOrder++,
                    CountryCode = routingCountry?.Trim()
                };

                routingCountriesList.Add(routingCountryDto);
            }

            safetyAndSecurity.RoutingCountries = routingCountriesList;
        }

        /// <summary>
        /// Carrier follows the shared party pattern: it is filled when any source field has content
        /// and cleared to null otherwise.
        /// </summary>
        private static void MapDeclarationSafetyAndSecurityCarrier(INctsParty from,
            HeliosDeclarationSafetyAndSecurity safetyAndSecurity)
        {
            var resultParty = safetyAndSecurity.Carrier ?? new HeliosParty();
            if (!ShouldMapParty(from, resultParty))
            {
                safetyAndSecurity.Carrier = null;
                return;
            }

            safetyAndSecurity.Carrier = resultParty;
        }

        private static void MapDeclarationSafetyAndSecurityConsignee(INctsParty from,
            HeliosDeclarationSafetyAndSecurity safetyAndSecurity)
        {
            var resultParty = safetyAndSecurity.Consignee ?? new HeliosParty();
            if (!ShouldMapParty(from, resultParty))
            {
                safetyAndSecurity.Consignee = null;
                return;
            }

            safetyAndSecurity.Consignee = resultParty;
        }

        private static void MapDeclarationSafetyAndSecurityConsignor(INctsParty from,
            HeliosDeclarationSafetyAndSecurity safetyAndSecurity)
        {
            var resultParty = safetyAndSecurity.Consignor ?? new HeliosParty();
            if (!ShouldMapParty(from, resultParty))
            {
                safetyAndSecurity.Consignor = null;
                return;
            }

            safetyAndSecurity.Consignor = resultParty;
        }

        /// <summary>
        /// The principal is set to null when the source is null or all of its fields are null or
        /// empty.
        /// </summary>
        private static void MapDeclarationPrincipal(INctsParty from, HeliosDeclaration declaration)
        {
            var resultParty = declaration.Principal ?? new HeliosParty();
            if (!ShouldMapParty(from, resultParty))
            {
                declaration.Principal = null;
                return;
            }

            declaration.Principal = resultParty;
        }

        private static void MapDeclarationConsignee(INctsParty from, HeliosDeclaration declaration)
        {
            var resultParty = declaration.Consignee ?? new HeliosParty();
            if (!ShouldMapParty(from, resultParty))
            {
                declaration.Consignee = null;
                return;
            }

            declaration.Consignee = resultParty;
        }

        private static void MapDeclarationConsignor(INctsParty from, HeliosDeclaration declaration)
        {
            var resultParty = declaration.Consignor ?? new HeliosParty();
            if (!ShouldMapParty(from, resultParty))
            {
                declaration.Consignor = null;
                return;
            }

            declaration.Consignor = resultParty;
        }

        /// <summary>
        /// Copies each non-empty field of from onto to, trimmed, and returns true if at least one
        /// field was copied. For example, a party with only City "Paris" gives true, City "Paris"
        /// and AddressLanguage "EN". A null from returns false without touching to. Fields that are
        /// empty in the source are not written, so a reused target keeps its earlier values for
        /// them.
        /// </summary>
        private static bool ShouldMapParty(INctsParty from, HeliosParty to)
        {
            var shouldMapParty = false;
            if (from == null)
            {
                return false;
            }

            if (!string.IsNullOrEmpty(from.Name))
            {
                shouldMapParty = true;
                to.Name = from.Name?.Trim();
            }

            if (!string.IsNullOrEmpty(from.Street))
            {
                shouldMapParty = true;
                to.Street = from.Street?.Trim();
            }

            if (!string.IsNullOrEmpty(from.PostCode))
            {
                shouldMapParty = true;
                to.PostCode = from.PostCode?.Trim();
            }

            if (!string.IsNullOrEmpty(from.City))
            {
                shouldMapParty = true;
                to.City = from.City?.Trim();
            }

            // The country counts only when both the lookup and its IsoCode are present; the
            // null-conditional check prevents a null reference on the lookup.
            if (!string.IsNullOrEmpty(from.Country?.IsoCode))
            {
                shouldMapParty = true;
                to.Country = from.Country.IsoCode?.Trim();
            }

            if (!string.IsNullOrEmpty(from.TraderIdentityNumber))
            {
                shouldMapParty = true;
                to.TradersIdentityNumber = from.TraderIdentityNumber?.Trim();
            }

            // AddressLanguage is set only when at least one field was copied, so an empty party
            // carries no language either.
            if (shouldMapParty)
            {
                to.AddressLanguage = LanguageCode.Trim();
            }

            return shouldMapParty;
        }

        /// <summary>
        /// Each source guarantee becomes one HeliosGuarantee with a 1-based Order. Each one holds
        /// exactly one HeliosGuaranteeDetail, which always has Order 1.
        /// </summary>
        private static void MapDeclarationGuarantees(IList<INctsDeclarationGuarantee> list,
            HeliosDeclaration declaration)
        {
            if (list == null || !list.Any())
            {
                declaration.Guarantees = null;
                return;
            }

            var guaranteeList = new List<HeliosGuarantee>();

            int currentOrder = 1;
            foreach (var guarantee in list)
            {
                var guaranteeDto = new HeliosGuarantee
                {
                    Order = currentOrder++,
                    GuaranteeType = guarantee.GuaranteeType?.NctsGuaranteeTypeCode?.Trim(),
                    Guarantees = new List<HeliosGuaranteeDetail>()
                };

                // Only an exactly empty AccessCode becomes null; any other value is trimmed, so "
                // " becomes an empty string rather than null. ValidForEc is the negation of
                // IsNotValidForEc.
                var guaranteeDetail = new HeliosGuaranteeDetail
                {
                    Order = 1,
                    AccessCode = guarantee.AccessCode == string.Empty ? null : guarantee.AccessCode?.Trim(),
                    ReferenceNumber = guarantee.ReferenceNumber?.Trim(),
                    OtherReference = guarantee.OtherReference?.Trim(),
                    ValidForEc = !guarantee.IsNotValidForEc
                };

                // Projects the non-EC validity limitation lookups to their ISO codes. A null
                // collection leads to null NonEcValidityCountries.
                MapDeclarationGuaranteeDetailCountries(
                    guarantee.ValidityLimitationNonEc?.Select(x => x.IsoCode).ToList(),
                    guaranteeDetail);

                guaranteeDto.Guarantees.Add(guaranteeDetail);
                guaranteeList.Add(guaranteeDto);
            }

            declaration.Guarantees = guaranteeList;
        }

        /// <summary>
        /// Numbers the countries from 1 in list order and keeps a null code as a null CountryCode.
        /// </summary>
        private static void MapDeclarationGuaranteeDetailCountries(List<string> list,
            HeliosGuaranteeDetail guaranteeDetail)
        {
            if (list == null || !list.Any())
            {
                guaranteeDetail.NonEcValidityCountries = null;
                return;
            }

            var nonEcCountriesList = new List<HeliosDeclarationCountry>();
            int currentOrder = 1; // start from 1
            foreach (var country in list)
            {
                var countryDto = new HeliosDeclarationCountry
                {
                    Order = currentOrder++,
                    CountryCode = country?.Trim()
                };

                nonEcCountriesList.Add(countryDto);
            }

            guaranteeDetail.NonEcValidityCountries = nonEcCountriesList;
        }

        /// <summary>
        /// Unlike the other collections, Order is copied from the source transit office instead of
        /// being counted, so gaps or duplicates in the source carry through. Reference is taken
        /// from the office's DestinationCustomsOffice value.
        /// </summary>
        private static void MapDeclarationTransitOffices(IList<INctsTransitOffice> list,
            HeliosDeclaration declaration)
        {
            if (list == null || !list.Any())
            {
                declaration.TransitOffices = null;
                return;
            }

            var transitOfficeList = new List<HeliosDeclarationTransitOffice>();

            foreach (var transitOffice in list)
            {
                var transitOfficeDto = new HeliosDeclarationTransitOffice
                {
                    Order = transitOffice.Order,
                    Arrival = transitOffice.ArrivalTime,
                    Reference = transitOffice.DestinationCustomsOffice?.Trim()
                };

                transitOfficeList.Add(transitOfficeDto);
            }

            declaration.TransitOffices = transitOfficeList;
        }

        /// <summary>
        /// Seals get a 1-based Order in source order, each with the fixed language. A null seal
        /// string is kept as a seal whose Number is null.
        /// </summary>
        private static void MapDeclarationSeals(IList<string> list, HeliosDeclaration declaration)
        {
            if (list == null || !list.Any())
            {
                declaration.Seals = null;
                return;
            }

            var loadingList = new List<HeliosDeclarationSeal>();

            int currentOrder = 1;
            foreach (var seal in list)
            {
                var loadingDto = new HeliosDeclarationSeal
                {
                    Order = currentOrder++,
                    Number = seal?.Trim(),
                    Language = LanguageCode.Trim()
                };

                loadingList.Add(loadingDto);
            }

            declaration.Seals = loadingList;
        }
    }
}
