using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.14 RFF Reference Service Segment
	/// </summary>
	/// <remarks>Not used. Optional in responses</remarks>
    [Serializable]
	public class CuscarRffSegment : AbstractSegmentBase
	{
        private Collection<string> m_HarmonisedCommodityCodes;

        /// <summary>
        /// Harmonised Commodity Codes. There are generally one or two Commodity Codes.
        /// </summary>
        public ReadOnlyCollection<string> HarmonisedCommodityCodes
        {
            get { return new ReadOnlyCollection<string>(m_HarmonisedCommodityCodes); }
        }

        internal CuscarRffSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            //There can be two Harmonized Codes
            m_HarmonisedCommodityCodes = new Collection<string>();
        }

        /// <summary>
        /// Adds Harmonised Commodity Code. Only two harmonized commodity codes are allowed. If third one is added the error is returned.
        /// </summary>
        public void AddHarmonisedCommodityCode(string commodityCode)
        {
            //Check limit
            if (m_HarmonisedCommodityCodes.Count == 2)
                throw new InvalidPropertyValueException("Only two Harmonised Commodity Codes are allowed");
            
            //Check size
            RegexLibrary.AssertValid("^[0-9]{4,8}$", commodityCode, 
                                     string.Format(CultureInfo.InvariantCulture, Resources.XCannotAssignedToPropertyY,
                                                   commodityCode, "CuscarRffSegment.AddHarmonisedCommodityCode"));

            m_HarmonisedCommodityCodes.Add(commodityCode);
        }

        public override string BuildSegment()
		{
            StringBuilder message = new StringBuilder();

            //There are either one or two Commodity Codes
            if (m_HarmonisedCommodityCodes.Count > 0)
            {
                message.Append("RFF");						//segment tag
                message.Append(this.CharacterSet.IS3);
                message.Append("HS");
                message.Append(CharacterSet.IS1);
                message.Append(m_HarmonisedCommodityCodes[0]);
                message.Append(this.CharacterSet.IS4);

                if (m_HarmonisedCommodityCodes.Count == 2)
                {
                    message.Append("RFF");						//segment tag
                    message.Append(this.CharacterSet.IS3);
                    message.Append("HS");
                    message.Append(CharacterSet.IS1);
                    message.Append(m_HarmonisedCommodityCodes[1]);
                    message.Append(this.CharacterSet.IS4);
                }
            }            
			return message.ToString();
		}

		/// <summary>
		/// Parses the contents of a RFF segment string
		/// </summary>
		/// <remarks>EDIFACT segment begins after EDIFACT mnemonic</remarks>
		public override void ParseSegment(string segment) 
		{
            //Check and throw exception for empty string
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException("Empty segment string passed");

            //Split the segment into composite element array for further breakdown
			//minimum count argument comes in as 1, IS1 to split RFF element into "HS" and <commodity code no>
            string[] compositeElements = EdiSplitter.SplitMessageMinimum(segment, this.CharacterSet, 1);

            if (compositeElements.Length > 3 || (compositeElements.Length > 2 && !string.IsNullOrEmpty(compositeElements[2])))
                throw new EdiMessageException("Only two Harmonised Commodity Codes are allowed");

            foreach (string element in compositeElements)
            {
                //There may be just one Harmonized Commodity Code or two
                if (element.Length > 0)
                {
                    //Split at IS1
                    string[] textElements = EdiSplitter.SplitElement(
                        EdiSplitter.SplitSegmentMinimum(element + CharacterSet.IS4, CharacterSet, 2)[1], CharacterSet);
                    //First element should be "HS" for second index
                    if (textElements[0] != "HS")
                        throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment,
                                                                    "1153", "RFF"));

                    m_HarmonisedCommodityCodes.Add(textElements[1]);
                }
            }
            
		}
	}
}
