/*
 * Writes an NCTS declaration domain object into persistence business objects held by a persistence
 * manager. MapDeclaration sets the declaration type, resolves the declarant identity and copies
 * simple fields. It then fills the declaration header: scalar fields and reference lookups first,
 * followed by parties, seals, transit offices, guarantees and routing countries as child rows.
 * Reference data such as countries, transport modes and customs offices is looked up by code or id
 * rather than created. The ids of the declaration and of each mapped party are written back onto
 * the domain objects.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Omu.ValueInjecter;
using INctsParty = CYRETIX.Sequoia.Common.Domain.Entities.Ncts.INctsParty;
using GuidComb = FensaFen.Common.EntityModel.GuidComb;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
    /// <summary>
    /// Holds no state, so one instance can map any number of declarations.
    /// </summary>
    public class DeclarationMapper
    {
        /// <summary>
        /// Both arguments are changed: the business object is populated, and the domain object may
        /// get a new declarant identity and ids. domainObject.DeclarationType must be non-null.
        /// </summary>
        public void MapDeclaration(NctsDeclaration declarationToPopulate, INctsDeclaration domainObject)
        {
            // Loads the existing declaration type row, using the domain type's Id as the primary
            // key.
            declarationToPopulate.NctsDeclarationType = declarationToPopulate.PersistenceManager.GetEntity<NctsDeclarationType>(new PrimaryKey(typeof(NctsDeclarationType), domainObject.DeclarationType.Id));

            // Both branches give the same result: a non-empty SenderId always becomes the
            // declarant identity. For example, an empty identity with SenderId S1 gives S1 on both
            // objects. Identity X with SenderId S1 leaves the domain at X but the business object
            // at S1. Identity X with an empty SenderId keeps X.
            if (string.IsNullOrEmpty(domainObject.DeclarantTradersIdentity))
            {
                // The value is written onto the domain object before injection so that
                // MapSimpleProperties copies it across; the domain keeps this change after the
                // call.
                domainObject.DeclarantTradersIdentity = string.IsNullOrEmpty(domainObject.SenderId) ? string.Empty : domainObject.SenderId;
                MapSimpleProperties(declarationToPopulate, domainObject);
            }
            else
            {
                MapSimpleProperties(declarationToPopulate, domainObject);
                // Set after injection so that it overrides the identity just copied from the
                // domain.
                if (!string.IsNullOrEmpty(domainObject.SenderId))
                {
                    declarationToPopulate.DeclarantTradersIdentity = domainObject.SenderId;
                }
            }

            // Each header step works on the declaration's existing header and adds its own
            // children independently of the other steps.
            this.MapHeader(declarationToPopulate.NctsDeclarationHeader, domainObject);
            this.MapHeaderParties(declarationToPopulate.NctsDeclarationHeader, domainObject);
            this.MapSeals(declarationToPopulate.NctsDeclarationHeader, domainObject);
            this.MapTransitOffices(declarationToPopulate.NctsDeclarationHeader, domainObject);
            this.MapGuarantees(declarationToPopulate.NctsDeclarationHeader, domainObject);
            this.MapRoutingCountries(declarationToPopulate.NctsDeclarationHeader, domainObject);
            
            // Copies the business object's key back, so the caller's domain object carries the
            // declaration id.
            domainObject.Id = declarationToPopulate.NctsDeclarationID;
        }

        /// <summary>
        /// Injection fills the same-named declaration fields; the four header fields have different
        /// names in the domain and are copied by hand.
        /// </summary>
        private static void MapSimpleProperties(NctsDeclaration declarationToPopulate, INctsDeclaration domainObject)
        {
            declarationToPopulate.InjectFrom(domainObject);

            declarationToPopulate.NctsDeclarationHeader.AuthorisedConsigneeEori = domainObject.AuthorisedConsignee;
            declarationToPopulate.NctsDeclarationHeader.ConveyanceReference = domainObject.ConveyanceReferenceNumber;
            declarationToPopulate.NctsDeclarationHeader.PlaceOfLoadingCode = domainObject.PlaceOfLoading;
            declarationToPopulate.NctsDeclarationHeader.PlaceOfUnloadingCode = domainObject.PlaceOfUnloading;
        }

        /// <summary>
        /// Each reference lookup is skipped when the domain value is null, which leaves the
        /// header's existing value. Otherwise the row is fetched by ISO code, transport mode code,
        /// customs office reference or payment code.
        /// </summary>
        private void MapHeader(NctsDeclarationHeader nctsDeclarationHeader, INctsDeclaration domainObject)
        {
            var pm = nctsDeclarationHeader.PersistenceManager;
            nctsDeclarationHeader.InjectFrom(domainObject);

            if (domainObject.DispatchCountry != null)
            {
                nctsDeclarationHeader.DispatchCountry = pm.GetEntity<Country>(CountryQueries.GetCountryByIsoCode(domainObject.DispatchCountry.IsoCode));
            }

            if (domainObject.DestinationCountry != null)
            {
                nctsDeclarationHeader.DestinationCountry = pm.GetEntity<Country>(CountryQueries.GetCountryByIsoCode(domainObject.DestinationCountry.IsoCode));
            }

            if (domainObject.DepartureTransportCountry != null)
            {
                nctsDeclarationHeader.DepartureTransportCountry = pm.GetEntity<Country>(CountryQueries.GetCountryByIsoCode(domainObject.DepartureTransportCountry.IsoCode));
            }

            if (domainObject.BorderTransportCountry != null)
            {
                nctsDeclarationHeader.BorderTransportCountry = pm.GetEntity<Country>(CountryQueries.GetCountryByIsoCode(domainObject.BorderTransportCountry.IsoCode));
            }

            if (domainObject.BorderTransportMode != null)
            {
                nctsDeclarationHeader.BorderTransportMode = pm.GetEntity<TransportMode>(TransportModeQueries.GetTransportModeByCode(domainObject.BorderTransportMode.Code));
            }

            if (domainObject.InlandTransportMode != null)
            {
                nctsDeclarationHeader.InlandTransportMode = pm.GetEntity<TransportMode>(TransportModeQueries.GetTransportModeByCode(domainObject.InlandTransportMode.Code));
            }

            if (domainObject.DepartureCustomsOffice != null)
            {
                nctsDeclarationHeader.DepartureEuCustomsOffice = pm.GetEntity<EuCustomsOffice>(EuCustomsOfficeQueries.GetEuCustomsOfficeByOfficeReference(domainObject.DepartureCustomsOffice.CustomsOfficeReference));
            }

            if (domainObject.DestinationCustomsOffice != null)
            {
                nctsDeclarationHeader.DestinationEuCustomsOffice = pm.GetEntity<EuCustomsOffice>(EuCustomsOfficeQueries.GetEuCustomsOfficeByOfficeReference(domainObject.DestinationCustomsOffice.CustomsOfficeReference));
            }

            if (domainObject.CrossingBorderTransportMode != null)
            {
                nctsDeclarationHeader.CrossingBorderTransportMode = pm.GetEntity<TransportMode>(TransportModeQueries.GetTransportModeByCode(domainObject.CrossingBorderTransportMode.Code));
            }

            if (domainObject.MethodOfPayment != null)
            {
                nctsDeclarationHeader.MethodOfPayment = pm.GetEntity<MethodOfPayment>(MethodOfPaymentQueries.GetTransportChargesMethodsOfPaymentbyCode(domainObject.MethodOfPayment.Code));
            }

            // Each reference string becomes its own child row; a null or empty list adds none.
            if (domainObject.ExternalReferences != null && domainObject.ExternalReferences.Any())
            {
                foreach (var externalReference in domainObject.ExternalReferences)
                {
                    var externalReferenceBusinessObject = nctsDeclarationHeader.AddExternalReference();
                    externalReferenceBusinessObject.Reference = externalReference;
                }
            }
        }

        /// <summary>
        /// Six party roles are mapped the same way; roles that are absent are skipped inside
        /// MapHeaderParty.
        /// </summary>
        private void MapHeaderParties(NctsDeclarationHeader nctsDeclarationHeader, INctsDeclaration domainObject)
        {
            this.MapHeaderParty(nctsDeclarationHeader, domainObject.Consignee);
            this.MapHeaderParty(nctsDeclarationHeader, domainObject.Consignor);
            this.MapHeaderParty(nctsDeclarationHeader, domainObject.Principal);
            this.MapHeaderParty(nctsDeclarationHeader, domainObject.SecurityConsignee);
            this.MapHeaderParty(nctsDeclarationHeader, domainObject.SecurityConsignor);
            this.MapHeaderParty(nctsDeclarationHeader, domainObject.SecurityCarrier);
        }

        /// <summary>
        /// Creates the party business object, writes its id back onto the domain party, and links
        /// the party to the header through a new join row.
        /// </summary>
        private void MapHeaderParty(NctsDeclarationHeader nctsDeclarationHeader, INctsParty domainParty)
        {
            if (domainParty == null)
            {
                return;
            }

            var partyMapper = new PartyMapper();

            NctsParty nctsPartyBO = partyMapper.CreateNctsParty(nctsDeclarationHeader.PersistenceManager, domainParty);
            // If the party mapper returns a null business object, nothing is linked and the domain
            // party's Id is left unchanged.
            if (nctsPartyBO.IsBusinessObjectNull())
            {
                return;
            }

            domainParty.Id = nctsPartyBO.NctsPartyID;

            NctsDeclarationHeaderParty headerParty = nctsDeclarationHeader.PersistenceManager.CreateEntity<NctsDeclarationHeaderParty>();
            // The join row gets a new comb GUID key before it is added to the manager, so it is
            // tracked with its identity already set.
            headerParty[headerParty.PrimaryKeyName] = GuidComb.NewComb();
            headerParty.AddToManager();

            // The links are set after AddToManager, on an entity the manager already tracks.
            headerParty.NctsDeclarationHeader = nctsDeclarationHeader;
            headerParty.NctsParty = nctsPartyBO;
        }

        private void MapSeals(NctsDeclarationHeader nctsDeclarationHeader, INctsDeclaration domainObject)
        {
            if (domainObject.Seals == null)
            {
                return;
            }

            // Adds one seal row per seal number, in list order.
            foreach (var seal in domainObject.Seals)
            {
                var sealBO = nctsDeclarationHeader.AddSeal();
                sealBO.SealNumber = seal;
            }
        }

        private void MapTransitOffices(NctsDeclarationHeader nctsDeclarationHeader, INctsDeclaration domainObject)
        {
            if (domainObject.TransitOffices == null)
            {
                return;
            }

            // Sorted by Order so that children are added in ascending sequence; OrderBy is stable,
            // so equal Order values keep their list order.
            var domainTransitOffices = domainObject.TransitOffices.OrderBy(x => x.Order);

            foreach (var domainTransitOffice in domainTransitOffices)
            {
                var transitOfficeBO = nctsDeclarationHeader.AddTransitOffice();
                // The office is looked up by the transit office's DestinationCustomsOffice
                // reference.
                transitOfficeBO.EuCustomsOffice = nctsDeclarationHeader.PersistenceManager.GetEntity<EuCustomsOffice>(
                    EuCustomsOfficeQueries.GetEuCustomsOfficeByOfficeReference(domainTransitOffice.DestinationCustomsOffice));

                transitOfficeBO.Order = domainTransitOffice.Order;
                transitOfficeBO.TransitArrivalTime = domainTransitOffice.ArrivalTime;
            }
        }

        private void MapGuarantees(NctsDeclarationHeader nctsDeclarationHeader, INctsDeclaration domainObject)
        {
            if (domainObject.Guarantees == null)
            {
                return;
            }

            foreach (var domainGuarantee in domainObject.Guarantees)
            {
                var guaranteeBo = nctsDeclarationHeader.AddGuarantee();
                // The null-conditional covers a missing GuaranteeType; with no type code, the
                // guarantee type stays unset.
                if (!string.IsNullOrEmpty(domainGuarantee.GuaranteeType?.NctsGuaranteeTypeCode))
                {
                    guaranteeBo.NctsGuaranteeType = guaranteeBo.PersistenceManager.GetEntity<NctsGuaranteeType>(
                        NctsGuaranteeTypeQueries.NctsGuaranteeTypeLookupQueryByType(domainGuarantee.GuaranteeType.NctsGuaranteeTypeCode));
                }

                // A null IsNotValidForEc is passed as false.
                var guaranteeReference = guaranteeBo.AddGuaranteeReference(domainGuarantee.ReferenceNumber, domainGuarantee.OtherReference, domainGuarantee.AccessCode, domainGuarantee.IsNotValidForEc ?? false);

                // Each non-EC limitation adds a row whose country is found by id; when no country
                // matches, FirstOrDefault sets it to null.
                foreach (var validFor in domainGuarantee.ValidityLimitationNonEc)
                {
                    var validityLimitationNonEc = guaranteeReference.AddNewLimitation();
                    validityLimitationNonEc.Country = nctsDeclarationHeader.PersistenceManager.GetEntities<Country>(new EntityQuery(typeof(Country), CountryDataRow.CountryIDEntityColumn, EntityQueryOp.EQ, validFor.Id)).FirstOrDefault();
                }
            }
        }

        private void MapRoutingCountries(NctsDeclarationHeader nctsDeclarationHeader, INctsDeclaration domainObject)
        {
            if (domainObject.RoutingCountries == null)
            {
                return;
            }

            // Each routing country adds an itinerary row in enumeration order, with its country
            // looked up by id and null when none matches.
            foreach (var routingCountry in domainObject.RoutingCountries)
            {
                var routingCountryBO = nctsDeclarationHeader.AddItinerary();
                routingCountryBO.Country = nctsDeclarationHeader.PersistenceManager.GetEntities<Country>(new EntityQuery(typeof(Country), CountryDataRow.CountryIDEntityColumn, EntityQueryOp.EQ, routingCountry.Id)).FirstOrDefault();
            }
        }
    }
}
