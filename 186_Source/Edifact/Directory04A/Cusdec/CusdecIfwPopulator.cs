/*
 * Fills a CUSDEC IFW EDI message from a Declaration business object by handing each segment to a
 * segment-specific populator. PopulateMessage validates both arguments, casts them, and then runs
 * two passes over the same message instance: header segments from the declaration as a whole, then
 * one CST item group per declaration item. Both passes read the same Declaration and write into
 * the same message. The header pass runs before any item group is added.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec {
    /// <summary>
    /// Holds no fields, so each call to PopulateMessage depends only on its two arguments.
    /// </summary>
    public class CusdecIfwPopulator : IMessagePopulator {
        //********************************************************************************************
        /// <summary>
        /// Population of CUSDEC(IFW) EDI message.
        /// </summary>
        /// <param name="ediMessage">The EDI message (CUSDEC).</param>
        /// <param name="businessObject">The data source object for population.</param>
        //********************************************************************************************
        public void PopulateMessage(
            IEdiMessage ediMessage,
            CYRETIXBusinessObject businessObject) {
            // These checks come before the casts below. The `as` casts return null on a type
            // mismatch, so an unchecked wrong type would only show up later as a
            // NullReferenceException inside a populator.
            Guard.Check.CorrectMessageType<CusdecIfwMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Declaration>(businessObject);
            var declaration = businessObject as Declaration;

            // Header segments are filled before any item group exists, so header content never
            // depends on items added by the loop below.
            PopulateHeaderSegments(ediMessage as CusdecIfwMessage, declaration);
            PopulateItemSegments(ediMessage as CusdecIfwMessage, declaration);
        }

        /// <summary>
        /// Populate the message header.
        /// </summary>
        private static void PopulateHeaderSegments(
                CusdecIfwMessage message,
                Declaration declaration) {
            CusdecBgmPopulator.PopulateSegmentFromDeclaration(message.BgmBeginningOfMessage, declaration);
            CusdecCstPopulator.PopulateCustomsTypeSegmentFromDeclaration(message.CstCustomsType, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocDispatchCountry, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocForeignAirport, declaration);
            // The explicit cast to the shared 04A interface lets the GEI processing-instruction
            // populator work on this message type. It would throw InvalidCastException at runtime
            // if CusdecIfwMessage did not implement that interface.
            CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration((ICusdec04AMessage)message, declaration);
            CusdecGeiPopulator.PopulateFreightApportionmentCodeFromDeclaration(message.GeiFreightApportionmentCode, declaration);
            // This call and several others below receive the whole message rather than a single
            // segment property, unlike most calls in this method.
            CusdecFtxPopulator.PopulateHeaderAiStatementsSegmentFromDeclaration(message, declaration);
            CusdecFtxPopulator.PopulateReasonForAmendmentSegmentFromDeclaration(message, declaration);
            CusdecRffPopulator.PopulateCusdecHeaderRffSegmentFromDeclaration(message, declaration);
            // The first and second deferment references go into two separate RFF segment
            // properties, each filled by its own method.
            CusdecRffPopulator.PopulateFirstDanRffSegmentFromDeclaration(message.RffFirstDeferment, declaration);
            CusdecRffPopulator.PopulateSecondDanRffSegmentFromDeclaration(message.RffSecondDeferment, declaration);
            CusdecTdtPopulator.PopulateCusdecTdtSegmentFromDeclaration(message.TdtTransportDetails, declaration);
            CusdecDocPopulator.PopulateHeaderDocumentsSegmentFromDeclaration(message, declaration);
            // Each party role has its own NAD segment property on the message, and each is filled
            // by a role-specific method from the same declaration.
            CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(message.NadConsignor, declaration);
            CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(message.NadConsignee, declaration);
            CusdecNadPopulator.PopulateDeclarantNadSegmentFromDeclaration(message.NadDeclarant, declaration);
            CusdecNadPopulator.PopulateRegisteredConsigneeNadSegmentFromDeclaration(message.NadRegisteredConsigneesTurn, declaration);
            CusdecNadPopulator.PopulateGovernmentContractorNadSegmentFromDeclaration(message.NadGovernmentContractorsTurn, declaration);
            CusdecNadPopulator.PopulatePremisesNadSegmentFromDeclaration(message.NadWarehouse, declaration);
            CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(message.NadSupervisingOffice, declaration);
            CusdecDmsPopulator.PopulateDmsSegmentFromDeclaration(message.DmsTradersOwnReference, declaration);
            // The MOA calls fill one monetary-amount segment each: transport cost, freight,
            // insurance, invoice total, other charges, VAT adjustment and invoice discount.
            CusdecMoaPopulator.PopulateTransportCostMoaSegment(message.MoaTransportCost, declaration);
            CusdecMoaPopulator.PopulateFreightChargeMoaSegment(message.MoaFreightCharge, declaration);
            CusdecMoaPopulator.PopulateInsuranceMoaSegment(message.MoaInsuranceCost, declaration);
            CusdecMoaPopulator.PopulateInvoiceTotalMoaSegment(message.MoaInvoiceTotal, declaration);
            CusdecMoaPopulator.PopulateOtherChargesMoaSegment(message.MoaOtherCharges, declaration);
            CusdecMoaPopulator.PopulateVatAdjustmentMoaSegment(message.MoaVatAdjustment, declaration);
            CusdecMoaPopulator.PopulateInvoiceDiscountMoaSegment(message.MoaInvoiceDiscount, declaration);
            // The total-packages CNT segment is the last header segment filled.
            CusdecCntPopulator.PopulatorCntSegmentFromDeclaration(message.CntTotalPackages, declaration);
        }

        /// <summary>
        /// Populate the message items
        /// </summary>
        private static void PopulateItemSegments(
                CusdecIfwMessage message,
                Declaration declaration) {
            // The source collection is read when this query is built, so a null SadHeader fails
            // here. The sorting itself is deferred until the foreach starts. OrderBy is stable, so
            // items with equal ItemNumber keep their collection order. An empty collection adds no
            // item groups.
            var declarationItems = from d in declaration.SadHeader.DeclarationItems orderby d.ItemNumber select d;
            foreach (var declarationItem in declarationItems) {
                // AddItem appends a new CST item group, and every call below fills that group.
                // Group order therefore follows ItemNumber: items numbered 3, 1, 2 produce groups
                // for 1, 2, 3.
                CusdecCstItemSegment cstItemSegment = message.AddItem();
                CusdecCstPopulator.PopulateCstItemSegmentFromDeclaration(cstItemSegment, declarationItem);
                CusdecFtxPopulator.PopulateItemAiStatementsSegmentFromDeclaration(cstItemSegment, declarationItem);
                CusdecLocPopulator.PopulateOriginLocSegmentFromDeclaration(cstItemSegment.LocOriginCountry, declarationItem);
                CusdecMeaPopulator.PopulateMeaSegment(cstItemSegment.MeaMeasurements, declarationItem);
                // These NAD calls use the same method names as the header pass but take the
                // declaration item. They fill the item group's own consignor, consignee and
                // supervising-office segments.
                CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(cstItemSegment.NadConsignor, declarationItem);
                CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(cstItemSegment.NadConsignee, declarationItem);
                CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(cstItemSegment.NadSupervisingOffice, declarationItem);
                CusdecPacPopulator.PopulateSegmentFromDeclaration(cstItemSegment, declarationItem);
                CusdecMoaPopulator.PopulateStatisticalValueMoaSegment(cstItemSegment.MoaStatisticalValue, declarationItem);
                CusdecMoaPopulator.PopulateItemPriceMoaSegment(cstItemSegment.MoaItemPrice, declarationItem);
                // The containers RFF call takes the whole item group, while the quota,
                // dangerous-goods and description RFF calls each take a single segment property.
                CusdecRffPopulator.PopulateContainersRffSegmentFromDeclaration(cstItemSegment, declarationItem);
                CusdecRffPopulator.PopulateQuotaRffSegmentFromDeclaration(cstItemSegment.RffQuotaOrderNumber, declarationItem);
                CusdecRffPopulator.PopulateDangerousGoodsRffSegmentFromDeclaration(cstItemSegment.RffDangerousGoodsCodeSegment, declarationItem);
                CusdecRffPopulator.PopulateItemDescriptionRffSegmentFromDeclaration(cstItemSegment.RffGoodsDescription, declarationItem);
                CusdecDocPopulator.PopulatePreviousDocumentsSegmentFromDeclaration(cstItemSegment, declarationItem);
                CusdecDocPopulator.PopulateItemDocumentsSegmentFromDeclaration(cstItemSegment, declarationItem);
                CusdecGeiPopulator.PopulateValuationMethodCodeFromDeclaration(cstItemSegment.GeiValuationMethod, declarationItem);
                CusdecGeiPopulator.PopulateValuationMethodAdjustmentFromDeclaration(cstItemSegment.GeiValuationAdjustment, declarationItem);
                // This is the item-level counterpart of the header GEI processing-instruction
                // call. It receives the item group and the declaration item instead of the message
                // and the declaration.
                CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(cstItemSegment, declarationItem);
                // Tax segments are filled last for each item, after the valuation GEI segments
                // above.
                CusdecTaxPopulator.PopulateSegmentFromDeclarationItem(cstItemSegment, declarationItem);
            }
        }
    }
}
