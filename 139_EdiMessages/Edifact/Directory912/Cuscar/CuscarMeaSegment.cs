using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.8 MEA Measurements Service Segment
	/// </summary>
	/// <remarks>Not used. Optional in BRA, FRC, BC and NC relay messages to BC</remarks>
    [Serializable]
	public class CuscarMeaSegment : AbstractSegmentBase
	{
		private string m_Weight;
        private string m_WeightCode;        //KGM or LBS

        /// <summary>
        /// Weight of the shipment
        /// Should be same as in AWB
        /// </summary>
        public string Weight
        {
            get { return m_Weight; }
            set { m_Weight = value; }
        }

        /// <summary>
        /// Weight Code of the shipment. Can be "KGM" for Kilograms and "LBS" for Pounds
        /// </summary>
        [ValidRegex("^KGM$|^LBS$", true)]
        public string WeightCode
        {
            get { return m_WeightCode; }
            set { m_WeightCode = value == null ? null : value.ToUpper(CultureInfo.InvariantCulture); }
        }

        internal CuscarMeaSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {	}

        public override string BuildSegment()
		{                
			PropertyValidator.Validate(this);
			
			if (string.IsNullOrEmpty(this.m_Weight))
				return string.Empty;

			StringBuilder meaSegment = new StringBuilder("MEA");
			meaSegment.Append(this.CharacterSet.IS3);
			meaSegment.Append("WT");
			meaSegment.Append(this.CharacterSet.IS3);
			meaSegment.Append(string.Empty);							//empty element
			meaSegment.Append(this.CharacterSet.IS3);
			meaSegment.Append(this.m_WeightCode);
			meaSegment.Append(this.CharacterSet.IS1);
            meaSegment.Append((m_Weight.Length > 7 && Weight.Contains(".")) ? m_Weight.Remove(Math.Max(m_Weight.IndexOf('.'), 7)).TrimEnd('.') : m_Weight);
			meaSegment.Append(this.CharacterSet.IS4);
			
			return meaSegment.ToString();
		}
        
		/// <summary>
		/// Parses the contents of a MEA segment string
		/// </summary>
		/// <remarks>EDIFACT segment begins after EDIFACT mnemonic</remarks>
		public override void ParseSegment(string segment) 
		{
            //Check and throw exception for empty string
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException("Empty segment string passed");

            //Split the segment into composite element array for further breakdown
			string[] compositeElements = EdiSplitter.SplitSegmentMinimum(segment, this.CharacterSet, 4);

            string[] measurementText = EdiSplitter.SplitElement(compositeElements[3], this.CharacterSet);

            this.m_WeightCode = measurementText[0];
			this.m_Weight = measurementText[1];
		}
	}
}
