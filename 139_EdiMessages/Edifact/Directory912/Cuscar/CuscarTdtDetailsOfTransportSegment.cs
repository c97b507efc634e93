using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;


namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.9 TDT Details of Transport Service Segment (BC Type)
	/// </summary>
	/// <remarks>Always used</remarks>
    [Serializable]
	public class CuscarTdtDetailsOfTransportSegment : AbstractSegmentBase
	{
        private string m_FlightNumber;
        private string m_CarrierCode;
        private string m_ArrivalDate;       //is in YYMMDD format

        /// <summary>
		/// Flight number
		/// </summary>
        public string FlightNumber
        {
            get { return m_FlightNumber; }
            set { m_FlightNumber = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }


        /// <summary>
		/// TDT standard SCAC code for issuing flight vendor
		/// </summary>
        [ValidRegex("^[0-9A-Za-z]{2,3}$", true)]
		public string CarrierCode
        {
            get { return m_CarrierCode; }
            set { m_CarrierCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }


		/// <summary>
		/// Arrival Date in YYMMDD format fot the specified flight
		/// </summary>
        [ValidRegex("^[0-9]{6}$", true)]
		public string ArrivalDate
        {
            get { return m_ArrivalDate; }
            set { m_ArrivalDate = value; }
        }

        internal CuscarTdtDetailsOfTransportSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {	}

		public override string BuildSegment()
		{
			PropertyValidator.Validate(this);

            StringBuilder message = new StringBuilder("TDT" + this.CharacterSet.IS3.ToString()
                                    + "20" + this.CharacterSet.IS3.ToString());
            if (!string.IsNullOrEmpty(m_FlightNumber))
                message.Append(m_FlightNumber);

            message.Append(CharacterSet.IS3);
            message.Append(string.Empty);       //empty element
            message.Append(CharacterSet.IS3);
            message.Append(string.Empty);       //empty element
            message.Append(CharacterSet.IS3);
            message.Append(string.Empty);       //empty element
            message.Append(CharacterSet.IS3);
            AddCarrierAndArrivalInformation(message);

            message.Append(this.CharacterSet.IS4);

            return message.ToString();
		}

        private void AddCarrierAndArrivalInformation(StringBuilder message)
        {
            if (!string.IsNullOrEmpty(m_CarrierCode))
                message.Append(m_CarrierCode);

            message.Append(CharacterSet.IS1.ToString() + "172" +
                           CharacterSet.IS1.ToString() + "3");

            if (!string.IsNullOrEmpty(m_ArrivalDate))
            {
                message.Append(CharacterSet.IS3);
                message.Append(string.Empty);       //empty element
                message.Append(CharacterSet.IS3);
                message.Append("178" + CharacterSet.IS1 + m_ArrivalDate
                               + CharacterSet.IS1 + "101");
            }
        }

		/// <summary>
		/// Parses the contents of a TDT segment string
		/// </summary>
		/// <remarks>EDIFACT segment begins after EDIFACT mnemonic</remarks>
		public override void ParseSegment(string segment)
		{
            //Check and throw exception for empty string
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException("Empty segment string passed");

            string tempSegment = segment.Substring(0, segment.Length - 1);
            char[] compositeArrayDelimiters = {CharacterSet.IS1, CharacterSet.IS3};
            string[] compositeElementArray = tempSegment.Split(compositeArrayDelimiters);

            //TDT element only gas "20", so that composite element array has just one element after split
            if (compositeElementArray.Length == 2)
                return;
            
            if(!string.IsNullOrEmpty(compositeElementArray[2]))
                m_FlightNumber = compositeElementArray[2];

            //C040 contains carrier identification
            if (!string.IsNullOrEmpty(compositeElementArray[6]))
                m_CarrierCode = compositeElementArray[6];

            if (compositeElementArray.Length > 10)
            {
                m_ArrivalDate = compositeElementArray[11];
            }
		}
	}
}
