using System;
using System.Collections.ObjectModel;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral
{
    [Serializable]
    public class GenralFtxSegment : AbstractSegmentBase
    {
        private Collection<string> m_FreeText;

        /// <summary>
        /// Gets a collection of the free text fields that make up the FTX segment.
        /// </summary>
        /// <value></value>
        public Collection<string> FreeText
        {
            get
            {
                return m_FreeText;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenralFtxSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal GenralFtxSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_FreeText = new Collection<string>();
        }

        /// <summary>
        /// Builds the segment.
        /// </summary>
        /// <returns>The EDI segment string.</returns>
        public override string BuildSegment()
        {
            if (m_FreeText.Count > 5)
            {
                throw new EdiMessageException("The maximum number of FTX elements has been exceeded");
            }
            StringBuilder segment = new StringBuilder();

            // Prepend the mandatory elements
            segment.Append("FTX");
            segment.Append(CharacterSet.IS3);
            segment.Append("AAA");
            segment.Append(CharacterSet.IS3);
            segment.Append(String.Empty);
            segment.Append(CharacterSet.IS3);
            segment.Append(String.Empty);
            segment.Append(CharacterSet.IS3);
            foreach (string element in m_FreeText)
            {
                segment.Append(element);
                segment.Append(CharacterSet.IS1);
            }

            // Remove last IS1
            segment.Remove(segment.Length - 1, 1);
            segment.Append(CharacterSet.IS4);
            return segment.ToString();
        }

        /// <summary>
        /// Parses the supplied segment string into it's relevant properties.
        /// </summary>
        /// <param name="segment">The segment string.</param>
        public override void ParseSegment(string segment)
        {
            if (String.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] segmentElements = EdiSplitter.SplitSegment(segment, CharacterSet);
            if (IsValidSegment(segmentElements))
            {
                string[] freeText = EdiSplitter.SplitElement(segmentElements[4], CharacterSet);
                foreach (string text in freeText)
                {
                    m_FreeText.Add(text);
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        /// <summary>
        /// Returns wether the supplied string array are the mandatory elements of
        /// this segment, an error if they are not.
        /// </summary>
        /// <param name="elements">The Elements list to be checked.</param>
        /// <returns>True if the elements contain valid data, throws an exception otherwise.</returns>
        private static bool IsValidSegment(string[] elements)
        {
            return (elements[0] == "FTX") &&
                (elements[1] == "AAA") &&
                (String.IsNullOrEmpty(elements[2])) &&
                (String.IsNullOrEmpty(elements[3]));
        }
    }
}
