using System;
using System.Globalization;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.8 NAD - Name and Address Service Segment
	/// </summary>
	/// <remarks>Not used. Optional in BRA, FRC, BC and NC relay messages to BC</remarks>
    [Serializable]	
	public class CuscarNadSegment : AbstractSegmentBase
	{
        private string m_NominatedAgentCode;

        /// <summary>
        /// Cargo Agent Code
        /// </summary>
        [ValidRegex("^[A-Za-z]{3}$")]
        public string NominatedAgentCode
        {
            get { return m_NominatedAgentCode; }
            set { m_NominatedAgentCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        internal CuscarNadSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {	}

        public override string BuildSegment()
		{                
			PropertyValidator.Validate(this);

			return ("NAD" + this.CharacterSet.IS3.ToString() 
							+ "CB" + this.CharacterSet.IS3.ToString()
							+ this.m_NominatedAgentCode + this.CharacterSet.IS4.ToString());
		}

		/// <summary>
		/// Parses the contents of a NAD segment string
		/// </summary>
		/// <remarks>EDIFACT segment begins after EDIFACT mnemonic</remarks>
		public override void ParseSegment(string segment) 
		{
            //Check and throw exception for empty string
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException("Empty segment string passed");

            //Split the segment into composite element array for further breakdown
			string[] compositeElements = EdiSplitter.SplitSegmentMinimum(segment, this.CharacterSet, 3); 
			
			m_NominatedAgentCode = compositeElements[2];
		}
    }
}
