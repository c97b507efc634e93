/*
 * Builds a CUSDEC ISD customs message from a Declaration business object. PopulateMessage checks
 * the message and object types, then fills the header segments, then adds one item group per
 * declaration item. Every step hands a segment, or the whole message, to a static populator class,
 * with the declaration or the item as the source. The message object is the only shared state, and
 * all the populators write into it. If the declaration is a training-mode entry, the interchange
 * header is finally flagged as a test.
 */
namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    using System.Linq;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
    using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;

    /// <summary>
    /// Message populator for CUSDEC ISD messages; it holds no state, so one instance can serve any
    /// number of calls.
    /// </summary>
    public class CusdecIsdPopulator : IMessagePopulator
    {
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            // The guard checks run before the `as` casts below. Those casts give null, not an
            // exception, when the message or business object is of another type.
            Guard.Check.CorrectMessageType<CusdecIsdMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Declaration>(businessObject);

            // After the guard this cast is expected to succeed, and the same declaration reference
            // is the source for both the header and item population.
            var declaration = businessObject as Declaration;

            PopulateHeaderSegments(ediMessage as CusdecIsdMessage, declaration);

            PopulateItemSegments(ediMessage as CusdecIsdMessage, declaration);

            // The training-mode test runs after all segments are filled. It only ever sets the
            // test indicator and never clears it, so a message that comes in already flagged stays
            // flagged.
            if (TrainingModeChecker.IsDeclarationTrainingModeEntry(declaration))
            {
                ediMessage.Unb.TestIndicator = "1";
            }
        }

        /// <summary>
        /// Fills the single-occurrence header segments in a fixed sequence. Calls that pass a named
        /// segment property fill that existing segment. Calls that pass the whole message let the
        /// populator choose where in the message it writes.
        /// </summary>
        private static void PopulateHeaderSegments(CusdecIsdMessage message, Declaration declaration)
        {
            CusdecBgmPopulator.PopulateSegmentFromDeclaration(message.BgmBeginningOfMessage, declaration);
            CusdecCstPopulator.PopulateCustomsTypeSegmentFromDeclaration(message.CstCustomsType, declaration);
            // One LOC populator method fills three header segments: dispatch country, foreign
            // airport and goods location. The target segment passed in is the only thing that
            // differs between these calls.
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocDispatchCountry, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocForeignAirport, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocGoodsLocation, declaration);
            // The entry acceptance DTM is filled straight from the declaration's AcceptanceTime
            // value rather than from the declaration itself.
            CusdecDtmPopulator.PopulateCusdecDateTimeSegmentFromDateTimeValue(message.DtmEntryAcceptance, declaration.AcceptanceTime);
            CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(message, declaration);
            CusdecGeiPopulator.PopulateFreightApportionmentCodeFromDeclaration(message.GeiFreightApportionmentCode, declaration);
            CusdecFtxPopulator.PopulateHeaderAiStatementsSegmentFromDeclaration(message, declaration);
            CusdecFtxPopulator.PopulateReasonForAmendmentSegmentFromDeclaration(message, declaration);            
            CusdecRffPopulator.PopulateCusdecHeaderRffSegmentFromDeclaration(message, declaration);
            // The first and second deferment RFF segments are filled by separate methods, each
            // writing into its own segment property.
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
            // Each monetary amount gets its own MOA segment, from transport cost through to
            // invoice discount.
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
        /// Adds and fills one item group per declaration item. An empty item collection adds no
        /// groups. Items are sorted by ItemNumber, so items stored as 3, 1, 2 produce groups in the
        /// order 1, 2, 3. OrderBy is stable, so items with equal numbers keep their stored order.
        /// </summary>
        private static void PopulateItemSegments(CusdecIsdMessage message, Declaration declaration)
        {
            foreach (DeclarationItem item in declaration.SadHeader.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                // AddItem is called once per item, and the segment it returns is the target for
                // every populator call on that item.
                var cstItemSegment = message.AddItem();

                // Several of these calls reuse header populator names, but they take the item and
                // its group segment in place of the declaration and message.
                CusdecCstPopulator.PopulateCstItemSegmentFromDeclaration(cstItemSegment, item);
                CusdecFtxPopulator.PopulateItemAiStatementsSegmentFromDeclaration(cstItemSegment, item);
                CusdecLocPopulator.PopulateOriginLocSegmentFromDeclaration(cstItemSegment.LocOriginCountry, item);
                CusdecMeaPopulator.PopulateMeaSegment(cstItemSegment.MeaMeasurements, item);
                CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(cstItemSegment.NadConsignor, item);
                CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(cstItemSegment.NadConsignee, item);
                CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(cstItemSegment.NadSupervisingOffice, item);
                // Some calls, such as PAC, TAX and the container and document populators, receive
                // the whole item group rather than one segment property.
                CusdecPacPopulator.PopulateSegmentFromDeclaration(cstItemSegment, item);
                CusdecMoaPopulator.PopulateStatisticalValueMoaSegment(cstItemSegment.MoaStatisticalValue, item);
                CusdecMoaPopulator.PopulateItemPriceMoaSegment(cstItemSegment.MoaItemPrice, item);
                CusdecRffPopulator.PopulateContainersRffSegmentFromDeclaration(cstItemSegment, item);
                CusdecRffPopulator.PopulateQuotaRffSegmentFromDeclaration(cstItemSegment.RffQuotaOrderNumber, item);
                CusdecRffPopulator.PopulateItemDescriptionRffSegmentFromDeclaration(cstItemSegment.RffGoodsDescription, item);
                CusdecDocPopulator.PopulatePreviousDocumentsSegmentFromDeclaration(cstItemSegment, item);
                CusdecDocPopulator.PopulateItemDocumentsSegmentFromDeclaration(cstItemSegment, item);
                CusdecGeiPopulator.PopulateValuationMethodCodeFromDeclaration(cstItemSegment.GeiValuationMethod, item);
                CusdecGeiPopulator.PopulateValuationMethodAdjustmentFromDeclaration(cstItemSegment.GeiValuationAdjustment, item);
                // The item processing instructions are written into the item group, separate from
                // the header processing instructions set earlier from the declaration.
                CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(cstItemSegment, item);
                CusdecTaxPopulator.PopulateSegmentFromDeclarationItem(cstItemSegment, item);
            }
        }
    }
}
