/*
 * Fills an IAR customs declaration from a Removal and the agent inventory it points to. The
 * message type and business object are checked first, then both are cast. A GIS segment is added
 * when the licence restriction is true. The BGM, RFF, LOC, TDT and CNT segments are then filled
 * from the agent inventory by the shared segment populators.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec
{
    public class CusdecIarPopulator : IMessagePopulator
    {
        #region IMessagePopulator Members

        /// <summary>Populates the message.</summary>
        /// <param name="ediMessage">The IDI message.</param>
        /// <param name="businessObject">The business object.</param>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            // The "as" casts below give null for the wrong type, so these checks have to run
            // before them.
            Guard.Check.CorrectMessageType<CusdecIarMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Removal>(businessObject);

            var removal = businessObject as Removal;
            var agentInventory = removal.AgentInventory;
            var cusdecIarMessage = ediMessage as CusdecIarMessage;

            // A null LicenceRestriction and a false one are treated the same, and neither adds a
            // GIS segment.
            if (removal.LicenceRestriction.HasValue)
            {
                if (removal.LicenceRestriction.Value)
                {
                    cusdecIarMessage.AddGisSegment();
                }
            }
            
            // Every segment here comes from removal.AgentInventory, not from the Removal itself.
            CusdecBgmPopulator.PopulateBgmSegmentFromAgentInventory(cusdecIarMessage.BgmBeginningOfMessage, agentInventory);
            CusdecRffPopulator.PopulateRffSegmentFromAgentInventory(cusdecIarMessage.RffReference, agentInventory);
            CusdecLocPopulator.PopulateLocSegmentForCusdecIar(cusdecIarMessage.LocLocation, agentInventory);
            CusdecTdtPopulator.PopulateTdtSegmentForCusdecIar(cusdecIarMessage.TdtTransportDetails, agentInventory);
            CusdecCntPopulator.PopulateCntSegmentFromAgentInventory(cusdecIarMessage.CntControlTotals, agentInventory);
        }

        #endregion
    }
}
