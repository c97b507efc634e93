using System;
using System.Globalization;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.6 LOC Location identification Service segment (BC Type) for CUSCAR messages
	/// </summary>
    [Serializable]
	public class CuscarLocLocationIdentificationSegment : AbstractSegmentBase
	{
        private string m_ArrivalPort;
        private string m_ArrivalShed;

        private string m_OriginPort;
        private string m_DestinationPort;

        /// <summary>
		/// Destination location of air waybill/house waybill.
		/// Taken from routing notification
		/// </summary>
        [ValidRegex("^[A-Za-z]{3}$")]
		public string ArrivalPort
        {
            get { return m_ArrivalPort; }
            set { m_ArrivalPort = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        /// <summary>
		/// Destination shed of air waybill/house waybill.
		/// Taken from routing notification
		/// </summary>
        [ValidRegex("^[A-Za-z0-9]{3}$")]
		public string ArrivalShed
        {
            get { return m_ArrivalShed; }
            set { m_ArrivalShed = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }
        
        /// <summary>
        /// Origin port
        /// </summary>
        [ValidRegex("^[A-Za-z]{3}$", true)]
		public string OriginPort
        {
            get { return m_OriginPort; }
            set { m_OriginPort = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Destination port
        /// </summary>
        [ValidRegex("^[A-Za-z]{3}$", true)]
		public string DestinationPort
        {
            get { return m_DestinationPort; }
            set { m_DestinationPort = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        internal CuscarLocLocationIdentificationSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {	}

		public override string BuildSegment()
		{                
			PropertyValidator.Validate(this);

			StringBuilder locSegment = new StringBuilder();
			locSegment.Append("LOC");
			locSegment.Append(this.CharacterSet.IS3);
			locSegment.Append("11");									//location qualifier
			locSegment.Append(this.CharacterSet.IS1);
			locSegment.Append(this.m_ArrivalPort);
			locSegment.Append(this.CharacterSet.IS1);
			locSegment.Append("145");									//code list qualifier
			locSegment.Append(this.CharacterSet.IS1);
			locSegment.Append("3");										//code agency
			locSegment.Append(this.CharacterSet.IS1);
			locSegment.Append(this.CharacterSet.IS1);					//empty element
			locSegment.Append(this.m_ArrivalShed);
			locSegment.Append(this.CharacterSet.IS1);
			locSegment.Append("129");									//code list qualifier
			locSegment.Append(this.CharacterSet.IS1);
			locSegment.Append("ZZZ");									//code agency
            
            CheckAndAppendOptionalOriginAndDestination(locSegment);

            locSegment.Append(this.CharacterSet.IS4);
		
			return locSegment.ToString();
		}

        private void CheckAndAppendOptionalOriginAndDestination(StringBuilder message)
        {
            if ((string.IsNullOrEmpty(m_OriginPort) && !string.IsNullOrEmpty(m_DestinationPort))
                || (!string.IsNullOrEmpty(m_OriginPort) && string.IsNullOrEmpty(m_DestinationPort)))
            {
                throw new InvalidPropertyValueException("CUSCAR LOC segment. If either Origin or " +
                                                       "Destination port is specified, both must be specified");
            }
            
            //If origin port does not exits then exit
            if (string.IsNullOrEmpty(m_OriginPort))
                return;

            //Origin information are allways before the destination information.
            message.Append(CharacterSet.IS3);
            message.Append("84");								//location qualifier
            message.Append(CharacterSet.IS1);
            message.Append(m_OriginPort);
            message.Append(CharacterSet.IS1);
            message.Append("145");			//codelist qualifer
            message.Append(CharacterSet.IS1);
            message.Append("3");			//code agency
            message.Append(CharacterSet.IS3);
            message.Append("85");					//location qualifier
            message.Append(CharacterSet.IS1);
            message.Append(m_DestinationPort);
            message.Append(CharacterSet.IS1);
            message.Append("145");			//codelist qualifer
            message.Append(CharacterSet.IS1);
            message.Append("3");			//code agency
        }
		
		/// <summary>
		/// Parses the contents of a LOC segment string
		/// </summary>
		/// <remarks>EDIFACT segment begins after EDIFACT mnemonic</remarks>
		public override void ParseSegment(string segment) 
		{
            //Check and throw exception for empty string
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException("Empty segment string passed");

            //Split the segment into composite element array for further breakdown
			string[] compositeElements = EdiSplitter.SplitSegmentMinimum(segment, this.CharacterSet, 2);
			
			//textElements element holds "11", <airport code>, "145", "3", <empty>, <shed>
			//               form C519:Location Name and identification.
			string[] textElements = EdiSplitter.SplitElement(compositeElements[1], this.CharacterSet);

            m_ArrivalPort = textElements[1];
            m_ArrivalShed = textElements[5];
            if (compositeElements.Length > 2)
            {
                string[] originElements = EdiSplitter.SplitElement(compositeElements[2], this.CharacterSet);
                m_OriginPort = originElements[1];
                //if destination is present then the origin must also be present
                if (compositeElements.Length > 3)
                {
                    string[] destinationElements = EdiSplitter.SplitElement(compositeElements[3], this.CharacterSet);
                    m_DestinationPort = destinationElements[1];
                }
            }
		}
	}
}
