/*
 * Parses FSN Cargo-IMP messages into read-only properties; building is not supported. The content
 * is split on each newline character separately, so when Environment.NewLine is "\r\n" every line
 * break yields an extra empty entry, which puts the data lines at indexes 2, 4 and 6. The fields
 * are read from fixed positions in those lines, and the customs status line is further split on
 * "/".
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fsn
{
	/// <summary>
	/// FSN Cargo Imp message builder / parser.
	/// </summary>
	[Serializable]
	public class FsnMessage : CargoImpMessageBase
	{
		private string m_AirportOfArrival;
		private string m_ShedCode;
		private string m_AirlinePrefix;
		private string m_AirWaybillNumber;
		private string m_HouseAirWaybillNumber;
		private string m_SplitNumber;
		private string m_AgentReference;
		private string m_NumberOfPiecesExpected;
		private string m_CustomsStatusCode;
		private string m_CustomsStatusText;
		private string m_DateTimeOfCustomsAction;

		public string AirportOfArrival
		{
			get
			{
				return m_AirportOfArrival;
			}
		}
		public string ShedCode
		{
			get
			{
				return m_ShedCode;
			}
		}
		public string AirlinePrefix
		{
			get
			{
				return m_AirlinePrefix;
			}
		}
		public string AirWaybillNumber
		{
			get
			{
				return m_AirWaybillNumber;
			}
		}
		public string HouseAirWaybillNumber
		{
			get
			{
				return m_HouseAirWaybillNumber;
			}
		}
		public string SplitNumber
		{
			get
			{
				return m_SplitNumber;
			}
		}

		public string AgentReference
		{
			get
			{
				return m_AgentReference;
			}
		}

		public string NumberOfPiecesExpected
		{
			get
			{
				return m_NumberOfPiecesExpected;
			}
		}

		public string CustomsStatusCode
		{
			get
			{
				return m_CustomsStatusCode;
			}
		}

		public string CustomsStatusText
		{
			get
			{
				return m_CustomsStatusText;
			}
		}

		public string DateTimeOfCustomsAction
		{
			get
			{
				return m_DateTimeOfCustomsAction;
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FsnMessage" /> class.
		/// </summary>
		/// <param name="characterSet">The character set to use when building / parsing.</param>
		public FsnMessage(IEdiCharacterSet characterSet) : base(characterSet)
		{
		}

		protected override void ParseCargoImpContent(string cargoImpContent)
		{
			if (cargoImpContent == null)
			{
				throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "cargoImpContent");
			}

			string[] lines = cargoImpContent.Split(Environment.NewLine.ToCharArray());
			ParseHeaderLines(lines);
			ParseCustomsStatusDetails(lines);
		}

		private void ParseHeaderLines(string[] lines)
		{
			// The first three characters are the airport and everything after them is the shed.
			m_AirportOfArrival = lines[2].Substring(0, 3);
			m_ShedCode = lines[2].Substring(3);
			// The waybill line is read as "PPP-NNNNNNNN"; anything past index 12 is a house bill
			// starting at index 13, after one skipped separator character.
			m_AirlinePrefix = lines[4].Substring(0, 3);
			m_AirWaybillNumber = lines[4].Substring(4, 8);
			if (lines[4].Length > 12)
			{
				m_HouseAirWaybillNumber = lines[4].Substring(13);
			}
		}

		private void ParseCustomsStatusDetails(string[] lines)
		{
			// Element 0 is skipped. Element 1 holds a two-character status code, optionally
			// followed by one skipped character and a split number. Elements 2 and 3 are the piece
			// count and the action date/time, element 4 is an optional agent reference, and
			// element 5 holds the status text only when there are exactly six elements.
			string[] customsStatusArray = lines[6].Split("/".ToCharArray());
			m_CustomsStatusCode = customsStatusArray[1].Substring(0, 2);
			if (customsStatusArray[1].Length > 2)
			{
				m_SplitNumber = customsStatusArray[1].Substring(3);
			}
			m_NumberOfPiecesExpected = customsStatusArray[2];
			m_DateTimeOfCustomsAction = customsStatusArray[3];
			if (customsStatusArray.Length >= 5)
			{
				m_AgentReference = customsStatusArray[4];
			}
			if (customsStatusArray.Length == 6)
			{
				m_CustomsStatusText = customsStatusArray[5];
			}
		}

		protected override string BuildCargoImpContent()
		{
			// FSN is handled as parse-only, so building always throws.
			throw new NotSupportedException();
		}
	}
}
