/*
 * Turns collection-note and delivery-note domain objects into report binding sources, copying
 * plain fields and building display text for addresses, ports, dates and driver details. For each
 * note, the site id is first resolved to a per-site configuration through the transportation
 * service, and its stored image bytes become header, footer and (for delivery notes) extra
 * bitmaps. Consignor and consignee text is built by fetching the account again from the CRM
 * service client, which the factory supplies, and formatting one of its addresses. Every address
 * goes through the same two helpers, which upper-case the parts, join them with commas and put the
 * first six non-empty parts on their own lines.
 */
namespace CYRETIX.Sequoia.Client.Transportation
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Linq;
    using System.Text;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CrmService;
    using CYRETIX.Sequoia.Server.Client.TransportationService;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;

    using CyretixDomain = CYRETIX.Sequoia.Common.Domain.Entities;

    /// <summary>
    /// The collection/delivery note report data source mapper.
    /// </summary>
    public class CollectionDeliveryNoteReportDataSourceMapper : ICollectionDeliveryNoteReportDataSourceMapper
    {
        /// <summary>
        /// The service client.
        /// </summary>
        private readonly ITransportationServiceClient m_TransportationServiceClient;

        /// <summary>
        /// The domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The service client factory.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets the service client.
        /// </summary>
        public ICrmServiceClient ServiceClient
        {
            // The factory is asked on every read instead of the client being cached; a null
            // factory gives a null client, which only matters once a consignor or consignee has to
            // be looked up.
            get { return m_ServiceClientFactory == null ? null : m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>(); }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="CollectionDeliveryNoteReportDataSourceMapper"/> class.
        /// </summary>
        /// <param name="transportationServiceClient">
        /// The transport service client.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain Entities Provider. 
        /// </param>
        /// <param name="serviceClientFactory">
        /// The service client factory.
        /// </param>
        public CollectionDeliveryNoteReportDataSourceMapper(ITransportationServiceClient transportationServiceClient, IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
        {
            // No argument is checked here, so a null dependency only surfaces when a note has a
            // site id or a consignor or consignee that needs it.
            m_TransportationServiceClient = transportationServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        /// <summary>
        /// The get populated collection note binding source.
        /// </summary>
        /// <param name="collectionNote">
        /// The collection note.
        /// </param>
        /// <returns>
        /// The <see cref="CollectionNoteBindingSource"/>.
        /// </returns>
        public Reports.CollectionNote.CollectionNoteBindingSource GetPopulatedCollectionNoteBindingSource(ICollectionNote collectionNote)
        {
            // Both images stay null when the note has no site id or the site has no configuration;
            // the report then just has no header or footer picture.
            Bitmap headerImage;
            Bitmap footerImage;
            // The note is dereferenced straight away, so callers must pass a non-null note.
            this.GetCollectionNoteHeaderFooterImages(collectionNote.SiteId, out headerImage, out footerImage);

            // Origin and destination read as "Name [code]", with the IATA code preferred and the
            // ocean port code used only when the IATA code is null or empty; for example
            // Felixstowe with no IATA code and ocean code GBFXT gives "Felixstowe [GBFXT]", and if
            // both codes are empty the text ends in "[]". The suppress flags blank the shipper and
            // consignee text without calling the CRM service. The driver photo is only decoded
            // when the note asks for it to be printed.
            var collectionNoteBindingSource = new Reports.CollectionNote.CollectionNoteBindingSource
            {
                CollectionAddress =
                    GetFormattedAddress(
                        collectionNote.CollectFromName, 
                        collectionNote.CollectFromStreet1, 
                        collectionNote.CollectFromStreet2, 
                        collectionNote.CollectFromStreet3, 
                        collectionNote.CollectFromCity,
                        collectionNote.CollectFromState,
                        collectionNote.CollectFromPostCode,
                        collectionNote.CollectFromCountryName),
                CollectionNoteNumber = collectionNote.Reference,
                CollectionDateTime = GetFormattedDate(collectionNote.CollectionDate, collectionNote.CollectionTime),
                YourReference = collectionNote.CustomerReference,
                OurReference = collectionNote.OurReference,
                GoodsDescription = collectionNote.GoodsDescription,
                PackagesAndMarks = collectionNote.PackagesAndMarks,
                GrossWeight = collectionNote.GrossWeight == null ? null : (decimal?)collectionNote.GrossWeight,
                NumberOfPackages = collectionNote.NumberOfPackages,
                Origin = collectionNote.Origin == null ? string.Empty : string.Format("{0} [{1}]", collectionNote.Origin.Name, string.IsNullOrEmpty(collectionNote.Origin.IataPortCode) ? collectionNote.Origin.OceanPortCode : collectionNote.Origin.IataPortCode),
                Destination = collectionNote.Destination == null ? string.Empty : string.Format("{0} [{1}]", collectionNote.Destination.Name, string.IsNullOrEmpty(collectionNote.Destination.IataPortCode) ? collectionNote.Destination.OceanPortCode : collectionNote.Destination.IataPortCode),
                Master = collectionNote.Master,
                House = collectionNote.House,
                SplitRef = collectionNote.Split,
                TransportDetails = collectionNote.TransportDetails,
                ShipperDetail = collectionNote.SuppressShipperDetails ? string.Empty : this.GetConsignorConsigneeAddressDetais(collectionNote.Consignor),
                OtherInformation = collectionNote.OtherInformation,
                ConsigneeDetails = collectionNote.SuppressConsigneeDetails ? string.Empty : this.GetConsignorConsigneeAddressDetais(collectionNote.Consignee),
                TransportCompany = collectionNote.TransportCompany,
                VehicleRegistration = collectionNote.VehicleRegistration,
                PersonCollecting = GetPersonCollectingDeliveringName(collectionNote.DriverName, collectionNote.DriverDetail),
                DriverIdentifier = GetDriverIdentifier(collectionNote.DriverIdentity, collectionNote.DriverDetail),
                HeaderImage = headerImage,
                DriverImage = collectionNote.PrintDriverPhotograph ? ConvertDriverPhotoToBitmap(collectionNote.DriverDetail) : null,
                FooterImage = footerImage
            };

            return collectionNoteBindingSource;
        }

        /// <summary>
        /// Mirrors the collection-note mapping with delivery-side fields; the differences are a
        /// third, extra image from the site configuration and no driver photograph.
        /// </summary>
        public Reports.DeliveryNote.DeliveryNoteBindingSource GetPopulatedDeliveryNoteBindingSource(IDeliveryNote deliveryNote)
        {
            Bitmap headerImage, footerImage, extraImage;
            // Like the collection path, all three images remain null when the site id is missing
            // or no delivery note configuration comes back.
            this.GetDeliveryNoteHeaderFooterImages(deliveryNote.SiteId, out headerImage, out footerImage, out extraImage);

            var deliveryNoteBindingSource = new Reports.DeliveryNote.DeliveryNoteBindingSource
            {
                DeliveryAddress =
                    GetFormattedAddress(
                        deliveryNote.DeliverToName, 
                        deliveryNote.DeliverToStreet1, 
                        deliveryNote.DeliverToStreet2, 
                        deliveryNote.DeliverToStreet3, 
                        deliveryNote.DeliverToCity, 
                        deliveryNote.DeliverToState, 
                        deliveryNote.DeliverToPostCode, 
                        deliveryNote.DeliverToCountryName),
                DeliveryNoteNumber = deliveryNote.Reference,
                DeliveryDateTime = GetFormattedDate(deliveryNote.DeliveryDate, deliveryNote.DeliveryTime),
                YourReference = deliveryNote.CustomerReference,
                OurReference = deliveryNote.OurReference,
                GoodsDescription = deliveryNote.GoodsDescription,
                PackagesAndMarks = deliveryNote.PackagesAndMarks,
                GrossWeight = deliveryNote.GrossWeight == null ? null : (decimal?)deliveryNote.GrossWeight,
                NumberOfPackages = deliveryNote.NumberOfPackages,
                Origin = deliveryNote.Origin == null ? string.Empty : string.Format("{0} [{1}]", deliveryNote.Origin.Name, string.IsNullOrEmpty(deliveryNote.Origin.IataPortCode) ? deliveryNote.Origin.OceanPortCode : deliveryNote.Origin.IataPortCode),
                Destination = deliveryNote.Destination == null ? string.Empty : string.Format("{0} [{1}]", deliveryNote.Destination.Name, string.IsNullOrEmpty(deliveryNote.Destination.IataPortCode) ? deliveryNote.Destination.OceanPortCode : deliveryNote.Destination.IataPortCode),                
                Master = deliveryNote.Master,
                House = deliveryNote.House,
                SplitRef = deliveryNote.Split,
                TransportDetails = deliveryNote.TransportDetails,
                ShipperDetail = deliveryNote.SuppressShipperDetails ? string.Empty : this.GetConsignorConsigneeAddressDetais(deliveryNote.Consignor),
                OtherInformation = deliveryNote.OtherInformation,
                ConsigneeDetails = deliveryNote.SuppressConsigneeDetails ? string.Empty : this.GetConsignorConsigneeAddressDetais(deliveryNote.Consignee),
                TransportCompany = deliveryNote.TransportCompany,
                VehicleRegistration = deliveryNote.VehicleRegistration,
                PersonDelivering = GetPersonCollectingDeliveringName(deliveryNote.DriverName, deliveryNote.DriverDetail),
                DriverIdentifier = GetDriverIdentifier(deliveryNote.DriverIdentity, deliveryNote.DriverDetail),
                HeaderImage = headerImage,
                FooterImage = footerImage,
                ExtraImage = extraImage
            };

            return deliveryNoteBindingSource;
        }
        
        /// <summary>
        /// Get Full Address.
        /// </summary>
        /// <param name="name"> The name.
        /// </param>
        /// <param name="street1">The street 1.
        /// </param>
        /// <param name="street2">The street 2.
        /// </param>
        /// <param name="street3">The street 3.
        /// </param>
        /// <param name="city">The city.
        /// </param>
        /// <param name="state">The state.
        /// </param>
        /// <param name="postCode">The post code.
        /// </param>
        /// <param name="countryName">The country name code.
        /// </param>
        /// <returns>The address string.</returns>
        private string GetFormattedAddress(string name, string street1, string street2, string street3, string city, string state, string postCode, string countryName)
        {
            // Name through state are passed with appendLine true, so each ends its own line, while
            // postcode and country share the last line. Example: name "Acme", street1 "1 High St",
            // city "Leeds", postcode "LS1", country "UK" first builds "ACME⏎, 1 HIGH ST⏎, LEEDS⏎,
            // LS1, UK".
            var addressList = new StringBuilder();
            BuildStringWithComma(addressList, name, true);
            BuildStringWithComma(addressList, street1, true);
            BuildStringWithComma(addressList, street2, true);
            BuildStringWithComma(addressList, street3, true);
            BuildStringWithComma(addressList, city, true);
            BuildStringWithComma(addressList, state, true);
            BuildStringWithComma(addressList, postCode, false);
            BuildStringWithComma(addressList, countryName, false);
            // The builder always puts ", " at the start of the next part, after the previous
            // newline; this swap moves the comma back onto the end of the previous line, turning
            // the example into "ACME,⏎1 HIGH ST,⏎LEEDS,⏎LS1, UK". If no postcode or country
            // follows the last lined part, the text keeps a trailing newline.
            addressList.Replace(Environment.NewLine + ", ", "," + Environment.NewLine);
            return addressList.ToString();
        }

        /// <summary>
        /// Appends one address part and, through the builder's length, decides whether a separator
        /// is needed, so the first non-empty part never gets a leading comma.
        /// </summary>
        private void BuildStringWithComma(StringBuilder builder, string stringToAppend, bool appendLine)
        {
            // Null or empty parts are skipped entirely, so missing street lines leave no blank
            // lines or doubled commas.
            if (string.IsNullOrEmpty(stringToAppend))
            {
                return;
            }

            if (builder.Length > 0)
            {
                builder.Append(", ");
            }

            // Upper-casing uses the current culture, so the exact letters can depend on the
            // machine's culture settings.
            builder.Append(stringToAppend.ToUpper());

            // The newline follows the part, not the separator, which is why the replace in
            // GetFormattedAddress is needed afterwards.
            if (appendLine)
            {
                builder.AppendLine();
            }
        }

        /// <summary>
        /// The get delivery note header footer images.
        /// </summary>
        /// <param name="siteId">The Site ID.</param>
        /// <param name="headerImage">The header image.</param>
        /// <param name="footerImage">The footer image.</param>
        /// <param name="extraImage">The extra image.</param>
        private void GetDeliveryNoteHeaderFooterImages(Guid? siteId, out Bitmap headerImage, out Bitmap footerImage, out Bitmap extraImage)
        {
            // The out values are cleared first so every early return leaves them as null rather
            // than unassigned.
            headerImage = null;
            footerImage = null;
            extraImage = null;
            if (siteId == null)
            {
                return;
            }

            // The cast is only reached after the null check above; the site id is wrapped as an
            // identifier for the customs warehouse site entity type the service expects.
            IEntityIdentifier siteEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<CyretixDomain.CustomsWarehouse.ISite>((Guid)siteId);

            // One service call is made per delivery note mapped; a null result means the site has
            // no delivery note configuration.
            IDeliveryNoteConfiguration deliveryNoteConfiguration = m_TransportationServiceClient.GetDeliveryNoteConfiguration(siteEntityIdentifier);

            if (deliveryNoteConfiguration == null)
            {
                return;
            }

            // Each image is decoded by its own generator from the configured bytes; what comes
            // back for missing bytes is decided by the generator.
            headerImage = new BitmapGenerator().GetBitmapFromBytes(deliveryNoteConfiguration.HeaderContent);
            footerImage = new BitmapGenerator().GetBitmapFromBytes(deliveryNoteConfiguration.FooterContent);
            extraImage = new BitmapGenerator().GetBitmapFromBytes(deliveryNoteConfiguration.ExtraContent);
        }
        
        /// <summary>
        /// The get collection note header footer images.
        /// </summary>
        /// <param name="siteId">
        /// The Site ID.
        /// </param>
        /// <param name="headerImage">
        /// The header image.
        /// </param>
        /// <param name="footerImage">
        /// The footer image.
        /// </param>
        private void GetCollectionNoteHeaderFooterImages(Guid? siteId, out Bitmap headerImage, out Bitmap footerImage)
        {
            // Same shape as the delivery note lookup but against the collection note configuration
            // and without an extra image.
            headerImage = null;
            footerImage = null;
            if (siteId == null)
            {
                return;
            }

            IEntityIdentifier siteEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<CyretixDomain.CustomsWarehouse.ISite>((Guid)siteId);

            ICollectionNoteConfiguration collectionNoteConfiguration = m_TransportationServiceClient.GetCollectionNoteConfiguration(siteEntityIdentifier);

            if (collectionNoteConfiguration == null)
            {
                return;
            }

            headerImage = new BitmapGenerator().GetBitmapFromBytes(collectionNoteConfiguration.HeaderContent);
            footerImage = new BitmapGenerator().GetBitmapFromBytes(collectionNoteConfiguration.FooterContent);
        }

        /// <summary>
        /// The convert driver photo to bitmap.
        /// </summary>
        /// <param name="driverDetail">
        /// The driver detail.
        /// </param>
        /// <returns>
        /// The <see cref="Bitmap"/>.
        /// </returns>
        private Bitmap ConvertDriverPhotoToBitmap(IDriverDetail driverDetail)
        {
            // A note without driver details yields no photo even when printing the photograph was
            // requested.
            if (driverDetail == null)
            {
                return null;
            }

            var driverPhoto = driverDetail.Photo;

            // The stored photo bytes are handed to the generator with the fixed values 350 and
            // 450.
            return new BitmapGenerator().GetBitmapFromBytes(driverPhoto, 350, 450);
        }

        /// <summary>
        /// Uses the driver name in the note or the name in the driver details.
        /// </summary>
        /// <param name="driverName">The driver name.</param>
        /// <param name="driverDetail">The driver detail.</param>
        /// <returns>The driver's name.</returns>
        private string GetPersonCollectingDeliveringName(string driverName, IDriverDetail driverDetail)
        {
            // The name typed on the note wins over the linked driver record; the record's name is
            // only a fallback, and an empty string is returned when neither has one, so the report
            // never gets null here.
            if (!string.IsNullOrEmpty(driverName))
            {
                return driverName;
            }

            if (driverDetail != null && !string.IsNullOrEmpty(driverDetail.Name))
            {
                return driverDetail.Name;
            }

            return string.Empty;
        }

        /// <summary>
        /// Use driver identity or driver ID in the Driver details.
        /// </summary>
        /// <param name="driverIdentifier">The driver identity.</param>
        /// <param name="driverDetail">The driver detail.</param>
        /// <returns>The driver's ID.</returns>
        private string GetDriverIdentifier(string driverIdentifier, IDriverDetail driverDetail)
        {
            // Same precedence as the name: the identity on the note first, then the DriverId of
            // the linked driver details, otherwise an empty string.
            if (!string.IsNullOrEmpty(driverIdentifier))
            {
                return driverIdentifier;
            }

            if (driverDetail != null && !string.IsNullOrEmpty(driverDetail.DriverId))
            {
                return driverDetail.DriverId;
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets address for Consignee and Consigner.
        /// </summary>
        /// <param name="account">The consignor/ consignee account.</param>
        /// <returns>The account address.</returns>
        private string GetConsignorConsigneeAddressDetais(IAccount account)
        {
            // A missing account gives empty text, the same as a suppressed party.
            if (account == null)
            {
                return string.Empty;
            }

            // The account is fetched again by its Id rather than read from the passed object, so
            // the addresses used are the ones the CRM service holds when the report is built.
            GetAccountResponse response = this.ServiceClient.GetAccount(new GetAccountRequest { Id = account.Id });

            if (response == null)
            {
                // A null response makes this method return null, not an empty string, so the
                // binding source field is null in that case.
                return null;
            }

            // The response contract is mapped back to a domain account so its addresses can be
            // filtered.
            IAccount resultAccount = AccountDtoMapper.ToDomain(response.Account, m_DomainEntitiesProvider);

            // Exactly one collection address is needed for it to be used. Example: with two
            // collection addresses and one primary address this test fails and the primary address
            // is used below; with no collection and two primary addresses both tests fail.
            var collectionAddresses = resultAccount.Addresses.Where(x => x.IsCollection).ToList();
            if (collectionAddresses.Count == 1)
            {
                var address = collectionAddresses[0];
                // The account name goes first and the country code, not a country name, goes last,
                // unlike note addresses, which use the country name.
                return GetFormattedAddress(resultAccount.Name, address.Street1, address.Street2, address.Street3, address.City, address.State, address.PostCode, address.CountryCode);
            }

            var primaryAddresses = resultAccount.Addresses.Where(x => x.IsPrimaryAddress).ToList();
            if (primaryAddresses.Count == 1)
            {
                var address = primaryAddresses[0];
                return GetFormattedAddress(resultAccount.Name, address.Street1, address.Street2, address.Street3, address.City, address.State, address.PostCode, address.CountryCode);
            }
            
            // The unresolved case is only logged at debug level, so it does not stop the report.
            Logger.Debug(x => x.Message("Unable to determine the collection note address for account ID [{0}]", account.Id));
            // With no single collection or primary address, whatever the account's ToString
            // returns is printed instead of a formatted address.
            return resultAccount.ToString();
        }

        private string GetFormattedDate(DateTime? collectionDate, string collectionTime)
        {
            // A note without a date gets empty text even if a time was entered, because the time
            // is never shown alone.
            if (!collectionDate.HasValue)
            {
                return string.Empty;
            }

            // The day name comes from the DayOfWeek enum name cut to three letters, so a Monday
            // always gives "Mon" whatever the culture, while the short date pattern "d" follows
            // the current culture. With time "14:00" the text is "Mon <short date> 14:00"; with no
            // time the text ends with a trailing space.
            return string.Format("{0} {1} {2}", collectionDate.Value.DayOfWeek.ToString().Substring(0, 3), collectionDate.Value.ToString("d"), string.IsNullOrEmpty(collectionTime) ? string.Empty : collectionTime);
        }
    }
}
