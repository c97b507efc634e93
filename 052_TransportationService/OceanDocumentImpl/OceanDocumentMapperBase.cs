/*
 * Builds the party, forwarder, place-of-issue and bill-count fields that derived mappers share,
 * and loads an existing ocean document or creates an empty one. Party and forwarder blocks come
 * from an account address or an enterprise-site address. They use one of two layouts: one segment
 * per line when every line fits in 40 characters, otherwise a single comma-separated line,
 * uppercased in both cases. The user service client is created on first use and cached on the
 * instance, so the user-based mapping and the forwarder lookup share it. Each Map method mutates
 * the document it is given and returns that same instance for chaining.
 */
namespace CYRETIX.Sequoia.TransportationService.OceanDocumentImpl
{
    using System;
    using System.Linq;
    using System.Text;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ConfigurationService;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using CYRETIX.Sequoia.TransportationService.Model;

    internal abstract class OceanDocumentMapperBase
    {
        /// <summary>
        /// Filled on the first read of UserServiceClient and reused by every later call on this
        /// instance.
        /// </summary>
        private IUserServiceClient m_UserServiceClient;
        /// <summary>
        /// Supplies the UserId whose enterprise site determines the place of issue and forwarder
        /// block in MapOceanDocumentFromUser.
        /// </summary>
        private readonly ICredential m_UserCredential;

        protected IServiceClientFactory ServiceClientFactory { get; private set; }

        protected IDomainEntitiesProvider DomainEntitiesProvider { get; private set; }

        protected ITransportationDataProvider DataProvider { get; private set; }

        private IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        protected OceanDocumentMapperBase(
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            ITransportationDataProvider dataProvider,
            ICredential userCredential)
        {
            ServiceClientFactory = serviceClientFactory;
            DomainEntitiesProvider = domainEntitiesProvider;
            DataProvider = dataProvider;
            m_UserCredential = userCredential;
        }

        /// <summary>
        /// Returns the stored document for the identifier, converted to its domain form. A null
        /// identifier, or an Id with no stored data, yields a fresh entity from the domain provider
        /// instead, so callers always receive a document to populate.
        /// </summary>
        protected IOceanDocument GetOceanDocument(IEntityIdentifier oceanDocumentIdentifier)
        {
            if (oceanDocumentIdentifier == null)
            {
                return CreateNewOceanDocument();
            }

            IOceanDocumentData oceanDocumentData = DataProvider.GetOceanDocument(oceanDocumentIdentifier.Id);

            if (oceanDocumentData == null)
            {
                return CreateNewOceanDocument();
            }

            return oceanDocumentData.ToDomain(DomainEntitiesProvider);
        }

        private IOceanDocument CreateNewOceanDocument()
        {
            IOceanDocument oceanDocument = DomainEntitiesProvider.CreateSequoiaEntity<IOceanDocument>();
            return oceanDocument;
        }

        /// <summary>
        /// Overwrites both party blocks unconditionally, so a null account blanks its block rather
        /// than keeping an earlier value.
        /// </summary>
        protected IOceanDocument MapPartyAddresses(IOceanDocument oceanDocument, IAccount consignorAccount, IAccount consigneeAccount)
        {
            oceanDocument.ShipperNameAndAddress = CreatePartyAddress(consignorAccount);
            oceanDocument.ConsigneeNameAndAddress = CreatePartyAddress(consigneeAccount);

            return oceanDocument;
        }

        /// <summary>
        /// Returns an empty string for a null account, so a missing consignor or consignee leaves
        /// that block blank instead of failing.
        /// </summary>
        private string CreatePartyAddress(IAccount account)
        {
            if (account == null)
            {
                return string.Empty;
            }

            IAccountAddress addresstoUse = GetAddresstoUse(account.Addresses);

            // The multi-line layout is used only when the name, each street and the combined city
            // line each fit in 40 characters. For example, a 45-character Street1 forces
            // everything onto one line such as "NAME, STREET1, CITY, POSTCODE, GB".
            if (AddressCanBeSeperated(account.Name, addresstoUse))
            {
                return CreateFormattedAddress(account.Name, addresstoUse).ToUpper();
            }

            return ConcatenateAddressSegments(account.Name,
                addresstoUse.Street1,
                addresstoUse.Street2,
                addresstoUse.Street3,
                addresstoUse.City,
                addresstoUse.State,
                addresstoUse.PostCode,
                addresstoUse.CountryCode).ToUpper();
        }

