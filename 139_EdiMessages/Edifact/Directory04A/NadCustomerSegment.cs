/*
 * Parses an inbound NAD segment, taking the trader identifier from the third element and the name
 * from the fifth when they exist. The party qualifier in the second element is not checked, and
 * only a wrong tag throws.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A
{
    [Serializable]
    public class NadCustomerSegment : AbstractSegmentBase
    {
        private string m_TraderIdentifier;
        private string m_Name;

        public string TraderIdentifier
        {
            get { return m_TraderIdentifier; }
        }

        public string Name
        {
            get { return m_Name; }
        }


        #region Constructor

        internal NadCustomerSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #endregion


        #region Public Methods

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // A plain split with no count, so short segments are accepted and any field they lack
            // stays null.
            string[] nadElements = EdiSplitter.SplitSegment(segment, CharacterSet);

            if (nadElements[0].Trim() == "NAD")
            {
                // Elements are read whole and not split into components, so a composite keeps its
                // internal separators.
                if (nadElements.Length > 2)
                {
                    m_TraderIdentifier = nadElements[2].Trim();

                    // The name needs at least five elements: five give TraderIdentifier from index
                    // 2 and Name from index 4, while three give only TraderIdentifier.
                    if (nadElements.Length > 4)
                    {
                        m_Name = nadElements[4].Trim();
                    }
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }  
        }   

        #endregion
    }
}
