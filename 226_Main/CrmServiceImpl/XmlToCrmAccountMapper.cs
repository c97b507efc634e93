/*
 * Turns a CRM account XML string into a new IAccount domain entity. DoMapping strips namespaces
 * from the XML, deserializes it into the crmAccount class tree with namespace attribute overrides,
 * and passes the account details to MapAccount. MapAccount copies the scalar fields, resolves the
 * country by ISO code, and stamps the creator and site from the current user. It then hands any
 * single address to MapAccountAddress, which adds it to the entity's address list. Collaborators
 * are injected once and kept in readonly fields, and any failure during mapping is logged and
 * rethrown.
 */
namespace CYRETIX.Sequoia.CrmService.CrmServiceImpl
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Api.Common.Domain;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.UserService;

    /// <summary>
    /// Mapps an Xml file with format accountImport.xsd into an IAccount
    /// </summary>
    public class XmlToCrmAccountMapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlToCrmAccountMapper"/> class.
        /// </summary>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <param name="lookupService">The lookup service.</param>
        /// <param name="serviceClientFactory">The service client factory.</param>
        /// <param name="xmlSerialization">The xml serialization.</param>
        /// <param name="userCredential">The user account.</param>
        public XmlToCrmAccountMapper(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IServiceClientFactory serviceClientFactory, IXmlSerialization xmlSerialization, ICredential userCredential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_XmlSerialization = xmlSerialization;
            m_UserCredential = userCredential;

            // The user service client is resolved once here and reused by every DoMapping call, so
            // the factory is only needed during construction.
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        /// <summary>
        /// Does the mapping.
        /// </summary>
        /// <param name="xml">The XML.</param>
        public IAccount DoMapping(string xml)
        {
            try
            {
                // Override xml attributes to prevent serialization conflicts
                XmlAttributeOverrides attributeOverrides = new XmlAttributeOverrides();
                // Overrides are keyed by type, so each class in the deserialized tree that needs
                // Xmlns turned off has its own entry; together with the namespace stripping below,
                // the serializer works on plain element names.
                attributeOverrides.Add(typeof(crmAccount), new XmlAttributes { Xmlns = false });
                attributeOverrides.Add(typeof(account), new XmlAttributes { Xmlns = false });
                attributeOverrides.Add(typeof(accountProcessingInstruction), new XmlAttributes { Xmlns = false });
                attributeOverrides.Add(typeof(accountAddress), new XmlAttributes { Xmlns = false });
                attributeOverrides.Add(typeof(accountTypeList), new XmlAttributes { Xmlns = false });
                attributeOverrides.Add(typeof(accountType), new XmlAttributes { Xmlns = false });
                attributeOverrides.Add(typeof(crmDeclarationDefault), new XmlAttributes { Xmlns = false });

                // Namespaces are removed before deserializing so the input matches the overridden,
                // namespace-free class definitions.
                string removedAllNamespacesXml = this.m_XmlSerialization.RemoveAllNamespaces(xml);

                // Deserialise the Xml
                crmAccount xmlObject = this.m_XmlSerialization.DeserializeFromXml<crmAccount>(removedAllNamespacesXml, attributeOverrides);

                // Return nothing if no account details to map
                if (xmlObject.accountDetails == null)
                {
                    // A document without an accountDetails element yields null rather than an
                    // empty entity, so callers must treat null as "nothing to import".
                    return null;
                }

                IAccount domainObject = this.m_DomainEntitiesProvider.CreateSequoiaEntity<IAccount>();

                this.MapAccount(domainObject, xmlObject.accountDetails);

                return domainObject;
            }
            catch (System.Exception ex)
            {
                // The error is logged with the exception attached, and the bare throw rethrows the
                // original exception with its stack trace intact.
                Logger.Error(x => x.Message("An unexpected exception occured when mapping from CRM Account XML to a domain object").Exception(ex));

                throw;
            }
        }

        /// <summary>The map account.</summary>
        /// <param name="domainObject">The domain object.</param>
        /// <param name="account">The account.</param>
        private void MapAccount(IAccount domainObject, account account)
        {
            domainObject.AccountNumber = account.accountNumber;
            // A missing short code is stored as an empty string rather than null.
            domainObject.ShortCode = account.shortCode ?? string.Empty;
            domainObject.Name = account.name;
            domainObject.Eori = account.eori;
            domainObject.Fax = account.fax;
            domainObject.IsActive = account.isActive;
            domainObject.IsCustomer = account.isCustomer;
            domainObject.IsProspect = account.isProspect;
            // An account without a short code is always single-use, whatever the flag says; for
            // example, isSingleuse false with shortCode null gives true, while isSingleuse false
            // with shortCode "ABC" gives false.
            domainObject.IsSingleUse = account.isSingleuse || string.IsNullOrEmpty(account.shortCode);
            domainObject.IsSupplier = account.isSupplier;
            domainObject.MainPhone = account.mainPhone;
            domainObject.Website = account.website;
            domainObject.Notes = account.notes;

            // The country is found with a filter string built from the account's country code; if
            // no lookup matches, CountryId keeps whatever value the newly created entity started
            // with.
            ICountryLookup country = this.m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", account.countryCode);

            if (country != null)
            {
                domainObject.CountryId = country.Id;
            }

            // Get the current user
            IUserInformation user = m_UserServiceClient.GetUserInformationById(m_UserCredential.UserId);
            domainObject.CreatedBy = user.Id;
            domainObject.SiteId = user.SiteId;
            // CreatedOn uses the machine's local time, not UTC.
            domainObject.CreatedOn = System.DateTime.Now;

            // The address is optional; when it is absent, the Addresses collection is left exactly
            // as the new entity had it.
            if (account.address != null)
            {
                this.MapAccountAddress(domainObject, account.address);
            }
        }

        /// <summary>Maps the account address.</summary>
        /// <param name="domainObject">The domain object.</param>
        /// <param name="address">The address.</param>
        private void MapAccountAddress(IAccount domainObject, accountAddress address)
        {
            // The list is created only when missing, so an existing collection on the entity is
            // kept and the new address is appended to it.
            if (domainObject.Addresses == null)
            {
                domainObject.Addresses = new List<IAccountAddress>();
            }

            // Each address is a fresh entity from the same provider, so it is built the same way
            // as the parent account.
            IAccountAddress domainAddress = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountAddress>();

            domainAddress.Description = address.description;
            domainAddress.Street1 = address.street1;
            domainAddress.Street2 = address.street2;
            domainAddress.Street3 = address.street3;
            domainAddress.City = address.city;
            domainAddress.PostCode = address.postCode;
            domainAddress.CountryCode = address.countryCode;
            domainAddress.Telephone = address.telephone;
            domainAddress.Fax = address.fax;
            // The role flags are copied as given, and one address can carry several roles at once,
            // such as invoice and delivery.
            domainAddress.IsPrimaryAddress = address.isPrimaryAddress;
            domainAddress.IsAirWaybill = address.isAirwaybill;
            domainAddress.IsCollection = address.isCollection;
            domainAddress.IsConsignee = address.isConsignee;
            domainAddress.IsDelivery = address.isDelivery;
            domainAddress.IsInvoice = address.isInvoice;
            domainAddress.IsShipper = address.isShipper;
            domainAddress.IsWarehouse = address.isWarehouse;

            // Exactly one address is added per call, because the XML account carries at most one
            // address element.
            domainObject.Addresses.Add(domainAddress);
        }

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The user service client.
        /// </summary>
        private readonly IUserServiceClient m_UserServiceClient;

        /// <summary>
        /// The lookup service.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// The user credential.
        /// </summary>
        private readonly ICredential m_UserCredential;

        /// <summary>
        /// Used by DoMapping both to strip namespaces and to deserialize with the attribute
        /// overrides.
        /// </summary>
        private readonly IXmlSerialization m_XmlSerialization;
    }
}
