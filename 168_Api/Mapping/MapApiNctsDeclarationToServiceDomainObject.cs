/*
 * Converts an API-side NCTS declaration into a service-domain declaration entity created through
 * the domain entities provider, copying plain values and resolving codes into lookup entities
 * through filter strings sent to the lookup service. MapToServiceDomainObject is the single public
 * entry; it fills parties, lookups, transit offices, guarantees and items, then builds the
 * movement from values already set on the new declaration, so that step has to stay after the
 * fields it reads. Code values are quote-escaped before going into filters, while enum-based
 * lookups insert the enum name directly. Missing optional data usually maps to null or an empty
 * list, but an unknown transit customs office stops the whole mapping with an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Reflection;

namespace CYRETIX.Sequoia.Api.Mapping
{
    /// <summary>
    /// Holds no per-declaration state besides the two injected services, so one instance can map
    /// any number of declarations; each call builds fresh entities.
    /// </summary>
    internal class MapApiNctsDeclarationToServiceDomainObject
    {
        /// <summary>
        /// Both services are also handed to the item mapper created during mapping, so items
        /// resolve lookups against the same source as the header.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Arguments are stored without null checks; a null service only fails later, when mapping
        /// first uses it.
        /// </summary>
        public MapApiNctsDeclarationToServiceDomainObject(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Expects a non-null input, since its fields are dereferenced directly; returns a new
        /// entity on every call.
        /// </summary>
        public INctsDeclaration MapToServiceDomainObject(nctsDeclaration apiNctsDeclaration)
        {
            var serviceDomainNctsDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsDeclaration>();

            #region Map Properties

            // Each party is tagged with its own NctsPartyType so the domain party records which
            // role it plays; a missing API party leaves the property null.
            serviceDomainNctsDeclaration.Consignor = GetNctsParty(apiNctsDeclaration.consignor, NctsPartyType.Consignor);
            serviceDomainNctsDeclaration.Consignee = GetNctsParty(apiNctsDeclaration.consignee, NctsPartyType.Consignee);
            serviceDomainNctsDeclaration.Principal = GetNctsParty(apiNctsDeclaration.principal, NctsPartyType.Principal);

            // The Specified flag says whether the optional value was supplied; when it is false
            // the entity keeps whatever default the provider gave it instead of taking the API's
            // default value.
            if (apiNctsDeclaration.controlDateLimitSpecified)
            {
                serviceDomainNctsDeclaration.ControlDateLimit = apiNctsDeclaration.controlDateLimit;
            }

            // Countries, transport modes and customs offices are looked up from their codes; an
            // absent or empty code yields null without a lookup call.
            serviceDomainNctsDeclaration.BorderTransportCountry = GetCountryLookup(apiNctsDeclaration.borderTransportCountry);
            serviceDomainNctsDeclaration.BorderTransportMode = GeTransportModeLookup(apiNctsDeclaration.borderTransportMode);

            serviceDomainNctsDeclaration.DepartureCustomsOffice = GetEuCustomsOfficeLookup(apiNctsDeclaration.departureCustomsOffice);
            serviceDomainNctsDeclaration.DepartureTransportCountry = GetCountryLookup(apiNctsDeclaration.departureTransportCountry);
            serviceDomainNctsDeclaration.DestinationCountry = GetCountryLookup(apiNctsDeclaration.destinationCountry);
            serviceDomainNctsDeclaration.DestinationCustomsOffice = GetEuCustomsOfficeLookup(apiNctsDeclaration.destinationCustomsOffice);

            serviceDomainNctsDeclaration.DispatchCountry = GetCountryLookup(apiNctsDeclaration.dispatchCountry);
            serviceDomainNctsDeclaration.InlandTransportMode = GeTransportModeLookup(apiNctsDeclaration.inlandTransportMode);
            // Procedure type is matched by its Description column against the enum member name,
            // not by a code.
            serviceDomainNctsDeclaration.ProcedureType = GetNctsProcedureTypeLookup(apiNctsDeclaration.procedureType);

            serviceDomainNctsDeclaration.AgreedLocationOfGoodsCode = apiNctsDeclaration.agreedLocationOfGoodsCode;
            serviceDomainNctsDeclaration.AgreedLocationOfGoods = apiNctsDeclaration.agreedLocationOfGoods;
            serviceDomainNctsDeclaration.AuthorisationIdentity = apiNctsDeclaration.authorisationIdentity;
            serviceDomainNctsDeclaration.AuthorisedLocationOfGoodsCode = apiNctsDeclaration.authorisedLocationOfGoodsCode;
            serviceDomainNctsDeclaration.BorderTransportIdentity = apiNctsDeclaration.borderTransportIdentity;

            serviceDomainNctsDeclaration.CustomsSubPlace = apiNctsDeclaration.customsSubPlace;
            serviceDomainNctsDeclaration.SenderId = apiNctsDeclaration.senderId;

            // Null or empty text leaves the package count unset; any other text goes through
            // int.Parse, so "12" gives 12 while "12 boxes" or a value beyond the int range throws.
            if (!string.IsNullOrEmpty(apiNctsDeclaration.totalPackages))
            {
                serviceDomainNctsDeclaration.TotalNumberOfPackages = int.Parse(apiNctsDeclaration.totalPackages);
            }

            if (apiNctsDeclaration.declarationDateSpecified)
            {
                serviceDomainNctsDeclaration.DeclarationDate = apiNctsDeclaration.declarationDate;
            }

            serviceDomainNctsDeclaration.DeclarationPlace = apiNctsDeclaration.declarationPlace;
            serviceDomainNctsDeclaration.DepartureTransportIdentity = apiNctsDeclaration.departureTransportIdentity;

            // The chained assignment writes the normalised value back to the API object too, so an
            // empty holder identity becomes null on both the input and the result.
            serviceDomainNctsDeclaration.HolderIdentity = apiNctsDeclaration.holderIdentity = string.IsNullOrEmpty(apiNctsDeclaration.holderIdentity) ? null : apiNctsDeclaration.holderIdentity;

            if (apiNctsDeclaration.isContainerisedSpecified)
            {
                serviceDomainNctsDeclaration.IsContainerised = apiNctsDeclaration.isContainerised;
            }

            serviceDomainNctsDeclaration.RepresentativeCapacity = apiNctsDeclaration.representitiveCapacity;
            serviceDomainNctsDeclaration.RepresentativeName = apiNctsDeclaration.representitiveName;
            // A gross mass of exactly zero becomes null; longer values can be cut, not rounded, at
            // three decimals of their invariant-culture text, e.g. 12.34567 gives "12.345" and so
            // 12.345.
            serviceDomainNctsDeclaration.TotalGrossMass = MappingHelperMethods.TruncateDoubleToThreeDecimalPlaces(apiNctsDeclaration.totalGrossMass);
            // The cast is a reference conversion, so the declaration holds the API's own seals
            // list; a null list stays null, and external references below behave the same way.
            serviceDomainNctsDeclaration.Seals = (IList<string>)apiNctsDeclaration.seals;
            // Transit offices map to an empty list, not null, when the API sends none.
            serviceDomainNctsDeclaration.TransitOffices = GetNctsTransitOffices(apiNctsDeclaration.transitOffices);

            serviceDomainNctsDeclaration.Guarantees = GetDeclarationGuarantees(apiNctsDeclaration.guarantees);
            // Items are mapped by a separate item mapper built per call with the same provider and
            // lookup service.
            serviceDomainNctsDeclaration.Items = new MapApiNctsDeclarationItemToServiceDomainObject(m_DomainEntitiesProvider, m_LookupService).GetDeclarationItems(apiNctsDeclaration.items);
            // Declaration type is resolved by using the enum member name as the Code value.
            serviceDomainNctsDeclaration.DeclarationType = GetDeclarationType(apiNctsDeclaration.declarationType);

            // Must run after the parties, countries, inland mode and departure transport identity
            // above are set, because the movement is built from values already on the new
            // declaration rather than from the API object; moving it earlier would leave those
            // movement fields empty.
            serviceDomainNctsDeclaration.NctsMovement = GetNctsMovement(apiNctsDeclaration, serviceDomainNctsDeclaration);

            // Declarant identity comes from the mapped principal, so it is null when no principal
            // was sent.
            serviceDomainNctsDeclaration.DeclarantTradersIdentity = serviceDomainNctsDeclaration.Principal?.TraderIdentityNumber;

            serviceDomainNctsDeclaration.PlaceOfLoading = apiNctsDeclaration.placeOfLoading;
            serviceDomainNctsDeclaration.MethodOfPayment = GetMethodOfPayment(apiNctsDeclaration.transportChargesPaymentMethod);

            serviceDomainNctsDeclaration.CommercialReferenceNumber = apiNctsDeclaration.commercialReference;
            serviceDomainNctsDeclaration.ConveyanceReferenceNumber = apiNctsDeclaration.conveyanceReference;
            serviceDomainNctsDeclaration.PlaceOfUnloading = apiNctsDeclaration.placeOfUnloading;
            serviceDomainNctsDeclaration.AuthorisedConsignee = apiNctsDeclaration.authorisedConsigneeEori;

            // Security parties follow the same rules as consignor and consignee and are null when
            // absent.
            serviceDomainNctsDeclaration.SecurityConsignor = GetNctsParty(apiNctsDeclaration.securityConsignor, NctsPartyType.SecurityConsignor);
            serviceDomainNctsDeclaration.SecurityConsignee = GetNctsParty(apiNctsDeclaration.securityConsignee, NctsPartyType.SecurityConsignee);
            serviceDomainNctsDeclaration.SecurityCarrier = GetNctsParty(apiNctsDeclaration.securityCarrier, NctsPartyType.SecurityCarrier);
            serviceDomainNctsDeclaration.RoutingCountries = GetNctsRoutingRoutingCountries(apiNctsDeclaration.routingCountries);
            serviceDomainNctsDeclaration.ExternalReferences = (IList<string>)apiNctsDeclaration.externalReferences;

            #endregion

            return serviceDomainNctsDeclaration;
        }

        /// <summary>
        /// Null or empty input gives an empty list. Otherwise entries that are null or have no code
        /// are dropped before lookup and the rest keep their order; e.g. codes "FR", "", "DE"
        /// produce lookups for FR then DE.
        /// </summary>
        private IList<ICountryLookup> GetNctsRoutingRoutingCountries(List<country> routingCountries)
        {
            if (routingCountries == null || !routingCountries.Any())
            {
                return new List<ICountryLookup>();
            }

            var countries = routingCountries.Where(x => !string.IsNullOrEmpty(x?.code)).Select(GetNctsRoutingCountry).ToList();

            return countries;
        }

        /// <summary>
        /// Guards against an empty code on its own as well; the code is quote-escaped before being
        /// placed into the IsoCode filter.
        /// </summary>
        private ICountryLookup GetNctsRoutingCountry(country apiCountry)
        {
            if (string.IsNullOrEmpty(apiCountry.code))
            {
                return null;
            }

            return m_LookupService.GetSingleLookup<ICountryLookup>($"[IsoCode]='{MappingHelperMethods.EscapeQuotes(apiCountry.code)}'");
        }

        /// <summary>
        /// A null or empty code skips the lookup and returns null.
        /// </summary>
        private IMethodOfPaymentLookup GetMethodOfPayment(string transportChargesPaymentMethod)
        {
            if (string.IsNullOrEmpty(transportChargesPaymentMethod))
            {
                return null;
            }

            return m_LookupService.GetSingleLookup<IMethodOfPaymentLookup>($"[Code]='{MappingHelperMethods.EscapeQuotes(transportChargesPaymentMethod)}'");
        }

        /// <summary>
        /// Static, so one logger serves all instances; the method running the static initializer
        /// belongs to this class, so log entries are tagged with it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The enum value enters the filter through its ToString name, without escaping and without
        /// brackets around the column.
        /// </summary>
        private INctsDeclarationTypeLookup GetDeclarationType(nctsDeclarationDeclarationType declarationType)
        {
            return m_LookupService.GetSingleLookup<INctsDeclarationTypeLookup>($"Code = '{declarationType}'");
        }

        /// <summary>
        /// Null or empty input short-circuits to an empty list before any order numbers are
        /// assigned.
        /// </summary>
        private IList<INctsTransitOffice> GetNctsTransitOffices(IList<nctsDeclarationTransitOffice> apiNctsTransitOffices)
        {
            if (apiNctsTransitOffices == null || !apiNctsTransitOffices.Any())
            {
                return new List<INctsTransitOffice>();
            }

            return MapNctsTransitOfficesToEquivalentDomainObject(apiNctsTransitOffices);
        }

        private IList<INctsTransitOffice> MapNctsTransitOfficesToEquivalentDomainObject(IList<nctsDeclarationTransitOffice> apiNctsTransitOffices)
        {
            // The counter only advances for offices that are kept, so orders run 1, 2, 3 without
            // gaps; e.g. entries A, blank, B get orders 1 and 2.
            var displayOrderNumber = 0;
            IList<INctsTransitOffice> serviceDomainNctsTransitOffices = new List<INctsTransitOffice>();

            foreach (var apiNctsDeclarationTransitOffice in apiNctsTransitOffices)
            {
                // Entries without an office reference are dropped rather than rejected.
                if (string.IsNullOrEmpty(apiNctsDeclarationTransitOffice.destinationCustomsOffice))
                {
                    continue;
                }

                displayOrderNumber++;
                var transitOffice = GetNctsTransitOffice(apiNctsDeclarationTransitOffice, displayOrderNumber);
                serviceDomainNctsTransitOffices.Add(transitOffice);
            }

            return serviceDomainNctsTransitOffices;
        }

        /// <summary>
        /// Only checks that the reference exists; the lookup result is discarded and the raw
        /// reference string is what gets stored.
        /// </summary>
        private INctsTransitOffice GetNctsTransitOffice(nctsDeclarationTransitOffice apiNctsDeclarationTransitOffice, int displayOrderNumberToSet)
        {
            // An unknown reference is logged and then aborts the whole declaration mapping with an
            // InvalidOperationException, so no partly mapped declaration is returned.
            if (GetEuCustomsOfficeLookup(apiNctsDeclarationTransitOffice.destinationCustomsOffice) == null)
            {
                Logger.Error(x => x.Message("No customs office was found with Office Reference: [{0}]", apiNctsDeclarationTransitOffice.destinationCustomsOffice));
                throw new InvalidOperationException($"No customs office was found with Office Reference: [{apiNctsDeclarationTransitOffice.destinationCustomsOffice}]");
            }

            var serviceDomainNctsTransitOffice = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsTransitOffice>();

            serviceDomainNctsTransitOffice.Order = displayOrderNumberToSet;
            serviceDomainNctsTransitOffice.DestinationCustomsOffice = apiNctsDeclarationTransitOffice.destinationCustomsOffice;

            // Arrival time stays at the entity default unless the API marked it as supplied.
            if (apiNctsDeclarationTransitOffice.arrivalTimeSpecified)
            {
                serviceDomainNctsTransitOffice.ArrivalTime = apiNctsDeclarationTransitOffice.arrivalTime;
            }

            return serviceDomainNctsTransitOffice;
        }

        /// <summary>
        /// Used for the header offices and for transit office validation; an empty reference
        /// returns null without a lookup.
        /// </summary>
        private IEuCustomsOfficeLookup GetEuCustomsOfficeLookup(string customsOfficeReference)
        {
            if (string.IsNullOrEmpty(customsOfficeReference))
            {
                return null;
            }

            return m_LookupService.GetSingleLookup<IEuCustomsOfficeLookup>($"[CustomsOfficeReference]='{MappingHelperMethods.EscapeQuotes(customsOfficeReference)}'");
        }

        /// <summary>
        /// Null or empty input gives an empty list; null entries are skipped and the others keep
        /// their order.
        /// </summary>
        private IList<INctsDeclarationGuarantee> GetDeclarationGuarantees(IList<nctsGuarantee> apiNctsGuarantees)
        {
            if (apiNctsGuarantees == null || !apiNctsGuarantees.Any())
            {
                return new List<INctsDeclarationGuarantee>();
            }

            return apiNctsGuarantees.Where(x => x != null).Select(GetDeclarationGuarantee).ToList();
        }

        private INctsDeclarationGuarantee GetDeclarationGuarantee(nctsGuarantee apiNctsGuarantee)
        {
            var serviceDomainNctsDeclarationGuarantee = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationGuarantee>();

            serviceDomainNctsDeclarationGuarantee.GuaranteeType = GetNctsGuaranteeTypeLookup(apiNctsGuarantee.type);

            serviceDomainNctsDeclarationGuarantee.ReferenceNumber = apiNctsGuarantee.referenceNumber;
            serviceDomainNctsDeclarationGuarantee.OtherReference = apiNctsGuarantee.otherReference;
            serviceDomainNctsDeclarationGuarantee.AccessCode = apiNctsGuarantee.accessCode;

            if (apiNctsGuarantee.isNotValidForEcSpecified)
            {
                serviceDomainNctsDeclarationGuarantee.IsNotValidForEc = apiNctsGuarantee.isNotValidForEc;
            }

            // Each non-EC country code is looked up and appended to the collection the created
            // entity already holds, so that collection must exist after creation; the codes are
            // escaped but, unlike other country lookups, not checked for emptiness.
            foreach (var nonEc in apiNctsGuarantee.validationLimitationNonEc)
            {
                serviceDomainNctsDeclarationGuarantee.ValidityLimitationNonEc.Add(m_LookupService.GetSingleLookup<ICountryLookup>($"IsoCode = '{MappingHelperMethods.EscapeQuotes(nonEc)}'"));
            }

            return serviceDomainNctsDeclarationGuarantee;
        }

        /// <summary>
        /// An empty type gives null; otherwise the type is matched on NctsGuaranteeTypeCode.
        /// </summary>
        private INctsGuaranteeTypeLookup GetNctsGuaranteeTypeLookup(string guaranteeType)
        {
            if (string.IsNullOrEmpty(guaranteeType))
            {
                return null;
            }

            return m_LookupService.GetSingleLookup<INctsGuaranteeTypeLookup>($"[NctsGuaranteeTypeCode]='{MappingHelperMethods.EscapeQuotes(guaranteeType)}'");
        }

        private INctsProcedureTypeLookup GetNctsProcedureTypeLookup(nctsDeclarationProcedureType declarationProcedureType)
        {
            return m_LookupService.GetSingleLookup<INctsProcedureTypeLookup>($"[Description]='{declarationProcedureType}'");
        }

        /// <summary>
        /// The null-conditional makes a missing transport mode object and an empty code both return
        /// null.
        /// </summary>
        private ITransportModeLookup GeTransportModeLookup(transportMode transportMode)
        {
            if (string.IsNullOrEmpty(transportMode?.modeOfTransportCode))
            {
                return null;
            }

            return m_LookupService.GetSingleLookup<ITransportModeLookup>($"[Code]='{MappingHelperMethods.EscapeQuotes(transportMode.modeOfTransportCode)}'");
        }

        /// <summary>
        /// Same null handling as transport modes; the country is matched on IsoCode.
        /// </summary>
        private ICountryLookup GetCountryLookup(country apiCountry)
        {
            if (string.IsNullOrEmpty(apiCountry?.code))
            {
                return null;
            }

            return m_LookupService.GetSingleLookup<ICountryLookup>($"[IsoCode]='{MappingHelperMethods.EscapeQuotes(apiCountry.code)}'");
        }

        /// <summary>
        /// A null party gives null; the party country comes from the nested countryCode object
        /// through GetCountryLookup.
        /// </summary>
        private INctsParty GetNctsParty(nctsParty apiParty, NctsPartyType nctsPartyType)
        {
            if (apiParty == null)
            {
                return null;
            }

            var serviceDomainNctsParty = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsParty>();

            // The account is resolved from the same short code that is also copied verbatim to
            // ShortCode; an empty code leaves Account null.
            serviceDomainNctsParty.Account = GetAccountLookup(apiParty.shortCode);

            serviceDomainNctsParty.AccountType = nctsPartyType;

            serviceDomainNctsParty.TraderIdentityNumber = apiParty.traderIdentityNumber;
            serviceDomainNctsParty.Name = apiParty.name;
            serviceDomainNctsParty.ShortCode = apiParty.shortCode;
            serviceDomainNctsParty.Street = apiParty.street;
            serviceDomainNctsParty.City = apiParty.city;
            serviceDomainNctsParty.PostCode = apiParty.postCode;
            serviceDomainNctsParty.Country = GetCountryLookup(apiParty.countryCode);

            return serviceDomainNctsParty;
        }

        private IAccountLookup GetAccountLookup(string shortCode)
        {
            if (string.IsNullOrEmpty(shortCode))
            {
                return null;
            }

            return m_LookupService.GetSingleLookup<IAccountLookup>($"[ShortCode]='{MappingHelperMethods.EscapeQuotes(shortCode)}'");
        }

        /// <summary>
        /// Copies only non-null values, so any field skipped here keeps the default the provider
        /// gave the new movement.
        /// </summary>
        private INctsMovement GetNctsMovement(nctsDeclaration apiNctsDeclaration, INctsDeclaration serviceDomainNctsDeclaration)
        {
            var nctsMovement = m_DomainEntitiesProvider.CreateSequoiaEntity<INctsMovement>();

            if (serviceDomainNctsDeclaration.DispatchCountry != null)
            {
                nctsMovement.DispatchCountry = serviceDomainNctsDeclaration.DispatchCountry;
            }

            if (serviceDomainNctsDeclaration.DestinationCountry != null)
            {
                nctsMovement.DestinationCountry = serviceDomainNctsDeclaration.DestinationCountry;
            }

            // The movement's consignor and consignee are the resolved accounts of the parties, not
            // the party objects; a party without an account contributes nothing.
            if (serviceDomainNctsDeclaration.Consignor?.Account != null)
            {
                nctsMovement.Consignor = serviceDomainNctsDeclaration.Consignor.Account;
            }

            if (serviceDomainNctsDeclaration.Consignee?.Account != null)
            {
                nctsMovement.Consignee = serviceDomainNctsDeclaration.Consignee.Account;
            }

            if (serviceDomainNctsDeclaration.InlandTransportMode != null)
            {
                // The movement takes the inland mode and the border country, not the border mode
                // or the departure country.
                nctsMovement.TransportMode = serviceDomainNctsDeclaration.InlandTransportMode;
            }

            if (serviceDomainNctsDeclaration.BorderTransportCountry != null)
            {
                nctsMovement.TransportCountry = serviceDomainNctsDeclaration.BorderTransportCountry;
            }

            // The local reference number is trimmed of surrounding whitespace; a null value stays
            // null.
            nctsMovement.LocalReferenceNumber = apiNctsDeclaration?.localReferenceNumber?.Trim();
            nctsMovement.TransportIdentity = serviceDomainNctsDeclaration.DepartureTransportIdentity;

            return nctsMovement;
        }
    }
}
