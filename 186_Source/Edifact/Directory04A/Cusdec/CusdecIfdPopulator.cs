/*
 * Fills a CUSDEC IFD message from a customs declaration through the same static segment
 * populators, adding invoice charges, a second deferment and valuation data. PopulateMessage
 * checks and casts its inputs, fills the header segments, and adds one item group per declaration
 * item in item-number order. Last of all, it may mark the interchange header as a test. Some calls
 * fill a single segment property; others take the whole message or item group.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
	public class CusdecIfdPopulator : IMessagePopulator
	{
		public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
		{
			// The as casts below give null on a mismatch rather than throwing, so these checks
			// must run first. Otherwise a wrong input would fail later inside a segment populator.
			Guard.Check.CorrectMessageType<CusdecIfdMessage>(ediMessage);
			Guard.Check.ValidBusinessObject<Declaration>(businessObject);

			Declaration declaration = businessObject as Declaration;
			var message = ediMessage as CusdecIfdMessage;

			PopulateHeaderSegments(message, declaration);
			PopulateItemSegments(message, declaration);

            // This runs after all segments are filled and touches only the UNB header. For a
            // non-training declaration, TestIndicator is left as it was, not reset.
            if (TrainingModeChecker.IsDeclarationTrainingModeEntry(declaration))
            {
                ediMessage.Unb.TestIndicator = "1";
            }
		}

		private static void PopulateHeaderSegments(CusdecIfdMessage message, Declaration declaration)
		{
			CusdecBgmPopulator.PopulateSegmentFromDeclaration(message.BgmBeginningOfMessage, declaration);
            CusdecCstPopulator.PopulateCustomsTypeSegmentFromDeclaration(message.CstCustomsType, declaration);
			// One method fills the dispatch-country, foreign-airport and goods-location segments
			// from the same declaration, so any difference between them depends on the segment
			// object passed.
			CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocDispatchCountry, declaration);
            CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocForeignAirport, declaration);
			CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocGoodsLocation, declaration);
            CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(message, declaration);
            // The freight apportionment code goes into its own GEI segment, separate from the
            // processing instructions, which take the whole message.
            CusdecGeiPopulator.PopulateFreightApportionmentCodeFromDeclaration(message.GeiFreightApportionmentCode, declaration);
            CusdecFtxPopulator.PopulateHeaderAiStatementsSegmentFromDeclaration(message, declaration);
			CusdecFtxPopulator.PopulateReasonForAmendmentSegmentFromDeclaration(message, declaration);
			CusdecRffPopulator.PopulateCusdecHeaderRffSegmentFromDeclaration(message, declaration);
			// The first and second deferment references go to separate RFF segments through
			// separate methods.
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
			CusdecTodPopulator.PopulateTodSegmentFromDeclaration(message.TodTransportCostMethodOfPayment, declaration);
			CusdecDmsPopulator.PopulateDmsSegmentFromDeclaration(message.DmsTradersOwnReference, declaration);
			// Transport, freight, insurance, invoice total, other charges, VAT adjustment and
			// invoice discount each go to a dedicated MOA segment. The discount percentage goes to
			// the PCD segment after them.
			CusdecMoaPopulator.PopulateTransportCostMoaSegment(message.MoaTransportCost, declaration);
			CusdecMoaPopulator.PopulateFreightChargeMoaSegment(message.MoaFreightCharge, declaration);
			CusdecMoaPopulator.PopulateInsuranceMoaSegment(message.MoaInsuranceCost, declaration);
			CusdecMoaPopulator.PopulateInvoiceTotalMoaSegment(message.MoaInvoiceTotal, declaration);
			CusdecMoaPopulator.PopulateOtherChargesMoaSegment(message.MoaOtherCharges, declaration);
			CusdecMoaPopulator.PopulateVatAdjustmentMoaSegment(message.MoaVatAdjustment, declaration);
			CusdecMoaPopulator.PopulateInvoiceDiscountMoaSegment(message.MoaInvoiceDiscount, declaration);
			CusdecPcdPopulator.PopulateSegmentFromDeclaration(message.PcdInvoiceDiscountPercent, declaration);
            CusdecCntPopulator.PopulatorCntSegmentFromDeclaration(message.CntTotalPackages, declaration);
		}

		private static void PopulateItemSegments(CusdecIfdMessage message, Declaration declaration)
		{
			// OrderBy sorts by ascending ItemNumber and is stable, so items sharing a number keep
			// their collection order. An empty collection adds no item groups, and a null one
			// makes OrderBy throw.
			foreach (var declarationItem in declaration.SadHeader.DeclarationItems.OrderBy(x => x.ItemNumber))
			{
				// Each call appends a fresh item group, so groups appear in sorted item order and
				// every call below writes into this group only.
				var cstSegment = message.AddCstItem();
				CusdecCstPopulator.PopulateCstItemSegmentFromDeclaration(cstSegment, declarationItem);
				CusdecFtxPopulator.PopulateItemAiStatementsSegmentFromDeclaration(cstSegment, declarationItem);
				CusdecLocPopulator.PopulateOriginLocSegmentFromDeclaration(cstSegment.LocOriginCountry, declarationItem);
                CusdecMeaPopulator.PopulateMeaSegment(cstSegment.MeaMeasurements, declarationItem);
				CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(cstSegment.NadConsignor, declarationItem);
				CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(cstSegment.NadConsignee, declarationItem);
				CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(cstSegment.NadSupervisingOffice, declarationItem);
				CusdecPacPopulator.PopulateSegmentFromDeclaration(cstSegment, declarationItem);
				CusdecMoaPopulator.PopulateStatisticalValueMoaSegment(cstSegment.MoaStatisticalValue, declarationItem);
				// Alongside the statistical value, the item price has its own MOA segment in each
				// group.
				CusdecMoaPopulator.PopulateItemPriceMoaSegment(cstSegment.MoaItemPrice, declarationItem);
				CusdecRffPopulator.PopulateContainersRffSegmentFromDeclaration(cstSegment, declarationItem);
				CusdecRffPopulator.PopulateQuotaRffSegmentFromDeclaration(cstSegment.RffQuotaOrderNumber, declarationItem);
				CusdecRffPopulator.PopulateDangerousGoodsRffSegmentFromDeclaration(cstSegment.RffDangerousGoodsCodeSegment, declarationItem);
				CusdecRffPopulator.PopulateItemDescriptionRffSegmentFromDeclaration(cstSegment.RffGoodsDescription, declarationItem);
				CusdecDocPopulator.PopulatePreviousDocumentsSegmentFromDeclaration(cstSegment, declarationItem);
				CusdecDocPopulator.PopulateItemDocumentsSegmentFromDeclaration(cstSegment, declarationItem);
				// The valuation method code and valuation adjustment are filled into two separate
				// GEI segments before the processing-instruction call, which takes the whole
				// group.
				CusdecGeiPopulator.PopulateValuationMethodCodeFromDeclaration(cstSegment.GeiValuationMethod, declarationItem);
				CusdecGeiPopulator.PopulateValuationMethodAdjustmentFromDeclaration(cstSegment.GeiValuationAdjustment, declarationItem);
				CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(cstSegment, declarationItem);
				CusdecTaxPopulator.PopulateSegmentFromDeclarationItem(cstSegment, declarationItem);
			}
		}
	}
}
