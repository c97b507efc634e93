/*
 * Reads a BGM segment into a document number and a message function code. ParseSegment splits the
 * segment without a fixed element count and passes the same element array to two independent
 * helpers. Each helper takes the first component of its own element and leaves its field null when
 * that element is missing.
 */
using System;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres
{
    [Serializable]
    public class Cusres96BBgmSegment : AbstractSegmentBase
    {
        #region Properties

        private string m_DocumentNumber;

        private string m_MessageFunctionCode;

        public string DocumentNumber
        {
            get { return m_DocumentNumber; }
            set { m_DocumentNumber = value; }
        }

        public string MessageFunctionCode
        {
            get { return m_MessageFunctionCode; }
            set { m_MessageFunctionCode = value; }
        }

        #endregion

        #region Constructor

        internal Cusres96BBgmSegment(IEdiCharacterSet characterSet) :base(characterSet) { }

        #endregion

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            var elements = EdiSplitter.SplitSegment(segment, CharacterSet);

            ParseDocumentNumber(elements);
            ParseMessageFunctionCode(elements);
        }

        private void ParseMessageFunctionCode(String[] elements)
        {
            // Element 3 is optional. For example, the elements tag, x, DOC1, 9 give code 9, while
            // a three-element segment leaves the code null.
            if (elements.Length > 3)
            {
                var components = EdiSplitter.SplitElement(elements[3], CharacterSet);
                if (components.Length > 0)
                {
                    m_MessageFunctionCode = components[0];
                }
            }
        }

        private void ParseDocumentNumber(String[] elements)
        {
            // Element 1 is skipped, and an empty element 2 is treated the same as a missing one.
            if (elements.Length > 2 && !string.IsNullOrEmpty(elements[2]))
            {
                var components = EdiSplitter.SplitElement(elements[2], CharacterSet);
                if (components.Length > 0)
                {
                    m_DocumentNumber = components[0];
                }
            }
        }
    }
}
