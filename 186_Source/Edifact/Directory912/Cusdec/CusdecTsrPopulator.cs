/*
 * Fills a TSR customs declaration from a Removal. Most segments come from the removal's agent
 * inventory. The RFF segment is built from the Removal itself. After the fixed segments, two
 * optional segments may be added. A GIS segment is added when the licence restriction is true. An
 * MOA segment is added when both a transhipment currency and a transhipment value are present.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec.Segments;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec
{
    public class CusdecTsrPopulator : IMessagePopulator
    {
        #region IMessagePopulator Members

        /// <summary>Populates the message.</summary>
        /// <param name="ediMessage">The IDI message.</param>
        /// <param name="businessObject">The business object.</param>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CusdecTsrMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Removal>(businessObject);

            var removal = businessObject as Removal;
            var agentInventory = removal.AgentInventory;
            var cusdecTsrMessage = ediMessage as CusdecTsrMessage;

            CusdecBgmPopulator.PopulateBgmSegmentFromAgentInventory(cusdecTsrMessage.BgmBeginningOfMessage, agentInventory);
            // This RFF call takes the whole Removal rather than the agent inventory, unlike the
            // IAR populator.
            CusdecRffPopulator.PopulateRffSegmentForTranshipmentRemoval(cusdecTsrMessage.RffReference, removal);
            CusdecLocPopulator.PopulateLocSegmentForCusdecTsr(cusdecTsrMessage.LocLocation, agentInventory);
            CusdecTdtPopulator.PopulateTdtSegmentForCusdecTsr(cusdecTsrMessage.TdtDetailsOfTransport, agentInventory);
            CusdecCntPopulator.PopulateCntSegmentFromAgentInventory(cusdecTsrMessage.CntControlTotals, agentInventory);

            // This runs after the fixed segments are filled, while the IAR populator adds its GIS
            // before them.
            if (removal.LicenceRestriction.HasValue)
            {
                if (removal.LicenceRestriction.Value)
                {
                    cusdecTsrMessage.AddGisSegment();
                }
            }

            // Both the currency and the value must be present, because the currency code and the
            // amount are passed together.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(removal.TranshipmentValueCurrency))
            {
                 if (removal.TranshipmentValue.HasValue)
                {
                    // "F0" formats the value with no decimal places, so 1234.56 becomes "1235".
                    cusdecTsrMessage.AddMoaSegment(removal.TranshipmentValueCurrency.Code, removal.TranshipmentValue.Value.ToString("F0"));
                }
            }
        }

        #endregion
    }
}
