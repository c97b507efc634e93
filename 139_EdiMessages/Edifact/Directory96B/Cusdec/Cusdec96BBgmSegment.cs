/*
 * Holds the BGM segment of a 96B customs declaration: a declaration type and a document reference
 * number, each limited by validation attributes. BuildSegment needs at least one of the two
 * values. It writes the type as the fourth component of the second element, after three empty
 * components, and the reference as the third element. ParseSegment reads the same layout back and
 * fills only the values present.
 */
using System;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    [Serializable]
    public class Cusdec96BBgmSegment : AbstractSegmentBase
    {

        private string m_TypeOfDeclaration;
        /// <summary>
        /// Type of declaration. Contains the type of customs declaration, at least as far as the common elements are concerned.
        /// </summary>
        [ValidRegex(@"^[A-Z0-9\-]*$", true)]
        [ValidStringLength(1, 9, true)]
        public string TypeOfDeclaration
        {
            get { return m_TypeOfDeclaration; }
            set { m_TypeOfDeclaration = value; }
        }


        private string m_DocumentReferenceNumber;
        /// <summary>
        /// Document Reference Number.
        /// </summary>
        [ValidRegex(@"^[a-zA-Z0-9]*$", true)]
        [ValidStringLength(1, 21, true)]
        public string DocumentReferenceNumber
        {
            get { return m_DocumentReferenceNumber; }
            set { m_DocumentReferenceNumber = value; }
        }

        internal Cusdec96BBgmSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {

        }

        public override string BuildSegment()
        {
            // Only both values missing is rejected. Either value alone is enough to build a
            // segment.
            if (string.IsNullOrEmpty(m_DocumentReferenceNumber) && string.IsNullOrEmpty(m_TypeOfDeclaration))
            {
                throw new InvalidPropertyValueException(Properties.Resources.MissingOrInvalidSegmentData);
            }

            PropertyValidator.Validate(this);

            // The element separator after the tag is always written. With only a reference, for
            // example ABC1, the output is BGM, two element separators, ABC1, then the terminator,
            // leaving the type element empty.
            StringBuilder result = new StringBuilder("BGM" + CharacterSet.IS3);
            if (!string.IsNullOrEmpty(m_TypeOfDeclaration))
            {
                result.Append(CharacterSet.IS1); //empty element 1000 Document/message name, coded
                result.Append(CharacterSet.IS1); //empty element 1131 Code list qualifier
                result.Append(CharacterSet.IS1); //empty element 3055 Code list responsible agency, coded
                result.Append(m_TypeOfDeclaration );
            }

            if (!string.IsNullOrEmpty(m_DocumentReferenceNumber))
            {
                result.Append(CharacterSet.IS3 + m_DocumentReferenceNumber);
            }
            result.Append(CharacterSet.IS4); // segment delimiter

            return result.ToString();
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment)) throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            string[] segments = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);

            if (!string.IsNullOrEmpty(segments[1]))
            {
                // Exactly four components are required, and the type is the last of them;
                // components empty, empty, empty, X1 give X1.
                string[] typeElements = EdiSplitter.SplitElementExact(segments[1], CharacterSet, 4);

                m_TypeOfDeclaration = typeElements[3];
            }

            // The reference is optional when parsing. An empty type element or a missing third
            // element leaves the field holding its earlier value.
            if (segments.Length > 2)
            {
                m_DocumentReferenceNumber = segments[2];
            }
        }
    }
}
