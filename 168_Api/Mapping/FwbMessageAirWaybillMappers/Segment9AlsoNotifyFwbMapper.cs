/*
 * Maps the alsoNotify block of a parsed FWB message into the header's FwbData, under
 * AlsoNotifyFwbData. MapFwbData does nothing beyond a debug log when the block is absent.
 * Otherwise it builds the header-level FwbData and the AlsoNotifyFwbData address on demand,
 * overwrites the address fields, and appends the message's contact details as new contact
 * entities. The serializer only formats the incoming block for logging.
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
    public class Segment9AlsoNotifyFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment9AlsoNotifyFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var alsoNotify = fwbMessageDetails.alsoNotify;

            if (alsoNotify == null)
            {
                Logger.Debug(x => x.Message("No alsoNotify data available to map from"));
                return;
            }
            Logger.Debug(x => x.Message("Mapping Fwb data from Segment9 AlsoNotifyFwbMapper " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(alsoNotify))));

            // Unlike the shipper and consignee, this party hangs off the header's own FwbData, so
            // that container is created first when it is missing.
            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            // An existing AlsoNotifyFwbData is reused, so a second mapping onto the same header
            // updates it rather than replacing it.
            if (airWaybill.FwbData.AlsoNotifyFwbData == null)
            {
                airWaybill.FwbData.AlsoNotifyFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAddress>();
            }

            var fwbAddress = airWaybill.FwbData.AlsoNotifyFwbData;
            // No account number is copied for this party; only name, street, place, state, country
            // and post code are set, each overwritten even when the source value is null.
            fwbAddress.Name = alsoNotify.name;
            fwbAddress.Street = alsoNotify.streetAddress;
            fwbAddress.Place = alsoNotify.locationPlace;
            fwbAddress.State = alsoNotify.locationState;
            fwbAddress.Country = alsoNotify.codedLocationIsoCountryCode;
            fwbAddress.PostCode = alsoNotify.codedLocationPostCode;
            // The early return still leaves the address fields written above in place; it only
            // skips adding contacts.
            if (alsoNotify.contactDetail == null || !alsoNotify.contactDetail.Any())
            {
                Logger.Debug(x => x.Message("No alsoNotify Contact details were available to be mapped"));
                Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment9 AlsoNotifyFwbMapper"));
                return;
            }
            // Each contact detail adds one new entity to the existing list, which is not cleared,
            // so contacts from a repeated mapping accumulate.
            foreach (var contactDetail in alsoNotify.contactDetail)
            {
                var fwbAddressContact = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAddressContact>();
                fwbAddressContact.ContactIdentifier = contactDetail.contactIdentifier;
                fwbAddressContact.Number = contactDetail.contactNumber;
                fwbAddress.FwbAddressContacts.Add(fwbAddressContact);
            }
            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment9 AlsoNotifyFwbMapper"));
        }
    }
}
