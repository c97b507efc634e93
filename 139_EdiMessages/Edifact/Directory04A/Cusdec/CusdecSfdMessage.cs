/*
 * Builds the text of a CUSDEC SFD declaration from one segment object per header field and a list
 * of item objects, rendered in a fixed order. The constructor creates every header segment with
 * its fixed qualifier, and callers then fill those segments through the read-only properties and
 * add items with AddItem. BuildMessageContent first sets the association-assigned code and the BGM
 * message function. It then appends the header segments, a UNS "D" separator, the DMS and MOA
 * segments, each item with its child segments, a UNS "S" separator and the package count. Route
 * countries, processing instructions, free text and header documents come from collections on
 * CusdecMessageBase. Seals are refused.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
	using System;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Globalization;
	using System.Text;
	using CYRETIX.Sequoia.Common;
	using CYRETIX.Sequoia.DataProvider;
	using CYRETIX.Sequoia.EdiMessages.Properties;

	/// <summary>
    /// Represents the CUSDEC SFD message.
    /// The declaration's UCR is encoded within the RFF header references.
	/// </summary>
    [Serializable]
    public class CusdecSfdMessage : CusdecMessageBase, ICusdec04AMessage, IUkctrlReferencesMessage
	{
		#region Fields

		/// <summary>
		/// Each segment field is readonly and created once in the constructor, so callers change
		/// content through the segment objects and never replace them.
		/// </summary>
		private readonly CusdecBgmSegment m_BgmBeginningOfMessage;
		private readonly CusdecCstCustomsTypeSegment m_CstCustomsType;
		private readonly CusdecLocCountrySegment m_LocDispatchCountry;
		private readonly CusdecLocEuLocationSegment m_LocEuArrivalLocation;
		private readonly CusdecLocLocationSegment m_LocGoodsLocation;
		private readonly CusdecLocLoadingUnloadingSegment m_LocPlaceOfLoading;
		private readonly CusdecLocLoadingUnloadingSegment m_LocPlaceOfUnloading;
		private readonly DtmDateTimeSegment m_DtmIntendedArrival;
		private readonly CusdecRffHeaderReferencesSegments m_RffHeaderReferences;
		private readonly CusdecTdtTransportDetailsSegments m_TdtTransportDetails;

		private readonly CusdecNadSegment m_NadConsignor;
		private readonly CusdecNadSegment m_NadConsignee;
		private readonly CusdecNadSegment m_NadDeclarant;
		private readonly CusdecNadSegment m_NadWarehouse;
		private readonly CusdecNadSegment m_NadSupervisingOffice;
		private readonly CusdecNadSegment m_NadNotifyParty;

		private readonly CusdecTodTransportChargeMethodOfPaymentSegment m_TodTransportCharge;
		private readonly CusdecDmsTradersReferenceSegment m_DmsTradersOwnReference;
		private readonly CusdecMoaSegment m_MoaInvoiceTotal;
		/// <summary>
		/// Mutable list behind CstItems; only AddItem adds to it, and its order is the order in
		/// which items are written.
		/// </summary>
		private readonly Collection<CusdecSfdItemSegment> m_CstItems;
		private readonly CusdecCntTotalPackagesSegment m_CntTotalPackages;
		#endregion

		#region Properties

        /// <summary>
        /// Gets the message sub type.
        /// </summary>
        public override string MessageSubType
        {
            // The sub type is read from the BGM segment, which the constructor creates with "IFD".
            get { return m_BgmBeginningOfMessage.MessageCode; }
        }

		/// <summary>
		/// Gets the BGM - Beginning of Message.
		/// </summary>
		/// <value>The BGM - Beginning of Message.</value>
        public CusdecBgmSegment BgmBeginningOfMessage
		{
			get { return m_BgmBeginningOfMessage; }
		}

		/// <summary>
		/// Gets the CST Customs Type.
		/// </summary>
		/// <value>The CST Customs Type.</value>
        public CusdecCstCustomsTypeSegment CstCustomsType
		{
			get { return m_CstCustomsType; }
		}

		/// <summary>
		/// Gets the LOC location country.
		/// </summary>
		/// <value>The LOC Location Country.</value>
        public CusdecLocCountrySegment LocDispatchCountry
		{
			get { return m_LocDispatchCountry; }
		}

		/// <summary>
		/// Gets the LOC location of the goods.
		/// </summary>
		/// <value>The LOC country location of the goods.</value>
        public CusdecLocLocationSegment LocGoodsLocation
		{
			get { return m_LocGoodsLocation; }
		}

		/// <summary>
		/// Gets the LOC location of the EU arrival location.
		/// </summary>
		/// <value>The EU arrival location.</value>
        public CusdecLocEuLocationSegment LocEuArrivalLocation
		{
			get { return m_LocEuArrivalLocation; }
		}

		/// <summary>
		/// Gets the LOC location of the Place Of Loading.
		/// </summary>
		/// <value>The LOC Place Of Loading.</value>
        public CusdecLocLoadingUnloadingSegment LocPlaceOfLoading
		{
			get { return m_LocPlaceOfLoading; }
		}

		/// <summary>
		/// Gets the LOC Place of Unloading.
		/// </summary>
		/// <value>The LOC Place of Unloading.</value>
        public CusdecLocLoadingUnloadingSegment LocPlaceOfUnloading
		{
			get { return m_LocPlaceOfUnloading; }
		}

        public DtmDateTimeSegment DtmIntendedArrival
        {
            get { return m_DtmIntendedArrival; }
        }

        public CusdecRffHeaderReferencesSegments RffReferences
        {
            get { return m_RffHeaderReferences; }
        }

        public CusdecTdtTransportDetailsSegments TdtTransportDetails
        {
            get { return m_TdtTransportDetails; }
        }

        /// <summary>
		/// Gets the consignor (CZ) NAD segment.
		/// </summary>
		/// <value>The NAD consignor (CZ).</value>
        public CusdecNadSegment NadConsignor
		{
			get { return m_NadConsignor; }
		}

        /// <summary>
        /// Gets the consignee (CN) NAD segment.
        /// </summary>
        /// <value>The NAD consignee (CN).</value>
        public CusdecNadSegment NadConsignee
        {
            get { return m_NadConsignee; }
        }

        /// <summary>
		/// Gets the declarant (DT) NAD segment.
		/// </summary>
		/// <value>The declarant NAD.</value>
        public CusdecNadSegment NadDeclarant
		{
			get { return m_NadDeclarant; }
		}

        /// <summary>
		/// Gets the NAD warehouse (WH) NAD segment.
        /// When declaring that goods are to be warehoused, contains the reference to 
		/// the authorised warehouse where the goods will be handled.
		/// </summary>
        public CusdecNadSegment NadWarehouse
		{
			get { return m_NadWarehouse; }
		}

		/// <summary>
		/// Gets the supervising office (CM) NAD segment.
		/// </summary>
        public CusdecNadSegment NadSupervisingOffice
		{
			get { return m_NadSupervisingOffice; }
		}

		/// <summary>
		/// Gets the notify party (NI) NAD segment.
		/// </summary>
        public CusdecNadSegment NadNotifyParty
		{
			get { return m_NadNotifyParty; }
		}

        /// <summary>
        /// Gets the tod transport charge method of payment segment.
        /// </summary>
        public CusdecTodTransportChargeMethodOfPaymentSegment TodTransportCharge
        {
			get { return m_TodTransportCharge; }
		}

        /// <summary>
        /// Gets the dms traders own reference segment.
        /// </summary>
        public CusdecDmsTradersReferenceSegment DmsTradersOwnReference
        {
			get { return m_DmsTradersOwnReference; }
		}

		/// <summary>
		/// Gets the Invoice Total MOA segment.
		/// </summary>
        public CusdecMoaSegment MoaInvoiceTotal
		{
			get { return m_MoaInvoiceTotal; }
		}

		/// <summary>
		/// Gets the CST items.
		/// </summary>
        public ReadOnlyCollection<CusdecSfdItemSegment> CstItems
        {
	    	// A new wrapper is made on each read. It does not copy the list, so it shows later
	    	// AddItem calls but cannot be used to add or remove items.
	    	get { return new ReadOnlyCollection<CusdecSfdItemSegment>(m_CstItems); }
		}

        /// <summary>
        /// Gets the cnt total packages segment.
        /// </summary>
        public CusdecCntTotalPackagesSegment CntTotalPackages
        {
			get { return m_CntTotalPackages; }
		}

		/// <summary>
		/// Gets the value of the declaration's UCR.
		/// </summary>
        public string DeclarationUcr
        {
            // Both UCR values are read from the RFF header references object and are not stored
            // separately here.
            get { return RffReferences.DeclarationUcr; }
        }

        public string DeclarationUcrPartNumber
        {
            get { return RffReferences.DeclarationUcrPartNumber; }
        }

		/// <summary>
		/// A description of the message's purpose
		/// </summary>
		public string MessageDescription
		{
			get { return Resources.CusdecSfdMessageDescription; }
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Initializes the EDI message using the specified character set.
		/// </summary>
		/// <param name="characterSet"></param>
        public CusdecSfdMessage(IEdiCharacterSet characterSet)
			: base(characterSet)
		{
			// The qualifiers passed here stay fixed for the life of the message; the loading and
			// unloading LOC segments share one type and differ only by "9" and "11".
			m_BgmBeginningOfMessage = new CusdecBgmSegment(CharacterSet, "IFD");
			m_CstCustomsType = new CusdecCstCustomsTypeSegment(CharacterSet);
			m_LocDispatchCountry = new CusdecLocCountrySegment(CharacterSet, "35");
			m_LocGoodsLocation = new CusdecLocLocationSegment(CharacterSet, "14");
			m_LocEuArrivalLocation = new CusdecLocEuLocationSegment(CharacterSet, "60");
			m_LocPlaceOfLoading = new CusdecLocLoadingUnloadingSegment(CharacterSet, "9");
			m_LocPlaceOfUnloading = new CusdecLocLoadingUnloadingSegment(CharacterSet, "11");

			// The DTM segment gets two fixed codes at construction; only its date value can vary
			// between builds.
			m_DtmIntendedArrival = new DtmDateTimeSegment(CharacterSet, "132", "203");
			m_RffHeaderReferences = new CusdecRffHeaderReferencesSegments(CharacterSet);
			m_TdtTransportDetails = new CusdecTdtTransportDetailsSegments(CharacterSet);

			// All six NAD segments share one type and are told apart only by these party
			// qualifiers.
			m_NadConsignor = new CusdecNadSegment(CharacterSet, "CZ");
            m_NadConsignee = new CusdecNadSegment(CharacterSet, "CN");
            m_NadDeclarant = new CusdecNadSegment(CharacterSet, "DT");
			m_NadWarehouse = new CusdecNadSegment(CharacterSet, "WH");
			m_NadSupervisingOffice = new CusdecNadSegment(CharacterSet, "CM");
			m_NadNotifyParty = new CusdecNadSegment(CharacterSet, "NI");

			m_TodTransportCharge = new CusdecTodTransportChargeMethodOfPaymentSegment(CharacterSet);
			m_DmsTradersOwnReference = new CusdecDmsTradersReferenceSegment(CharacterSet);
			// "39" is written as the qualifier in front of the invoice amount; the segment is
			// omitted when neither amount nor currency is set.
			m_MoaInvoiceTotal = new CusdecMoaSegment(CharacterSet, "39");
			m_CstItems = new Collection<CusdecSfdItemSegment>();
			m_CntTotalPackages = new CusdecCntTotalPackagesSegment(CharacterSet);
		}

		#endregion

		#region Builder Methods

        /// <summary>
        /// Order matters here: the association-assigned code and the BGM message function are set
        /// before any segment is rendered, so the BGM text reflects the amendment state at the
        /// moment of building. The header precedes all items, and UNS "S" precedes the CNT count.
        /// </summary>
        protected override String BuildMessageContent()
		{
            AssociationAssignedCode = DetermineAssociationAssignedCode();
			StringBuilder message = new StringBuilder();
            // DetermineMessageFunction is inherited; its result is stored on the BGM segment just
            // before BuildHeaderSegments renders it.
            m_BgmBeginningOfMessage.MessageFunction = DetermineMessageFunction();
			BuildHeaderSegments(message);
			BuildItems(message);
			BuildUnsSegment(message, "S");
			// CNT is the last segment of the content and renders as an empty string when
			// TotalPackages is unset.
			message.Append(m_CntTotalPackages.BuildSegment());
			return message.ToString();
		}

        /// <summary>
        /// Only the first amendment reason is checked: reasons ["", "damaged"] give "109700",
        /// ["damaged"] gives "109701", and no reasons give "109700".
        /// </summary>
        private string DetermineAssociationAssignedCode()
		{
		    if (FtxReasonsForAmendment.Any() 
                && !string.IsNullOrEmpty(FtxReasonsForAmendment[0].FreeText))
		    {
		        return "109701";
		    }
            return "109700";
		}

		/// <summary>
		/// The sequence of these calls defines the segment order in the output, so reordering them
		/// changes the message layout.
		/// </summary>
		private void BuildHeaderSegments(StringBuilder message)
		{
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
			BuildTodSegment(message);

			// UNS "D" comes after TOD, so DMS and MOA are written after the separator and not
			// among the other header segments.
			BuildUnsSegment(message, "D");
			BuildDmsSegment(message);
			BuildMoaSegments(message);
		}

        private void BuildLocSegments(StringBuilder message)
        {
            message.Append(m_LocDispatchCountry.BuildSegment());
            message.Append(m_LocGoodsLocation.BuildSegment());
            message.Append(m_LocEuArrivalLocation.BuildSegment());
            message.Append(m_LocPlaceOfLoading.BuildSegment());
            message.Append(m_LocPlaceOfUnloading.BuildSegment());
            
            // Route countries from the base class follow the five fixed LOC segments, in
            // collection order.
            foreach (CusdecLocCountrySegment loc in LocRouteCountries)
            {
                message.Append(loc.BuildSegment());
            }
        }

        private void BuildDtmSegment(StringBuilder message)
        {
            message.Append(m_DtmIntendedArrival.BuildSegment());
        }

        private void BuildGeiSegments(StringBuilder message)
        {
            foreach (CusdecGeiProcessingInstructionSegment gei in GeiProcessingInstructions)
            {
                message.Append(gei.BuildSegment());
            }
        }

        private void BuildFtxSegments(StringBuilder message)
        {
            // The amendment-reason text comes first, ahead of any header AI statement FTX
            // segments.
            message.Append(BuildFtxReasonForAmendment());

            foreach (CusdecFtxAiStatementSegment ftx in FtxHeaderAiStatements)
            {
                message.Append(ftx.BuildSegment());
            }
        }

        private void BuildRffSegments(StringBuilder message)
        {
            message.Append(m_RffHeaderReferences.BuildSegment());
        }

        private void BuildTdtSegment(StringBuilder message)
        {
            message.Append(m_TdtTransportDetails.BuildSegment());
        }

        private void BuildDocSegments(StringBuilder message)
	    {
            foreach (CusdecDocDocumentSegment doc in DocHeaderDocuments)
	        {
	            message.Append(doc.BuildSegment());
	        }
	    }

        /// <summary>
        /// The output order is DT, CN, CZ, WH, CM, NI, which differs from the order in which the
        /// fields are declared.
        /// </summary>
        private void BuildNadSegments(StringBuilder message)
		{
			message.Append(m_NadDeclarant.BuildSegment());
            message.Append(m_NadConsignee.BuildSegment());
			message.Append(m_NadConsignor.BuildSegment());
			message.Append(m_NadWarehouse.BuildSegment());
			message.Append(m_NadSupervisingOffice.BuildSegment());
			message.Append(m_NadNotifyParty.BuildSegment());
		}

        private void BuildTodSegment(StringBuilder message)
		{
			message.Append(m_TodTransportCharge.BuildSegment());
		}

        private void BuildDmsSegment(StringBuilder message)
		{
			message.Append(m_DmsTradersOwnReference.BuildSegment());
		}

        private void BuildMoaSegments(StringBuilder message)
		{
			message.Append(m_MoaInvoiceTotal.BuildSegment());
		}

        private void BuildItems(StringBuilder message)
        {
            // Items are written in the order AddItem created them; with no items, nothing is
            // appended between the header MOA and the UNS "S" separator.
            foreach (CusdecSfdItemSegment cst in m_CstItems)
            {
                BuildItemSegments(message, cst);
            }
        }

        /// <summary>
        /// Each item is written as its CST item segment followed by its FTX, LOC, MEA, NAD, PAC,
        /// MOA, RFF, DOC and GEI segments, so one item's group stays together before the next item
        /// starts.
        /// </summary>
        private static void BuildItemSegments(StringBuilder message, CusdecSfdItemSegment item)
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
        }

        private static void BuildItemFtxSegments(StringBuilder message, CusdecSfdItemSegment item)
        {
            foreach (CusdecFtxAiStatementSegment ftx in item.FtxAiStatements)
            {
                message.Append(ftx.BuildSegment());
            }
        }

        private static void BuildItemLocSegment(StringBuilder message, CusdecSfdItemSegment item)
        {
            // The origin LOC precedes the item's routing countries.
            message.Append(item.LocOrigin.BuildSegment());
            
            foreach (CusdecLocCountrySegment loc in item.LocRoutingCountries)
            {
                message.Append(loc.BuildSegment());
            }
        }

        private static void BuildItemMeaSegments(StringBuilder message, CusdecSfdItemSegment item)
        {
            message.Append(item.MeaMeasurements.BuildSegment());
        }

        private static void BuildItemNadSegments(StringBuilder message, CusdecSfdItemSegment item)
        {
            message.Append(item.NadConsignee.BuildSegment());
            message.Append(item.NadConsignor.BuildSegment());
            message.Append(item.NadSupervisingOffice.BuildSegment());
        }

        private static void BuildItemPacSegments(StringBuilder message, CusdecSfdItemSegment item)
        {
            foreach (CusdecPacPackagesSegment pac in item.PacPackages)
            {
                message.Append(pac.BuildSegment());
            }
        }

        private static void BuildItemMoaSegments(StringBuilder message, CusdecSfdItemSegment item)
        {
            message.Append(item.MoaItemPrice.BuildSegment());
        }

        private static void BuildItemRffSegments(StringBuilder message, CusdecSfdItemSegment item)
        {
            // Container-number RFF segments come first, followed by the dangerous-goods and
            // goods-description references.
            foreach (CusdecRffContainerNumberSegment rff in item.RffContainerNumbers)
            {
                message.Append(rff.BuildSegment());
            }
            message.Append(item.RffDangerousGoods.BuildSegment());
            message.Append(item.RffGoodsDescription.BuildSegment());
        }

        private static void BuildItemDocSegments(StringBuilder message, CusdecSfdItemSegment item)
        {
            // Item documents are written before previous documents.
            foreach (CusdecDocDocumentSegment doc in item.DocItemDocuments)
            {
                message.Append(doc.BuildSegment());
            }

            foreach (CusdecDocPreviousDocumentSegment doc in item.DocPreviousDocuments)
            {
                message.Append(doc.BuildSegment());
            }
        }

        private static void BuildItemGeiSegments(StringBuilder message, CusdecSfdItemSegment item)
        {
            foreach (CusdecGeiProcessingInstructionSegment gei in item.GeiProcessInstructions)
            {
                message.Append(gei.BuildSegment());
            }
        }

        private void BuildUnsSegment(StringBuilder message, string qualifier)
		{
			// A new UNS segment is created on each call from the message's character set and the
			// given qualifier; it is not kept.
			UnsSegment unsSegment = new UnsSegment(CharacterSet, qualifier);
			message.Append(unsSegment.BuildSegment());
		}

		#endregion

		#region Public Methods

        public CusdecSfdItemSegment AddItem()
		{
			// The limit is 99 items. The check runs before the item is created, so a refused call
			// leaves the list unchanged.
			if (CstItems.Count >= 99)
			{
                throw new EdiMessageException(
					string.Format(
                        CultureInfo.InvariantCulture,
						Resources.MaximumNumberOfSegmentsExceededForX,
						"CST"));
			}
            // The new item shares the message's character set. The caller fills the returned
            // instance, which is the same object that BuildItems later renders.
            CusdecSfdItemSegment cst = new CusdecSfdItemSegment(CharacterSet);
			m_CstItems.Add(cst);
			return cst;
		}

        /// <summary>
        /// Not used in this message
        /// </summary>
        /// <param name="sealId"></param>
        /// <returns></returns>
        public override CusdecSelSealsSegment AddSeal(string sealId)
        {
            // Always throws, whatever sealId is given, so no seal segment can be added to this
            // message.
            throw new EdiMessageException("Seal segments not valid for Cusdec SFD message");
        }

        #endregion
	}
}
