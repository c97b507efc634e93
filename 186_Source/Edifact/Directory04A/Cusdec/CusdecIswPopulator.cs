/*
 * Fills an ISW customs declaration message from a Declaration business object. PopulateMessage
 * checks the message and object types, then fills the header segments and then one item group per
 * declaration item. Both steps write into the same message instance. The item groups are added in
 * ascending ItemNumber order. Once everything is filled, the interchange test indicator is set
 * when the declaration is flagged as a training-mode entry.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// Stateless message populator for the ISW message: every call works only on the message and
    /// declaration it is given, so one instance can be reused across messages.
    /// </summary>
    public class CusdecIswPopulator : IMessagePopulator
    {
        // Ignored implication of ediMessage being not legitimate CusdecIswMessage - this check is already done in calling code
        // Furthermore ediMessage and business object are checked for null and type correctness
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            // Both guards run before the casts below, because the `as` casts give null rather than
            // throwing when the type differs.
            Guard.Check.CorrectMessageType<CusdecIswMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Declaration>(businessObject);

            // The guard above is what keeps this cast from yielding null.
            var declaration = businessObject as Declaration;

            // Header segments are filled before any item group is added, and both calls use the
            // same typed view of ediMessage.
            PopulateHeaderSegments(ediMessage as CusdecIswMessage, declaration);
            PopulateItemSegments(ediMessage as CusdecIswMessage, declaration);

            // Check declartion object whether it is training mode or not
            // and set ISW message as training mode accordingly
            if (TrainingModeChecker.IsDeclarationTrainingModeEntry(declaration))
            {
                // "1" is written only when the checker reports a training entry; otherwise the
                // indicator is left as it was. This is the last step, after all segments are
                // filled.
                ediMessage.Unb.TestIndicator = "1";
            }
        }

        /// <summary>
        /// Each call fills one header segment or segment group of the message from the declaration.
        /// Some calls are passed the whole message instead of a single segment property.
        /// </summary>
        private static void PopulateHeaderSegments(CusdecIswMessage message, Declaration declaration)
        {
            CusdecBgmPopulator.PopulateSegmentFromDeclaration(message.BgmBeginningOfMessage, declaration);
            CusdecCstPopulator.PopulateCustomsTypeSegmentFromDeclaration(message.CstCustomsType, declaration);
            // The same LOC method is called three times with the same declaration, once each for
            // the dispatch country, foreign airport and goods location segments.
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocDispatchCountry, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocForeignAirport, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocGoodsLocation, declaration);
            // This populator is passed the declaration's AcceptanceTime value, not the declaration
            // itself.
            CusdecDtmPopulator.PopulateCusdecDateTimeSegmentFromDateTimeValue(message.DtmEntryAcceptance, declaration.AcceptanceTime);
            CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(message, declaration);
            CusdecGeiPopulator.PopulateFreightApportionmentCodeFromDeclaration(message.GeiFreightApportionmentCode, declaration);
            CusdecFtxPopulator.PopulateHeaderAiStatementsSegmentFromDeclaration(message, declaration);
            CusdecFtxPopulator.PopulateReasonForAmendmentSegmentFromDeclaration(message, declaration);
            CusdecRffPopulator.PopulateCusdecHeaderRffSegmentFromDeclaration(message, declaration);
            // The first and second deferment segments are filled by two separate methods, each
            // with its own target segment.
            CusdecRffPopulator.PopulateFirstDanRffSegmentFromDeclaration(message.RffFirstDeferment, declaration);
            CusdecRffPopulator.PopulateSecondDanRffSegmentFromDeclaration(message.RffSecondDeferment, declaration);
            CusdecTdtPopulator.PopulateCusdecTdtSegmentFromDeclaration(message.TdtTransportDetails, declaration);
            CusdecDocPopulator.PopulateHeaderDocumentsSegmentFromDeclaration(message, declaration);
            CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(message.NadConsignor, declaration);
            CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(message.NadConsignee, declaration);
            CusdecNadPopulator.PopulateDeclarantNadSegmentFromDeclaration(message.NadDeclarant, declaration);
            CusdecNadPopulator.PopulateRegisteredConsigneeNadSegmentFromDeclaration(message.NadRegisteredConsigneesTurn, declaration);
            CusdecNadPopulator.PopulateGovernmentContractorNadSegmentFromDeclaration(message.NadGovernmentContractorsTurn, declaration);
            CusdecNadPopulator.PopulatePremisesNadSegmentFromDeclaration(message.NadWarehouse, declaration);
            CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(message.NadSupervisingOffice, declaration);
            CusdecDmsPopulator.PopulateDmsSegmentFromDeclaration(message.DmsTradersOwnReference, declaration);
            // Seven MOA calls follow, each filling its own monetary amount segment: transport
            // cost, freight, insurance, invoice total, other charges, VAT adjustment and invoice
            // discount.
            CusdecMoaPopulator.PopulateTransportCostMoaSegment(message.MoaTransportCost, declaration);
            CusdecMoaPopulator.PopulateFreightChargeMoaSegment(message.MoaFreightCharge, declaration);
            CusdecMoaPopulator.PopulateInsuranceMoaSegment(message.MoaInsuranceCost, declaration);
            CusdecMoaPopulator.PopulateInvoiceTotalMoaSegment(message.MoaInvoiceTotal, declaration);
            CusdecMoaPopulator.PopulateOtherChargesMoaSegment(message.MoaOtherCharges, declaration);
            CusdecMoaPopulator.PopulateVatAdjustmentMoaSegment(message.MoaVatAdjustment, declaration);
            CusdecMoaPopulator.PopulateInvoiceDiscountMoaSegment(message.MoaInvoiceDiscount, declaration);
            CusdecCntPopulator.PopulatorCntSegmentFromDeclaration(message.CntTotalPackages, declaration);
        }

        /// <summary>
        /// Adds and fills one item group on the message for each declaration item.
        /// </summary>
        private static void PopulateItemSegments(CusdecIswMessage message, Declaration declaration)
        {
            // OrderBy sorts by ItemNumber, so the item groups follow item-number order whatever
            // order the collection holds. Items with equal numbers keep their original relative
            // order because the sort is stable. An empty collection adds no item groups, and a
            // null SadHeader throws here.
            foreach (var declarationItem in declaration.SadHeader.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                // AddItem is called once per declaration item, and every populator below writes
                // into the segment it returns.
                var itemSegment = message.AddItem();

                CusdecCstPopulator.PopulateCstItemSegmentFromDeclaration(itemSegment, declarationItem);
                CusdecFtxPopulator.PopulateItemAiStatementsSegmentFromDeclaration(itemSegment, declarationItem);
                CusdecLocPopulator.PopulateOriginLocSegmentFromDeclaration(itemSegment.LocOriginCountry, declarationItem);
                CusdecMeaPopulator.PopulateMeaSegment(itemSegment.MeaMeasurements, declarationItem);
                CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(itemSegment.NadConsignor, declarationItem);
                CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(itemSegment.NadConsignee, declarationItem);
                CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(itemSegment.NadSupervisingOffice, declarationItem);
                CusdecPacPopulator.PopulateSegmentFromDeclaration(itemSegment, declarationItem);
                CusdecMoaPopulator.PopulateStatisticalValueMoaSegment(itemSegment.MoaStatisticalValue, declarationItem);
                CusdecMoaPopulator.PopulateItemPriceMoaSegment(itemSegment.MoaItemPrice, declarationItem);
                CusdecRffPopulator.PopulateContainersRffSegmentFromDeclaration(itemSegment, declarationItem);
                CusdecRffPopulator.PopulateQuotaRffSegmentFromDeclaration(itemSegment.RffQuotaOrderNumber, declarationItem);
                CusdecRffPopulator.PopulateItemDescriptionRffSegmentFromDeclaration(itemSegment.RffGoodsDescription, declarationItem);
                CusdecDocPopulator.PopulatePreviousDocumentsSegmentFromDeclaration(itemSegment, declarationItem);
                CusdecDocPopulator.PopulateItemDocumentsSegmentFromDeclaration(itemSegment, declarationItem);
                CusdecGeiPopulator.PopulateValuationMethodCodeFromDeclaration(itemSegment.GeiValuationMethod, declarationItem);
                CusdecGeiPopulator.PopulateValuationMethodAdjustmentFromDeclaration(itemSegment.GeiValuationAdjustment, declarationItem);
                CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(itemSegment, declarationItem);
                // The TAX populator runs last for each item and receives the whole item segment.
                CusdecTaxPopulator.PopulateSegmentFromDeclarationItem(itemSegment, declarationItem);
            }
        }
    }
}
