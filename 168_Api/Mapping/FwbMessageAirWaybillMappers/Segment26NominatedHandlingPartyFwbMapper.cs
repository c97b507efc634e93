/*
 * Copies the nominated handling party section of an FWB message onto the air waybill header's FWB
 * data. It changes only two fields: Name and Place. When the message carries no such section, the
 * method returns before touching the waybill. Otherwise it first makes sure the FWB data container
 * and its nominated-handling-party entity exist, creating them through the domain entities
 * provider. An existing entity is reused, so a second call overwrites the earlier name and place
 * instead of adding another party.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Diagnostics;
using System.Reflection;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    public class Segment26NominatedHandlingPartyFwbMapper : IAirWaybillHeaderFwbMapper
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment26NominatedHandlingPartyFwbMapper(IDomainEntitiesProvider domainEntitiesProvider,
            IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x => x.Message("Mapping data for segment 26 (Nominated Handling Party)"));

            // A missing section means the segment is optional and absent, so any FWB data already
            // on the waybill is left exactly as it was.
            if (fwbMessageDetails.nominatedHandlingParty == null)
            {
                Logger.Debug(x => x.Message("No data to map..."));
                return;
            }

            Logger.Debug(x => x.Message(string.Format("Mapping from [{0}]", m_XmlSerialization.SerializeObjectToXml(fwbMessageDetails.nominatedHandlingParty))));

            // The container must exist before its child can be checked, so these two null checks
            // have to run in this order.
            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            if (airWaybill.FwbData.NominatedHandlingPartyFwbData == null)
            {
                airWaybill.FwbData.NominatedHandlingPartyFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbNominatedHandlingParty>();
            }

            // Values are copied as-is, including nulls, so an empty name or place in the message
            // clears a value set earlier.
            airWaybill.FwbData.NominatedHandlingPartyFwbData.Name = fwbMessageDetails.nominatedHandlingParty.name;
            airWaybill.FwbData.NominatedHandlingPartyFwbData.Place = fwbMessageDetails.nominatedHandlingParty.place;

            Logger.Debug(x => x.Message("Completed mapping data for segment 26 (Nominated Handling Party)"));
        }
    }
}
