/*
 * Transfers the consignee block of a parsed FWB message onto the air waybill header's consignee
 * address. The single entry point, MapFwbData, returns early when the message carries no
 * consignee. Otherwise it ensures that both the consignee address and its FwbData exist, replaces
 * name, street, place, state, country, post code and account number, and adds a new contact entity
 * for every contact detail. The serializer is used only to put the consignee payload into a debug
 * log entry.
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
    public class Segment6ConsigneeFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment6ConsigneeFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }


        /// <summary>
        /// The header is changed in place, and nothing is returned; the caller sees the result
        /// through the consignee entities that are created or reused here.
        /// </summary>
        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {

            var consignee = fwbMessageDetails.consignee;

            if (consignee == null)
            {
                Logger.Debug(x => x.Message("No consignee available to map from"));
                return;
            }
            Logger.Debug(x => x.Message("Mapping Fwb data from Segment6 ConsigneeFwbMapper " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(consignee))));

            // An existing consignee is kept, so other data on it survives; only the FwbData part
            // below is refreshed from the message.
            if (airWaybill.Consignee == null)
            {
                airWaybill.Consignee = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillAddress>();
            }

            if (airWaybill.Consignee.FwbData == null)
            {
                airWaybill.Consignee.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAddress>();
            }

            var fwbAddress = airWaybill.Consignee.FwbData;
            // These assignments copy values as they stand, including nulls, so fields absent from
            // the message overwrite earlier values rather than keeping them.
            fwbAddress.Name = consignee.name;
            fwbAddress.Street = consignee.streetAddress;
            fwbAddress.Place = consignee.locationPlace;
            fwbAddress.State = consignee.locationState;
            fwbAddress.Country = consignee.codedLocationIsoCountryCode;
            fwbAddress.PostCode = consignee.codedLocationPostCode;
            fwbAddress.AccountNumber = consignee.accountNumber;
            // A null or empty contact list ends the method here, after the address has been
            // written, and logs a different message.
            if (consignee.contactDetail == null || !consignee.contactDetail.Any())
            {
                Logger.Debug(x => x.Message("No Consignee Contact details were available to be mapped"));
                Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment6 Consignee"));
                return;
            }
            // Each detail becomes a fresh contact entity that is added to FwbAddressContacts;
            // earlier contacts remain, so three details on a header that already holds two leave
            // five.
            foreach (var contactDetail in consignee.contactDetail)
            {
                var fwbAddressContact = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAddressContact>();
                fwbAddressContact.ContactIdentifier = contactDetail.contactIdentifier;
                fwbAddressContact.Number = contactDetail.contactNumber;
                fwbAddress.FwbAddressContacts.Add(fwbAddressContact);
            }
            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment6 Consignee"));
        }
    }
}
