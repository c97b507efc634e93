/*
 * Fills an SFD customs declaration message from a Declaration business object, following the same
 * guard, header and item steps as the ISW populator in CusdecIswPopulator.cs. It has a smaller set
 * of header segments, adds a TOD segment, fills only the invoice total amount, and never sets the
 * interchange test indicator. Item groups are added in ascending ItemNumber order, each with a
 * dangerous-goods reference but no statistical value, quota, valuation or TAX segments.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// Stateless message populator for the SFD message; every call works only on the arguments it
    /// is given.
    /// </summary>
    public class CusdecSfdPopulator : IMessagePopulator
    {
        // Ignored implication of ediMessage being not legitimate CusdecSfdMessage - this check is already done in calling code
        // Furthermore ediMessage and business object are checked for null and type correctness
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            // The type guards come before the `as` casts, which would give null on a mismatched
            // type.
            Guard.Check.CorrectMessageType<CusdecSfdMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Declaration>(businessObject);

            var declaration = businessObject as Declaration;

            // Unlike the ISW populator, no training-mode check follows these two calls, so the
            // test indicator is not touched.
            PopulateHeaderSegments(ediMessage as CusdecSfdMessage, declaration);
            PopulateItemSegments(ediMessage as CusdecSfdMessage, declaration);
        }

        /// <summary>
        /// Same pattern as the ISW header step. This message has no foreign airport LOC, acceptance
        /// DTM, freight apportionment GEI, deferment RFFs, or registered consignee and government
        /// contractor NADs.
        /// </summary>
        private static void PopulateHeaderSegments(CusdecSfdMessage message, Declaration declaration)
        {
            CusdecBgmPopulator.PopulateSegmentFromDeclaration(message.BgmBeginningOfMessage, declaration);
            CusdecCstPopulator.PopulateCustomsTypeSegmentFromDeclaration(message.CstCustomsType, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocDispatchCountry, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocGoodsLocation, declaration);
            // Takes the whole message instead of a single segment property.
            CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(message, declaration);
            CusdecFtxPopulator.PopulateHeaderAiStatementsSegmentFromDeclaration(message, declaration);
            CusdecFtxPopulator.PopulateReasonForAmendmentSegmentFromDeclaration(message, declaration);
            CusdecRffPopulator.PopulateCusdecHeaderRffSegmentFromDeclaration(message, declaration);
            CusdecTdtPopulator.PopulateCusdecTdtSegmentFromDeclaration(message.TdtTransportDetails, declaration);
            CusdecDocPopulator.PopulateHeaderDocumentsSegmentFromDeclaration(message, declaration);
            CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(message.NadConsignor, declaration);
            CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(message.NadConsignee, declaration);
            CusdecNadPopulator.PopulateDeclarantNadSegmentFromDeclaration(message.NadDeclarant, declaration);
            CusdecNadPopulator.PopulatePremisesNadSegmentFromDeclaration(message.NadWarehouse, declaration);
            CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(message.NadSupervisingOffice, declaration);
            // The TOD segment is filled here only, not in the ISW populator.
            CusdecTodPopulator.PopulateTodSegmentFromDeclaration(message.TodTransportCharge, declaration);
            CusdecDmsPopulator.PopulateDmsSegmentFromDeclaration(message.DmsTradersOwnReference, declaration);
            // Invoice total is the only monetary amount set in the header of this message.
            CusdecMoaPopulator.PopulateInvoiceTotalMoaSegment(message.MoaInvoiceTotal, declaration);
            CusdecCntPopulator.PopulatorCntSegmentFromDeclaration(message.CntTotalPackages, declaration);
        }

        /// <summary>
        /// Adds one item group per declaration item and fills it from that item.
        /// </summary>
        private static void PopulateItemSegments(CusdecSfdMessage message, Declaration declaration)
        {
            // Items are sorted by ItemNumber, with ties keeping their original order. An empty
            // collection adds no groups, and a null SadHeader throws here.
            foreach (var declarationItem in declaration.SadHeader.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                // One item group is created per item, and all the following calls fill the segment
                // returned here.
                var itemSegment = message.AddItem();

                CusdecCstPopulator.PopulateCstItemSegmentFromDeclaration(itemSegment, declarationItem);
                CusdecFtxPopulator.PopulateItemAiStatementsSegmentFromDeclaration(itemSegment, declarationItem);
                // The origin segment is named LocOrigin on this message's item group, where the
                // ISW item group calls it LocOriginCountry.
                CusdecLocPopulator.PopulateOriginLocSegmentFromDeclaration(itemSegment.LocOrigin, declarationItem);
                CusdecMeaPopulator.PopulateMeaSegment(itemSegment.MeaMeasurements, declarationItem);
                CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(itemSegment.NadConsignor, declarationItem);
                CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(itemSegment.NadConsignee, declarationItem);
                CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(itemSegment.NadSupervisingOffice, declarationItem);
                CusdecPacPopulator.PopulateSegmentFromDeclaration(itemSegment, declarationItem);
                CusdecMoaPopulator.PopulateItemPriceMoaSegment(itemSegment.MoaItemPrice, declarationItem);
                CusdecRffPopulator.PopulateContainersRffSegmentFromDeclaration(itemSegment, declarationItem);
                CusdecRffPopulator.PopulateItemDescriptionRffSegmentFromDeclaration(itemSegment.RffGoodsDescription, declarationItem);
                // The dangerous-goods reference is filled for SFD items only; ISW items fill a
                // quota reference instead.
                CusdecRffPopulator.PopulateDangerousGoodsRffSegmentFromDeclaration(itemSegment.RffDangerousGoods, declarationItem);
                CusdecDocPopulator.PopulatePreviousDocumentsSegmentFromDeclaration(itemSegment, declarationItem);
                CusdecDocPopulator.PopulateItemDocumentsSegmentFromDeclaration(itemSegment, declarationItem);
                // Item processing instructions come last for each item; unlike ISW, no valuation
                // GEI or TAX segments are filled.
                CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(itemSegment, declarationItem);
            }
        }
    }
}
