using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    /// <summary>
    /// Populates a <see cref="CusdecEsdMessage"/> (CUSDEC EDIFACT Directory04A ESD)
    /// </summary>
    public class CusdecEsdPopulator : IMessagePopulator
    {
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CusdecEsdMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Declaration>(businessObject);

            var declaration = businessObject as Declaration;

            PopulateHeaderSegments(ediMessage as CusdecEsdMessage, declaration);
            PopulateItemSegments(ediMessage as CusdecEsdMessage, declaration);
        }

        private static void PopulateHeaderSegments(CusdecEsdMessage message, Declaration declaration)
        {
            // BGM - BeginningOfMessage
            CusdecBgmPopulator.PopulateSegmentFromDeclaration(message.BgmBeginningOfMessage, declaration);

            // Header CST
            CusdecCstPopulator.PopulateCustomsTypeSegmentFromDeclaration(message.CstCustomsType, declaration);

            // LOC - DestinationCountry
            CusdecLocPopulator.PopulateDestinationLocSegmentFromDeclaration(message.LocDestination, declaration);
            
            // LOC - Dispatch
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocDispatch, declaration);
            
            // LOC - GoodsLocation
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocGoodsLocation, declaration);
            
            // LOC - CustomsOffice
            CusdecLocPopulator.PopulateCustomsOfficeOfExit(message.LocOfficeOfExit, declaration);

            // DTM - AcceptanceDateTime
            CusdecDtmPopulator.PopulateCusdecDateTimeSegmentFromDateTimeValue(
                message.DtmAcceptanceDateTime, declaration.AcceptanceTime);

            // DTM - GoodsDepartedDate
            CusdecDtmPopulator.PopulateCusdecDateSegmentFromDateValue(
                message.DtmGoodsDepartedDate, declaration.SadHeader.GoodsDepartureDate);

            // GEI - ProcedureCode
            CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(message, declaration);
            
            // SEL
            CusdecSelPopulator.PopulateSelSegmentFromSealsCollection(message, declaration);
            
            // FTX - Header Supplementary text
            CusdecFtxPopulator.PopulateHeaderAiStatementsSegmentFromDeclaration(message, declaration);

            // FTX - Reason for Amendment
            CusdecFtxPopulator.PopulateReasonForAmendmentSegmentFromDeclaration(message, declaration);

            // RFF - Master Bill Of Lading / Watercraft/Flight number
            CusdecRffPopulator.PopulateCusdecHeaderRffSegmentFromDeclaration(message, declaration);

            // RFF - 1st DAN (Deferment Approval Number)
            CusdecRffPopulator.PopulateFirstDanRffSegmentFromDeclaration(message.RffDefermentDetails, declaration);
            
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
            CusdecNadPopulator.PopulatePremisesNadSegmentFromDeclaration(
                message.NadWarehouse, declaration);
            
            // NAD - SupervisingOffice
            CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(
                message.NadSupervisingOffice, declaration);

            // DMS - TradersReference
            CusdecDmsPopulator.PopulateDmsSegmentFromDeclaration(message.DmsTradersReference, declaration);
            
            // MOA - InvoiceCurrency
            CusdecMoaPopulator.PopulateInvoiceCurrencySegmentFromDeclaration(
                message.MoaInvoiceCurrency, declaration);

            // CNT - Total Packages
            CusdecCntPopulator.PopulatorCntSegmentFromDeclaration(message.CntTotalPackages, declaration);
        }

        private static void PopulateItemSegments(CusdecEsdMessage message, Declaration declaration)
        {
            foreach (DeclarationItem declarationItem in 
                declaration.SadHeader.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                // CST - Commodity Code
                CusdecEsdItemSegment newItem = message.AddItem();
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

                // RFF - Item Container Numbers (Mapped to the BSM as Containers)
                CusdecRffPopulator.PopulateContainersRffSegmentFromDeclaration(newItem, declarationItem);

                // DOC - Previous Documents
                CusdecDocPopulator.PopulatePreviousDocumentsSegmentFromDeclaration(newItem, declarationItem);

                // DOC - Item Documents
                CusdecDocPopulator.PopulateItemDocumentsSegmentFromDeclaration(newItem, declarationItem);

                // GEI - Procedure Code
                CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(newItem, declarationItem);
                
                // TAX - Duty/TaxFee details for Item level
                CusdecTaxPopulator.PopulateSegmentFromDeclarationItem(newItem, declarationItem);
            }
        }
    }
}
