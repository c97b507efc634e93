using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.4 LOC Location Service Segment (FRX Type)
	/// </summary>
	/// <remarks>Always used</remarks>
    [Serializable]
	public class CuscarFrxLocSegment : AbstractSegmentBase
    {
        private string m_ArrivalPort;
        private string m_ArrivalShed;

        /// <summary>
        /// Destination location of air waybill/house waybill.
        /// Taken from AirWaybill/house waybil
        /// </summary>
        [ValidRegex("^[A-Za-z]{3}$")]
        public string ArrivalPort
        {
            get { return m_ArrivalPort; }
            set { m_ArrivalPort = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Destination shed of air waybill/house waybill. 
        /// THe Shed used by the client
        /// </summary>
        [ValidRegex("^[A-Za-z0-9]{3}$")]
        public string ArrivalShed
        {
            get { return m_ArrivalShed; }
            set { m_ArrivalShed = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        internal CuscarFrxLocSegment(IEdiCharacterSet characterSet) : base( characterSet )
       	{	}

		public override string BuildSegment()
		{
			PropertyValidator.Validate(this);

			StringBuilder segment = new StringBuilder("LOC");
			segment.Append(this.CharacterSet.IS3);
			segment.Append("11");									//location qualifier
			segment.Append(this.CharacterSet.IS1);
			segment.Append(this.m_ArrivalPort);
			segment.Append(this.CharacterSet.IS1);
			segment.Append("145");									//codelist qualifer
			segment.Append(this.CharacterSet.IS1);
			segment.Append("3");									//code agency
			segment.Append(this.CharacterSet.IS1);
			segment.Append(string.Empty);							//empty element
			segment.Append(this.CharacterSet.IS1);
			segment.Append(this.m_ArrivalShed);
			segment.Append(this.CharacterSet.IS1);
			segment.Append("129");									//code list qualifier
			segment.Append(this.CharacterSet.IS1);
			segment.Append("ZZZ");									//code agency
			segment.Append(this.CharacterSet.IS4);								
			
			return segment.ToString();
		}

		/// <summary>
		/// Parses the contents of a LOC segment string
		/// </summary>
		/// <remarks>EDIFACT segment begins after EDIFACT mnemonic</remarks>
		public override void ParseSegment(string segment) 
		{
            //Check and throw exception for empty string
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException();
			
			string[] compositeElements = EdiSplitter.SplitSegmentMinimum(segment, this.CharacterSet, 2);
			
			//textElements element holds "11", <airport code>, "145"
			//               form component element index number 1 to the end.
			string[] textElements = EdiSplitter.SplitElement(compositeElements[1], this.CharacterSet);

			m_ArrivalPort = textElements[1];
            m_ArrivalShed = textElements[5];
		}
	}
}
