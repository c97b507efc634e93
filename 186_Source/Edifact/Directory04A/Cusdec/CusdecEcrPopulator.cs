/*
 * Builds a CUSDEC ECR message from a Declaration by handing its segments to static segment
 * populators. PopulateMessage checks the message type and business object, then fills the header
 * segments from the whole declaration and the item group from the first declaration item alone.
 * The populators share no state here: each receives the message, one of its segments or the item
 * segment, together with the declaration or item it reads from.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
    using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;
    using CYRETIX.Common;

    public class CusdecEcrPopulator : IMessagePopulator
    {
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CusdecEcrMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Declaration>(businessObject);

            // The as-cast yields null for any other type, and the calls below dereference
            // declaration with no null check of their own.
            var declaration = businessObject as Declaration;

            PopulateHeaderSegments(ediMessage as CusdecEcrMessage, declaration);
            // Only index 0 is read, so any further declaration items are not written to this
            // message, and an empty collection fails at this index.
            PopulateItemSegments(ediMessage as CusdecEcrMessage, declaration.SadHeader.DeclarationItems[0]);
        }

        #region Header

        /// <summary>
        /// Some calls receive a single segment of the message and others the whole message; the Gei
        /// call receives it cast to ICusdec04AMessage.
        /// </summary>
        private static void PopulateHeaderSegments(CusdecEcrMessage message, Declaration declaration)
        {
            CusdecBgmPopulator.PopulateSegmentFromDeclaration(
                message.BgmBeginningOfMessage, declaration);
            CusdecCstPopulator.PopulateCustomsTypeSegmentFromDeclaration(
                message.CstCustomsType, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(
                message.LocGoodsLocation, declaration);
            CusdecLocPopulator.PopulateRoutingLocSegmentFromDeclaration(
                message, declaration);
            CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(
                (ICusdec04AMessage)message, declaration);
            CusdecSelPopulator.PopulateSelSegmentFromSealsCollection(
                message, declaration);
            CusdecFtxPopulator.PopulateHeaderAiStatementsSegmentFromDeclaration(
                message, declaration);
            CusdecFtxPopulator.PopulateReasonForAmendmentSegmentFromDeclaration(
                message, declaration);
            CusdecRffPopulator.PopulateCusdecHeaderRffSegmentFromDeclaration(
                message, declaration);

            // Unlike most header calls, this one is given only the RffDefermentDetails segment, so
            // it can write nothing else in the message.
            CusdecRffPopulator.PopulateFirstDanRffSegmentFromDeclaration(
                message.RffDefermentDetails, declaration);

            CusdecDocPopulator.PopulateHeaderDocumentsSegmentFromDeclaration(
                message, declaration);
            CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(
                message.NadConsignor, declaration);
            CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(
                message.NadConsignee, declaration);
            CusdecNadPopulator.PopulateDeclarantNadSegmentFromDeclaration(
                message.NadDeclarant, declaration);
            CusdecNadPopulator.PopulatePremisesNadSegmentFromDeclaration(
                message.NadWarehouse, declaration);
            CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(
                message.NadSupervisingOffice, declaration);

            CusdecTodPopulator.PopulateTodSegmentFromDeclaration(
                message.TodTransportChargeMethodOfPayment, declaration);
            CusdecDmsPopulator.PopulateDmsSegmentFromDeclaration(
                message.DmsTradersReference, declaration);
            // Total packages are taken from the declaration as a whole, not summed from the single
            // item written below.
            CusdecCntPopulator.PopulatorCntSegmentFromDeclaration(
                message.CntTotalPackages, declaration);
        }

        #endregion

        #region Item

        /// <summary>
        /// Every call here writes into the one CstItem segment taken from the message, or into a
        /// child segment of it, using the same declaration item.
        /// </summary>
        private static void PopulateItemSegments(CusdecEcrMessage message, DeclarationItem declarationItem)
        {
            var itemSegment = message.CstItem;
            CusdecCstPopulator.PopulateCstItemSegmentFromDeclaration(itemSegment, declarationItem);
            CusdecFtxPopulator.PopulateItemAiStatementsSegmentFromDeclaration(itemSegment, declarationItem);
            // Measurements go into the item's own MeaMeasurements child segment rather than into
            // the item segment as a whole.
            CusdecMeaPopulator.PopulateMeaSegment(itemSegment.MeaMeasurements, declarationItem);
            CusdecPacPopulator.PopulateSegmentFromDeclaration(itemSegment, declarationItem);
            CusdecRffPopulator.PopulateContainersRffSegmentFromDeclaration(itemSegment, declarationItem);
            CusdecRffPopulator.PopulateDangerousGoodsRffSegmentFromDeclaration(
                itemSegment.RffDangerousGoodsCodeSegment, declarationItem);
            CusdecRffPopulator.PopulateItemDescriptionRffSegmentFromDeclaration(itemSegment.RffGoodsDescription, declarationItem);
            CusdecDocPopulator.PopulatePreviousDocumentsSegmentFromDeclaration(itemSegment,declarationItem);
            CusdecDocPopulator.PopulateItemDocumentsSegmentFromDeclaration(itemSegment, declarationItem);
            // The same populator as in the header, here given the item segment, so processing
            // instructions are set at both header and item level.
            CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(itemSegment,declarationItem);
            CusdecTaxPopulator.PopulateSegmentFromDeclarationItem(itemSegment, declarationItem);
        }

        #endregion
    }
}
