using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fwb;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.CargoImp.Cimfwb
{
    /// <summary>
    /// Agent 
    /// </summary>
    public class FwbAgtPopulator
    {
        /// <summary>
        /// Populates all the data for the message.
        /// </summary>
        /// <param name="segment">The Edifact AGT segment.</param>
        /// <param name="airWaybillHeader">The header contains data that needs to be populated in the AWB segment.</param>
        internal void PopulateMessage(AgentSegment segment, IAirWaybillHeader airWaybillHeader)
        {
            segment.AccountNumber = airWaybillHeader.AccountNumber;
            var iataCode = airWaybillHeader.AgentIataCode;
            if (RegexLibrary.TestValid("^\\d{7}$", iataCode))
            {
                segment.IataCargoAgentNumericCode = iataCode;
            }
            if (RegexLibrary.TestValid("^\\d{7}/\\d{4}$", iataCode))
            {
                segment.IataCargoAgentNumericCode = iataCode.Substring(0, 7);
                segment.IataCargoAgentCassAddress = iataCode.Substring(8, 4);
            }
            segment.ParticipantIdentifier = !string.IsNullOrEmpty(airWaybillHeader.FwbData?.AgentDetailsFwbData?.ParticipantIdentifier) ? airWaybillHeader.FwbData.AgentDetailsFwbData.ParticipantIdentifier : "CAG";
            segment.AgentName = airWaybillHeader.IssuingCarrierAgentFwbName;
            segment.Place = airWaybillHeader.IssuingCarrierAgentPlaceFwbName;
        }

    }
}
