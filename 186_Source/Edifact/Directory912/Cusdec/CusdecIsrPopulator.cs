/*
 * Fills an ISR customs declaration from an ErtsInventory. After the message type and business
 * object are checked, the BGM, LOC and CNT segments are filled by the shared segment populators.
 * Unlike the IAR and TSR populators, it has no GIS, RFF or TDT step and no licence check.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory912.Cusdec
{
    public class CusdecIsrPopulator : IMessagePopulator
    {
        #region IMessagePopulator Members

        /// <summary>Populates the message.</summary>
        /// <param name="ediMessage">The IDI message.</param>
        /// <param name="businessObject">The business object.</param>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CusdecIsrMessage>(ediMessage);
            // This populator takes an ErtsInventory, not a Removal, so it uses the ErtsInventory
            // overloads of the BGM and CNT populators.
            Guard.Check.ValidBusinessObject<ErtsInventory>(businessObject);

            var ertsInventory = businessObject as ErtsInventory;
            var cusdecIsrMessage = ediMessage as CusdecIsrMessage;

            CusdecBgmPopulator.PopulateBgmSegmentFromErtsInventory(cusdecIsrMessage.BgmBeginningOfMessage, ertsInventory);
            CusdecLocPopulator.PopulateLocSegmentForCusdecIsr(cusdecIsrMessage.LocLocation, ertsInventory);
            CusdecCntPopulator.PopulateCntSegmentFromErtsInventory(cusdecIsrMessage.CntControlTotals, ertsInventory);
        }

        #endregion
    }
}
