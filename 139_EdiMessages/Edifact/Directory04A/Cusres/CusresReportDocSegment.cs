/*
 * Parses a DOC group from a CUSRES report, where one string holds a DOC segment and the segments
 * that belong with it. ParseSegment splits the group into segments and sends each by tag to a
 * helper. DOC yields a trader reference or a rejection code and description, depending on its
 * qualifier. LOC, RFF and NAD fill single fields, while MOA and TAX append to collections. An MOA
 * absorbs a directly following CUX, and a TAX requires a directly following MOA, which it joins to
 * itself.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres
{
	using System;
	using System.Collections.ObjectModel;
	using CYRETIX.Sequoia.EdiMessages.Properties;

	[Serializable]
	public class CusresReportDocSegment : AbstractSegmentBase
	{
		#region Fields

		private string m_TraderOwnReference;
		private string m_Qualifier;
		private string m_RejectionCode;
		private string m_RejectionDescription;

		private NadSubmittingTraderSegment m_Trader;
		private CusresReportLocSegment m_Epu;
		private CusresReportRffSegment m_StandingSecurity;
		private CusresReportRffDefermentSegment m_Deferment;
		/// <summary>
		/// These collections are created in the constructor and are only appended to by
		/// ParseMoaSegment and ParseTaxSegment. The properties wrap them as live read-only views.
		/// </summary>
		private readonly Collection<CusresRevenueSegment> m_Revenues;
		private readonly Collection<CusresHeaderTaxSegment> m_TaxAmounts;

		#endregion

		#region Properties

		/// <summary>
		/// Trader Reference from DOC segment
		/// </summary>
		public string TraderOwnReference
		{
			get
			{
				return m_TraderOwnReference;
			}
		}

		/// <summary>
		/// Qualifer from DOC segment
		/// </summary>
		public string Qualifier
		{
			get
			{
				return m_Qualifier;
			}
		}

		/// <summary>
		/// Rejection Code from DOC segment
		/// </summary>
		public string RejectionCode
		{
			get
			{
				return m_RejectionCode;
			}
		}

		/// <summary>
		/// Rejection Description from DOC segment
		/// </summary>
		public string RejectionDescription
		{
			get
			{
				return m_RejectionDescription;
			}
		}

		/// <summary>
		/// Trader
		/// </summary>
		public NadSubmittingTraderSegment Trader
		{
			get
			{
				return m_Trader;
			}
		}

		/// <summary>
		/// Entry Processing Unit
		/// </summary>
		public CusresReportLocSegment Epu
		{
			get
			{
				return m_Epu;
			}
		}

		/// <summary>
		/// Standing Security
		/// </summary>
		public CusresReportRffSegment StandingSecurity
		{
			get
			{
				return m_StandingSecurity;
			}
		}

		/// <summary>
		/// Deferment
		/// </summary>
		public CusresReportRffDefermentSegment Deferment
		{
			get
			{
				return m_Deferment;
			}
		}

		/// <summary>
		/// Revenues
		/// </summary>
		public ReadOnlyCollection<CusresRevenueSegment> Revenues
		{
			get
			{
				return new ReadOnlyCollection<CusresRevenueSegment>(m_Revenues);
			}
		}

		/// <summary>
		/// Tax Amounts
		/// </summary>
		public ReadOnlyCollection<CusresHeaderTaxSegment> TaxAmounts
		{
			get
			{
				return new ReadOnlyCollection<CusresHeaderTaxSegment>(m_TaxAmounts);
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Basic Constructor
		/// </summary>
		/// <param name="characterSet">The Character Set to be used</param>
		internal CusresReportDocSegment(IEdiCharacterSet characterSet)
			: base(characterSet)
		{
			m_Revenues = new Collection<CusresRevenueSegment>();
			m_TaxAmounts = new Collection<CusresHeaderTaxSegment>();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Parses the Segement required.
		/// </summary>
		/// <param name="segment">The Segment</param>
		public override void ParseSegment(string segment)
		{
			if (String.IsNullOrEmpty(segment))
			{
				throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
			}

			// The whole group is split into segments. Each segment's first three characters choose
			// its handler, and any tag outside the six cases throws.
			string[] splitSegments = EdiSplitter.SplitMessageMinimum(segment, CharacterSet, 1);
			for (int index = 0; index < splitSegments.Length; index++)
			{
				string segmentTag = splitSegments[index].Substring(0, 3);
				switch (segmentTag)
				{
					case "CUX":
						{
							// Can be safely ignored as not specified in the CUSRES message description.
							break;
						}

					case "DOC":
						{
							ParseDocSegment(splitSegments[index]);
							break;
						}

					case "LOC":
						{
							ParseLocSegment(splitSegments[index]);
							break;
						}

					case "RFF":
						{
							ParseRffSegment(splitSegments[index]);
							break;
						}

					case "NAD":
						{
							ParseNadSegment(splitSegments[index]);
							break;
						}

					case "MOA":
						{
							string moaString = splitSegments[index];
							// The bounds check keeps a final MOA safe. A following CUX is joined
							// with IS4 and then skipped by the CUX case on the next pass.
							if (splitSegments.Length > index + 1 && splitSegments[index + 1].StartsWith("CUX", StringComparison.CurrentCulture))
							{
								moaString = string.Concat(splitSegments[index], CharacterSet.IS4.ToString(), splitSegments[index + 1]);
							}
							ParseMoaSegment(moaString);
							break;
						}

					case "TAX":
						{
							// A TAX at the end of the group, or one followed by anything but an
							// MOA, throws. The MOA is not skipped afterwards: the loop visits it
							// again on its own, and ParseMoaSegment handles it there, dropping it
							// if its qualifier is 161.
							if (splitSegments.Length > index + 1)
							{
								if (splitSegments[index + 1].StartsWith("MOA", StringComparison.CurrentCulture))
								{
									ParseTaxSegment(string.Concat(splitSegments[index], CharacterSet.IS4.ToString(), splitSegments[index + 1]));
									break;
								}
								throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
							}
							throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
						}

					default:
						{
							throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
						}
				}
			}
		}

		private void ParseTaxSegment(string segment)
		{
			CusresHeaderTaxSegment tax = new CusresHeaderTaxSegment(CharacterSet);
			tax.ParseSegment(segment);
			m_TaxAmounts.Add(tax);
		}

		private void ParseMoaSegment(string segment)
		{
			string[] splitSegment = EdiSplitter.SplitMessage(segment, CharacterSet);
			string[] splitElement = EdiSplitter.SplitElement(EdiSplitter.SplitSegment(splitSegment[0], CharacterSet)[1], CharacterSet);
			string moaElementQualifier = splitElement[0].Trim();
			// An MOA whose qualifier is 161 is not added to Revenues. Every other qualifier is
			// kept, so duplicates simply accumulate.
			if (moaElementQualifier != "161")
			{
				CusresRevenueSegment revenue = new CusresRevenueSegment(CharacterSet);
				revenue.ParseSegment(segment);
				m_Revenues.Add(revenue);
			}
		}

		private void ParseNadSegment(string segment)
		{
			// A later NAD replaces the earlier trader.
			m_Trader = new NadSubmittingTraderSegment(CharacterSet);
			m_Trader.ParseSegment(segment);
		}

		private void ParseRffSegment(string segment)
		{
			string[] splitSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
			// Only COF and ABI are accepted as qualifiers. Either field is replaced if its
			// qualifier repeats, and any other qualifier throws.
			string[] splitElement = EdiSplitter.SplitElementMinimum(splitSegment[1], CharacterSet, 2);
			string qualifier = splitElement[0].Trim();
			switch (qualifier)
			{
				case "COF":
					{
						m_StandingSecurity = new CusresReportRffSegment(CharacterSet);
						m_StandingSecurity.ParseSegment(segment);
						break;
					}

				case "ABI":
					{
						m_Deferment = new CusresReportRffDefermentSegment(CharacterSet);
						m_Deferment.ParseSegment(segment);
						break;
					}

				default:
					{
						throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
					}
			}
		}

		private void ParseLocSegment(string segment)
		{
			// Every LOC in the group is treated as the EPU location, and the last one parsed wins.
			m_Epu = new CusresReportLocSegment(CharacterSet);
			m_Epu.ParseSegment(segment);
		}

		private void ParseDocSegment(string segment)
		{
			string[] split = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);
			string[] splitDoc = EdiSplitter.SplitElement(split[1], CharacterSet);
			m_Qualifier = splitDoc[0].Trim();
			// Qualifier 960 stores the trimmed second data element as the trader reference, or
			// leaves it null when the segment has only a qualifier element.
			if (m_Qualifier == "960")
			{
				if (split.Length > 2)
				{
					m_TraderOwnReference = split[2].Trim();
				}
			}
			else if (m_Qualifier == "239" || m_Qualifier == "357" || m_Qualifier == "461") //239 - UK, 357 - XI, 461 - GB
			{
				// For the rejection qualifiers, the second data element must split into exactly
				// three components. The second is the rejection code and the third is the
				// description.
				string[] splitErrors = EdiSplitter.SplitElementExact(split[2], CharacterSet, 3);
				m_RejectionCode = splitErrors[1].Trim();
				m_RejectionDescription = splitErrors[2].Trim();
			}
			else
			{
				throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
			}
		}

		#endregion
	}
}
