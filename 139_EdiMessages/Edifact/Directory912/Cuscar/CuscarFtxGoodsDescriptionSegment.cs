using System;
using System.Globalization;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.3 FTX Free Text Service Segment (for goods description)
	/// </summary>
	/// <remarks>Optional</remarks>
    [Serializable]
	public class CuscarFtxGoodsDescriptionSegment : AbstractSegmentBase
	{
		private string m_GoodsDescription;

        /// <summary>
        /// Descripton of the good in the shipment
        /// </summary>
        [ValidRegex("^[0-9A-Za-z.\\- ]*$", true)]
	    [ValidStringLength(1, 15, true)]
		public string GoodsDescription
        {
			get {return m_GoodsDescription;}
			set {m_GoodsDescription = value;}
		}

        internal CuscarFtxGoodsDescriptionSegment(IEdiCharacterSet characterSet)
            : base( characterSet )
        {	}

        public override string BuildSegment()
		{
			PropertyValidator.Validate(this);

			if (string.IsNullOrEmpty(this.m_GoodsDescription) || string.IsNullOrEmpty(this.m_GoodsDescription.Trim()))
				return string.Empty;

			string ftxSegment = "FTX" + this.CharacterSet.IS3.ToString()
										+ "AAA" + this.CharacterSet.IS3.ToString()
										+ string.Empty + this.CharacterSet.IS3.ToString()		//empty element
										+ string.Empty + this.CharacterSet.IS3.ToString()		//empty element
										+ this.m_GoodsDescription.ToUpper(CultureInfo.InvariantCulture)
										+ this.CharacterSet.IS4.ToString();			
			return ftxSegment;    
		}

		/// <summary>
		/// Parses the contents of a FTX segment string
		/// </summary>
		/// <remarks>EDIFACT segment begins after EDIFACT mnemonic</remarks>
		public override void ParseSegment(string segment) 
		{
            //Check and throw exception for empty string
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException();

			//composite element array is composed of the contents of the segment split along '+'char boundaries.
			string[] compositeElements = EdiSplitter.SplitSegmentMinimum(segment, this.CharacterSet, 2);

			this.m_GoodsDescription = compositeElements[4];
		}
    }
}
