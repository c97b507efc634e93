/*
 * Builds and parses an EDIFACT LOC segment made of a qualifier, a location identification
 * composite, two optional related-location composites and an optional language code. BuildSegment
 * validates the properties, then joins the tag and elements with IS3 and ends the segment with
 * IS4. Skipped optional positions are padded with empty separators only when a later element has
 * content, so trailing empty elements are left out. ParseSegment splits incoming text and fills
 * the same fields, passing each composite part to that composite's own parser.
 */
using System;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    /// <summary>
    /// Segment of the Directory96B message. This contains information about the place of consignment arrival and departure.
    /// </summary>
    [Serializable]
    public class Directory96BLocSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Written as the last element, and only when it is non-empty.
        /// </summary>
        private string m_Language;
        private string m_LocationQualifier;
        /// <summary>
        /// Always written in the third position, even when its own build yields empty text.
        /// </summary>
        private Directory96BLocationIdentificationElement m_LocationIdentification;
        private Directory96BLocationIdentificationElement m_RelatedLocationOneIdentification;
        private Directory96BLocationIdentificationElement m_RelatedLocationTwoIdentification;

        /// <summary>
        /// All three composites are created here with the segment's character set, so BuildSegment
        /// and ParseSegment can use them without null checks.
        /// </summary>
        internal Directory96BLocSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_LocationIdentification = new Directory96BLocationIdentificationElement(characterSet);
            m_RelatedLocationOneIdentification = new Directory96BLocationIdentificationElement(characterSet);
            m_RelatedLocationTwoIdentification = new Directory96BLocationIdentificationElement(characterSet);
        }

        /// <summary>
        /// Gets or sets the language for the free text
        /// </summary>
        [ValidRegex("^[a-zA-Z]{2}$", true)]
        public string Language
        {
            get { return m_Language; }
            set { m_Language = value; }
        }

        /// <summary>
        /// Gets or sets the location qualifier.
        /// </summary>
        [ValidRegex("^[0-9]{1,3}$")]
        public string LocationQualifier
        {
            get { return m_LocationQualifier; }
            set { m_LocationQualifier = value; }
        }

        /// <summary>
        /// Gets the Location Identification composite element.
        /// </summary>
        public Directory96BLocationIdentificationElement LocationIdentification
        {
            get { return m_LocationIdentification; }
        }

        /// <summary>
        /// Gets the Related Location One Identification composite element.
        /// </summary>
        public Directory96BLocationIdentificationElement RelatedLocationOneIdentification
        {
            get { return m_RelatedLocationOneIdentification; }
        }

        /// <summary>
        /// Gets the Related Location Two Identification composite element.
        /// </summary>
        public Directory96BLocationIdentificationElement RelatedLocationTwoIdentification
        {
            get { return m_RelatedLocationTwoIdentification; }
        }

        /// <summary>
        /// Builds the Directory96B LOC segment.
        /// </summary>
        /// <returns>The Directory96B LOC segment in the required format.</returns>
        public override string BuildSegment()
        {
            // Attribute-based validation runs before any output text is assembled.
            PropertyValidator.Validate(this);
            
             CheckValues();

            // Tag, separator, qualifier, separator, so the location composite that follows lands
            // directly in the third position.
            var segment = new StringBuilder(
                string.Concat(
                    "LOC", 
                    CharacterSet.IS3.ToString(), 
                    m_LocationQualifier, 
                    CharacterSet.IS3.ToString()));

            segment.Append(m_LocationIdentification.BuildSegment());
            bool firstOptionAdded = AddOptionalCompositeElement(segment, m_RelatedLocationOneIdentification);
            // If the first related composite is empty but the second has content, one empty IS3
            // keeps the second in the fifth position. The flag is then set so that
            // AddOptionalLanguage does not pad this gap a second time.
            if (!firstOptionAdded && !string.IsNullOrEmpty(m_RelatedLocationTwoIdentification.BuildSegment()))
            {
                segment.Append(CharacterSet.IS3);
                firstOptionAdded = true;
            }
            // For example, with the first related composite empty and the second built as "X", the
            // output so far is LOC, qualifier, location, then IS3 twice, then "X".
            bool secondOptionAdded = AddOptionalCompositeElement(segment, m_RelatedLocationTwoIdentification);
            AddOptionalLanguage(segment, firstOptionAdded, secondOptionAdded);

            // IS4 terminates the segment.
            segment.Append(CharacterSet.IS4);

            return segment.ToString();
        }

		/// <summary>
		/// Add a Location Identification composite element.
		/// </summary>
		/// <returns>A newly created Directory96BLocationIdentificationElement element.</returns>
		public Directory96BLocationIdentificationElement AddLocationIdentification()
		{
			// Replaces the current composite, so values set on the previous instance are
			// discarded; the caller receives the new instance.
			m_LocationIdentification = new Directory96BLocationIdentificationElement(CharacterSet);
			return LocationIdentification;
		}

        private static void CheckValues()
        {
        }

        /// <summary>
        /// Pads each missing related composite with one IS3 so the language, preceded by its own
        /// IS3, lands in the sixth position. For example, with only Language "ab" set, three IS3
        /// separators follow the location composite before "ab".
        /// </summary>
        private void AddOptionalLanguage(StringBuilder segment, bool firstOptionAdded, bool secondOptionAdded)
        {
            if(!string.IsNullOrEmpty(m_Language))
            {
                if(!firstOptionAdded)
                {
                    segment.Append(CharacterSet.IS3);
                }
                if (!secondOptionAdded)
                {
                    segment.Append(CharacterSet.IS3);
                }
                segment.Append(string.Concat(CharacterSet.IS3.ToString(), m_Language));
            }
        }

        /// <summary>
        /// Appends IS3 plus the composite's text and returns true only when that text is non-empty;
        /// an empty composite leaves the segment untouched.
        /// </summary>
        private bool AddOptionalCompositeElement(StringBuilder segment, Directory96BLocationIdentificationElement optionalElementToCheck)
        {
            bool addedOption = false;
            string thirdOption = optionalElementToCheck.BuildSegment();
            if (!string.IsNullOrEmpty(thirdOption))
            {
                segment.Append(string.Concat(CharacterSet.IS3.ToString(), thirdOption));
                addedOption = true;
            }

            return addedOption;
        }
        
        /// <summary>
        /// Parses the Directory96B LOC segment.
        /// </summary>
        /// <param name="segment">LOC segment of the Directory96B message to parse.</param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // Index 0 holds the tag. Indices 1 and 2 are read directly, while the later positions
            // are guarded by checks on Length.
            string[] segmentParts = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 3);
            m_LocationQualifier = segmentParts[1];

            // An empty location part leaves the existing composite's values as they were.
            if (string.IsNullOrEmpty(segmentParts[2]) == false)
            {
                m_LocationIdentification.ParseSegment(segmentParts[2]);
            }

            if (segmentParts.Length > 3 && string.IsNullOrEmpty(segmentParts[3]) == false)
            {
                m_RelatedLocationOneIdentification.ParseSegment(segmentParts[3]);
            }

            if (segmentParts.Length > 4 && string.IsNullOrEmpty(segmentParts[4]) == false)
            {
                m_RelatedLocationTwoIdentification.ParseSegment(segmentParts[4]);
            }

            // The language is stored as received, even when empty; the regex rule is not applied
            // while parsing.
            if (segmentParts.Length > 5)
            {
                m_Language = segmentParts[5];
            }
        }
    }
}
