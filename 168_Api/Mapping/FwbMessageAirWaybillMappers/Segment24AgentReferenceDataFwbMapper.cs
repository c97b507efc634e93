/*
 * Copies the agent file reference from an FWB message onto an air waybill header's FWB data. When
 * the message has no agent reference block, the header is left untouched. Otherwise the FwbData
 * container and its agent reference child are created only if absent, so the header can pass
 * through several segment mappers in turn without losing their results.
 */
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Fwb;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    public class Segment24AgentReferenceDataFwbMapper : IAirWaybillHeaderFwbMapper
    {
        /// <summary>
        /// The static logger is shared across instances and named after this class through
        /// reflection.
        /// </summary>
        private static readonly CYRETIX.Common.Logging.ILoggingService Logger =
            new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        public Segment24AgentReferenceDataFwbMapper(IDomainEntitiesProvider domainEntitiesProvider,
                                                    IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            Logger.Debug(x => x.Message("Mapping data for segment 24 (Agent Reference Data)"));

            if (fwbMessageDetails.agentReferenceData == null)
            {
                Logger.Debug(x => x.Message("No data to map..."));
                return;
            }

            // A header without FWB data gets an empty container here; an existing container is
            // reused as it is.
            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            if (airWaybill.FwbData.AgentReferenceFwbData == null)
            {
                airWaybill.FwbData.AgentReferenceFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAgentReferenceData>();
            }

            // The block is serialised only to show its content in the debug message.
            Logger.Debug(x => x.Message(string.Format("Mapping from [{0}]", m_XmlSerialization.SerializeObjectToXml(fwbMessageDetails.agentReferenceData))));

            // This is the only value taken from the block, and it replaces any earlier file
            // reference.
            airWaybill.FwbData.AgentReferenceFwbData.FileReference = fwbMessageDetails.agentReferenceData.agentFileReference;

            Logger.Debug(x => x.Message("Completed mapping data for segment 24 (Agent Reference Data)"));
        }
    }
}
