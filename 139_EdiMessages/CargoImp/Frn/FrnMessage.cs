/*
 * Builds and parses FRN Cargo-IMP messages. To build, the regex attributes on the properties are
 * validated, then lines are written: "FRN", airport plus shed, prefix-waybill with an optional
 * "-house" suffix, an optional "SPT/" line and a final "AGT/" line. To parse, the text must start
 * with an "FRN" line and have at least three lines; the airport/shed line and the waybill line are
 * read by position, and any later lines must be AGT or SPT. InitialiseMessageProperties fills the
 * EDIFACT envelope identifiers, with the syntax identifier taking its suffix from the character
 * set.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Frn
{
	/// <summary>
	/// Frn Message.
	/// </summary>
	[Serializable]
	public class FrnMessage : CargoImpMessageBase
	{
		private string m_AgentCode;
		private string m_AirportOfArrival;
		private string m_HouseAirwayBillNumber;
		private string m_AirWaybillNumber;
		private string m_AirlinePrefix;
		private string m_ShedCode;
		private string m_SplitNumber;

		[ValidRegex("^([A-Za-z]{3}|[A-Za-z]{5})$")]
		public string AirportOfArrival
		{
			get
			{
				return m_AirportOfArrival;
			}
			set
			{
				m_AirportOfArrival = value;
			}
		}

		[ValidRegex("^[A-Za-z0-9]{3}$")]
		public string ShedCode
		{
			get
			{
				return m_ShedCode;
			}
			set
			{
				m_ShedCode = value;
			}
		}
		[ValidRegex("^([A-Za-z]{3}|[0-9]{3})$")]
		public string AirlinePrefix
		{
			get
			{
				return m_AirlinePrefix;
			}
			set
			{
				m_AirlinePrefix = value;
			}
		}
		[ValidRegex("^[0-9]{8}$")]
		public string AirWaybillNumber
		{
			get
			{
				return m_AirWaybillNumber;
			}
			set
			{
				m_AirWaybillNumber = value;
			}
		}
		[ValidRegex("^[A-Za-z0-9]{8}$", true)]
		public string HouseAirwayBillNumber
		{
			get
			{
				return m_HouseAirwayBillNumber;
			}
			set
			{
				m_HouseAirwayBillNumber = value;
			}
		}
		[ValidRegex("^[0-9]{2}$", true)]
		public string SplitNumber
		{
			get
			{
				return m_SplitNumber;
			}
			set
			{
				m_SplitNumber = value;
			}
		}
		[ValidRegex("^[A-Za-z]{3}$")]
		public string AgentCode
		{
			get
			{
				return m_AgentCode;
			}
			set
			{
				m_AgentCode = value;
			}
		}

		public override string MessageSubType
		{
			get { return "FRN"; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FrnMessage" /> class.
		/// </summary>
		/// <param name="characterSet">The character set to use when building / parsing.</param>
		public FrnMessage(IEdiCharacterSet characterSet) : base(characterSet)
		{
		}

		/// <summary>
		/// Fixed envelope values for CIMFRN; the syntax identifier is "UNO" plus the character
		/// set's suffix.
		/// </summary>
		protected override void InitialiseMessageProperties()
		{
			base.InitialiseMessageProperties();
			AssociationAssignedCode = "IATA";
			ControllingAgency = "Z1";
			MessageReleaseVersion = "0";
			MessageType = "CIMFRN";
			RecipientQualifier = "IATA";
			SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
			SenderQualifier = "IATA";
			SyntaxVersion = "2";
			Directory = "0";
		}

		protected override void ParseCargoImpContent(string cargoImpContent)
		{
			if (string.IsNullOrEmpty((cargoImpContent)))
			{
				throw new EdiMessageException(string.Format(
					CultureInfo.InvariantCulture, Resources.ErrorParsingX, "FRN"));
			}
			var messageArray = cargoImpContent.Split(
				new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
			// The first line must be exactly "FRN" after trimming, and the airport/shed and
			// waybill lines must follow it.
			if (messageArray[0].Trim() != "FRN" || messageArray.Length < 3)
			{
				throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
																	Resources.ErrorParsingX, "FRN"));
			}

			MessageParseAirportShed(messageArray[1].Trim());
			MessageParseAirWayBill(messageArray[2].Trim());
			MessageParseAgentAndOptionalSplitDetails(messageArray);
		}

		private void MessageParseAgentAndOptionalSplitDetails(string[] messageLines)
		{
			// Lines after the first three may be AGT or SPT in any order; a repeated tag
			// overwrites the earlier value, and any other tag raises EdiMessageException.
			for (int i = 3; i < messageLines.Length; i++)
			{
				switch (messageLines[i].Substring(0, 3))
				{
					case "AGT":
						MessageParseAgent(messageLines[i].Trim());
						break;
					case "SPT":
						MessageParseSplitRef(messageLines[i].Trim());
						break;
					default:
						throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
				}
			}
		}

		private void MessageParseAgent(string messageLine)
		{
			// An agent line has the form "AGT/" plus three characters, seven in all, with the code
			// starting at index 4.
			if (messageLine.Length != 7)
			{
				throw new EdiMessageException(string.Format(
					CultureInfo.InvariantCulture, Resources.ErrorParsingX, "AGT"));
			}
			m_AgentCode = messageLine.Substring(4, 3);
		}

		private void MessageParseSplitRef(string messageLine)
		{
			// A split line has the form "SPT/" plus two characters, six in all, with the number
			// starting at index 4.
			if (messageLine.Length != 6)
			{
				throw new EdiMessageException(string.Format(
					CultureInfo.InvariantCulture, Resources.ErrorParsingX, "SPT"));
			}
			m_SplitNumber = messageLine.Substring(4, 2);
		}

		private void MessageParseAirWayBill(string messageLine)
		{
			BitVector32 flagSet = DetermineAirwayBillStringContent(messageLine);
			bool airWayBillPresent = flagSet[1];
			bool houseWayBillPresent = flagSet[2];
			if (airWayBillPresent)
			{
				// The layout "PPP-NNNNNNNN" gives the prefix at 0..2 and the eight-character
				// number at 4..11; a house bill follows a further separator at index 13.
				m_AirlinePrefix = messageLine.Substring(0, 3);
				m_AirWaybillNumber = messageLine.Substring(4, 8);
			}
			if (houseWayBillPresent)
			{
				m_HouseAirwayBillNumber = messageLine.Substring(13, 8);
			}
		}

		private static BitVector32 DetermineAirwayBillStringContent(string messageLine)
		{
			// The first CreateMask returns 1 and the second returns 2, which is why the caller
			// reads the flags with indexes 1 and 2.
			BitVector32 contents = new BitVector32(0);
			int isAirwayBillPresentMask = BitVector32.CreateMask();
			int isHouseAirwayBillPresentMask = BitVector32.CreateMask(isAirwayBillPresentMask);
			// Only two lengths are accepted: 12 for prefix-waybill alone and 21 for that plus "-"
			// and an eight-character house bill.
			switch (messageLine.Length)
			{
				case 12:
					// It's all Airway Bill. I know, this is ALWAYS true in this branch of the switch. Bit it indicates intent.
					contents[isAirwayBillPresentMask] = true;
					break;
				case 21:
					contents[isAirwayBillPresentMask] = true;
					contents[isHouseAirwayBillPresentMask] = true;
					break;
				default:
					throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
																		Resources.ErrorParsingX,
																		"FRN"));
			}
			return contents;

		}

		private void MessageParseAirportShed(string messageLine)
		{
			// In some cases, a here is some weirdness with the airport/shed code.
			// Sometimes a shed is part of the airport code and is indeterminately 
			// long.
			if (messageLine.Length < 6 || messageLine.Length > 8)
			{
				throw new EdiMessageException(string.Format(
					CultureInfo.InvariantCulture, Resources.ErrorParsingX, "FRN"));
			}

			m_ShedCode = messageLine.Substring(messageLine.Length - 3);
			m_AirportOfArrival = messageLine.Substring(0, messageLine.Length - ShedCode.Length);
		}

		/// <summary>
		/// The house bill is appended on the waybill line itself, the SPT line carries its own
		/// trailing newline, and the AGT line ends the message with no newline, for example "FRN",
		/// "AAABBB", "123-12345678", "SPT/01", "AGT/XYZ".
		/// </summary>
		protected override string BuildCargoImpContent()
		{
			ValidateMandatoryFieldsExist();
			var message = new StringBuilder();
			BuildMandatoryHeaderDetails(message);
			BuildHouseDetails(message);
			message.Append(Environment.NewLine);
			BuildSplitDetails(message);
			BuildMandatoryFooterSegmentDetails(message);

			return message.ToString();
		}

		private void BuildMandatoryFooterSegmentDetails(StringBuilder message)
		{
			message.Append("AGT");
			message.Append("/");
			message.Append(m_AgentCode);
		}

		private void BuildSplitDetails(StringBuilder message)
		{
			// A null or empty split number leaves out the SPT line entirely.
			if (string.IsNullOrEmpty(m_SplitNumber) || m_SplitNumber.Length == 0)
				return;
			message.Append("SPT");
			message.Append("/");
			message.Append(m_SplitNumber);
			message.Append(Environment.NewLine);
		}

		private void BuildHouseDetails(StringBuilder message)
		{
			// Without a house bill the waybill line ends after the eight-digit number.
			if (string.IsNullOrEmpty(m_HouseAirwayBillNumber) || m_HouseAirwayBillNumber.Length == 0)
				return;
			message.Append("-");
			message.Append(m_HouseAirwayBillNumber);
		}

		private void BuildMandatoryHeaderDetails(StringBuilder message)
		{
			message.Append("FRN");
			message.Append(Environment.NewLine);
			message.Append(m_AirportOfArrival);
			message.Append(m_ShedCode);
			message.Append(Environment.NewLine);
			message.Append(m_AirlinePrefix);
			message.Append("-");
			message.Append(m_AirWaybillNumber);
		}

		private void ValidateMandatoryFieldsExist()
		{
			// Checks the values against the ValidRegex attributes on the properties; the setters
			// do not upper-case, but the base class upper-cases the whole built message.
			PropertyValidator.Validate(this);
		}
	}
}
