/*
 * Converts each element of the message's other control information list into a regulatory control
 * information entity and appends it to the air waybill's FWB data. MapFwbData walks the list and
 * creates the FwbData, OtherControlInformationFwbData and list containers on demand. It then hands
 * a fresh entity to four helpers, one for each kind of item found in the element. Each helper
 * ignores a null input and sets one field; the country helper resolves its value through the
 * lookup service rather than copying it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using fwbCustomsSecurityIdentifier = CYRETIX.Sequoia.Api.Common.Domain.Fwb.customsSecurityAndRegulatoryControlInformation;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    using System.Reflection;

    public class Segment29OtherCustomsControlInformationFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly ISequoiaEntityLookupService m_LookupService;

        public Segment29OtherCustomsControlInformationFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
            m_LookupService = lookupService;
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x=>x.Message("Mapping data for segment 29 (Other Customs, Security and Regulatory Control Information)"));
            // A null list leaves the air waybill untouched. An empty list also creates nothing,
            // because the containers are only built inside the loop.
            if (fwbMessageDetails.otherControlInformation == null)
            {
                Logger.Debug(x => x.Message("No data to map..."));
                return;
            }
            foreach (var dataToMap in fwbMessageDetails.otherControlInformation)
            {
                Logger.Debug(x => x.Message(string.Format("Mapping from [{0}]", m_XmlSerialization.SerializeObjectToXml(dataToMap))));

                // These checks sit inside the loop but only act on the first pass, and later
                // elements reuse the same containers. Containers that already exist are kept,
                // along with any entries they hold.
                if (airWaybill.FwbData == null)
                {
                    airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
                }
                if (airWaybill.FwbData.OtherControlInformationFwbData == null)
                {
                    airWaybill.FwbData.OtherControlInformationFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbOtherControlInformation>();
                }
                if (airWaybill.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation == null)
                {
                    airWaybill.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation = new List<IFwbRegulatoryControlInformation>();                    
                }

                var regulatoryControlInformationToAdd = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbRegulatoryControlInformation>();

                // Items mixes several item types, and each helper gets the first item of its type
                // or null when there is none. Any further items of the same type within one
                // element are dropped.
                MapCountryData(regulatoryControlInformationToAdd, dataToMap.Items.OfType<countryCode>().FirstOrDefault());
                MapRegulatoryControlInformationData(regulatoryControlInformationToAdd, dataToMap.Items.OfType<fwbCustomsSecurityIdentifier>().FirstOrDefault());
                MapInformationIdentifier(regulatoryControlInformationToAdd, dataToMap.Items.OfType<information>().FirstOrDefault());
                MapSupplementaryRegulatoryControlInformationData(regulatoryControlInformationToAdd, dataToMap.Items.OfType<supplementaryCustomsSecurityAndRegulatoryControlInformation>().FirstOrDefault());

                // One entry is added per source element even when none of the four items was
                // present, which leaves its fields unset. Because the list is appended to, mapping
                // the same message onto the same air waybill twice yields each entry twice.
                airWaybill.FwbData.OtherControlInformationFwbData.RegulatoryControlInformation.Add(regulatoryControlInformationToAdd);
            }
            Logger.Debug(x=>x.Message("Completed mapping data for segment 29 (Other Customs, Security and Regulatory Control Information)"));
        }

        private void MapCountryData(IFwbRegulatoryControlInformation regulatoryControlInformation, countryCode dataToMap)
        {
            if (dataToMap == null) { return; }

            // The ISO code is embedded in a quoted filter string. A null code becomes an empty
            // string and each single quote is doubled, so a code A'B gives IsoCode = 'A''B'.
            // Whatever the lookup returns is stored as the country.
            regulatoryControlInformation.Country = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'", (dataToMap.isoCountryCode ?? string.Empty).Replace("'", "''")));
        }

        private void MapRegulatoryControlInformationData(IFwbRegulatoryControlInformation regulatoryControlInformation, fwbCustomsSecurityIdentifier dataToMap)
        {
            if (dataToMap == null) { return; }

            regulatoryControlInformation.ControlInformationIdentifier = dataToMap.identifier;
        }

        private void MapInformationIdentifier(IFwbRegulatoryControlInformation regulatoryControlInformation, information dataToMap)
        {
            if (dataToMap == null) { return; }

            regulatoryControlInformation.InformationIdentifier = dataToMap.identifier;
        }

        private void MapSupplementaryRegulatoryControlInformationData(IFwbRegulatoryControlInformation regulatoryControlInformation, supplementaryCustomsSecurityAndRegulatoryControlInformation dataToMap)
        {
            if (dataToMap == null) { return; }

            regulatoryControlInformation.RegulatoryControlInformationIdentifier = dataToMap.regulatoryControlInformation;
        }
    }
}
