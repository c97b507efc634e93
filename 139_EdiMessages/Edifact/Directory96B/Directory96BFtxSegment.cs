using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    /// <summary>
    /// FTX segment of the Directory96B message.
    /// </summary>
    [Serializable]
    public class Directory96BFtxSegment : AbstractSegmentBase
    {
        private string m_SubjectQualifier;
        private Collection<string> m_FreeTextLines;
        private string m_TextIdentification;
        private string m_Language;
        private string m_TextFunction;
        
        internal Directory96BFtxSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
            m_FreeTextLines = new Collection<string>();
        }
        
        /// <summary>
        /// Gets or sets the free text subject qualifier.
        /// </summary>
        [ValidRegex("^[A-Za-z]{3}$")]
        public string SubjectQualifier
        {
            get { return m_SubjectQualifier; }
            set { m_SubjectQualifier = value; }
        }

       /// <summary>
        /// Gets the free text lines associated with the segment.
        /// </summary>
        public ReadOnlyCollection<string> FreeTextLines
        {
            get { return new ReadOnlyCollection<string>(m_FreeTextLines); }
        }


        /// <summary>
        /// Gets or sets the free text reference.
        /// </summary>
        [ValidRegex("^[a-zA-Z0-9]*$", true)]
        [ValidStringLength(1, 17, true)]
        public string TextIdentification
        {
            get { return m_TextIdentification; }
            set { m_TextIdentification = value; }
        }

        /// <summary>
        /// Gets or sets the language for the free text.
        /// </summary>
        [ValidRegex("^[a-zA-Z]{2}$", true)]
        public string Language
        {
            get { return m_Language; }
            set { m_Language = value; }
        }

        /// <summary>
        /// Gets or sets the text function.
        /// </summary>
        [ValidRegex("^[a-zA-Z0-9]*$", true)]
        [ValidStringLength(1, 3, true)]
        public string TextFunction
        {
            get { return m_TextFunction; }
            set { m_TextFunction = value; }
        }

        /// <summary>
        /// Builds the Directory96b FTX segment.
        /// </summary>
        /// <returns>The Directory96b FTX segment in the required format.</returns>
        public override string BuildSegment()
        {
            if (string.IsNullOrEmpty(m_SubjectQualifier))
            {
                return string.Empty;
            }

            PropertyValidator.Validate(this);

            var segment =
                new StringBuilder(
                    string.Concat("FTX", CharacterSet.IS3.ToString(), m_SubjectQualifier, CharacterSet.IS3.ToString()));

            if (m_SubjectQualifier == "PAI")
            {
                segment.Append(string.Concat(TextFunction, CharacterSet.IS4.ToString()));
                return segment.ToString();
            }

            segment.Append(string.Concat(CharacterSet.IS3.ToString(), m_TextIdentification));

            AddFreeTextLines(segment);

            if (!string.IsNullOrEmpty(m_Language))
            {
                segment.Append(string.Concat(CharacterSet.IS3.ToString(), m_Language));
            }

            Utilities.RemoveTrailingDelimitersFromString(segment, CharacterSet.IS3);

            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }

        private void AddFreeTextLines(StringBuilder segment)
        {
            if (m_FreeTextLines.Count > 0)
            {
                for (int i = 0; i < m_FreeTextLines.Count; i++)
                {
                    if (i == 0)
                    {
                        segment.Append(string.Concat(CharacterSet.IS3, CharacterSet.EscapeString(m_FreeTextLines[i])));
                    }
                    else
                    {
                        segment.Append(string.Concat(CharacterSet.IS1, CharacterSet.EscapeString(m_FreeTextLines[i])));
                    }
                }
            }
            else
            {
                segment.Append(CharacterSet.IS3);
            }
            
        }

        /// <summary>
        /// Parses the Directory96b FTX segment.
        /// </summary>
        /// <param name="segment">FTX segment of the Directory96b message to parse.</param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] segmentParts = EdiSplitter.SplitSegment(segment, CharacterSet);
            m_SubjectQualifier = segmentParts[1];

            if (segmentParts.Length == 3)
            {
                m_TextFunction = segmentParts[2];
            }

            if (segmentParts.Length > 3)
            {
                m_TextIdentification = segmentParts[3];
            }

            if (segmentParts.Length >= 5 && !string.IsNullOrEmpty(segmentParts[4]))
            {
                foreach (string line in EdiSplitter.SplitElementMinimum(segmentParts[4], CharacterSet, 1))
                {
                    m_FreeTextLines.Add(CharacterSet.UnescapeString(line));
                }
            }

            if (segmentParts.Length == 6)
            {
                m_Language = segmentParts[5];
            }
        }

        /// <summary>
        /// Adds a line of free text to the collection.
        /// </summary>
        /// <param name="textToAdd">The free text to add.</param>
        public void AddFreeText(string textToAdd)
        {
            if (textToAdd == null)
            {
                return;
            }

            //There can be a maximum of 5 free form lines of text each with a maximum length of 70 characters.
            if (m_FreeTextLines.Count == 5)
            {
                throw new InvalidPropertyValueException(
                    string.Format(CultureInfo.InvariantCulture, 
                    Resources.UnableToAddXToCollectionY, textToAdd, "Free text collection"));
            }

            if (textToAdd.Length > 70)
            {
                throw new InvalidPropertyValueException(
                    string.Format(CultureInfo.InvariantCulture, 
                    Resources.UnableToAddXToCollectionY, textToAdd, "Free text collection"));
            }

            m_FreeTextLines.Add(textToAdd);
        }
    }
}
