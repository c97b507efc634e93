using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    public class CusdecXtcPopulator : IMessagePopulator
    {
        // Ignored implication of ediMessage being not legitimate CusdecXtcMessage - this check is already done in calling code
        // Furthermore ediMessage and business object are checked for null and type correctness
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CusdecXtcMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Declaration>(businessObject);

            var declaration = businessObject as Declaration;

            PopulateSegments(ediMessage as CusdecXtcMessage, declaration);
        }

        private static void PopulateSegments(CusdecXtcMessage message, Declaration declaration)
        {
            CusdecBgmPopulator.PopulateSegmentFromDeclaration(message.BgmBeginningOfMessage, declaration);
            CusdecCstPopulator.PopulateDeletionCustomsTypeSegmentFromDeclaration(message.CstCustomsType, declaration);
            CusdecFtxPopulator.PopulateReasonForDeletionSegmentFromDeclaration(message, declaration);
            CusdecRffPopulator.PopulateCusdecDeletionRffSegmentFromDeclaration(message.RffEntryReferences, declaration);
        }
    }
}
