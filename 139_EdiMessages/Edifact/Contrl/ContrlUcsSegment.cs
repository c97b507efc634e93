using System;
using System.Collections.ObjectModel;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Contrl
{
    /// <summary>
    /// EDIFACT Segment Errors Indication (UCS) segment class
    /// This class builds and parses the segment errors indication segment.
    /// </summary>
    [Serializable]
    public class ContrlUcsSegment : AbstractSegmentBase
    {
        #region Member Variables
        private readonly Collection<ContrlUcdSegment> m_Data;
        private string m_Number;
        private string m_ErrorCode;
        #endregion

        #region Properties
        /// <summary>
        /// Identifies the position of the segment within the message that is the subject of the response 
        /// (i.e. the nth segment within the orignal message, where n is a numeric value). 
        /// </summary>
        public string Number
        {
            get { return m_Number; }
        }
        /// <summary>
        /// Code male to indicate the type of error found on the data element.
        /// </summary>
        public string ErrorCode
        {
            get { return m_ErrorCode; }
        }
        /// <summary>
        /// Collection of UCD Segments indicating more information relating to any errors that occured on
        /// individual data elements/components in the segment at the position specified by the Number 
        /// value in this message.
        /// </summary>
        public ReadOnlyCollection<ContrlUcdSegment> Data
        {
            get { return new ReadOnlyCollection<ContrlUcdSegment>(m_Data); }
        }
        #endregion

        /// <summary>
        /// Internal class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        internal ContrlUcsSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_Data = new Collection<ContrlUcdSegment>();

        }

        /// <summary>
        /// Implementation of abstract ParseSegment method which parses the EDI header segment into individual element values 
        /// </summary>
        /// <param name="segment">EDI UCS segment</param>
        public override void ParseSegment(string segment)
        {
            if ((segment == null) || (segment.Length == 0))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] dataElements = EdiSplitter.SplitMessage(segment, CharacterSet);
            if (dataElements[0].StartsWith("UCS" + CharacterSet.IS3, StringComparison.CurrentCulture))
            {
                int udcSegmentsCount = 0;        
                foreach (string dataElement in dataElements)
                {
                    if (dataElement.StartsWith("UCS", StringComparison.CurrentCulture))
                    {
                        ParseUcsSegment(dataElement);
                    }
                    else if (dataElement.StartsWith("UCD", StringComparison.CurrentCulture))
                    {
                        udcSegmentsCount++;
                        if (udcSegmentsCount <= 99)
                        {
                            ParseUcdSegment(dataElement);
                        }
                        else
                        {
                            throw new EdiMessageException(String.Format(
                               CultureInfo.InvariantCulture,Resources.MaximumNumberOfSegmentsExceededForX, "CONTRL"));
                        }
                    }
                    else
                    {
                        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                    }
                }                
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
      
        private void ParseUcdSegment(string segment)
        {
            // Parse UCD Segments
            ContrlUcdSegment ucdSegment = new ContrlUcdSegment(CharacterSet);
            ucdSegment.ParseSegment(segment);
            m_Data.Add(ucdSegment);
        }

        private void ParseUcsSegment(string segment)
        {
            // Parse UCS Segment
            string[] mainElements = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);
            m_Number = mainElements[1].Trim();
            if (mainElements.Length > 2)
            {
                m_ErrorCode = mainElements[2].Trim();
            }
        }
    }
}
