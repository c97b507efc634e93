/*
 * Fills the manifest's consignee address and contact list from the consignee of the first party
 * item in an FHL message. The message is skipped unless it has items and every item is exactly of
 * type messageWithParty. An existing ConsigneeData is reused and its fields overwritten, while
 * contacts are appended to its list.
 */
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers
{
    public class Segment8ConsigneeFhlMapper : IFhlManifestFhlMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment8ConsigneeFhlMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFhlData(IFhlManifest fhlManifest, fhlMessage fhlMessageDetails)
        {
            if (fhlMessageDetails.Items == null || !fhlMessageDetails.Items.Any())
            {
                return;
            }

            // The test compares exact runtime types, so one item of any other type, even a
            // subclass, stops the whole mapping. The test also guarantees that the cast below
            // succeeds.
            if ((fhlMessageDetails.Items).Any( x => x.GetType() != typeof(messageWithParty)))
            {
                return;
            }

            // Only the first item is read; consignees on later items are ignored.
            var bonds = (messageWithParty)fhlMessageDetails.Items.First();
            var consignee = bonds.consignee;

            if (consignee == null)
            {
                Logger.Debug(x => x.Message("No party (consignee) data available to map from"));
                return;
            }

            Logger.Debug(x => x.Message("Mapping Fhl data from Segment8 Consignee Name and Address " +
                string.Format("with payload : [{0}]",
                m_XmlSerialization.SerializeObjectToXml(consignee))));
            
            // A missing address is created. A present one is kept as the same object, and any
            // fields this mapper does not set keep their values.
            if (fhlManifest.ConsigneeData == null)
            {
                fhlManifest.ConsigneeData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlAddress>();
            }

            var consigneeData = fhlManifest.ConsigneeData;

            // Each field is copied as it stands, so a null source value overwrites an earlier
            // non-null one.
            consigneeData.Name = consignee.name;
            consigneeData.Street = consignee.streetAddress;
            consigneeData.Place = consignee.locationPlace;
            consigneeData.State = consignee.locationState;
            consigneeData.Country = consignee.codedLocationIsoCountryCode;
            consigneeData.PostCode = consignee.codedLocationPostCode;
            consigneeData.TraderIdentifier = consignee.traderIdentifier;

            
            // With no contacts the method ends here, after the address fields have already been
            // written.
            if (consignee.contactDetail == null ||  !consignee.contactDetail.Any())
            {
                Logger.Debug(x => x.Message("No Consginee Contact details were available to be mapped"));
                Logger.Debug(x => x.Message("Completed Mapping Fhl data from Segment8 Consignee"));
                return;
            }
            // Contacts are appended without clearing the list, so a reused address keeps its
            // earlier contacts. For example, two contacts in the message add two more entries.
            foreach (var consigneeContactDetail in consignee.contactDetail)
            {
                var consigneeContact = m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlAddressContact>();
                consigneeContact.ContactIdentifier = consigneeContactDetail.contactIdentifier;

                consigneeContact.Number = consigneeContactDetail.contactNumber;
                consigneeData.FhlAddressContacts.Add(consigneeContact);
            }
            Logger.Debug(x => x.Message("Completed Mapping Fhl data from Segment8 Consignee"));
        }
    }
}
