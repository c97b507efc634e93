using System;
using System.Globalization;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.8 QTY Quantity Service Segment
	/// </summary>
	/// <remarks>Not used. Optional in BRA, FRC, BC and NC relay messages to BC</remarks>
    [Serializable]
	public class CuscarQtyQuantitySegment : AbstractSegmentBase
	{
        private string m_NumberOfPieces;
        private string m_qualifier; //"48" or "139"

        /// <summary>
        /// Number of pieces in the shipment
        /// Should bbe same as in AWB
        /// </summary>
        [ValidRegex("^[0-9]{1,4}$", true)]
        public string NumberOfPieces
        {
            get { return m_NumberOfPieces; }
            set { m_NumberOfPieces = value; }
        }

        internal CuscarQtyQuantitySegment(IEdiCharacterSet characterSet, string qualifier) : base( characterSet )
        {
            m_qualifier = qualifier;
        }

        public override string BuildSegment()
		{ 
			PropertyValidator.Validate(this);
			
			//Check and return empty string
			if (string.IsNullOrEmpty(this.m_NumberOfPieces) || 
					Convert.ToInt32(m_NumberOfPieces, CultureInfo.InvariantCulture) == 0)
            {
                //FRR needs QH1 with 0
                if (m_qualifier != "48")
                    return string.Empty;
            }

            if (string.IsNullOrEmpty(m_NumberOfPieces))
                m_NumberOfPieces = "0";

			return ("QTY" + this.CharacterSet.IS3.ToString() 
							+ m_qualifier + this.CharacterSet.IS1.ToString()
							+ m_NumberOfPieces + this.CharacterSet.IS4.ToString());
		}

		/// <summary>
		/// Parses the contents of a QTY segment string
		/// </summary>
		/// <remarks>EDIFACT segment begins after EDIFACT mnemonic</remarks>
		public override void ParseSegment(string segment) 
		{
            //Check and throw exception for empty string
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException("Empty segment string passed");

            //Split the segment into composite element array for further breakdown
			string[] compositeElements = EdiSplitter.SplitSegmentMinimum(segment, this.CharacterSet, 2); 
						
			string[] numPiecesText = EdiSplitter.SplitElement(compositeElements[1], this.CharacterSet);
            if (numPiecesText[0] != m_qualifier)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment,
                                              "C186", "QTY"));

			this.m_NumberOfPieces = numPiecesText[1];
		}
    }
}
