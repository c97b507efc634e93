using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fhl;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FhlMessageFhlManifestMappers
{
    public class Segment7ShipperFhlMapper : IFhlManifestFhlMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment7ShipperFhlMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFhlData(IFhlManifest fhlManifest, fhlMessage fhlMessageDetails)
        {
            //Firstly, let's check if fhlMessageDetails.Items is not null before continuing, and also if it has data or not            
            if (fhlMessageDetails.Items == null || fhlMessageDetails.Items.Any() == false)
            {
                //Exit the operation. There is no Data in this Array of Structures to continue with
                return;
            }

            //Only messages with parties carry shipper data
            if (fhlMessageDetails.Items.Any(x=>x.GetType() != typeof(messageWithParty)))
                return;

            var fileHeaderStructWithParty = (messageWithParty)fhlMessageDetails.Items.First();

            //Check if its of type Shipper Name and Address 

            //Firstly, let's check if the shipper is not null before continuing
            var shipper = fileHeaderStructWithParty.shipper;
            if (shipper == null)
            {
                //Exit the operation. There is no Data in this XML to Continue
                Logger.Debug(x => x.Message("No party (shipper) data available to map from"));
                return;
            }

            #region MapFhlHouseWaybillDetails

            Logger.Debug(x => x.Message("Mapping Fhl data from Segment7 Shipper Name and Address "+ string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(shipper))));
            if (fhlManifest.ShipperData == null)
            {
                fhlManifest.ShipperData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlAddress>();
            }


            IFhlAddress hshipper = fhlManifest.ShipperData;
            hshipper.Name = shipper.name;

            hshipper.Street = shipper.streetAddress;
            hshipper.Place = shipper.locationPlace;
            hshipper.State = shipper.locationState;

            hshipper.Country = shipper.codedLocationIsoCountryCode;
            hshipper.PostCode = shipper.codedLocationPostCode;
            hshipper.TraderIdentifier = shipper.traderIdentifier;

            //Contact Details - every item is mapped
            if (shipper.contactDetail == null || shipper.contactDetail.Any() == false)
            {
                Logger.Debug(x => x.Message("No Shipper Contact details were available to be mapped"));
                Logger.Debug(x => x.Message("Completed Mapping Fhl data from Segment7 Shipper"));
                return;
            }

            foreach (partyContactDetail contact in shipper.contactDetail)
            {
                IFhlAddressContact iFhlAddressContact = m_DomainEntitiesProvider.CreateSequoiaEntity<IFhlAddressContact>();
                iFhlAddressContact.ContactIdentifier = contact.contactIdentifier;
                iFhlAddressContact.Number = contact.contactNumber;
                hshipper.FhlAddressContacts.Add(iFhlAddressContact);
            }

            Logger.Debug(x => x.Message("Completed Mapping Fhl data from Segment7 Shipper"));

            #endregion
        }


    }
}
