using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// Populates a <see cref="CusdecElpMessage"/> (CUSDEC EDIFACT Directory04A ELP)
    /// </summary>
    public class CusdecElpPopulator : IMessagePopulator
    {
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CusdecElpMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Declaration>(businessObject);

            var declaration = businessObject as Declaration;

            PopulateHeaderSegments(ediMessage as CusdecElpMessage, declaration);
            PopulateItemSegments(ediMessage as CusdecElpMessage, declaration);
        }

        private static void PopulateHeaderSegments(CusdecElpMessage message, Declaration declaration)
        {
            // BGM - BeginningOfMessage
            CusdecBgmPopulator.PopulateSegmentFromDeclaration(message.BgmBeginningOfMessage, declaration);

            // Header CST
            CusdecCstPopulator.PopulateCustomsTypeSegmentFromDeclaration(message.CstCustomsType, declaration);

            // DTM - GoodsArrivalInlandPremisesDateTime
            CusdecDtmPopulator.PopulateCusdecDateTimeSegmentFromDateTimeValue(
                message.DtmGoodsArrivalInlandPremisesDateTime, declaration.SadHeader.GoodsArrivalInland);
            
            // DTM - GoodsDepartedInlandPremisesDateTime
            CusdecDtmPopulator.PopulateCusdecDateTimeSegmentFromDateTimeValue(
                message.DtmGoodsDepartedInlandPremisesDateTime, 
                declaration.SadHeader.GoodsDepartureInland);
 
            // GEI - ProcedureCode
            CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(message, declaration);

            // SEL
            CusdecSelPopulator.PopulateSelSegmentFromSealsCollection(message, declaration);

            // LOC - DestinationCountry
            CusdecLocPopulator.PopulateDestinationLocSegmentFromDeclaration(message.LocDestination, declaration);
            
            // LOC - Dispatch
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocDispatch, declaration);

            // LOC - GoodsLocation
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocGoodsLocation, declaration);

            // LOC - Routing
            CusdecLocPopulator.PopulateRoutingLocSegmentFromDeclaration(message, declaration);
            
            // LOC - CustomsOffice
            CusdecLocPopulator.PopulateCustomsOfficeOfExit(message.LocOfficeOfExit, declaration);

            // FTX - Header Supplementary text
            CusdecFtxPopulator.PopulateHeaderAiStatementsSegmentFromDeclaration(message, declaration);

            // FTX - Reason for Amendment
            CusdecFtxPopulator.PopulateReasonForAmendmentSegmentFromDeclaration(message, declaration);

            // RFF - Master Bill Of Lading / Watercraft/Flight number
            CusdecRffPopulator.PopulateCusdecHeaderRffSegmentFromDeclaration(message, declaration);
            
            // TDT - Watercraft or Flight number/Registration code
            CusdecTdtPopulator.PopulateCusdecTdtSegmentFromDeclaration(message.TdtTransportDetails, declaration);

            // DOC - Documents for Master Level.
            CusdecDocPopulator.PopulateHeaderDocumentsSegmentFromDeclaration(message, declaration);

            // NAD - Header Consignor
            CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(message.NadConsignor, declaration);
            
            // NAD - Header Consignee
            CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(message.NadConsignee, declaration);

            // NAD - Header Declarant
            CusdecNadPopulator.PopulateDeclarantNadSegmentFromDeclaration(message.NadDeclarant, declaration);

            // NAD - Header Registered Consignor
            CusdecNadPopulator.PopulateRegisteredConsignorNadSegmentFromDeclaration(
                message.NadRegisteredConsignorTurn, declaration);

            // NAD - Header Warehouse (Mapped to the BSM as Premises)
            CusdecNadPopulator.PopulatePremisesNadSegmentFromDeclaration(message.NadWarehouse, declaration);
            
            // NAD - SupervisingOffice
            CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(message.NadSupervisingOffice, declaration);
            
            // TOD - TransportChargeMethodOfPayment
            CusdecTodPopulator.PopulateTodSegmentFromDeclaration(message.TodTransportChargeMethodOfPayment, declaration);

            // DMS - TradersReference
            CusdecDmsPopulator.PopulateDmsSegmentFromDeclaration(message.DmsTradersReference, declaration);

            // CNT - Total Packages
            CusdecCntPopulator.PopulatorCntSegmentFromDeclaration(message.CntTotalPackages, declaration);
        }

        private static void PopulateItemSegments(CusdecElpMessage message, Declaration declaration)
        {
            foreach (DeclarationItem declarationItem in 
                declaration.SadHeader.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                // CST - Commodity Code
                CusdecPreShipmentItemSegment newItem = message.AddItem();
                CusdecCstPopulator.PopulateCstItemSegmentFromDeclaration(newItem, declarationItem);

                // FTX - Item Supplementary Data
                CusdecFtxPopulator.PopulateItemAiStatementsSegmentFromDeclaration(newItem, declarationItem);

                // LOC - Item Origin Country
                CusdecLocPopulator.PopulateOriginLocSegmentFromDeclaration(newItem.LocOriginCountry, declarationItem);

                // LOC - Item Country of Destination
                CusdecLocPopulator.PopulateDestinationLocSegmentFromDeclaration(
                    newItem.LocDestinationCountry, declarationItem);

                // LOC - Item Country of Dispatch
                CusdecLocPopulator.PopulateDispatchLocSegmentFromDeclaration(newItem.LocDispatchCountry, declarationItem);

                // MEA - Measurements
                CusdecMeaPopulator.PopulateMeaSegment(newItem.MeaMeasurements, declarationItem);
                
                // NAD - Item Consignor
                CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(newItem.NadConsignor, declarationItem);
                
                // NAD - Item Consignee
                CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(newItem.NadConsignee, declarationItem);
                
                // NAD - Supervising Office
                CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(
                    newItem.NadSupervisingOffice, declarationItem);

                // PAC - Item Packages
                CusdecPacPopulator.PopulateSegmentFromDeclaration(newItem, declarationItem);

                // MOA - Item Statistical Value
                CusdecMoaPopulator.PopulateStatisticalValueMoaSegment(newItem.MoaStatisticalValue, declarationItem);
                
                // MOA - Item Price
                CusdecMoaPopulator.PopulateItemPriceMoaSegment(newItem.MoaItemPrice, declarationItem);
                
                // RFF - Item Container Numbers (Mapped to the BSM as Containers)
                CusdecRffPopulator.PopulateContainersRffSegmentFromDeclaration(newItem, declarationItem);

                // RFF - Quota Order Number
                CusdecRffPopulator.PopulateQuotaRffSegmentFromDeclaration(
                    newItem.RffQuotaOrderNumber, declarationItem);

                // RFF - Dangerous Goods
                CusdecRffPopulator.PopulateDangerousGoodsRffSegmentFromDeclaration(
                    newItem.RffDangerousGoodsCodeSegment, declarationItem);

                // RFF - Item Description (Mapped to BSM as Goods Description)
                CusdecRffPopulator.PopulateItemDescriptionRffSegmentFromDeclaration(
                    newItem.RffGoodsDescription, declarationItem);

                // DOC - Previous Documents
                CusdecDocPopulator.PopulatePreviousDocumentsSegmentFromDeclaration(newItem, declarationItem);

                // DOC - Item Documents
                CusdecDocPopulator.PopulateItemDocumentsSegmentFromDeclaration(newItem, declarationItem);

                // GEI - Item Valuation Method Code
                CusdecGeiPopulator.PopulateValuationMethodCodeFromDeclaration(newItem.GeiValuationMethod, declarationItem);

                // GEI - Item Valuation Adjustment
                CusdecGeiPopulator.PopulateValuationMethodAdjustmentFromDeclaration(
                    newItem.GeiValuationAdjustment, declarationItem);

                // GEI - Procedure Code
                CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(newItem, declarationItem);

                // TAX - Duty/TaxFee details for Item level
                CusdecTaxPopulator.PopulateSegmentFromDeclarationItem(newItem, declarationItem);

                // TOD - Item
                CusdecTodPopulator.PopulateTodSegmentFromDeclarationItem(newItem, declarationItem);
            }
        }
    }
}
