/*
 * Fills a CUSDEC ICR message from a customs Declaration. After type checks, it fills the header
 * segments from the Declaration, then fills the message's single existing item group from only the
 * first declaration item. It uses the same segment helpers as the ESP populator, with a smaller
 * header set. That set adds first and second deferment RFF segments and omits the routing,
 * dispatch and destination locations. No item group is created; the group comes from
 * message.CstItem.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{

    public class CusdecIcrPopulator : IMessagePopulator
    {
        /// <summary>
        /// As in the ESP populator, the guards come before the as casts, which would yield null on
        /// a mismatched type.
        /// </summary>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CusdecIcrMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Declaration>(businessObject);

            var declaration = businessObject as Declaration;
            PopulateHeaderSegments(ediMessage as CusdecIcrMessage, declaration);
            // Only DeclarationItems[0] is passed on, so the declaration needs at least one item,
            // and any further items are not written to this message.
            PopulateItemSegments(ediMessage as CusdecIcrMessage, declaration.SadHeader.DeclarationItems[0]);
        }

        private static void PopulateHeaderSegments(CusdecIcrMessage message, Declaration declaration)
        {
            CusdecBgmPopulator.PopulateSegmentFromDeclaration(message.BgmBeginningOfMessage, declaration);
            CusdecCstPopulator.PopulateCustomsTypeSegmentFromDeclaration(message.CstCustomsType, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocGoodsLocation, declaration);
            CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(message, declaration);
            CusdecFtxPopulator.PopulateHeaderAiStatementsSegmentFromDeclaration(message, declaration);
            CusdecFtxPopulator.PopulateReasonForAmendmentSegmentFromDeclaration(message, declaration);
            CusdecRffPopulator.PopulateCusdecHeaderRffSegmentFromDeclaration(message, declaration);
            // First and second deferment references are separate segments, each filled by its own
            // helper from the declaration.
            CusdecRffPopulator.PopulateFirstDanRffSegmentFromDeclaration(message.RffFirstDeferment, declaration);
            CusdecRffPopulator.PopulateSecondDanRffSegmentFromDeclaration(message.RffSecondDeferment, declaration);
            CusdecTdtPopulator.PopulateCusdecTdtSegmentFromDeclaration(message.TdtTransportDetails, declaration);
            CusdecDocPopulator.PopulateHeaderDocumentsSegmentFromDeclaration(message, declaration);

            // NAD+EX
            CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(message.NadConsignor, declaration);
            // NAD+CN
            CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(message.NadConsignee, declaration);
            // NAD+DE
            CusdecNadPopulator.PopulateDeclarantNadSegmentFromDeclaration(message.NadDeclarant, declaration);
            // NAD+WH
            CusdecNadPopulator.PopulatePremisesNadSegmentFromDeclaration(message.NadWarehouse, declaration);
            // NAD+LA
            CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(message.NadSupervisingOffice, declaration);
            CusdecTodPopulator.PopulateTodSegmentFromDeclaration(message.TodTransportCostMethodOfPayment, declaration);
            CusdecDmsPopulator.PopulateDmsSegmentFromDeclaration(message.DmsTradersOwnReference, declaration);
            // The package total comes from declaration-level data, as in the ESP header.
            CusdecCntPopulator.PopulatorCntSegmentFromDeclaration(message.CntTotalPackages, declaration);
        }

        /// <summary>
        /// Works on message.CstItem, an item group the message already holds, instead of adding one
        /// per item as the ESP loop does; it is filled from the one item passed in.
        /// </summary>
        private static void PopulateItemSegments(CusdecIcrMessage message, DeclarationItem declarationItem)
        {
            var itemSegment = message.CstItem;
            // Repeated item var data stream
            CusdecCstPopulator.PopulateCstItemSegmentFromDeclaration(itemSegment, declarationItem);
            CusdecFtxPopulator.PopulateItemAiStatementsSegmentFromDeclaration(itemSegment, declarationItem);

            // Unlike the ESP item group, this one gets no item-level locations, consignor,
            // consignee, supervising office, MOA or valuation GEI segments.
            CusdecMeaPopulator.PopulateMeaSegment(itemSegment.MeaMeasurements, declarationItem);
            
            CusdecPacPopulator.PopulateSegmentFromDeclaration(itemSegment, declarationItem);

            CusdecRffPopulator.PopulateContainersRffSegmentFromDeclaration(itemSegment, declarationItem);
            CusdecRffPopulator.PopulateItemDescriptionRffSegmentFromDeclaration(itemSegment.RffGoodsDescription, declarationItem);
            CusdecRffPopulator.PopulateDangerousGoodsRffSegmentFromDeclaration(itemSegment.RffDangerousGoodsCode, declarationItem);
            // Previous documents, item documents and tax each take the whole item group, so their
            // helpers choose the target segments within it.
            CusdecDocPopulator.PopulatePreviousDocumentsSegmentFromDeclaration(itemSegment, declarationItem);
            CusdecDocPopulator.PopulateItemDocumentsSegmentFromDeclaration(itemSegment, declarationItem);
            CusdecTaxPopulator.PopulateSegmentFromDeclarationItem(itemSegment, declarationItem);
        }
    }
}
