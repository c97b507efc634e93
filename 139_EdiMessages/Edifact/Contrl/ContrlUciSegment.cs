using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Contrl
{
    /// <summary>
    /// EDIFACT Interchange Response (UCI) segment class
    /// This class builds and parses the interchange response segment.
    /// </summary>
    [Serializable]
    public class ContrlUciSegment : AbstractSegmentBase
    {
        #region Member Variables
        private string m_Role;
        #endregion

        #region Properties

        ///<summary>Indicator value on whether sender of the CONTRL message is a Chief system or not.
        /// Value of '327' in the first element.
        ///</summary>
        public string Role
        {
            get
            {
                return m_Role;
            }
        }
        #endregion

        /// <summary>
        /// Internal class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        internal ContrlUciSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Implementation of abstract ParseSegment method which parses the EDI header segment into individual element values 
        /// </summary>
        /// <param name="segment">EDI UCI segment</param>
        public override void ParseSegment(string segment)
        {
            if ((segment == null) || (segment.Length == 0))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] dataElements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 5);
            if (ValidSegmentElementData(dataElements))
            {
                m_Role = dataElements[2].Trim();
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
        
        private static bool ValidSegmentElementData(string[] elements)
        {
            return elements[0].Trim() == "UCI" 
                   && elements[1].Trim() == "DTICHIEFEDI" 
                   && elements[3].Trim() == "CHIEF" 
                   && elements[4].Trim() == "4";
        }
    }
}
