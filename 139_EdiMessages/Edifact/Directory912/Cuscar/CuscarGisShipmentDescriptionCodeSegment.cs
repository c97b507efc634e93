using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;


namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
    /// <summary>
    /// 2.3.7 GIS Shipment Description Code Service Segment
    /// </summary>
    /// <remarks>Not used. Optional in responses to requests from EDI-CUSCO.</remarks>
    [Serializable]    
    public class CuscarGisShipmentDescriptionCodeSegment : AbstractSegmentBase
    {
        private string m_ShipmentDescriptionCode;
        
        /// <summary>
		/// Description code of shipment. 
		/// Examples:
		///		T- Transhipment
        ///     M- Manifest
        ///     C- Consol Shipment
        ///     P- Part Consigment
        ///     E- Direct
		/// </summary>
        [ValidRegex("^T$|^M$|^E$|^C$|^P$", true)]
        public string ShipmentDescriptionCode
        {
            get { return m_ShipmentDescriptionCode; }
            set { m_ShipmentDescriptionCode = value; }
        }

        internal CuscarGisShipmentDescriptionCodeSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {	}

        public override string BuildSegment()
		{
			PropertyValidator.Validate(this);

			if (string.IsNullOrEmpty(this.m_ShipmentDescriptionCode))
				return string.Empty;

			return "GIS" + this.CharacterSet.IS3.ToString()									
							+ this.m_ShipmentDescriptionCode					
							+ this.CharacterSet.IS1.ToString()
							+ "121"	//control agency
							+ this.CharacterSet.IS4.ToString();			
		}
        
		/// <summary>
		/// Parses the contents of a GIS segment string
		/// </summary>
		/// <remarks>EDIFACT segment begins after EDIFACT mnemonic</remarks>
		public override void ParseSegment(string segment) 
		{
            //Check and throw exception for empty string
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException("Empty segment string passed");

            //Split the segment into composite element array for further breakdown
			string[] compositeElements = EdiSplitter.SplitSegmentMinimum(segment, this.CharacterSet, 2);

            string[] textElement = EdiSplitter.SplitElement(compositeElements[1], this.CharacterSet);
			this.m_ShipmentDescriptionCode = textElement[0];
		}
    }
}
