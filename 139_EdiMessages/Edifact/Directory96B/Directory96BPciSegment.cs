/*
 * Models a PCI package identification segment: a two-digit qualifier, up to six shipping-mark
 * lines carried as one composite element, an optional language code, and any FTX free-text
 * segments attached to it. BuildSegment validates the properties through their attributes, writes
 * the PCI with its terminator and then appends each FTX segment. Parsing reads either a single PCI
 * string or a window of segments, in which the PCI fills this object and each FTX becomes a new
 * free-text entry. AddFreeText lets callers attach FTX segments up to a limit of 99.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    [Serializable]
    public class Directory96BPciSegment : AbstractSegmentBase
    {
        /// <summary>
        /// FTX segments are written after the PCI terminator, not inside the PCI segment.
        /// </summary>
        private Collection<Directory96BFtxSegment> m_FreeText;
        private string m_Language;
        private string m_Qualifier;
        private string m_ShippingMarksLine1;
        private string m_ShippingMarksLine2;
        private string m_ShippingMarksLine3;
        private string m_ShippingMarksLine4;
        private string m_ShippingMarksLine5;
        private string m_ShippingMarksLine6;

        internal Directory96BPciSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_FreeText = new Collection<Directory96BFtxSegment>();
        }

        /// <summary>
        /// Indication of number and marks on a shipping container or the identification of a consignment or package.
        /// </summary>
        /// <remarks>An1..35</remarks>
        [ValidRegex(@"^[0-9A-Za-z\-. <>=/]*$", true)]
        [ValidStringLength(1, 35, true)]
        public string ShippingMarksLine1
        {
            get { return m_ShippingMarksLine1; }
            set { m_ShippingMarksLine1 = value; }
        }

        /// <summary>
        /// Mandatory qualifier to identify the type of package identification.
        /// </summary>
        /// <remarks>n2</remarks>
        [ValidRegex(@"^[0-9]{2}$")]
        public string Qualifier
        {
            get { return m_Qualifier; }
            set { m_Qualifier = value; }
        }

        /// <summary>
        /// Identification of the language code.
        /// </summary>
        /// <remarks>C .. a2</remarks>
        [ValidRegex(@"^[a-zA-Z]{2}$", true)]
        public string Language
        {
            get { return m_Language; }
            set { m_Language = value; }
        }

        /// <summary>
        /// Continued indication of number and marks on a shipping container or the identification of a consignment or package.
        /// </summary>
        [ValidRegex(@"^[0-9A-Za-z\-. <>=/]*$", true)]
        [ValidStringLength(1, 35, true)]
        public string ShippingMarksLine2
        {
            get { return m_ShippingMarksLine2; }
            set { m_ShippingMarksLine2 = value; }
        }

        /// <summary>
        /// Continued indication of number and marks on a shipping container or the identification of a consignment or package.
        /// </summary>
        [ValidRegex(@"^[0-9A-Za-z\-. <>=/]*$", true)]
        [ValidStringLength(1, 35, true)]
        public string ShippingMarksLine3
        {
            get { return m_ShippingMarksLine3; }
            set { m_ShippingMarksLine3 = value; }
        }

        /// <summary>
        /// Continued indication of number and marks on a shipping container or the identification of a consignment or package.
        /// </summary>
        [ValidRegex(@"^[0-9A-Za-z\-. <>=/]*$", true)]
        [ValidStringLength(1, 35, true)]
        public string ShippingMarksLine4
        {
            get { return m_ShippingMarksLine4; }
            set { m_ShippingMarksLine4 = value; }
        }

        /// <summary>
        /// Continued indication of number and marks on a shipping container or the identification of a consignment or package.
        /// </summary>
        [ValidRegex(@"^[0-9A-Za-z\-. <>=/]*$", true)]
        [ValidStringLength(1, 35, true)]
        public string ShippingMarksLine5
        {
            get { return m_ShippingMarksLine5; }
            set { m_ShippingMarksLine5 = value; }
        }

        /// <summary>
        /// Continued indication of number and marks on a shipping container or the identification of a consignment or package.
        /// </summary>
        [ValidRegex(@"^[0-9A-Za-z\-. <>=/]*$", true)]
        [ValidStringLength(1, 35, true)]
        public string ShippingMarksLine6
        {
            get { return m_ShippingMarksLine6; }
            set { m_ShippingMarksLine6 = value; }
        }

        public ReadOnlyCollection<Directory96BFtxSegment> FreeText
        {
            get { return new ReadOnlyCollection<Directory96BFtxSegment>(m_FreeText); }
        }

        #region IEdiSegment Members

        public override string BuildSegment()
        {
            // Validation runs first, so attribute rules such as the two-digit qualifier are
            // checked before any text is built.
            PropertyValidator.Validate(this);
            var segment = new StringBuilder(string.Concat("PCI", CharacterSet.IS3, m_Qualifier));
            AddSupplementarySegments(segment);
            // The language follows the shipping-marks composite and stays in element 3 even when
            // no marks are set.
            if (!string.IsNullOrEmpty(m_Language))
                segment.Append(string.Concat(CharacterSet.IS3, m_Language));
            // The terminator closes the PCI before the FTX segments are appended.
            segment.Append(CharacterSet.IS4);
            AddOptionalFreeTextSegments(segment);

            return segment.ToString();
        }

        #endregion

        private void AddOptionalFreeTextSegments(StringBuilder segment)
        {
            foreach (Directory96BFtxSegment ftxSegment in m_FreeText)
                segment.Append(ftxSegment.BuildSegment());
        }

        private void AddSupplementarySegments(StringBuilder segment)
        {
            var supplementarySegments = new StringBuilder(m_ShippingMarksLine1);
            supplementarySegments.Append(string.Concat(CharacterSet.IS1, m_ShippingMarksLine2));
            supplementarySegments.Append(string.Concat(CharacterSet.IS1, m_ShippingMarksLine3));
            supplementarySegments.Append(string.Concat(CharacterSet.IS1, m_ShippingMarksLine4));
            supplementarySegments.Append(string.Concat(CharacterSet.IS1, m_ShippingMarksLine5));
            supplementarySegments.Append(string.Concat(CharacterSet.IS1, m_ShippingMarksLine6));
            // The call receives the builder and IS1, the separator that unset later lines leave at
            // its end.
            CYRETIX.Common.Utilities.RemoveTrailingDelimitersFromString(supplementarySegments, CharacterSet.IS1);
            // IS3 opens the composite when there are marks, and also when only a language is set.
            // If the trimmed marks are empty and the language is EN, qualifier 01 gives PCI, IS3,
            // 01, IS3, IS3, EN, IS4.
            if (supplementarySegments.Length > 0 || !string.IsNullOrEmpty(m_Language))
                supplementarySegments.Insert(0, CharacterSet.IS3);
            segment.Append(supplementarySegments.ToString());
        }

        internal void ParseSegment(ArraySegment<string> segments)
        {
            // Only the window given by Offset and Count is walked. A PCI fills this object, each
            // FTX adds a free-text entry, and any other tag is ignored.
            for (int i = segments.Offset; i < segments.Offset + segments.Count; i++)
            {
                switch (segments.Array[i].Substring(0, 3))
                {
                    case "PCI":
                        {
                            ParseSegment(segments.Array[i]);
                        }
                        break;
                    case "FTX":
                        {
                            ParseFreeTextSegment(segments.Array[i]);
                        }
                        break;
                }
            }
        }

        private void ParseFreeTextSegment(string segment)
        {
            var ftxSegment = new Directory96BFtxSegment(CharacterSet);
            // Parsed FTX segments are added without the 99-entry check that AddFreeText applies.
            m_FreeText.Add(ftxSegment);
            ftxSegment.ParseSegment(segment);
        }

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            string[] tempSegment = EdiSplitter.SplitSegment(segment, CharacterSet);
            // A bare tag leaves every field unchanged.
            if (tempSegment.Length == 1)
                return;
            // The qualifier is taken as it is, and its two-digit rule is checked only when
            // building.
            m_Qualifier = tempSegment[1];
            if (tempSegment.Length > 2)
                ParseAdditionalElements(tempSegment);
        }

        private void ParseAdditionalElements(string[] elements)
        {
            string[] tempElement = EdiSplitter.SplitElement(elements[2], CharacterSet);
            m_ShippingMarksLine1 = tempElement[0];
            if (tempElement.Length >= 2)
                m_ShippingMarksLine2 = tempElement[1];
            if (tempElement.Length >= 3)
                m_ShippingMarksLine3 = tempElement[2];
            if (tempElement.Length >= 4)
                m_ShippingMarksLine4 = tempElement[3];
            if (tempElement.Length >= 5)
                m_ShippingMarksLine5 = tempElement[4];
            if (tempElement.Length >= 6)
                m_ShippingMarksLine6 = tempElement[5];
            // The language is in element 3 and is read only when element 2 also exists.
            if (elements.Length > 3)
                m_Language = elements[3];
        }

        public Directory96BFtxSegment AddFreeText()
        {
            // Attached free text is capped at 99 entries, so the hundredth call throws.
            if (m_FreeText.Count == 99)
                throw new CYRETIX.Common.InvalidPropertyValueException(string.Format(CultureInfo.InvariantCulture,
                    Properties.Resources.UnableToAddXToCollectionY, "New FTX segment", "FTX Collection"));
            var ftxSegment = new Directory96BFtxSegment(CharacterSet);
            m_FreeText.Add(ftxSegment);
            return ftxSegment;
        }
    }
}
