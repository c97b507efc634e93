/*
 * Turns each other-participant entry of an FWB message into a new domain entity and appends it to
 * the waybill's FWB data list. Each entry's name is copied directly. Its optional participant
 * information then passes through MapParticipantInformation. That method copies the file reference
 * and, depending on the runtime type of Item, fills either the office message address fields or
 * the participant identification fields. In both branches the airport code is resolved to a UN
 * location lookup entity through the lookup service, using a filter string with quotes escaped.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Diagnostics;
using System.Reflection;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    public class Segment28OtherParticipantInformationFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Used only by GetUnLocationLookup to turn airport codes into location entities.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public Segment28OtherParticipantInformationFwbMapper(IDomainEntitiesProvider domainEntitiesProvider,
                                                              IXmlSerialization xmlSerialization,
                                                              ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
            m_LookupService = lookupService;
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x => x.Message("Mapping data for segment 28 (Other Participant Information)"));

            // A null or empty list returns early, so no FWB data container is created for a
            // message without this segment.
            if (fwbMessageDetails.otherParticipantInformationDetails == null
                || !fwbMessageDetails.otherParticipantInformationDetails.Any())
            {
                Logger.Debug(x => x.Message("No data to map..."));
                return;
            }

            foreach (var opiData in fwbMessageDetails.otherParticipantInformationDetails)
            {
                Logger.Debug(x => x.Message(string.Format("Mapping from [{0}]", m_XmlSerialization.SerializeObjectToXml(opiData))));

                // These checks sit inside the loop but create objects only on the first pass.
                // Later entries reuse the same container and list.
                if (airWaybill.FwbData == null)
                {
                    airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
                }

                if (airWaybill.FwbData.OtherParticipantInformationFwbData == null)
                {
                    // Existing entries are never cleared, so mapping the same message onto the
                    // same waybill twice appends every participant a second time.
                    airWaybill.FwbData.OtherParticipantInformationFwbData = new List<IFwbOtherParticipantInformation>();
                }

                // Each message entry gets its own entity, so two entries give two list items even
                // when their contents are identical.
                var domainObjectToMap = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbOtherParticipantInformation>();

                domainObjectToMap.Name = opiData.name;
                MapParticipantInformation(domainObjectToMap, opiData.participantInformation);
                airWaybill.FwbData.OtherParticipantInformationFwbData.Add(domainObjectToMap);
            }

            Logger.Debug(x => x.Message("Completed mapping data for segment 28 (Other Participant Information)"));
        }

        private void MapParticipantInformation(IFwbOtherParticipantInformation domainObjectToMap,
                                               otherParticipantInformationParticipantInformation dataToMap)
        {
            // Without participant information, the entity keeps only the name that was set before
            // this call.
            if (dataToMap == null)
            {
                return;
            }

            domainObjectToMap.FileReference = dataToMap.fileReference;

            // The type check chooses one branch. The return keeps the office address case from
            // also reaching the identification check. An Item of any other type, or null, leaves
            // both groups of fields unset.
            if (dataToMap.Item is officeMessageAddress)
            {
                MapOtherParticipantOfficeMessageAddress(domainObjectToMap, (officeMessageAddress) dataToMap.Item);
                return;
            }

            if (dataToMap.Item is identification)
            {
                MapOtherParticipantIdentification(domainObjectToMap, (identification) dataToMap.Item);
            }
        }

        private void MapOtherParticipantOfficeMessageAddress(IFwbOtherParticipantInformation domainObjectToMap, officeMessageAddress dataToMap)
        {
            // The airport code becomes a lookup entity rather than a string, so each mapped entry
            // costs one call to the lookup service.
            domainObjectToMap.OfficeMessageAddressAirportCityCode = GetUnLocationLookup(dataToMap.airportCode);
            domainObjectToMap.OfficeMessageAddressCompanyDesignator = dataToMap.companyDesignator;
            domainObjectToMap.OfficeMessageAddressOfficeFunctionDesignator = dataToMap.officeFunctionDesignator;
        }

        private void MapOtherParticipantIdentification(IFwbOtherParticipantInformation domainObjectToMap, identification dataToMap)
        {
            domainObjectToMap.ParticipantIdentificationAirportCityCode = GetUnLocationLookup(dataToMap.airportCode);
            domainObjectToMap.ParticipantIdentificationParticipantCode = dataToMap.participantCode;
            domainObjectToMap.ParticipantIdentificationParticipantIdentifier = dataToMap.participantIdentifier;
        }

        /// <summary>
        /// Single quotes are doubled so a code containing one stays inside the quoted literal of
        /// the filter. For example, the code O'X becomes the filter IataPortCode = 'O''X'.
        /// </summary>
        private IUnLocationLookup GetUnLocationLookup(string iataPortCode)
        {
            var escapedPortCode = iataPortCode == null ? null : iataPortCode.Replace("'", "''");
            return m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("IataPortCode = '{0}'", escapedPortCode));
        }
    }
}
