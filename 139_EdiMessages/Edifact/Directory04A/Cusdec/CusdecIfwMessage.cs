/*
 * Assembles a CUSDEC IFW declaration as EDI text. The constructor creates every header segment
 * with its fixed qualifier, and callers fill those segments through the read-only properties and
 * add items through AddItem. BuildMessageContent first sets the association code and the BGM
 * function. It then writes the header segments, a UNS "D" separator, DMS and MOA, each item's
 * segment group, a UNS "S" separator and the CNT total, in a fixed order. Segment builders with no
 * data, such as the LOC builders, return empty strings, so optional segments simply drop out. The
 * GEI instructions, FTX texts and DOC documents come from inherited collections, and routing
 * countries are refused.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	/// <summary>
	/// Cusdec message type IFW i.e. Import Final Warehousing Entry
	/// </summary>
    [Serializable]
	public class CusdecIfwMessage : CusdecMessageBase, ICusdec04AMessage, IUkctrlReferencesMessage
	{
		/// <summary>
		/// Created with code "IFW", which MessageSubType also reports.
		/// </summary>
		private readonly CusdecBgmSegment m_BgmBeginningOfMessage;
		private readonly CusdecCstCustomsTypeSegment m_CstCustomsType;
		private readonly CusdecLocCountrySegment m_LocDispatchCountry;
		private readonly CusdecLocAirportSegment m_LocForeignAirport;
		private readonly DtmDateSegment m_DtmEntryDateTime;
		private readonly CusdecGeiFreightApportionmentSegment m_GeiFreightApportionment;
		private readonly CusdecRffHeaderReferencesSegments m_RffHeaderReferences;
		private readonly CusdecRffDefermentSegment m_RffFirstDeferment;
		private readonly CusdecRffDefermentSegment m_RffSecondDeferment;
		private readonly CusdecTdtTransportDetailsSegments m_TdtTransportDetails;
		private readonly CusdecNadSegment m_NadConsignor;
		private readonly CusdecNadSegment m_NadConsignee;
		private readonly CusdecNadSegment m_NadDeclarant;
		private readonly CusdecNadTurnSegment m_NadGovernmentContractorsTurn;
		private readonly CusdecNadTurnSegment m_NadRegisteredConsigneesTurn;
		private readonly CusdecNadSegment m_NadWarehouse;
		private readonly CusdecNadSegment m_NadSupervisingOffice;
		private readonly CusdecDmsTradersReferenceSegment m_DmsTradersOwnReference;
		private readonly CusdecMoaValueSegment m_MoaTransportCost;
		private readonly CusdecMoaSegment m_MoaFreightCharge;
		private readonly CusdecMoaSegment m_MoaInsuranceCost;
		private readonly CusdecMoaSegment m_MoaInvoiceTotal;
		private readonly CusdecMoaSegment m_MoaOtherCharges;
		private readonly CusdecMoaSegment m_MoaVatAdjustment;
		private readonly CusdecMoaSegment m_MoaInvoiceDiscount;
		private readonly CusdecPcdDiscountPercent m_PcdInvoiceDiscountPercent;
		/// <summary>
		/// Kept private and exposed only as a read-only wrapper, so every addition passes through
		/// the 99-item limit in AddItem.
		/// </summary>
		private readonly Collection<CusdecCstItemSegment> m_CstItems;
		private readonly CusdecCntTotalPackagesSegment m_CntTotalPackages;

		/// <summary>
		/// Gets the type of the Cusdec sub
		/// </summary>
		/// <value>The type of the Cusdec sub.</value>
		public override string MessageSubType
		{
			// Reads the BGM code rather than storing its own, so it always equals the "IFW" passed
			// in the constructor.
			get { return m_BgmBeginningOfMessage.MessageCode; }
		}

		/// <summary>
		/// BGM - Beginning Of message
		/// </summary>
		public CusdecBgmSegment BgmBeginningOfMessage { get { return m_BgmBeginningOfMessage; } }

		/// <summary>
		/// CST - UK domestic message type code
		/// </summary>
		public CusdecCstCustomsTypeSegment CstCustomsType { get { return m_CstCustomsType; } }  

		/// <summary>
		/// LOC - Country consignment comes from
		/// </summary>
		public CusdecLocCountrySegment LocDispatchCountry { get { return m_LocDispatchCountry; } }

		/// <summary>
		/// LOC - Airport consignment arrived in UK
		/// </summary>
		public CusdecLocAirportSegment LocForeignAirport { get { return m_LocForeignAirport; } }

		/// <summary>
		/// DTM - Date/Time Period
		/// </summary>
		public DtmDateSegment DtmEntryDateTime { get { return m_DtmEntryDateTime; } }

		/// <summary>
		/// GEI - Freight apportionment code
		/// </summary>
		public CusdecGeiFreightApportionmentSegment GeiFreightApportionmentCode { get { return m_GeiFreightApportionment; } }

		/// <summary>
		/// RFF - References
		/// </summary>
		public CusdecRffHeaderReferencesSegments RffReferences { get { return m_RffHeaderReferences; } }

		/// <summary>
		/// RFF - First Deferment Number
		/// </summary>
		public CusdecRffDefermentSegment RffFirstDeferment { get { return m_RffFirstDeferment; } }

		/// <summary>
		/// RFF - Second Deferment Number
		/// </summary>
		public CusdecRffDefermentSegment RffSecondDeferment { get { return m_RffSecondDeferment; } }

		/// <summary>
		/// TDT - Transport information
		/// </summary>
		public CusdecTdtTransportDetailsSegments TdtTransportDetails { get { return m_TdtTransportDetails; } }

		/// <summary>
		/// NAD consignor
		/// </summary>
		public CusdecNadSegment NadConsignor { get { return m_NadConsignor; } }

		/// <summary>
		/// NAD consignee
		/// </summary>
		public CusdecNadSegment NadConsignee { get { return m_NadConsignee; } }

		/// <summary>
		/// NAD declarant
		/// </summary>
		public CusdecNadSegment NadDeclarant { get { return m_NadDeclarant; } }

		/// <summary>
		/// NAD Turn Government contractors
		/// </summary>
		public CusdecNadTurnSegment NadGovernmentContractorsTurn { get { return m_NadGovernmentContractorsTurn; } }
		
		/// <summary>
		/// NAD Turn Registered consignees
		/// </summary>
		public CusdecNadTurnSegment NadRegisteredConsigneesTurn { get { return m_NadRegisteredConsigneesTurn; } }

		/// <summary>
		/// NAD Warehouse
		/// </summary>
		public CusdecNadSegment NadWarehouse { get { return m_NadWarehouse;}}

		/// <summary>	
		/// NAD supervising office
		/// </summary>
		public CusdecNadSegment NadSupervisingOffice { get { return m_NadSupervisingOffice; } }

		/// <summary>
		/// DMS - Trader OwnReference
		/// </summary>
		public CusdecDmsTradersReferenceSegment DmsTradersOwnReference { get { return m_DmsTradersOwnReference; } }

		/// <summary>
		/// MOA transport cost
		/// </summary>
		public CusdecMoaValueSegment MoaTransportCost { get { return m_MoaTransportCost; } }

		/// <summary>
		/// MOA freight charge
		/// </summary>
		public CusdecMoaSegment MoaFreightCharge { get { return m_MoaFreightCharge; } }

		/// <summary>
		/// MOA Insurance Cost
		/// </summary>
		public CusdecMoaSegment MoaInsuranceCost { get { return m_MoaInsuranceCost; } }

		/// <summary>
		/// MOA Invoice Total
		/// </summary>
		public CusdecMoaSegment MoaInvoiceTotal { get { return m_MoaInvoiceTotal; } }

		/// <summary>
		/// MOA Other charges
		/// </summary>
		public CusdecMoaSegment MoaOtherCharges { get { return m_MoaOtherCharges; } }

		/// <summary>
		/// MOA VAT Adjustment
		/// </summary>
		public CusdecMoaSegment MoaVatAdjustment { get { return m_MoaVatAdjustment; } }

		/// <summary>
		/// MOA Invoice discount
		/// </summary>
		public CusdecMoaSegment MoaInvoiceDiscount { get { return m_MoaInvoiceDiscount; } }

		/// <summary>
		/// PCD Invoice discount percent
		/// </summary>
		public CusdecPcdDiscountPercent PcdInvoiceDiscountPercent { get { return m_PcdInvoiceDiscountPercent; } }
		
		/// <summary>
		/// CST - Item segments
		/// </summary>
		public ReadOnlyCollection<CusdecCstItemSegment> CstItems { get { return new ReadOnlyCollection<CusdecCstItemSegment>(m_CstItems); } }

		/// <summary>
		/// CNT - Total packages
		/// </summary>
		public CusdecCntTotalPackagesSegment CntTotalPackages { get { return m_CntTotalPackages; } }

		/// <summary>
		/// Declaration Ucr
		/// </summary>
		public string DeclarationUcr
		{
			get
			{
				// Derived from the header RFF group on every read, so it reflects whatever was
				// last set there.
				return RffReferences.DeclarationUcr;
			}
		}

		/// <summary>
		/// Declaration Ucr part number, only used in certain circumstances
		/// </summary>
		public string DeclarationUcrPartNumber
		{
			get
			{
				return RffReferences.DeclarationUcrPartNumber;
			}
		}

		/// <summary>
		/// Description of message
		/// </summary>
		public string MessageDescription
		{
			get { return CYRETIX.Sequoia.EdiMessages.Properties.Resources.CusdecIfwMessageDescription; }
		}

		/// <summary>
		/// CusdecIfwMessage constructor
		/// </summary>
		/// <param name="characterSet">The IEdiCharacterSet to use for this message</param>
		public CusdecIfwMessage(IEdiCharacterSet characterSet)
			: base(characterSet)
		{
			// Each segment gets its qualifier here, and the fields are readonly. The properties
			// therefore hand out the same segment objects for the message's whole life, and
			// callers change them in place.
			m_BgmBeginningOfMessage = new CusdecBgmSegment(CharacterSet, "IFW");
			m_CstCustomsType = new CusdecCstCustomsTypeSegment(CharacterSet);
			m_LocDispatchCountry = new CusdecLocCountrySegment(CharacterSet, "35");
			m_LocForeignAirport = new CusdecLocAirportSegment(CharacterSet, "76");
			m_DtmEntryDateTime = new DtmDateSegment(CharacterSet, "7", "102");
			m_GeiFreightApportionment = new CusdecGeiFreightApportionmentSegment(CharacterSet);
			m_RffHeaderReferences = new CusdecRffHeaderReferencesSegments(CharacterSet);
			m_RffFirstDeferment = new CusdecRffDefermentSegment(CharacterSet, "ABI");
			m_RffSecondDeferment = new CusdecRffDefermentSegment(CharacterSet, "DA");
			m_TdtTransportDetails = new CusdecTdtTransportDetailsSegments(CharacterSet);
			m_NadConsignor = new CusdecNadSegment(CharacterSet, "CZ");
			m_NadConsignee = new CusdecNadSegment(CharacterSet, "CN");
			m_NadDeclarant = new CusdecNadSegment(CharacterSet, "DT");
			m_NadGovernmentContractorsTurn = new CusdecNadTurnSegment(CharacterSet, "PG", "109");
			m_NadRegisteredConsigneesTurn = new CusdecNadTurnSegment(CharacterSet, "LC", "109");
			m_NadWarehouse = new CusdecNadSegment(CharacterSet, "WH");
			m_NadSupervisingOffice = new CusdecNadSegment(CharacterSet, "CM");
			m_DmsTradersOwnReference = new CusdecDmsTradersReferenceSegment(CharacterSet);
			m_MoaTransportCost = new CusdecMoaValueSegment(CharacterSet, "144");
			m_MoaFreightCharge = new CusdecMoaSegment(CharacterSet, "64");
			m_MoaInsuranceCost = new CusdecMoaSegment(CharacterSet, "70");
			m_MoaInvoiceTotal = new CusdecMoaSegment(CharacterSet, "39");
			m_MoaOtherCharges = new CusdecMoaSegment(CharacterSet, "103");
			m_MoaVatAdjustment = new CusdecMoaSegment(CharacterSet, "105");
			m_MoaInvoiceDiscount = new CusdecMoaSegment(CharacterSet, "52");
			m_PcdInvoiceDiscountPercent = new CusdecPcdDiscountPercent(CharacterSet, "12");
			// Starts empty; a message with no items builds with no item groups between the header
			// and the UNS "S" segment.
			m_CstItems = new Collection<CusdecCstItemSegment>();
			m_CntTotalPackages = new CusdecCntTotalPackagesSegment(CharacterSet);

			MaximumNumberProcessingInstructions = 4;	// IFW and ISW messages are only allowed 4 GEI segments
		}

		/// <summary>
		/// Build the Edi message representation
		/// </summary>
		/// <returns>The built EDI message representation</returns>
		protected override string BuildMessageContent()
		{
			// Recomputed on every build, so adding or clearing the first amendment reason between
			// two builds changes the code.
			AssociationAssignedCode = DetermineAssociationAssignedCode();

			var message = new StringBuilder();
			// Must be set before BuildHeaderSegments, because the BGM segment writes whatever
			// function it holds when it is built.
			m_BgmBeginningOfMessage.MessageFunction = DetermineMessageFunction();

			// The call order is the output order: header, items, UNS "S" and then the CNT total,
			// which must come last.
			BuildHeaderSegments(message);
			BuildItems(message);

			BuildUnsSegment(message, "S");
			message.Append(m_CntTotalPackages.BuildSegment());

			// Invalid characters are removed once from the whole assembled text, not segment by
			// segment.
			return RemoveInvalidCharactersFromMessage(message.ToString());
		}

		private string DetermineAssociationAssignedCode()
		{
			// Only the first amendment reason is checked. With no reasons, or a first reason with
			// empty text, the result is "109702". A first reason with any text gives "109703".
			if (!FtxReasonsForAmendment.Any() || string.IsNullOrEmpty(FtxReasonsForAmendment[0].FreeText))
			{
				return "109702";
			}
			return "109703";
		}

		private void BuildHeaderSegments(StringBuilder message)
		{
			// BGM and CST lead the message; moving any line here changes the segment sequence in
			// the output.
			message.Append(m_BgmBeginningOfMessage.BuildSegment());
			message.Append(m_CstCustomsType.BuildSegment());
			BuildLocSegments(message);
			BuildDtmSegment(message);
			BuildGeiSegments(message);
			BuildFtxSegments(message);
			BuildRffSegments(message);
			BuildTdtSegment(message);
			BuildDocSegments(message);
			BuildNadSegments(message);
			// The UNS "D" separator sits between the NAD group and DMS, so DMS and the header MOA
			// segments follow it.
			BuildUnsSegment(message, "D");
			BuildDmsSegment(message);
			BuildMoaSegments(message);
		}

		private void BuildLocSegments(StringBuilder message)
		{
			message.Append(m_LocDispatchCountry.BuildSegment());
			message.Append(m_LocForeignAirport.BuildSegment());
		}

		private void BuildDtmSegment(StringBuilder message)
		{
			message.Append(m_DtmEntryDateTime.BuildSegment());
		}

		private void BuildGeiSegments(StringBuilder message)
		{
			// All inherited processing instructions are written first, and the freight
			// apportionment GEI always follows the last of them.
			foreach (var processingInstruction in GeiProcessingInstructions)
			{
				message.Append(processingInstruction.BuildSegment());
			}
			message.Append(m_GeiFreightApportionment.BuildSegment());
		}

		private void BuildFtxSegments(StringBuilder message)
		{
			// The reason for amendment comes before the header AI statements.
			message.Append(BuildFtxReasonForAmendment());
			foreach (var aiStatement in FtxHeaderAiStatements)
			{
				message.Append(aiStatement.BuildSegment());
			}
		}

		private void BuildRffSegments(StringBuilder message)
		{
			message.Append(m_RffHeaderReferences.BuildSegment());
			message.Append(m_RffFirstDeferment.BuildSegment());
			message.Append(m_RffSecondDeferment.BuildSegment());
		}

		private void BuildTdtSegment(StringBuilder message)
		{
			message.Append(m_TdtTransportDetails.BuildSegment());
		}

		private void BuildDocSegments(StringBuilder message)
		{
			foreach (var item in DocHeaderDocuments)
			{
				message.Append(item.BuildSegment());
			}		
		}

		private void BuildNadSegments(StringBuilder message)
		{
			message.Append(m_NadConsignor.BuildSegment());
			message.Append(m_NadConsignee.BuildSegment());
			message.Append(m_NadDeclarant.BuildSegment());
			// The two turn segments sit between the declarant and the warehouse NAD segments.
			message.Append(m_NadGovernmentContractorsTurn.BuildSegment());
			message.Append(m_NadRegisteredConsigneesTurn.BuildSegment());
			message.Append(m_NadWarehouse.BuildSegment());
			message.Append(m_NadSupervisingOffice.BuildSegment());
		}

		private void BuildDmsSegment(StringBuilder message)
		{
			message.Append(m_DmsTradersOwnReference.BuildSegment());
		}
		
		private void BuildMoaSegments(StringBuilder message)
		{
			message.Append(m_MoaTransportCost.BuildSegment());
			message.Append(m_MoaFreightCharge.BuildSegment());
			message.Append(m_MoaInsuranceCost.BuildSegment());	
			message.Append(m_MoaInvoiceTotal.BuildSegment());	
			message.Append(m_MoaOtherCharges.BuildSegment());	
			message.Append(m_MoaVatAdjustment.BuildSegment());
			// The discount group goes last in the header money segments, after the VAT adjustment.
			BuildMoaInvoiceDiscountSegment(message);
		}

		private void BuildMoaInvoiceDiscountSegment(StringBuilder message)
		{
			// The amount alone controls the whole group. An empty amount drops ALC, MOA and PCD
			// even if a percent is set, while an amount such as "12.50" writes ALC, the discount
			// MOA and then the PCD percent.
			if (!string.IsNullOrEmpty(m_MoaInvoiceDiscount.Amount))
			{
				BuildAlcSegment(message);
				message.Append(m_MoaInvoiceDiscount.BuildSegment());
				message.Append(m_PcdInvoiceDiscountPercent.BuildSegment());
			}
		}

		private void BuildAlcSegment(StringBuilder message)
		{
			// Written directly as "ALC", IS3, "A", IS4, with no validation step, because it
			// carries no user data.
			message.Append("ALC");
			message.Append(CharacterSet.IS3);
			message.Append("A");
			message.Append(CharacterSet.IS4);
		}

		private void BuildItems(StringBuilder message)
		{
			// Items are written in the order they were added.
			foreach (var item in m_CstItems)
			{
				BuildItemSegments(message, item);
			}
		}

		/// <summary>
		/// Static because it uses only the item; every item produces its groups in this same order.
		/// </summary>
		private static void BuildItemSegments(StringBuilder message, CusdecCstItemSegment item)
		{
			message.Append(item.BuildSegment());
			BuildItemFtxSegments(message, item);
			BuildItemLocSegment(message, item);
			BuildItemMeaSegments(message, item);
			BuildItemNadSegments(message, item);
			BuildItemPacSegments(message, item);
			BuildItemMoaSegments(message, item);
			BuildItemRffSegments(message, item);
			BuildItemDocSegments(message, item);
			BuildItemGeiSegments(message, item);
			BuildItemTaxSegments(message, item);
		}

		private static void BuildItemFtxSegments(StringBuilder message, CusdecCstItemSegment item)
		{
			foreach (var aiStatement in item.FtxAiStatements)
			{
				message.Append(aiStatement.BuildSegment());
			}
		}

		private static void BuildItemLocSegment(StringBuilder message, CusdecCstItemSegment item)
		{
			message.Append(item.LocOriginCountry.BuildSegment());
		}

		private static void BuildItemMeaSegments(StringBuilder message, CusdecCstItemSegment item)
		{
			message.Append(item.MeaMeasurements.BuildSegment());
		}

		private static void BuildItemNadSegments(StringBuilder message, CusdecCstItemSegment item)
		{
			// Item-level consignee comes before consignor, the reverse of the header order in
			// BuildNadSegments.
			message.Append(item.NadConsignee.BuildSegment());
			message.Append(item.NadConsignor.BuildSegment());
			message.Append(item.NadSupervisingOffice.BuildSegment());
		}

		private static void BuildItemPacSegments(StringBuilder message, CusdecCstItemSegment item)
		{
			foreach (var package in item.PacPackages)
			{
				message.Append(package.BuildSegment());
			}			
		}

		private static void BuildItemMoaSegments(StringBuilder message, CusdecCstItemSegment item)
		{
			message.Append(item.MoaItemPrice.BuildSegment());
			message.Append(item.MoaStatisticalValue.BuildSegment());
		}
	
		private static void BuildItemRffSegments(StringBuilder message, CusdecCstItemSegment item)
		{
			// All container numbers come first, followed by the single dangerous-goods,
			// goods-description and quota RFF segments.
			foreach (var container in item.RffContainerNumbers)
			{
				message.Append(container.BuildSegment());
			}
			message.Append(item.RffDangerousGoodsCodeSegment.BuildSegment());
			message.Append(item.RffGoodsDescription.BuildSegment());
			message.Append(item.RffQuotaOrderNumber.BuildSegment());
		}

		private static void BuildItemDocSegments(StringBuilder message, CusdecCstItemSegment item)
		{
			// Previous documents are written before the item's own documents.
			foreach (var document in item.DocPreviousDocuments)
			{
				message.Append(document.BuildSegment());
			}
			foreach (var document in item.DocItemDocuments)
			{
				message.Append(document.BuildSegment());
			}
		}

		private static void BuildItemGeiSegments(StringBuilder message, CusdecCstItemSegment item)
		{
			// Valuation method and adjustment precede the item's processing instructions, the
			// reverse of the header, where the instructions come first.
			message.Append(item.GeiValuationMethod.BuildSegment());
			message.Append(item.GeiValuationAdjustment.BuildSegment());
			foreach (var processingInstruction in item.GeiProcessingInstructions)
			{
				message.Append(processingInstruction.BuildSegment());
			}
		}

		private static void BuildItemTaxSegments(StringBuilder message, CusdecCstItemSegment item)
		{
			foreach (var tax in item.TaxTaxLines)
			{
				message.Append(tax.BuildSegment());
			}
		}

		private void BuildUnsSegment(StringBuilder message, string qualifier)
		{
			// A fresh UNS segment is built on each call; this class passes only "D" or "S".
			var unsSegment = new UnsSegment(CharacterSet, qualifier);
			message.Append(unsSegment.BuildSegment());
		}

		/// <summary>
		/// Add an item segment to message CST collection
		/// </summary>
		/// <returns>A reference to the newly added item</returns>
		public CusdecCstItemSegment AddItem()
		{
			// The check runs before the add: at 98 items the 99th is added, and at 99 the call
			// throws, so the collection never exceeds 99.
			if (m_CstItems.Count >= 99)
			{
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
					Properties.Resources.MaximumNumberOfSegmentsExceededForX,
					"CUSDECIFW"));
			}

			var item = new CusdecCstItemSegment(CharacterSet);
			m_CstItems.Add(item);
			return item;
		}

		/// <summary>
		/// Adds a routing country to the message
		/// </summary>
		/// <param name="countryCode">Country code</param>
		/// <returns>CusdecLocCountrySegment</returns>
		public override CusdecLocCountrySegment AddRoutingCountry(string countryCode)
		{
			// Always throws, so an IFW message can never hold routing country segments.
			throw new EdiMessageException("Routing country segments not valid for Cusdec IFW message");
		}

	}
}
