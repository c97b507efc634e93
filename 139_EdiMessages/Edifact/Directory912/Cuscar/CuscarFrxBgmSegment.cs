using System;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.1 BGM. Beginning Of Message Service Segment (FRX Type)
	/// </summary>
	/// <remarks>Always used</remarks>
    [Serializable]
	public class CuscarFrxBgmSegment : AbstractSegmentBase
	{
		private string m_AirWaybillNumber;
		private string m_HouseBillNumber;

        /// <summary>
        /// Air Waybill Number of the Shipment
        /// </summary>
        [ValidRegex("^([A-Za-z]{3}|[0-9]{3})([0-9]{8})$")]
        public string AirWaybillNumber
		{
			get {return m_AirWaybillNumber;}
			set {m_AirWaybillNumber = value;}
		}

        /// <summary>
        /// House Waybill Number of the Shipment
        /// </summary>
        [ValidRegex("^[A-Za-z0-9]{8}$", true)]
        public string HouseBillNumber
		{
			get {return m_HouseBillNumber;}
			set {m_HouseBillNumber = value;}
		}

        internal CuscarFrxBgmSegment(IEdiCharacterSet characterSet) : base( characterSet )
		{	}
		
		public override string BuildSegment()
		{
			PropertyValidator.Validate(this);
			
			StringBuilder frxSegment = new StringBuilder();
			frxSegment.Append("BGM");								//segment tag
			frxSegment.Append(this.CharacterSet.IS3);
			frxSegment.Append(string.Empty);						//empty element
			frxSegment.Append(this.CharacterSet.IS1);				
			frxSegment.Append(string.Empty);						//empty element
			frxSegment.Append(this.CharacterSet.IS1);				
			frxSegment.Append(string.Empty);						//empty element
			frxSegment.Append(this.CharacterSet.IS1);
			frxSegment.Append("FRX");								//qualifier
			frxSegment.Append(this.CharacterSet.IS3);
			frxSegment.Append(this.m_AirWaybillNumber);

		    AddOptionalHouseBill(frxSegment);
            
			frxSegment.Append(this.CharacterSet.IS4);			
			
			return frxSegment.ToString();
		}

		private void AddOptionalHouseBill(StringBuilder segment)
		{
			if (!string.IsNullOrEmpty(this.m_HouseBillNumber))
			{
                segment.Append(this.CharacterSet.IS3);
                segment.Append(string.Empty);						//empty element
                segment.Append(this.CharacterSet.IS3);
                segment.Append(string.Empty);						//empty element
                segment.Append(this.CharacterSet.IS3);
                segment.Append("HWB");								//qualifier
                segment.Append(this.CharacterSet.IS1);
				segment.Append(this.m_HouseBillNumber);
			}
		}

		/// <summary>
		/// Parses the contents of a BGM segment string
		/// </summary>
		/// <remarks>EDIFACT segment begins after EDIFACT mnemonic</remarks>
		public override void ParseSegment(string segment) 
		{
            //Check and throw exception for empty string
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException("Empty segment string passed");

            //Split the segment into composite element array for further breakdown
			string[] compositeElementArray = EdiSplitter.SplitSegmentMinimum(segment, this.CharacterSet, 3);

			this.m_AirWaybillNumber = compositeElementArray[2];

            if (compositeElementArray.Length == 6)
            {
                //Split the Housill Number
                string[] housebillElement = 
					EdiSplitter.SplitElement(compositeElementArray[5], this.CharacterSet);
                this.m_HouseBillNumber = housebillElement[1];
            }
		}
	}
}