        /// <summary>
        /// Puts the name on its own line, then each non-empty street on its own line, with no blank
        /// lines for empty streets. It ends with the comma-joined city, state, postcode and country
        /// code and has no trailing line break.
        /// </summary>
        private string CreateFormattedAddress(string name, IAccountAddress addressToUse)
        {
            var address = new StringBuilder(name);
            address.AppendLine();
            if (!string.IsNullOrEmpty(addressToUse.Street1))
            {
                address.AppendLine(addressToUse.Street1);
            }
            if (!string.IsNullOrEmpty(addressToUse.Street2))
            {
                address.AppendLine(addressToUse.Street2);
            }
            if (!string.IsNullOrEmpty(addressToUse.Street3))
            {
                address.AppendLine(addressToUse.Street3);
            }

            address.Append(ConcatenateAddressSegments(addressToUse.City,
                addressToUse.State,
                addressToUse.PostCode,
                addressToUse.CountryCode));

            return address.ToString();
        }

        /// <summary>
        /// Prefers the address flagged for ocean documentation and falls back to the primary
        /// address. SingleOrDefault throws if more than one address has the ocean flag. When the
        /// fallback is needed, Single throws unless exactly one primary address exists.
        /// </summary>
        private IAccountAddress GetAddresstoUse(System.Collections.Generic.IList<IAccountAddress> addresses)
        {
            var addressTouse = addresses.SingleOrDefault(x => x.IsOceanDocumentation) ??
                               addresses.Single(x => x.IsPrimaryAddress);
            return addressTouse;
        }

        /// <summary>
        /// Null or empty segments count as fitting, so an address with no Street2 or Street3 can
        /// still use the multi-line layout.
        /// </summary>
        private bool AddressCanBeSeperated(string accountName, IAccountAddress address)
        {
            return AddressSegmentLengthDoesNotExceed40Characters(accountName) &&
                   AddressSegmentLengthDoesNotExceed40Characters(address.Street1) &&
                   AddressSegmentLengthDoesNotExceed40Characters(address.Street2) &&
                   AddressSegmentLengthDoesNotExceed40Characters(address.Street3) &&
                   AddressSegmentLengthDoesNotExceed40Characters(ConcatenateAddressSegments(address.City, address.State,
                       address.PostCode, address.CountryCode));
        }

        /// <summary>
        /// Unlike the user client, the configuration client is requested from the factory on every
        /// call.
        /// </summary>
        protected IOceanDocument MapOceanDocumentFromConfiguration(IOceanDocument oceanDocument)
        {
            ITransportationConfigurationServiceClient configurationService = ServiceClientFactory.GetServiceClient<ITransportationConfigurationServiceClient>();

            IEnterpriseOceanDocumentationConfiguration oceanDocumentationConfiguration =
                configurationService.GetEnterpriseOceanDocumentationConfiguration();

            // A missing enterprise configuration sets the number of original bills of lading to 0
            // rather than leaving it null; the cast keeps both branches int?.
            oceanDocument.NumberOfOriginalBillsOfLading = oceanDocumentationConfiguration != null
                ? oceanDocumentationConfiguration.NumberOfOriginalBillsOfLading
                : (int?) 0;

            return oceanDocument;
        }

        protected IEntityIdentifier GetParent(ISequoiaEntity parent)
        {
            return DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(parent);
        }

        /// <summary>
        /// Resolves the current user from the credential, then that user's enterprise site. The
        /// site supplies both the place of issue (its name) and the forwarder block, and a missing
        /// site leaves both empty.
        /// </summary>
        protected IOceanDocument MapOceanDocumentFromUser(IOceanDocument oceanDocument)
        {
            IUserInformation userInformation = UserServiceClient.GetUserInformationById(m_UserCredential.UserId);

            IEnterpriseSite enterpriseSite =
                UserServiceClient.GetEnterpriseSite(DomainEntitiesProvider.MakeEntityIdentifier<IEnterpriseSite>(userInformation.SiteId));

            oceanDocument.PlaceOfIssue = enterpriseSite != null ? enterpriseSite.SiteName.ToUpper() : string.Empty;

            oceanDocument.ForwardersNameAndAddress = GetForwardersNameAndAddress(enterpriseSite).ToUpper();

            return oceanDocument;
        }

