/*
 * Fills a CUSDEC ESP message from a customs Declaration business object. PopulateMessage checks
 * the message and object types, fills the fixed header segments, and then appends and fills one
 * item segment group per declaration item. A static helper from the Segments namespace fills each
 * segment. A helper takes either one target segment, or the whole message or item group, together
 * with the source data. This class only decides which source feeds which target, and in what
 * order. Header helpers read the Declaration, and item helpers read a single DeclarationItem.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// Implements IMessagePopulator for the ESP variant; it declares no fields, so one instance
    /// holds no state between calls.
    /// </summary>
    public class CusdecEspPopulator : IMessagePopulator
    {
        /// <summary>
        /// Both guards run before the casts below. Those casts use as, which gives null instead of
        /// throwing on a mismatched type, so a wrong message or business object has to be stopped
        /// here rather than reaching a helper as null.
        /// </summary>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CusdecEspMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Declaration>(businessObject);

            var declaration = businessObject as Declaration;
            // Header segments are filled before any item group is added, and both calls write into
            // the same cast message instance.
            PopulateHeaderSegments(ediMessage as CusdecEspMessage, declaration);
            PopulateItemSegments(ediMessage as CusdecEspMessage, declaration);
        }

        /// <summary>
        /// Fills each header-level segment from declaration data. Some helpers get a single segment
        /// property such as message.LocDestination; others get the whole message, which lets them
        /// reach more than one of its segments, as with seals or header documents.
        /// </summary>
        private static void PopulateHeaderSegments(CusdecEspMessage message, Declaration declaration)
        {
            CusdecBgmPopulator.PopulateSegmentFromDeclaration(message.BgmBeginningOfMessage, declaration);
            CusdecCstPopulator.PopulateCustomsTypeSegmentFromDeclaration(message.CstCustomsType, declaration);
            CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(message, declaration);
            CusdecSelPopulator.PopulateSelSegmentFromSealsCollection(message, declaration);
            CusdecLocPopulator.PopulateDestinationLocSegmentFromDeclaration(message.LocDestination, declaration);
            // Dispatch and goods location go through the same helper with different target
            // segments, so a change to that helper affects both.
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocDispatch, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocGoodsLocation, declaration);
            
            // Loc Routing Country and Place
            CusdecLocPopulator.PopulateRoutingLocSegmentFromDeclaration(message, declaration);
            CusdecLocPopulator.PopulateCustomsOfficeOfExit(message.LocOfficeOfExit, declaration);
            CusdecFtxPopulator.PopulateHeaderAiStatementsSegmentFromDeclaration(message, declaration);
            CusdecFtxPopulator.PopulateReasonForAmendmentSegmentFromDeclaration(message, declaration);
            CusdecRffPopulator.PopulateCusdecHeaderRffSegmentFromDeclaration(message, declaration);
            CusdecTdtPopulator.PopulateCusdecTdtSegmentFromDeclaration(message.TdtTransportDetails, declaration);
            CusdecDocPopulator.PopulateHeaderDocumentsSegmentFromDeclaration(message, declaration);

            // NAD+EX
            CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(message.NadConsignor, declaration);
            // NAD+CN
            CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(message.NadConsignee, declaration);
            // NAD+DE
            CusdecNadPopulator.PopulateDeclarantNadSegmentFromDeclaration(message.NadDeclarant, declaration);
            // NAD+MF
            CusdecNadPopulator.PopulateRegisteredConsignorNadSegmentFromDeclaration(message.NadRegisteredConsignorTurn, declaration);
            // NAD+WH
            CusdecNadPopulator.PopulatePremisesNadSegmentFromDeclaration(message.NadWarehouse, declaration);
            
            // NAD+LA
            CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(message.NadSupervisingOffice, declaration);
            CusdecTodPopulator.PopulateTodSegmentFromDeclaration(message.TodTransportChargeMethodOfPayment, declaration);
            CusdecDmsPopulator.PopulateDmsSegmentFromDeclaration(message.DmsTradersReference, declaration);
            // The package total is taken from the declaration at this point, before
            // PopulateItemSegments runs, so it cannot rely on any item groups, which have not been
            // added yet.
            CusdecCntPopulator.PopulatorCntSegmentFromDeclaration(message.CntTotalPackages, declaration);
        }

        /// <summary>
        /// Adds one item group per declaration item, sorted by ItemNumber so that the groups follow
        /// item number order whatever the source collection order is. OrderBy is stable, so items
        /// sharing a number keep their collection order. For example, items numbered 3, 1, 2
        /// produce groups for 1, 2, 3. With no items, the loop adds no groups.
        /// </summary>
        private static void PopulateItemSegments(CusdecEspMessage message, Declaration declaration)
        {
            // Repeated item var data stream
            foreach (var item in declaration.SadHeader.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                // AddItem comes before every item helper, so each helper writes into the group
                // just added for this item and not into an earlier one.
                var itemSegment = message.AddItem();
                CusdecCstPopulator.PopulateCstItemSegmentFromDeclaration(itemSegment, item);
                CusdecFtxPopulator.PopulateItemAiStatementsSegmentFromDeclaration(itemSegment, item);

                // Origin, destination and dispatch countries come from the item; destination uses
                // an item overload of the same helper used at header level.
                CusdecLocPopulator.PopulateOriginLocSegmentFromDeclaration(itemSegment.LocOriginCountry, item);
                CusdecLocPopulator.PopulateDestinationLocSegmentFromDeclaration(itemSegment.LocDestinationCountry, item);
                CusdecLocPopulator.PopulateDispatchLocSegmentFromDeclaration(itemSegment.LocDispatchCountry, item);

                CusdecMeaPopulator.PopulateMeaSegment(itemSegment.MeaMeasurements, item);

                // consignor and consignee are dependant on declaration and item level values.
                CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(itemSegment.NadConsignor, item);
                CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(itemSegment.NadConsignee, item);

                CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(itemSegment.NadSupervisingOffice, item);
                // PAC, containers, previous and item documents, processing instructions and tax
                // receive the whole item group rather than one segment property, so those helpers
                // pick the segments within the group themselves.
                CusdecPacPopulator.PopulateSegmentFromDeclaration(itemSegment, item);

                CusdecMoaPopulator.PopulateStatisticalValueMoaSegment(itemSegment.MoaStatisticalValue, item);
                CusdecMoaPopulator.PopulateItemPriceMoaSegment(itemSegment.MoaItemPrice, item);

                CusdecRffPopulator.PopulateContainersRffSegmentFromDeclaration(itemSegment, item);
                CusdecRffPopulator.PopulateQuotaRffSegmentFromDeclaration(itemSegment.RffQuotaOrderNumber, item);
                CusdecRffPopulator.PopulateDangerousGoodsRffSegmentFromDeclaration(itemSegment.RffDangerousGoodsCodeSegment, item);
                CusdecRffPopulator.PopulateItemDescriptionRffSegmentFromDeclaration(itemSegment.RffGoodsDescription, item);

                CusdecDocPopulator.PopulatePreviousDocumentsSegmentFromDeclaration(itemSegment, item);
                CusdecDocPopulator.PopulateItemDocumentsSegmentFromDeclaration(itemSegment, item);

                // Valuation method code and valuation adjustment each fill their own GEI segment,
                // while the processing-instruction call below takes the whole group.
                CusdecGeiPopulator.PopulateValuationMethodCodeFromDeclaration(itemSegment.GeiValuationMethod, item);
                CusdecGeiPopulator.PopulateValuationMethodAdjustmentFromDeclaration(itemSegment.GeiValuationAdjustment, item);
                CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(itemSegment, item);

                CusdecTaxPopulator.PopulateSegmentFromDeclarationItem(itemSegment, item);
                // Transport charge payment is filled last for each item, through an item overload
                // of the header TOD helper.
                CusdecTodPopulator.PopulateTodSegmentFromDeclarationItem(itemSegment, item);
            }
        }
    }
}
