/*
 * Parses a CUSRES customs response into typed segment objects. It chooses one of two paths
 * depending on whether an ERP tag followed by the IS3 separator appears anywhere in the content.
 * The acceptance path first cuts off the CST item groups. It then walks the remaining header
 * segments one at a time, sending DTM, LOC, RFF and MOA to helpers keyed by qualifier that fill
 * one field per qualifier, and pairing each TAX with the MOA after it. The rejection path splits
 * the raw text at the DOC and ERP tags instead, and around the error groups it allows only BGM and
 * RFF. EntryRejection records which path ran, and parsed results are exposed through getters and
 * read-only collection views.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
	using System;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using CYRETIX.Sequoia.EdiMessages.Properties;

	/// <summary>
	/// Represents a CUSRES (CUSTOMS INFORMATION MESSAGE) 04A & 04B
	/// </summary>
	[Serializable]
	public class CusresMessage : Base04AMessage, IDeclarationResponseMessage
	{
		#region Fields

		/// <summary>
		/// Set by ParseMessageContent: true when the content held an ERP tag and went through the
		/// rejection path, false when it went through the acceptance path.
		/// </summary>
		private bool m_EntryRejection;

		// Message Segments
		private CusresBgmSegment m_BgmBeginningOfMessage;
		/// <summary>
		/// Each DTM field stays null until a DTM with its qualifier is parsed, and a non-null field
		/// makes a second DTM with that qualifier throw the maximum-exceeded error.
		/// </summary>
		private CusresDtmSegment m_DateOfEntry;
		private CusresDtmSegment m_DateTraderPresentDocumentsToCustoms;
		private CusresDtmSegment m_EntryAcceptance;
		/// <summary>
		/// The LOC fields work the same way as the DTM fields: one segment per qualifier (14, 22 or
		/// 44), and a repeat throws.
		/// </summary>
		private LocGoodsLocationSegment m_GoodsLocation;
		private LocCustomsLocationSegment m_OfficeOfImportExport;
		private LocCustomsLocationSegment m_CustomsLocationWhereEntrySubmitted;
		/// <summary>
		/// The RFF fields are replaced when another RFF with the same qualifier arrives, so the
		/// last one parsed wins. The exception is m_EntryStatus, which is reused.
		/// </summary>
		private CusresRffEntryNumberSegment m_EntryReference;
		private CusresRffUcrSegment m_DeclarationUcr;
		private CusresRffMrnSegment m_MovementReference;
		private CusresRffUcrSegment m_MasterUcr;
		private CusresRffEntryStatusSegment m_EntryStatus;
		private DocSegment m_DocReference;
		/// <summary>
		/// The revenue fields are filled by ParseRevenueSegment, one field per MOA qualifier. A
		/// later MOA with the same qualifier replaces the earlier object.
		/// </summary>
		private CusresRevenueSegment m_ValueForCustomsDuty;
		private CusresRevenueSegment m_CustomsDutyPayable;
		private CusresRevenueSegment m_ValueForVat;
		private CusresRevenueSegment m_VatPayable;
		private CusresRevenueSegment m_DeferredRevenue;
		private CusresRevenueSegment m_ImmediatelyPayable;
		private CusresRevenueSegment m_RevenuePayable;
		private CusresRevenueSegment m_Invoice;
		private CusresRevenueSegment m_Declaration;
		private CusresRevenueSegment m_AirTransportCost;
		private CusresRevenueSegment m_FreightCharge;
		private CusresRevenueSegment m_InvoiceAllowableDiscount;
		private CusresRevenueSegment m_Insurance;
		private CusresRevenueSegment m_OtherCharges;
		private CusresRevenueSegment m_VatAdjustment;
		/// <summary>
		/// These collections are created once in the constructor and are only ever appended to
		/// during parsing. Nothing here clears them, so parsing twice on one instance adds to what
		/// is already there.
		/// </summary>
		private readonly Collection<CusresHeaderTaxSegment> m_HeaderTaxAmounts;
		private readonly Collection<CusresCstSegment> m_Items;
		private readonly Collection<CusresErpSegment> m_ErrorDetails;

		#endregion

		#region Properties

		/// <summary>
		/// True if the entry has been rejected
		/// </summary>
		public bool EntryRejection
		{
			get
			{
				return m_EntryRejection;
			}
		}

		/// <summary>
		/// Date of Entry
		/// </summary>
		public CusresDtmSegment DateOfEntry
		{
			get
			{
				return m_DateOfEntry;
			}
		}

		/// <summary>
		/// Date trader presents documents to customs
		/// </summary>
		public CusresDtmSegment DateTraderPresentDocumentsToCustoms
		{
			get
			{
				return m_DateTraderPresentDocumentsToCustoms;
			}
		}

		/// <summary>
		/// Entry Acceptance
		/// </summary>
		public CusresDtmSegment EntryAcceptance
		{
			get
			{
				return m_EntryAcceptance;
			}
		}

		/// <summary>
		/// Message code
		/// </summary>
		public string MessageCode
		{
			get
			{
				// Reads through the BGM object, which is set only once a BGM segment has been
				// parsed on either path.
				return m_BgmBeginningOfMessage.MessageCode;
			}
		}

		/// <summary>
		/// Value for Customs Duty
		/// </summary>
		public CusresRevenueSegment ValueForCustomsDuty
		{
			get
			{
				return m_ValueForCustomsDuty;
			}
		}

		/// <summary>
		/// Customs Duty payable
		/// </summary>
		public CusresRevenueSegment CustomsDutyPayable
		{
			get
			{
				return m_CustomsDutyPayable;
			}
		}

		/// <summary>
		/// Value for Vat
		/// </summary>
		public CusresRevenueSegment ValueForVat
		{
			get
			{
				return m_ValueForVat;
			}
		}

		/// <summary>
		/// Vat Payable
		/// </summary>
		public CusresRevenueSegment VatPayable
		{
			get
			{
				return m_VatPayable;
			}
		}

		/// <summary>
		/// Deferred Revenue
		/// </summary>
		public CusresRevenueSegment DeferredRevenue
		{
			get
			{
				return m_DeferredRevenue;
			}
		}

		/// <summary>
		/// Immediately Payable
		/// </summary>
		public CusresRevenueSegment ImmediatelyPayable
		{
			get
			{
				return m_ImmediatelyPayable;
			}
		}

		/// <summary>
		/// Revenue Payable
		/// </summary>
		public CusresRevenueSegment RevenuePayable
		{
			get
			{
				return m_RevenuePayable;
			}
		}

		/// <summary>
		/// Invoice
		/// </summary>
		public CusresRevenueSegment Invoice
		{
			get
			{
				return m_Invoice;
			}
		}

		/// <summary>
		/// Declaration
		/// </summary>
		public CusresRevenueSegment Declaration
		{
			get
			{
				return m_Declaration;
			}
		}

		/// <summary>
		/// Air Transport Cost
		/// </summary>
		public CusresRevenueSegment AirTransportCost
		{
			get
			{
				return m_AirTransportCost;
			}
		}

		/// <summary>
		/// Freight Charge
		/// </summary>
		public CusresRevenueSegment FreightCharge
		{
			get
			{
				return m_FreightCharge;
			}
		}

		/// <summary>
		/// Invoice Allowable Discount
		/// </summary>
		public CusresRevenueSegment InvoiceAllowableDiscount
		{
			get
			{
				return m_InvoiceAllowableDiscount;
			}
		}

		/// <summary>
		/// Insurance
		/// </summary>
		public CusresRevenueSegment Insurance
		{
			get
			{
				return m_Insurance;
			}
		}

		/// <summary>
		/// Other Charges
		/// </summary>
		public CusresRevenueSegment OtherCharges
		{
			get
			{
				return m_OtherCharges;
			}
		}

		/// <summary>
		/// Vat Adjustment
		/// </summary>
		public CusresRevenueSegment VatAdjustment
		{
			get
			{
				return m_VatAdjustment;
			}
		}

		/// <summary>
		/// BGM: BEGINNING OF MESSAGE
		/// </summary>
		public CusresBgmSegment BgmBeginningOfMessage
		{
			get
			{
				return m_BgmBeginningOfMessage;
			}
		}

		/// <summary>
		/// LOC: GOODS LOCATION
		/// </summary>
		public LocGoodsLocationSegment LocGoodsLocation
		{
			get
			{
				return m_GoodsLocation;
			}
		}

		/// <summary>
		/// Office of Importation and Exportation
		/// </summary>
		public LocCustomsLocationSegment LocOfficeOfImportExport
		{
			get
			{
				return m_OfficeOfImportExport;
			}
		}

		/// <summary>
		/// Customs Location Where Entry Submitted
		/// </summary>
		public LocCustomsLocationSegment LocCustomsLocationWhereEntrySubmitted
		{
			get
			{
				return m_CustomsLocationWhereEntrySubmitted;
			}
		}

		/// <summary>
		/// RFF: ENTRY NUMBER
		/// </summary>
		public CusresRffEntryNumberSegment EntryReference
		{
			get
			{
				return m_EntryReference;
			}
		}

		/// <summary>
		/// RFF: DUCR
		/// </summary>
		public CusresRffUcrSegment DeclarationUcr
		{
			get
			{
				return m_DeclarationUcr;
			}
		}

		/// <summary>
		/// RFF: MOVEMENT REFERENCE
		/// </summary>
		public CusresRffMrnSegment MovementReference
		{
			get
			{
				return m_MovementReference;
			}
		}

		/// <summary>
		/// RFF: MASTER UCR
		/// </summary>
		public CusresRffUcrSegment MasterUcr
		{
			get
			{
				return m_MasterUcr;
			}
		}

		/// <summary>
		/// RFF: ENTRY STATUS
		/// </summary>
		public CusresRffEntryStatusSegment EntryStatus
		{
			get
			{
				return m_EntryStatus;
			}
		}

		/// <summary>
		/// DOC: DOCUMENT/MESSAGE DETAILS
		/// </summary>
		public DocSegment DocReference
		{
			get
			{
				return m_DocReference;
			}
		}

		/// <summary>
		/// TAX: Header Tax Amounts
		/// </summary>
		public ReadOnlyCollection<CusresHeaderTaxSegment> HeaderTaxAmounts
		{
			get
			{
				// The ReadOnlyCollection is a view over the live collection, not a copy. Callers
				// cannot add or remove entries, but any later parsing shows through.
				return new ReadOnlyCollection<CusresHeaderTaxSegment>(m_HeaderTaxAmounts);
			}
		}

		/// <summary>
		/// CST: Item List
		/// </summary>
		public ReadOnlyCollection<CusresCstSegment> Items
		{
			get
			{
				return new ReadOnlyCollection<CusresCstSegment>(m_Items);
			}
		}

		/// <summary>
		/// ERP: Error
		/// </summary>
		public ReadOnlyCollection<CusresErpSegment> ErrorDetails
		{
			get
			{
				return new ReadOnlyCollection<CusresErpSegment>(m_ErrorDetails);
			}
		}

		/// <summary>
		/// Message function
		/// </summary>
		public string MessageFunction
		{
			get
			{
				return m_BgmBeginningOfMessage.MessageFunction;
			}
		}

		/// <summary>
		/// Declaration Ucr
		/// </summary>
		public string Ducr
		{
			get
			{
				// Null when no RFF with qualifier ABO was parsed.
				return m_DeclarationUcr != null ? m_DeclarationUcr.Number : null;
			}
		}

		/// <summary>
		/// Declaration Ucr Part
		/// </summary>
		public string DucrPart
		{
			get
			{
				return m_DeclarationUcr != null ? m_DeclarationUcr.Part : null;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Basic Constructor
		/// </summary>
		/// <param name="characterSet">The Character Set to be used</param>
		public CusresMessage(IEdiCharacterSet characterSet)
			: base(characterSet)
		{
			// The three collections must exist before any parse helper runs, because
			// ParseItemSegments, ParseHeaderTaxSegment and ParseErrorMessageSegments add to them.
			m_Items = new Collection<CusresCstSegment>();
			m_HeaderTaxAmounts = new Collection<CusresHeaderTaxSegment>();
			m_ErrorDetails = new Collection<CusresErpSegment>();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Parses the CUSRES message contents
		/// </summary>
		protected override void ParseMessageContent(string messageContent)
		{
			// Null or empty content is rejected before any tag search, because every later step
			// calls Contains or Split on it.
			if (String.IsNullOrEmpty(messageContent))
			{
				throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
			}

			// Check whether we are dealing with a rejection message
			if (ParsingErrorMessage(messageContent))
			{
				// One ERP tag anywhere is enough to send the whole message to the rejection
				// parser, and the acceptance parser is then not run at all.
				m_EntryRejection = true;
				ParseErrorMessage(messageContent);
				return;
			}
			m_EntryRejection = false;
			ParseAcceptanceMessage(messageContent);
		}

		private void ParseAcceptanceMessage(string messageContent)
		{
			// The acceptance path requires BGM, DTM, LOC and RFF tags, each followed by IS3,
			// somewhere in the content. They are checked for presence only, not for order or
			// count.
			if (MessageContainsMandatorySegments(messageContent, true))
			{
				// As this is a group repetition, the item segments need to be split off beforehand
				string[] messageSegmentsToParse = EdiSplitter.SplitMessage(ParseItemSegments(messageContent), CharacterSet);
				// containsHeaderTax switches on at the first TAX. From then on, MOA segments are
				// no longer read as revenue, because each TAX has already consumed the MOA right
				// after it.
				bool containsHeaderTax = false;
				bool containsDocSegment = false;
				// resCount caps RFF segments at six and harCount caps TAX segments at 99, so a
				// seventh RFF or a hundredth TAX throws the maximum-exceeded error. moaCount is
				// passed by reference to GetRevenueSegments.
				int resCount = 0;
				int harCount = 0;
				int moaCount = 0;
				for (int index = 0; index < messageSegmentsToParse.Length; index++)
				{
					// The first three characters pick the handler. Any tag other than these eight
					// cases throws.
					switch (messageSegmentsToParse[index].Substring(0, 3))
					{
						// A CUX that directly follows an MOA has already been merged into that MOA
						// by ParseRevenueSegment, so skipping it here does not lose its data.
						case "CUX":
							{
								// Can be safely ignored as not specified in the CUSRES message description.
								break;
							}

						case "BGM":
							{
								// A second BGM replaces the first.
								m_BgmBeginningOfMessage = new CusresBgmSegment(CharacterSet);
								m_BgmBeginningOfMessage.ParseSegment(messageSegmentsToParse[index]);
								break;
							}

						case "DTM":
							{
								ParseDtmSegment(messageSegmentsToParse[index]);
								break;
							}

						case "LOC":
							{
								ParseLocSegment(messageSegmentsToParse[index]);
								break;
							}

						case "RFF":
							{
								resCount++;
								if (resCount <= 6)
								{
									ParseEntryReferenceSegment(messageSegmentsToParse[index]);
									break;
								}
								throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CUSRES"));
							}

						case "DOC":
							{
								// The DOC must come before any MOA. An MOA reached while
								// containsDocSegment is still false throws.
								containsDocSegment = true;
								m_DocReference = new DocSegment(CharacterSet);
								m_DocReference.ParseSegment(messageSegmentsToParse[index]);
								break;
							}

						case "MOA":
							{
								if (containsDocSegment)
								{
									if (!containsHeaderTax)
									{
										GetRevenueSegments(index, messageSegmentsToParse, ref moaCount);
									}
									break;
								}
								throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
							}

						case "TAX":
							{
								containsHeaderTax = true;
								harCount++;
								if (harCount <= 99)
								{
									// The TAX is paired with the next segment, which must be an
									// MOA. For example, with TAX at index 10 and MOA at index 11,
									// one header tax entry is added; at index 11 the MOA case sees
									// containsHeaderTax set and skips it.
									ParseHeaderTaxSegment(messageSegmentsToParse[index], messageSegmentsToParse[index + 1]);
									break;
								}
								throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CUSRES"));
							}

						default:
							{
								throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
							}
					}
				}
			}
			else
			{
				throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
			}
		}

		/// <summary>
		/// Parses the MOA at segmentIndex together with its successor. If the MOA is the last
		/// segment, an empty successor is passed. Otherwise the MOA is parsed only when the next
		/// segment starts with MOA, CUX or TAX, so an MOA followed by any other tag is passed over.
		/// moaSegmentCount is incremented on every call.
		/// </summary>
		private void GetRevenueSegments(int segmentIndex, string[] segments, ref int moaSegmentCount)
		{
			moaSegmentCount++;
			if (segmentIndex + 1 <= (segments.Length - 1))
			{
				if (segments[segmentIndex + 1].StartsWith("MOA", StringComparison.CurrentCulture) || segments[segmentIndex + 1].StartsWith("CUX", StringComparison.CurrentCulture) || segments[segmentIndex + 1].StartsWith("TAX", StringComparison.CurrentCulture))
				{
					ParseRevenueSegment(segments[segmentIndex], segments[segmentIndex + 1]);
				}
			}
			else
			{
				ParseRevenueSegment(segments[segmentIndex], string.Empty);
			}
		}

		/// <summary>
		/// The rejection path requires BGM and ERP tags. When a DOC tag exists, the content is
		/// split at it: the text before it holds the BGM, RFF and ERP segments, and the text after
		/// it gets the DOC tag back (Split removes it) and is parsed as one DocSegment.
		/// </summary>
		private void ParseErrorMessage(string messageContent)
		{
			if (MessageContainsMandatorySegments(messageContent, false))
			{
				if (messageContent.Contains(string.Concat("DOC", CharacterSet.IS3.ToString())))
				{
					string[] splitter = { string.Concat("DOC", CharacterSet.IS3.ToString()) };
					string[] splitMessageContent = messageContent.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
					m_DocReference = new DocSegment(CharacterSet);
					// With content shaped as BGM…ERP…DOC+tail, piece 0 is BGM…ERP… and piece 1 is
					// the tail, which becomes DOC+tail again before DocSegment parses it.
					m_DocReference.ParseSegment(splitMessageContent[1].Insert(0, string.Concat("DOC", CharacterSet.IS3.ToString())));
					ParseErrorMessageSegments(splitMessageContent[0]);
				}
				else
				{
					ParseErrorMessageSegments(messageContent);
				}
			}
			else
			{
				throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
			}
		}

		/// <summary>
		/// Splitting on ERP plus IS3 puts the segments before the first ERP into piece 0 and one
		/// piece per ERP group after it. Each group gets its tag back before CusresErpSegment
		/// parses it, so any segments that trail an ERP travel inside that group. The header piece
		/// is parsed last.
		/// </summary>
		private void ParseErrorMessageSegments(string messageContent)
		{
			string[] splitter = { string.Concat("ERP", CharacterSet.IS3.ToString()) };
			string[] splitErrors = messageContent.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
			// The loop starts at 1 because piece 0 is the header, not an error group. For example,
			// BGM…RFF…ERP+a…ERP+b gives three pieces and two error entries.
			for (int index = 1; index < splitErrors.Length; index++)
			{
				splitErrors[index] = splitErrors[index].Insert(0, string.Concat("ERP", CharacterSet.IS3.ToString()));
				CusresErpSegment errorSegment = new CusresErpSegment(CharacterSet);
				errorSegment.ParseSegment(splitErrors[index]);
				m_ErrorDetails.Add(errorSegment);
			}
			ParseAdditionalErrorMessageSegments(splitErrors[0]);
		}

		/// <summary>
		/// The header before the first ERP may hold only BGM and RFF. Unlike the acceptance path,
		/// RFF here has no count limit.
		/// </summary>
		private void ParseAdditionalErrorMessageSegments(string remainingSegments)
		{
			string[] remeainingSegments = EdiSplitter.SplitMessageMinimum(remainingSegments, CharacterSet, 1);
			foreach (string segment in remeainingSegments)
			{
				switch (segment.Substring(0, 3))
				{
					case "BGM":
						{
							m_BgmBeginningOfMessage = new CusresBgmSegment(CharacterSet);
							m_BgmBeginningOfMessage.ParseSegment(segment);
							break;
						}

					case "RFF":
						{
							ParseEntryReferenceSegment(segment);
							break;
						}

					default:
						{
							throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
						}
				}
			}
		}

		private bool ParsingErrorMessage(string messageContent)
		{
			return messageContent.Contains(string.Concat("ERP", CharacterSet.IS3.ToString())) ? true : false;
		}

		/// <summary>
		/// The acceptance check needs all four tags BGM, DTM, LOC and RFF. The rejection check
		/// needs only BGM and ERP.
		/// </summary>
		private bool MessageContainsMandatorySegments(string messageContent, bool acceptanceCusres)
		{
			if (acceptanceCusres)
			{
				if (messageContent.Contains(string.Concat("BGM", CharacterSet.IS3.ToString())))
				{
					if (messageContent.Contains(string.Concat("DTM", CharacterSet.IS3.ToString())))
					{
						if (messageContent.Contains(string.Concat("LOC", CharacterSet.IS3.ToString())))
						{
							if (messageContent.Contains(string.Concat("RFF", CharacterSet.IS3.ToString())))
							{
								return true;
							}
						}
					}
				}

				return false;
			}
			else
			{
				return messageContent.Contains(string.Concat("BGM", CharacterSet.IS3.ToString())) == true && messageContent.Contains(string.Concat("ERP", CharacterSet.IS3.ToString())) == true ? true : false;
			}
		}

		private void ParseEntryReferenceSegment(string rffSegment)
		{
			// The qualifier is the first component of the first data element. With the usual
			// separators, RFF+ABO:123 gives ABO.
			string refQualifier = EdiSplitter.SplitElement(EdiSplitter.SplitSegment(rffSegment, CharacterSet)[1], CharacterSet)[0].Trim();
			switch (refQualifier)
			{
				case "ABT":
					{
						m_EntryReference = new CusresRffEntryNumberSegment(CharacterSet);
						m_EntryReference.ParseSegment(rffSegment);
						break;
					}

				case "ABO":
					{
						m_DeclarationUcr = new CusresRffUcrSegment(CharacterSet);
						m_DeclarationUcr.ParseSegment(rffSegment);
						break;
					}

				case "AAE":
					{
						m_MovementReference = new CusresRffMrnSegment(CharacterSet);
						m_MovementReference.ParseSegment(rffSegment);
						break;
					}

				case "UCN":
					{
						m_MasterUcr = new CusresRffUcrSegment(CharacterSet);
						m_MasterUcr.ParseSegment(rffSegment);
						break;
					}

				case "ABS":
				case "AHZ":
					{
						// ABS and AHZ share one object that is created on first use and then
						// reused, so a second status RFF is parsed into the same instance rather
						// than replacing it.
						if (m_EntryStatus == null)
						{
							m_EntryStatus = new CusresRffEntryStatusSegment(CharacterSet);
						}
						m_EntryStatus.ParseSegment(rffSegment);
						break;
					}

				default:
					{
						throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
					}
			}
		}

		private void ParseRevenueSegment(string moaSegment, string nextSegment)
		{
			// A CUX right after the MOA is appended with IS4 so that one CusresRevenueSegment
			// parses both.
			if (nextSegment.StartsWith("CUX", StringComparison.CurrentCulture))
			{
				moaSegment = string.Concat(moaSegment, CharacterSet.IS4.ToString(), nextSegment);
			}

			// Substring(0) returns the whole component, and unlike the other helpers it is not
			// trimmed. With the usual separators, MOA+40:1200 selects the customs duty value.
			string moaSegmentQualifier = EdiSplitter.SplitElement(EdiSplitter.SplitSegment(moaSegment, CharacterSet)[1], CharacterSet)[0].Substring(0);
			switch (moaSegmentQualifier)
			{
				case "40":
					{
						m_ValueForCustomsDuty = new CusresRevenueSegment(CharacterSet);
						m_ValueForCustomsDuty.ParseSegment(moaSegment);
						break;
					}

				case "55":
					{
						m_CustomsDutyPayable = new CusresRevenueSegment(CharacterSet);
						m_CustomsDutyPayable.ParseSegment(moaSegment);
						break;
					}

				case "1":
					{
						m_ValueForVat = new CusresRevenueSegment(CharacterSet);
						m_ValueForVat.ParseSegment(moaSegment);
						break;
					}

				case "150":
					{
						m_VatPayable = new CusresRevenueSegment(CharacterSet);
						m_VatPayable.ParseSegment(moaSegment);
						break;
					}

				case "9":
					{
						m_DeferredRevenue = new CusresRevenueSegment(CharacterSet);
						m_DeferredRevenue.ParseSegment(moaSegment);
						break;
					}

				case "74":
					{
						m_ImmediatelyPayable = new CusresRevenueSegment(CharacterSet);
						m_ImmediatelyPayable.ParseSegment(moaSegment);
						break;
					}

				case "176":
					{
						m_RevenuePayable = new CusresRevenueSegment(CharacterSet);
						m_RevenuePayable.ParseSegment(moaSegment);
						break;
					}

				case "39":
					{
						m_Invoice = new CusresRevenueSegment(CharacterSet);
						m_Invoice.ParseSegment(moaSegment);
						break;
					}

				case "6":
					{
						m_Declaration = new CusresRevenueSegment(CharacterSet);
						m_Declaration.ParseSegment(moaSegment);
						break;
					}

				case "144":
					{
						m_AirTransportCost = new CusresRevenueSegment(CharacterSet);
						m_AirTransportCost.ParseSegment(moaSegment);
						break;
					}

				case "64":
					{
						m_FreightCharge = new CusresRevenueSegment(CharacterSet);
						m_FreightCharge.ParseSegment(moaSegment);
						break;
					}

				case "52":
					{
						m_InvoiceAllowableDiscount = new CusresRevenueSegment(CharacterSet);
						m_InvoiceAllowableDiscount.ParseSegment(moaSegment);
						break;
					}

				case "70":
					{
						m_Insurance = new CusresRevenueSegment(CharacterSet);
						m_Insurance.ParseSegment(moaSegment);
						break;
					}

				case "103":
					{
						m_OtherCharges = new CusresRevenueSegment(CharacterSet);
						m_OtherCharges.ParseSegment(moaSegment);
						break;
					}

				case "105":
					{
						m_VatAdjustment = new CusresRevenueSegment(CharacterSet);
						m_VatAdjustment.ParseSegment(moaSegment);
						break;
					}

				// An unknown MOA qualifier throws, so any new qualifier needs its own case and
				// field.
				default:
					{
						throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
					}
			}
		}

		private void ParseHeaderTaxSegment(string taxSegment, string moaSegment)
		{
			// The TAX and its MOA are joined with IS4 and parsed as one CusresHeaderTaxSegment. If
			// the next segment is anything but an MOA, parsing throws.
			if (moaSegment.StartsWith("MOA", StringComparison.CurrentCulture))
			{
				CusresHeaderTaxSegment segment = new CusresHeaderTaxSegment(CharacterSet);
				segment.ParseSegment(string.Concat(taxSegment, CharacterSet.IS4.ToString(), moaSegment));
				m_HeaderTaxAmounts.Add(segment);
			}
			else
			{
				throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
			}
		}

		private void ParseLocSegment(string segment)
		{
			// The qualifier is the whole first data element, trimmed but not split into
			// components, so LOC+14+… gives 14.
			string qualifierString = EdiSplitter.SplitSegment(segment, CharacterSet)[1].Trim();
			switch (qualifierString)
			{
				case "14":
					{
						if (m_GoodsLocation == null)
						{
							m_GoodsLocation = new LocGoodsLocationSegment(CharacterSet);
							m_GoodsLocation.ParseSegment(segment);
							break;
						}
						throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CUSRES"));
					}

				case "22":
					{
						if (m_OfficeOfImportExport == null)
						{
							m_OfficeOfImportExport = new LocCustomsLocationSegment(CharacterSet);
							m_OfficeOfImportExport.ParseSegment(segment);
							break;
						}
						throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CUSRES"));
					}

				case "44":
					{
						if (m_CustomsLocationWhereEntrySubmitted == null)
						{
							m_CustomsLocationWhereEntrySubmitted = new LocCustomsLocationSegment(CharacterSet);
							m_CustomsLocationWhereEntrySubmitted.ParseSegment(segment);
							break;
						}
						throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CUSRES"));
					}

				default:
					{
						throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
					}
			}
		}

		private void ParseDtmSegment(string segment)
		{
			// The Exact splits expect two elements and three components before the qualifier is
			// read.
			string[] splitSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
			string[] splitElement = EdiSplitter.SplitElementExact(splitSegment[1], CharacterSet, 3);
			string dtmQualifier = splitElement[0].Trim();
			switch (dtmQualifier)
			{
				case "7":
					{
						if (m_DateOfEntry == null)
						{
							m_DateOfEntry = new CusresDtmSegment(CharacterSet);
							m_DateOfEntry.ParseSegment(segment);
							break;
						}
						throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CUSRES"));
					}

				case "222":
					{
						if (m_DateTraderPresentDocumentsToCustoms == null)
						{
							m_DateTraderPresentDocumentsToCustoms = new CusresDtmSegment(CharacterSet);
							m_DateTraderPresentDocumentsToCustoms.ParseSegment(segment);
							break;
						}
						throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CUSRES"));
					}

				case "148":
					{
						if (m_EntryAcceptance == null)
						{
							m_EntryAcceptance = new CusresDtmSegment(CharacterSet);
							m_EntryAcceptance.ParseSegment(segment);
							break;
						}
						throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CUSRES"));
					}

				default:
					{
						throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
					}
			}
		}

		/// <summary>
		/// Splitting on CST plus IS3 yields the header as piece 0 and one piece per item group
		/// after it. At most 100 pieces are allowed, so up to 99 items. Each group gets its tag
		/// back and is parsed into m_Items, and the header text is returned for the segment loop.
		/// </summary>
		private string ParseItemSegments(string messageContent)
		{
			string[] splitter = { string.Concat("CST", CharacterSet.IS3.ToString()) };
			string[] cstSegments = messageContent.Split(splitter, StringSplitOptions.RemoveEmptyEntries);
			// For example, a header followed by three CST groups gives four pieces: three items,
			// and piece 0 is returned.
			if (cstSegments.Length <= 100)
			{
				for (int index = 1; index < cstSegments.Length; index++)
				{
					// Items are accepted only when the header piece contains a DOC tag; otherwise
					// the first item throws.
					if (cstSegments[0].Contains(string.Concat("DOC", CharacterSet.IS3.ToString())) == true)
					{
						cstSegments[index] = cstSegments[index].Insert(0, splitter[0]);
						CusresCstSegment cstSegment = new CusresCstSegment(CharacterSet);
						cstSegment.ParseSegment(cstSegments[index]);
						m_Items.Add(cstSegment);
					}
					else
					{
						throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
					}
				}
			}
			else
			{
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CUSRES"));
			}
			return cstSegments[0];
		}

		#endregion
	}
}