        /// <summary>
        /// Combines the organisation name with the site address using the same 40-character rule as
        /// party addresses. The country is printed as its ISO code, or omitted when the address has
        /// no country.
        /// </summary>
        private string GetForwardersNameAndAddress(IEnterpriseSite enterpriseSite)
        {
            if (enterpriseSite == null)
            {
                return string.Empty;
            }

            IOrganisation organisation = UserServiceClient.GetOrganisation();

            if (AddressCanBeSeparated(organisation.OrganisationName, enterpriseSite.Address))
            {
                return CreateFormattedAddress(organisation.OrganisationName, enterpriseSite.Address);
            }

            return ConcatenateAddressSegments(organisation.OrganisationName,
                enterpriseSite.Address.Street1,
                enterpriseSite.Address.Street2,
                enterpriseSite.Address.Street3,
                enterpriseSite.Address.City,
                enterpriseSite.Address.State,
                enterpriseSite.Address.PostCode,
                enterpriseSite.Address.Country == null ? string.Empty : enterpriseSite.Address.Country.IsoCode);
        }

        /// <summary>
        /// Unlike the account layout, Street2 and Street3 share one line here, which matches the
        /// combined length check in AddressCanBeSeparated.
        /// </summary>
        private string CreateFormattedAddress(string name, IEnterpriseAddress address)
        {
            var formattedAddress = new StringBuilder(name);
            formattedAddress.AppendLine();
            if (!string.IsNullOrEmpty(address.Street1))
            {
                formattedAddress.AppendLine(address.Street1);
            }
            // Street3 is printed only when Street2 is non-empty; if Street3 is empty,
            // ConcatenateAddressSegments yields just Street2.
            if (!string.IsNullOrEmpty(address.Street2))
            {
                formattedAddress.AppendLine(ConcatenateAddressSegments(
                    address.Street2, address.Street3));
            }

            formattedAddress.Append(ConcatenateAddressSegments(
                address.City,
                address.State,
                address.PostCode,
                address.Country == null ? string.Empty : address.Country.IsoCode));

            return formattedAddress.ToString();
        }

        /// <summary>
        /// When Street3 is present, Street2 and Street3 are measured together as "Street2, Street3"
        /// because the formatted layout prints them on one line. For example, 25 and 14 characters
        /// plus the separator give 41, which forces the single-line layout.
        /// </summary>
        private bool AddressCanBeSeparated(string organisationName, IEnterpriseAddress address)
        {
            if (string.IsNullOrEmpty(address.Street3))
            {
                return AddressSegmentLengthDoesNotExceed40Characters(organisationName)
                       && AddressSegmentLengthDoesNotExceed40Characters(address.Street1)
                       && AddressSegmentLengthDoesNotExceed40Characters(address.Street2)
                       && AddressSegmentLengthDoesNotExceed40Characters(
                           ConcatenateAddressSegments(
                               address.City,
                               address.State,
                               address.PostCode,
                               address.Country == null ? string.Empty : address.Country.IsoCode));
            }

            string street2And3 = string.Format(string.Format("{0}, {1}", address.Street2, address.Street3));

            return AddressSegmentLengthDoesNotExceed40Characters(organisationName)
                   && AddressSegmentLengthDoesNotExceed40Characters(address.Street1)
                   && AddressSegmentLengthDoesNotExceed40Characters(street2And3)
                   && AddressSegmentLengthDoesNotExceed40Characters(
                       ConcatenateAddressSegments(
                           address.City,
                           address.State,
                           address.PostCode,
                           address.Country == null ? string.Empty : address.Country.IsoCode));
        }

        /// <summary>
        /// True for null, empty, or at most 40 characters: exactly 40 passes and 41 fails.
        /// </summary>
        private bool AddressSegmentLengthDoesNotExceed40Characters(string addressSegment)
        {
            return string.IsNullOrEmpty(addressSegment) || !(addressSegment.Length > 40);
        }

        /// <summary>
        /// Joins the non-empty segments with ", " and skips null or empty ones without doubling
        /// separators. For example, ("CITY", null, "PC1", "GB") gives "CITY, PC1, GB", and
        /// all-empty input gives an empty string.
        /// </summary>
        private string ConcatenateAddressSegments(params string[] segments)
        {
            var address = new StringBuilder();

            foreach (string segment in segments)
            {
                if (!string.IsNullOrEmpty(segment))
                {
                    if (address.Length > 0)
                    {
                        address.Append(", ");
                    }

                    address.Append(segment);
                }
            }

            string addressString = address.ToString();

            // Separators are written only before a following segment, so a trailing ", " can
            // remain only when the last segment itself ends that way; it is removed here.
            return addressString.EndsWith(", ")
                ? addressString.Substring(0, address.Length - 2)
                : addressString;
        }
    }
}
