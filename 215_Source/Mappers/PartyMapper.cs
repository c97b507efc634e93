/*
 * Creates a persisted NCTS party row from a domain party. It gives the row a new comb Guid key and
 * registers it with the persistence manager. It then copies the address fields and resolves the
 * country and party type to persisted rows.
 */
namespace CYRETIX.Sequoia.NctsService.Mappers
{
    using System.Linq;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using DomainNctsPartyType = CYRETIX.Sequoia.Common.Domain.Enum.NctsPartyType;

    using FensaFen.Persistence;
    using INctsParty = CYRETIX.Sequoia.Common.Domain.Entities.Ncts.INctsParty;

    /// <summary>
    /// Holds no state, so each call depends only on the manager and the domain object passed in.
    /// </summary>
    public class PartyMapper
    {
        public NctsParty CreateNctsParty(PersistenceManager persistenceManager, INctsParty domainObject)
        {
            var nctsParty = persistenceManager.CreateEntity<NctsParty>();
            // The key is assigned through the primary-key name before AddToManager, so the row is
            // registered already carrying its identity.
            nctsParty[nctsParty.PrimaryKeyName] = GuidComb.NewComb();
            nctsParty.AddToManager();

            nctsParty.Name = domainObject.Name;
            // The names differ (TraderIdentityNumber vs TradersIdentityNumber), so the fields are
            // copied explicitly rather than injected.
            nctsParty.TradersIdentityNumber = domainObject.TraderIdentityNumber;
            nctsParty.ShortCode = domainObject.ShortCode;
            nctsParty.Street = domainObject.Street;
            nctsParty.City = domainObject.City;
            nctsParty.PostCode = domainObject.PostCode;
            nctsParty.Country = this.GetCountry(domainObject.Country, persistenceManager);
            var nctsPartyType = this.GetPartyType(domainObject.AccountType, persistenceManager);
            nctsParty.NctsPartyType = nctsPartyType;
            return nctsParty;
        }

        /// <summary>
        /// A missing country lookup gives null. Otherwise the first country whose CountryID equals
        /// the lookup's Id is returned, or the default when none matches.
        /// </summary>
        private Country GetCountry(ICountryLookup country, PersistenceManager persistenceManager)
        {
            if (country == null)
            {
                return null;
            }

            return persistenceManager.GetEntities<Country>(
            new EntityQuery(
                typeof(Country), CountryDataRow.CountryIDEntityColumn, EntityQueryOp.EQ, country.Id))
                .FirstOrDefault();
        }

        /// <summary>
        /// Each domain party type maps to the row returned by the matching NctsPartyTypeDataRow
        /// helper.
        /// </summary>
        private NctsPartyType GetPartyType(DomainNctsPartyType partyType, PersistenceManager persistenceManager)
        {
            switch (partyType)
            {
                case DomainNctsPartyType.Consignee:
                    return NctsPartyTypeDataRow.Consignee(persistenceManager);
                    
                case DomainNctsPartyType.Consignor:
                    return NctsPartyTypeDataRow.Consignor(persistenceManager);
                    
                case DomainNctsPartyType.Principal:
                    return NctsPartyTypeDataRow.Principal(persistenceManager);

                case DomainNctsPartyType.Destination:
                    return NctsPartyTypeDataRow.Destination(persistenceManager);

                case DomainNctsPartyType.ReturnCustomsOffice:
                    return NctsPartyTypeDataRow.ReturnCustomsOffice(persistenceManager);

                case DomainNctsPartyType.SecurityConsignee:
                    return NctsPartyTypeDataRow.SecurityConsignee(persistenceManager);

                case DomainNctsPartyType.SecurityConsignor:
                    return NctsPartyTypeDataRow.SecurityConsignor(persistenceManager);

                case DomainNctsPartyType.SecurityCarrier:
                    return NctsPartyTypeDataRow.SecurityCarrier(persistenceManager);

                // Any other enum value gets the persistence manager's null entity instead of an
                // exception.
                default:
                    return persistenceManager.GetNullEntity<NctsPartyType>();
            }
        }
    }
}
