/*
 * Parses one RFF segment that names an added or deleted item. The first component of its composite
 * is a type code, and the second is the item number.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres
{
    [Serializable]
    public class UkcresRffAddOrDeleteItemSegment : AbstractSegmentBase
    {
        #region Fields

        private string m_Number;
        private string m_TypeIdentifier;

        #endregion


        #region Properties

        public string ItemNumber
        {
            get { return m_Number; }
        }

        public string Action
        {
            get 
            { 
                // Only the code AFD reports Item Added; every other code, including null before
                // parsing, reports Item Deleted.
                if (m_TypeIdentifier == "AFD")
                {
                    return "Item Added";               
                }

                return "Item Deleted";                
            }
        }
        
        #endregion


        #region Constructor

        internal UkcresRffAddOrDeleteItemSegment(IEdiCharacterSet characterSet) : base(characterSet)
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

            // The segment is split into exactly a tag and a composite, and the composite into
            // exactly two components; the tag itself is not checked.
            string[] rffSegment = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);
            string[] components = EdiSplitter.SplitElementExact(rffSegment[1], CharacterSet, 2);
            
            m_TypeIdentifier = components[0].Trim();
            m_Number = components[1].Trim();
        }

        #endregion
    }
}
