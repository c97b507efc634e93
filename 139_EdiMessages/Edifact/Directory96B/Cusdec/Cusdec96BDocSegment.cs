using System;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    /// <summary>
    /// DOC Document Segment Edifact 96B Class
    /// </summary>
    [Serializable]
    public class Cusdec96BDocSegment : AbstractSegmentBase
    {
        private string m_Qualifier;
        private string m_DocumentType;
        private string m_DocumentReference;
        private string m_ComplimentOfInformation;
        private string m_ComplimentOfInformationLanguage;
        private string m_DocumentReferenceLanguage;
        private string m_DocumentIdentifier;
        

        #region Properties
        /// <summary>
        /// Unique description of the segment. 3 digit code indicating the document role.
        /// Mandatory for exits.
        /// </summary>
        [ValidRegex(@"^[0-9]{3}$")]
        public string Qualifier
        {
            get { return m_Qualifier; }
            set { m_Qualifier = value; }
        }

        /// <summary>
        /// Up to 5 char code indicating the kind of document.
        /// Mandatory for entry and exit
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{1,5}$")]
        public string DocumentType
        {
            get { return m_DocumentType; }
            set { m_DocumentType = value; }
        }

        /// <summary>
        /// Unique reference number within the customs document type. 
        /// Maximum of 35 characters. 
        /// OriginalReferenceNumber should be based upon the value in this.
        /// </summary>
        public string DocumentReference
        {
            get { return CharacterSet.UnescapeString(m_DocumentReference); }
            set { m_DocumentReference = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Maximum 26 chars, Only needed for previous documents to give descriptions to e.g. T1 (Occurs multiple)
        /// </summary>
        [ValidStringLength(1, 26, true)]
        public string ComplimentOfInformation
        {
            get { return CharacterSet.UnescapeString(m_ComplimentOfInformation); }
            set { m_ComplimentOfInformation = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Language of the description of document only for previous documents (Occurs multiple)
        /// </summary>
        [ValidRegex(@"^[a-zA-Z]{2}$", true)]
        public string ComplimentOfInformationLanguage
        {
            get { return m_ComplimentOfInformationLanguage; }
            set { m_ComplimentOfInformationLanguage = value; }
        }

        /// <summary>
        /// The Language of the document type (Occurs multiple)
        /// </summary>
        [ValidRegex(@"^[a-zA-Z]{2}$", true)]
        public string DocumentReferenceLanguage
        {
            get { return m_DocumentReferenceLanguage; }
            set { m_DocumentReferenceLanguage = value; }
        }

        /// <summary>
        /// Optional
        /// </summary>
        [ValidRegex(@"^[a-zA-Z]$", true)]
        public string DocumentIdentifier
        {
            get { return m_DocumentIdentifier; }
            set { m_DocumentIdentifier = value; }
        }
        #endregion

        internal Cusdec96BDocSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        #region Overrides of AbstractSegmentBase

        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            var seg=new StringBuilder("DOC" + CharacterSet.IS3);

            //1001
            seg.Append(m_Qualifier);

            //following the document type, references etc
            seg.Append(CharacterSet.IS1);
            seg.Append(CharacterSet.IS1);
            seg.Append(CharacterSet.IS1+m_DocumentType);

            seg.Append(CharacterSet.IS3 + m_DocumentReference);
            seg.Append(CharacterSet.IS1 + m_DocumentReferenceLanguage);

            seg.Append(CharacterSet.IS1 + m_ComplimentOfInformation);
            seg.Append(CharacterSet.IS1 + m_ComplimentOfInformationLanguage);

            //remove trailing delimiters
            Utilities.RemoveTrailingDelimitersFromString(seg, CharacterSet.IS1);

            if (!string.IsNullOrEmpty(m_DocumentIdentifier))
            {
                seg.Append(CharacterSet.IS3 + m_DocumentIdentifier);
            }

            seg.Append(CharacterSet.IS4);
            return seg.ToString();
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            var sg = EdiSplitter.SplitSegment(segment, CharacterSet);

            if (sg.Length < 2)
            {
                return;
            }

            var elements = EdiSplitter.SplitElement(sg[1], CharacterSet);
            m_Qualifier = elements[0];

            if (elements.Length >= 4)
            {
                m_DocumentType = elements[3];
            }

            if (sg.Length < 3)
            {
                return;
            }

            //reference
            var reference = EdiSplitter.SplitElement(sg[2], CharacterSet);
            m_DocumentReference = reference[0];

            if (reference.Length >= 2)
            {
                m_DocumentReferenceLanguage = reference[1];
            }

            if (reference.Length >= 3)
            {
                m_ComplimentOfInformation = reference[2];
            }

            if (reference.Length >= 4)
            {
                m_ComplimentOfInformationLanguage = reference[3];
            }

            if (sg.Length == 4)
            {
                m_DocumentIdentifier = sg[3];
            }
        }

        #endregion
    }
}
