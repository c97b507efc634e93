/*
 * Builds a Sequoia CDS declaration entity from a Helios declaration, creating every domain object
 * through the injected entities provider. Plain fields are copied across directly. Parties and
 * items go through the shared Helios mappers and then get an associated account id resolved from
 * their short code via the lookup service. List sections are handed to static list mappers. The
 * value build-up is filled in two steps, MapAirTransportCosts and then MappValueBuildUp, and
 * either one may create it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.CdsDeclarationService.HeliosMapper
{
    public class CdsDeclarationFromHeliosMapper : ICdsDeclarationFromHeliosMapper
    {
        /// <summary>
        /// Static per-type logger, resolved by reflection on the declaring class. Only MapParty
        /// writes to it, at debug level, when no account matches a party's short code.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Source of every new domain entity created here, including the nested value build-up and
        /// additions/deductions entries. It is also passed on to each static list mapper.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Resolves account lookups from a short code filter, for both header parties and item
        /// parties.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public CdsDeclarationFromHeliosMapper(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// A null declaration maps to null. Otherwise a fresh entity is created and populated, and
        /// nothing in the source object is modified.
        /// </summary>
        public ICdsDeclaration MapToSequoiaCdsDeclaration(HeliosCdsDeclaration declaration)
        {
            if (declaration == null)
            {
                return null;
            }

            var domainObject = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>();

            domainObject.DeclarationType = declaration.DeclarationType;
            domainObject.AcceptanceDate = declaration.AcceptanceDateUtc;
            domainObject.DeclarationUcr = declaration.DeclarationUcr;
            domainObject.LocalReferenceNumber = declaration.LocalReferenceNumber;
            domainObject.TraderReference = declaration.TraderReference;
            domainObject.Exporter = MapParty(declaration.Exporter);
            domainObject.Importer = MapParty(declaration.Importer);
            domainObject.Seller = MapParty(declaration.Seller);
            domainObject.Buyer = MapParty(declaration.Buyer);
            domainObject.Declarant = MapParty(declaration.Declarant);
            domainObject.Representative = MapParty(declaration.Representative);
            domainObject.Consignee = MapParty(declaration.Consignee);
            domainObject.Consignor = MapParty(declaration.Consignor);
            domainObject.Carrier = MapParty(declaration.Carrier);
            domainObject.Representation = declaration.Representation;
            domainObject.TransportTypeOnDeparture = declaration.TransportTypeOnDeparture;
            domainObject.TransportIdentityOnDeparture = declaration.TransportIdentityOnDeparture;

            domainObject.TransportTypeOnArrival = declaration.TransportTypeOnArrival;
            domainObject.TransportIdentityOnArrival = declaration.TransportIdentityOnArrival;

            domainObject.BorderTransportMode = declaration.BorderTransportMode;
            domainObject.TransportCountryAtBorder = declaration.TransportCountryAtBorder;
            domainObject.TransportTypeAtBorder = declaration.TransportTypeAtBorder;
            domainObject.TransportIdentityAtBorder = declaration.TransportIdentityAtBorder;
            domainObject.InlandTransportMode = declaration.InlandTransportMode;
            domainObject.TotalPackages = declaration.TotalPackages;
            domainObject.DispatchCountry = declaration.DispatchCountry;
            domainObject.DestinationCountry = declaration.DestinationCountry;
            domainObject.InvoiceCurrency = declaration.InvoiceCurrency;
            domainObject.InvoiceTotal = declaration.InvoiceTotal;
            domainObject.TotalNetMass = declaration.TotalNetMass;
            // Delivery terms are mapped only when present. When absent, the three delivery-term
            // fields keep whatever the new entity was created with.
            if (declaration.DeliveryTerms != null) MapDeliveryTerms(declaration.DeliveryTerms, domainObject);
            domainObject.ExchangeRate = declaration.ExchangeRate;
            domainObject.NatureOfTransaction = declaration.NatureOfTransaction;
            domainObject.OfficeOfExit = declaration.CustomsOfficeOfExit;
            // Goods location is copied only when the source has one, because MapGoodsLocation
            // dereferences it without checking.
            if (declaration.GoodsLocation != null) MapGoodsLocation(declaration, domainObject);
            domainObject.FirstDeferment = declaration.FirstDeferment;
            domainObject.SecondDeferment = declaration.SecondDeferment;
            // Warehouse type and identity are concatenated with no separator, so type "R" and
            // identity "1234" give "R1234". A null type starts an empty builder and a null
            // identity appends nothing, so two nulls produce an empty string, not null.
            domainObject.WarehouseIdentity = new System.Text.StringBuilder(declaration.WarehouseType).Append(declaration.WarehouseIdentity).ToString();
            domainObject.SupervisingOffice = declaration.SupervisingOffice;
            domainObject.GrossMass = declaration.TotalGrossMass;
            domainObject.MovementReferenceNumber = declaration.MovementReferenceNumber;

            domainObject.AuthorisationHolders = HelliosCdsAuthorisationHolderListMapper.ToDomain(declaration.AuthorisationHolders, m_DomainEntitiesProvider);
            domainObject.Containers = HeliosCdsContainerListMapper.ToDomain(declaration.Containers, m_DomainEntitiesProvider);
            domainObject.Guarantees = HeliosCdsGuaranteeListMapper.ToDomain(declaration.Guarantees, m_DomainEntitiesProvider);
            domainObject.AdditionalFiscalReferences = HeliosCdsFiscalReferenceListMapper.ToDomain(declaration.AdditionalFiscalReferences, m_DomainEntitiesProvider);
            domainObject.AdditionalSupplyChainActors = HeliosCdsSupplyChainActorListMapper.ToDomain(declaration.AdditionalSupplyChainActors, m_DomainEntitiesProvider);
            domainObject.AdditionalInformation = HeliosCdsAdditionalInformationListMapper.ToDomain(declaration.AdditionalInformation, m_DomainEntitiesProvider);
            domainObject.PreviousDocuments = HeliosCdsPreviousDocumentListMapper.ToDomain(declaration.PreviousDocuments, m_DomainEntitiesProvider);
            // A null item list leaves DeclarationItems null rather than an empty list. Each item
            // is mapped through MapItem so its parties also receive account ids.
            domainObject.DeclarationItems = declaration.Items?.Select(MapItem).ToList();
            domainObject.OtherPaid = declaration.OtherPaid;
            domainObject.TotalOther = declaration.TotalOther;
            // MapAirTransportCosts runs before MappValueBuildUp. It initialises the
            // OtherAdditionsAndDeductions list only when it creates ValueBuildUp itself, so
            // running it first lets it set up both the entity and the list.
            MapAirTransportCosts(declaration, domainObject);


            domainObject.PresentationOffice = declaration.PresentationOffice;
            domainObject.SpecificCircumstanceType = declaration.SpecificCircumstanceIndicator;
            domainObject.TransportChargesMethodOfPayment = declaration.TransportChargesMethodOfPayment;
            domainObject.RoutingCountries = HeliosCdsDeclarationRoutingCountryListMapper.ToDomain(declaration.RoutingCountries, m_DomainEntitiesProvider);
            domainObject.Seals = HeliosCdsDeclarationSealListMapper.ToDomain(declaration.Seals, m_DomainEntitiesProvider);

            // The airport of loading and the apportionment mode are set only when an airport is
            // given. Without one, ValueBuildUp exists only if MapAirTransportCosts created it.
            if (!string.IsNullOrEmpty(declaration.AirportOfLoading)) MappValueBuildUp(declaration, domainObject);

            return domainObject;
        }


        /// <summary>
        /// The item mapper builds the item, then five item parties (exporter, seller, buyer,
        /// consignee, consignor) get account ids. Unlike MapParty, the lookup runs even when the
        /// short code is null or empty. An unmatched lookup sets AssociatedAccountId to null
        /// through the null-conditional.
        /// </summary>
        private ICdsDeclarationItem MapItem(HeliosCdsDeclarationItem from)
        {
            var i = HeliosCdsDeclarationItemMapper.ToDomain(from, m_DomainEntitiesProvider);

            // Need to set associated id using shortcode in the from object
            if (i.Exporter != null)
                i.Exporter.AssociatedAccountId = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", from?.Exporter?.ShortCode)?.Id;

            if (i.Seller != null)
                i.Seller.AssociatedAccountId = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", from?.Seller?.ShortCode)?.Id;

            if (i.Buyer != null)
                i.Buyer.AssociatedAccountId = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", from?.Buyer?.ShortCode)?.Id;

            if (i.Consignee != null)
                i.Consignee.AssociatedAccountId = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", from?.Consignee?.ShortCode)?.Id;

            if (i.Consignor != null)
                i.Consignor.AssociatedAccountId = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", from?.Consignor?.ShortCode)?.Id;

            return i;
        }

        /// <summary>
        /// The party mapper is called even for a null source, and its result is returned unchanged
        /// when there is no short code. A missing account is logged at debug level and the party
        /// keeps no associated id. Only a matching account sets the id.
        /// </summary>
        private ICdsDeclarationParty MapParty(HeliosCdsDeclarationParty from)
        {
            var to = HeliosCdsDeclarationPartyMapper.ToDomain(from, m_DomainEntitiesProvider);

            if (string.IsNullOrEmpty(from?.ShortCode)) return to;

            var account = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", from.ShortCode);

            if (account == null)
            {
                Logger.Debug(x => x.Message("No account found mathing short code {0}", from.ShortCode));
                return to;
            }

            to.AssociatedAccountId = account.Id;

            return to;
        }

        /// <summary>
        /// Reuses a value build-up that MapAirTransportCosts may have created, otherwise creates
        /// one. The apportionment mode is derived from the raw source additions/deductions, not
        /// from the copied entries.
        /// </summary>
        private void MappValueBuildUp(HeliosCdsDeclaration declaration, ICdsDeclaration domainObject)
        {
            if (domainObject.ValueBuildUp == null)

                domainObject.ValueBuildUp = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsValueBuildUp>();

            domainObject.ValueBuildUp.AirportOfLoading = declaration.AirportOfLoading;

            domainObject.ValueBuildUp.ApportionmentMode = GetApportionmentMode(declaration.OtherAdditionsAndDeductions);

        }

        /// <summary>
        /// A null or empty source list returns before any value build-up is created. Entries are
        /// copied field by field into new entities in ascending Order, for example Orders 3, 1, 2
        /// are appended as 1, 2, 3. If ValueBuildUp already existed, they are appended to its
        /// existing list.
        /// </summary>
        private void MapAirTransportCosts(HeliosCdsDeclaration source, ICdsDeclaration target)
        {
            if (source.OtherAdditionsAndDeductions == null || !source.OtherAdditionsAndDeductions.Any()) return;

            if (target.ValueBuildUp == null)
            {
                target.ValueBuildUp = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsValueBuildUp>();
                target.ValueBuildUp.OtherAdditionsAndDeductions = new List<ICdsAdditionsDeductions>();
            }

            foreach (var x in source.OtherAdditionsAndDeductions.OrderBy(x => x.Order))
            {
                var a = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionsDeductions>();
                a.Code = x.Code;
                a.Currency = x.Currency;
                a.Amount = x.Amount;
                a.Order = x.Order;
                target.ValueBuildUp.OtherAdditionsAndDeductions.Add(a);
            }
        }

        /// <summary>
        /// Returns "Gross Mass" as soon as any entry's code exactly matches one of the seven listed
        /// codes, using a case-sensitive array Contains. Otherwise it returns "Value". A list with
        /// a single "AQ" entry gives "Gross Mass", and a null or empty list gives "Value".
        /// </summary>
        private static string GetApportionmentMode(IList<HeliosCdsAdditionsDeductions> additionsAndDeductions)
        {
            var weightCodes = new[] { "AS", "AQ", "BH", "BI", "AK", "AT", "AW" };

            return (additionsAndDeductions == null || !additionsAndDeductions.Any(x => weightCodes.Contains(x.Code)))

                       ? "Value"

                       : "Gross Mass";
        }

        /// <summary>
        /// The caller guarantees GoodsLocation is non-null. Quantifier feeds GoodsLocationQualifier
        /// and Name feeds GoodsLocationDetail.
        /// </summary>
        private static void MapGoodsLocation(HeliosCdsDeclaration declaration, ICdsDeclaration domainObject)
        {
            domainObject.GoodsLocationCountry = declaration.GoodsLocation.CountryCode;
            domainObject.GoodsLocationType = declaration.GoodsLocation.Type;
            domainObject.GoodsLocationQualifier = declaration.GoodsLocation.Quantifier;
            domainObject.GoodsLocationDetail = declaration.GoodsLocation.Name;
        }

        /// <summary>
        /// Called only with non-null terms. The Incoterm becomes DeliveryTerms, and the name and UN
        /// location fill the two location fields.
        /// </summary>
        private static void MapDeliveryTerms(HeliosCdsDeliveryTerms declarationDeliveryTerms, ICdsDeclaration domainObject)
        {
            domainObject.DeliveryTerms = declarationDeliveryTerms.IncoTerm;
            domainObject.DeliveryTermsLocation = declarationDeliveryTerms.Name;
            domainObject.DeliveryTermsUnLocation = declarationDeliveryTerms.UnLocation;

        }
    }
}
