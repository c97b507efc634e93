using System;
using System.Globalization;
using System.Xml.Serialization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar
{
	/// <summary>
	/// 2.3.1 BGM. Beginning Of Message Service Segment (FRC Type) - Running break bill
	/// </summary>
    [Serializable]
	public class CuscarFrcBgmSegment : CuscarBgmSegment
	{
		private string m_Status1;

        /// <summary>
        /// Status1 contains the status of the FRC change. Can be "1" to indicate 1st Status message from the client, "0" second status message
        /// </summary>
        public string Status1
        {
            get { return m_Status1; }
        }

        internal CuscarFrcBgmSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {       }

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
            string[] compositeElementArray = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 3);

            //Split the first element of the segment
            string[] firstElementArray =
                EdiSplitter.SplitElementMinimum(compositeElementArray[2], CharacterSet, 1);

            AirWaybillNumber = firstElementArray[0];

			ParseCreationDateAndTime(compositeElementArray);

            ParseHouseAndSplitContent(compositeElementArray);
		}

		private void ParseCreationDateAndTime(string[] compositeElements)
		{
            if (compositeElements.Length > 3)
            {
                if (!string.IsNullOrEmpty(compositeElements[3]))
                {
                    string[] dateElements = EdiSplitter.SplitElement(compositeElements[3], CharacterSet);

                    if (dateElements[0] == "97")
                        CreationDateTime = dateElements[1];
                }
            } //Else, message does not contain the creation date and time
		}

        private void ParseHouseAndSplitContent(string[] compositeElements)
        {
            //Child, Mother and Father House bills come in composite element 6 onwards.
            if (compositeElements.Length > 5)
            {
                //Sample: "1:AWB[::|]06920078631*ACD:143R*Z01:101"
                if(!string.IsNullOrEmpty(compositeElements[5]))
                    ParseHouseAndSplit(compositeElements);

                if (compositeElements.Length > 6)
                    ParseStatus1Date(compositeElements);
            }
        }

        private void ParseStatus1Date(string[] compositeElements)
        {
            string[] statusElements = EdiSplitter.SplitElement(compositeElements[6], CharacterSet);

            //Check for attribute identifier for S1. Should be code 50
            if (statusElements[0] != "50")
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C507", "BGM"));           

            m_Status1 = statusElements[1];            
        }

        private void ParseHouseAndSplit(string[] compositeElements)
        {
            string[] houseAndMasterElements = EdiSplitter.SplitElement(compositeElements[5], CharacterSet);
            string qualifier = houseAndMasterElements[0];

            switch (qualifier)
            {
                case "HWB":
                    HouseBillNumber = houseAndMasterElements[1];
                    if (houseAndMasterElements.Length > 2)
                        SplitNumber = houseAndMasterElements[2];
                    break;
                case "ACD":                    
                        SplitNumber = houseAndMasterElements[2];                    
                    break;
            }            
        }
    }
}
