/*
 * Maps the Segment7 agent of an FWB message onto the air waybill header. MapFwbData first writes
 * the agent place and name, then stops unless account details exist. With account details it sets
 * the account number and a combined IATA code. Only when a participant identifier is also present
 * does it create FwbData and its AgentDetailsFwbData child, if missing, to hold that identifier.
 * Each early return leaves the later fields on the header as they were.
 */
namespace CYRETIX.Sequoia.Api.Mapping.FwbMessageAirWaybillMappers
{
    #region Using Directives.
    #region Microsoft Namespaces.
    using System;
    using System.Reflection;
    using System.Text;
    #endregion
    #region Sequoia Namespaces.
    using Common;
    using Sequoia.Common.Domain.Factories;
    using Common.Domain.Fwb;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using Sequoia.Common.Domain.Entities.AirwayBill;
    #endregion
    #endregion
    public class Segment7AgentFwbMapper : IAirWaybillHeaderFwbMapper
    {
        #region Private Fields.

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        #endregion

        #region Constructors

        public Segment7AgentFwbMapper(IDomainEntitiesProvider domainEntitiesProvider, IXmlSerialization xmlSerialization)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_XmlSerialization = xmlSerialization;
        }

        #endregion

        #region Public Methods

        public void MapFwbData(IAirWaybillHeader airWaybill, fwbMessage fwbMessageDetails)
        {
            var agent = fwbMessageDetails.agent;
            if (agent == null)
            {
                Logger.Debug(x => x.Message("No agent available to map from"));
                return;
            }

            Logger.Debug(x => x.Message("Mapping Fwb data from Segment7 AgentFwbMapper " + string.Format("with payload : [{0}]", m_XmlSerialization.SerializeObjectToXml(agent))));

            // Place and name are overwritten on every call where an agent exists, and are set to
            // null when the element is absent rather than left unchanged.
            airWaybill.IssuingCarrierAgentPlaceFwbName = agent.place != null ? agent.place.place1 : null;
            airWaybill.IssuingCarrierAgentFwbName = agent.name != null ? agent.name.name1 : null;

            // Returning here leaves AccountNumber, AgentIataCode and the FWB agent details
            // unchanged.
            if (agent.accountDetail == null)
            {
                Logger.Debug(x => x.Message("No AccountDetail exists to map agent IATA code or CASS address"));
                Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment7 Agent"));
                return;
            }
            
            // Assigned without a check, so a null or empty account number replaces any earlier
            // value.
            airWaybill.AccountNumber = agent.accountDetail.accountNumber;

            // The CASS address is only appended after an IATA code. With code "ABC" and address
            // "XY" the result is "ABC/XY", and with no address it is "ABC". With no code,
            // AgentIataCode is not touched even if an address exists.
            if (!String.IsNullOrEmpty(agent.accountDetail.iataCode))
            {
                var sb = new StringBuilder();
                sb.Append(agent.accountDetail.iataCode);
                if (!String.IsNullOrEmpty(agent.accountDetail.iataCassAddress))
                {
                    sb.Append(string.Format("/{0}", agent.accountDetail.iataCassAddress));
                }

                airWaybill.AgentIataCode = sb.ToString();
            }

            // Checked before FwbData is created, so a header does not gain an empty FWB block just
            // for agent data.
            if (String.IsNullOrEmpty(agent.accountDetail.participantIdentifier))
            {
                Logger.Debug(x => x.Message("No Participant Identifier exists in Segment7 Agent to map from"));
                Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment7 Agent"));
                return;
            }
            
            if (airWaybill.FwbData == null)
            {
                airWaybill.FwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbData>();
            }

            if (airWaybill.FwbData.AgentDetailsFwbData == null)
            {
                airWaybill.FwbData.AgentDetailsFwbData = m_DomainEntitiesProvider.CreateSequoiaEntity<IFwbAgentDetails>();
            }

            airWaybill.FwbData.AgentDetailsFwbData.ParticipantIdentifier = agent.accountDetail.participantIdentifier;

            Logger.Debug(x => x.Message("Completed Mapping Fwb data from Segment7 Agent"));
        }

        #endregion
    }
}
