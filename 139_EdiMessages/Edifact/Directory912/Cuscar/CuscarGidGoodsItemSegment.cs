using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.2 GID Goods Item Segment
	/// </summary>
	/// <remarks>Not used.
	/// Should always be present in responses to EDI-CUSCO (FRC, BC and NC messages)
	/// Always present in responses to request for Break Bill</remarks>
    [Serializable]
	public class CuscarGidGoodsItemSegment : AbstractSegmentBase
	{
        private string m_GoodsItemNumber = "0";

        /// <summary>
        /// The Goods Item Number of the shipment
        /// </summary>
        [ValidRegex("^0$|^[0-9]{2}$")]
		public string GoodsItemNumber
        {
			get {return m_GoodsItemNumber;}
			set {m_GoodsItemNumber = value;}
		}

        internal CuscarGidGoodsItemSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {	}

		public override string BuildSegment()
		{
			PropertyValidator.Validate(this);

			return "GID" + this.CharacterSet.IS3 + this.m_GoodsItemNumber + this.CharacterSet.IS4;
		}
        
		/// <summary>
		/// Parses the contents of a GID segment string
		/// </summary>
		/// <remarks>EDIFACT segment begins after EDIFACT mnemonic</remarks>
		public override void ParseSegment(string segment) 
		{
            //Check and throw exception for empty string
            if (string.IsNullOrEmpty(segment))                
                throw new EdiMessageException("Empty segment string passed");

			//composite element array is composed of the contents of the segment split
			//along '+'char boundaries.
            string[] compositeElements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);

			this.m_GoodsItemNumber = compositeElements[1];
		}
	}
}
