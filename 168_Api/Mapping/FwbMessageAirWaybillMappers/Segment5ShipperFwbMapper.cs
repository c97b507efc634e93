/*
 * Copies the shipper block of a parsed FWB message onto the air waybill header's shipper address.
 * MapFwbData is reached through IAirWaybillHeaderFwbMapper. It creates the address and its FwbData
 * through the entities provider when they are missing, overwrites the scalar fields, and then
 * appends one contact entity for each source contact detail. The XML serializer only renders the
 * incoming shipper into a debug message.
 */
using System.Linq;
using CYRETIX.Common.Constants;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Common.Logging;


namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    public class Segment5ShipperFwbMapper : IAirWaybillHeaderFwbMapper
    {
        /// <summary>
        /// The logger is resolved once for the class from the declaring type of this static
        /// initializer, so its category is this mapper.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment5ShipperFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var shipper = fwbMessageDetails.shipper;

            if (shipper == null)
            {
                Logger.Debug(x => x.Message("No shipper available to map from"));
                return;
            }
            Logger.Debug(x => x.Message("Mapping Fwb data from Segment5 ShipperFwbMapper " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(shipper))));

            // Each level is checked separately, so an existing shipper or FwbData is reused and
            // only the missing one is built.
            if (airWaybill.Shipper == null)
            {
                airWaybill.Shipper = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillAddress>();
            }

            if (airWaybill.Shipper.FwbData == null)
            {
                airWaybill.Shipper.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAddress>();
            }

            var fwbAddress = airWaybill.Shipper.FwbData;
            // Every field is assigned unconditionally, so a null value in the message clears
            // whatever an earlier mapping left on the reused FwbData.
            fwbAddress.Name = shipper.name;
            fwbAddress.Street = shipper.streetAddress;
            fwbAddress.Place = shipper.locationPlace;
            fwbAddress.State = shipper.locationState;
            fwbAddress.Country = shipper.codedLocationIsoCountryCode;
            fwbAddress.PostCode = shipper.codedLocationPostCode;
            fwbAddress.AccountNumber = shipper.accountNumber;
            // The address fields are already written at this point, so a shipper with no contacts
            // still updates the header; only the contact loop is skipped.
            if (shipper.contactDetail == null || !shipper.contactDetail.Any())
            {
                Logger.Debug(x => x.Message("No Shipper Contact details were available to be mapped"));
                Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment5 Shipper"));
                return;
            }
            // Contacts are appended to the existing collection without clearing it, so mapping the
            // same message twice onto one header adds each contact twice; two contact details give
            // two new entities.
            foreach (var contactDetail in shipper.contactDetail)
            {
                var fwbAddressContact = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAddressContact>();
                fwbAddressContact.ContactIdentifier = contactDetail.contactIdentifier;
                fwbAddressContact.Number = contactDetail.contactNumber;
                fwbAddress.FwbAddressContacts.Add(fwbAddressContact);
            }
            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment5 Shipper"));
        }
    }
}
