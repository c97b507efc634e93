/*
 * Fills a CUSDEC EFD message from a customs declaration by handing each segment to a static
 * segment populator. PopulateMessage checks the message and business object types and casts both.
 * It then fills the header segments, and after that adds and fills one item group per declaration
 * item, in item-number order. Header calls read the whole declaration, while item calls read one
 * declaration item. Some populators get a single segment property to fill; others get the whole
 * message or item group and reach its segments themselves.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
	public class CusdecEfdPopulator : IMessagePopulator
	{
		public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
		{
			// These checks must come before the casts below, because as yields null instead of
			// throwing on a type mismatch. Without them, a wrong message or business object would
			// only surface later as a null reference inside a segment populator.
			Guard.Check.CorrectMessageType<CusdecEfdMessage>(ediMessage);
			Guard.Check.ValidBusinessObject<Declaration>(businessObject);
			
			Declaration declaration = businessObject as Declaration;
			var message = ediMessage as CusdecEfdMessage;

			PopulateHeaderSegments(message, declaration);
			PopulateItemSegments(message, declaration);
		}

		private static void PopulateHeaderSegments(CusdecEfdMessage message, Declaration declaration)
		{
			CusdecBgmPopulator.PopulateSegmentFromDeclaration(message.BgmBeginningOfMessage, declaration);
			CusdecCstPopulator.PopulateCustomsTypeSegmentFromDeclaration(message.CstCustomsType, declaration);
			CusdecLocPopulator.PopulateDestinationLocSegmentFromDeclaration(message.LocDestination, declaration);
			// The same method fills both the dispatch and goods-location segments from the whole
			// declaration, so any difference between the two results depends only on the segment
			// object passed in.
			CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocDispatch, declaration);
			CusdecLocPopulator.PopulateLocSegmentFromDeclaration(message.LocGoodsLocation, declaration);
			CusdecLocPopulator.PopulateCustomsOfficeOfExit(message.LocOfficeOfExit, declaration);
			// This call, and the GEI, SEL, FTX, header RFF and header DOC calls, take the whole
			// message rather than one segment, so they can reach any segment on it.
			CusdecLocPopulator.PopulateRoutingLocSegmentFromDeclaration(message, declaration);
			// The departure value is written with the date-only variant, while the two
			// inland-premises values use the date-time variant.
			CusdecDtmPopulator.PopulateCusdecDateSegmentFromDateValue(message.DtmGoodsDepartedDate, declaration.SadHeader.GoodsDepartureDate);
			CusdecDtmPopulator.PopulateCusdecDateTimeSegmentFromDateTimeValue(message.DtmGoodsArrivalInlandPremisesDateTime, declaration.SadHeader.GoodsArrivalInland);
			CusdecDtmPopulator.PopulateCusdecDateTimeSegmentFromDateTimeValue(message.DtmGoodsDepartedInlandPremisesDateTime, declaration.SadHeader.GoodsDepartureInland);
			CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(message, declaration);
			CusdecSelPopulator.PopulateSelSegmentFromSealsCollection(message, declaration);
			CusdecFtxPopulator.PopulateHeaderAiStatementsSegmentFromDeclaration(message, declaration);
			CusdecFtxPopulator.PopulateReasonForAmendmentSegmentFromDeclaration(message, declaration);
			CusdecRffPopulator.PopulateCusdecHeaderRffSegmentFromDeclaration(message, declaration);
			// Only the first deferment reference is filled here, into RffDefermentDetails.
			CusdecRffPopulator.PopulateFirstDanRffSegmentFromDeclaration(message.RffDefermentDetails, declaration);
            CusdecTdtPopulator.PopulateCusdecTdtSegmentFromDeclaration(message.TdtTransportDetails, declaration);
			CusdecDocPopulator.PopulateHeaderDocumentsSegmentFromDeclaration(message, declaration);
			CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(message.NadConsignor, declaration);
			CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(message.NadConsignee, declaration);
			CusdecNadPopulator.PopulateDeclarantNadSegmentFromDeclaration(message.NadDeclarant, declaration);
			CusdecNadPopulator.PopulateRegisteredConsignorNadSegmentFromDeclaration(message.NadRegisteredConsignorTurn, declaration);
			CusdecNadPopulator.PopulatePremisesNadSegmentFromDeclaration(message.NadWarehouse, declaration);
			CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(message.NadSupervisingOffice, declaration);
			CusdecTodPopulator.PopulateTodSegmentFromDeclaration(message.TodTransportChargeMethodOfPayment, declaration);
            CusdecDmsPopulator.PopulateDmsSegmentFromDeclaration(message.DmsTradersReference, declaration);
            CusdecMoaPopulator.PopulateInvoiceCurrencySegmentFromDeclaration(message.MoaInvoiceCurrency, declaration);
            CusdecCntPopulator.PopulatorCntSegmentFromDeclaration(message.CntTotalPackages, declaration);
		}

		private static void PopulateItemSegments(CusdecEfdMessage message, Declaration declaration)
		{
			// OrderBy sorts by ascending ItemNumber and is stable, so items sharing a number keep
			// their collection order. An empty collection adds no item groups, and a null one
			// makes OrderBy throw.
			foreach (var declarationItem in declaration.SadHeader.DeclarationItems.OrderBy(x => x.ItemNumber))
			{
				// Each call adds a fresh item group to the message, so groups appear in sorted
				// item order. Every populator below writes into this group, not the header.
				var cstSegment = message.AddCstItem();
				CusdecCstPopulator.PopulateCstItemSegmentFromDeclaration(cstSegment, declarationItem);
				CusdecFtxPopulator.PopulateItemAiStatementsSegmentFromDeclaration(cstSegment, declarationItem);
				CusdecLocPopulator.PopulateOriginLocSegmentFromDeclaration(cstSegment.LocOriginCountry, declarationItem);
				CusdecLocPopulator.PopulateDestinationLocSegmentFromDeclaration(cstSegment.LocDestinationCountry, declarationItem);
				CusdecLocPopulator.PopulateDispatchLocSegmentFromDeclaration(cstSegment.LocDispatchCountry, declarationItem);
				CusdecMeaPopulator.PopulateMeaSegment(cstSegment.MeaMeasurements, declarationItem);
				CusdecNadPopulator.PopulateConsignorNadSegmentFromDeclaration(cstSegment.NadConsignor, declarationItem);
				CusdecNadPopulator.PopulateConsigneeNadSegmentFromDeclaration(cstSegment.NadConsignee, declarationItem);
				CusdecNadPopulator.PopulateSupervisingOfficeNadSegmentFromDeclaration(cstSegment.NadSupervisingOffice, declarationItem);
				CusdecPacPopulator.PopulateSegmentFromDeclaration(cstSegment, declarationItem);
				CusdecMoaPopulator.PopulateStatisticalValueMoaSegment(cstSegment.MoaStatisticalValue, declarationItem);
				CusdecRffPopulator.PopulateContainersRffSegmentFromDeclaration(cstSegment, declarationItem);
				CusdecRffPopulator.PopulateDangerousGoodsRffSegmentFromDeclaration(cstSegment.RffDangerousGoodsCodeSegment, declarationItem);
				CusdecRffPopulator.PopulateItemDescriptionRffSegmentFromDeclaration(cstSegment.RffGoodsDescription, declarationItem);
				CusdecDocPopulator.PopulatePreviousDocumentsSegmentFromDeclaration(cstSegment, declarationItem);
				CusdecDocPopulator.PopulateItemDocumentsSegmentFromDeclaration(cstSegment, declarationItem);
				CusdecGeiPopulator.PopulateProcessingInstructionsFromDeclaration(cstSegment, declarationItem);
				CusdecTaxPopulator.PopulateSegmentFromDeclarationItem(cstSegment, declarationItem);
				CusdecTodPopulator.PopulateTodSegmentFromDeclarationItem(cstSegment, declarationItem);
			}
		}
	}
}
