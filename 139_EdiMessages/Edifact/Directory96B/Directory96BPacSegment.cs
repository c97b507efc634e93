/*
 * Reads and writes the PAC packing segment of an EDIFACT 96B message: a qualifier, packaging
 * level, package type, item description and two package identifications, plus a list of nested PCI
 * segments. BuildSegment validates the properties, writes the elements in a fixed order, trims
 * trailing separators, adds the terminator and then appends each PCI segment's own output.
 * ParseSegment(string) splits one PAC line into these fields. The ArraySegment overload walks a
 * run of segment strings, hands PAC lines to that parser, and groups each PCI line with the FTX
 * lines after it into a new PCI object. The PCI collection is filled by parsing and by
 * AddNewPciSegment, and BuildSegment reads it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using CYRETIX.Sequoia.Common;
using CYRETIX.Common;
using System.Globalization;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    /// <summary>
    /// Provides the number and type of packages and their specification
    /// </summary>
    [Serializable]
    public class Directory96BPacSegment : AbstractSegmentBase
    {
        private string m_Qualifier;
        /// <summary>
        /// Created in the constructor and never replaced, so it is never null; entries keep
        /// insertion order, which is the order BuildSegment emits them.
        /// </summary>
        private Collection<Directory96BPciSegment> m_PciSegment;
        private string m_PackagingLevel;
        private string m_TypeOfPackages;
        private string m_ItemDescription;
        private string m_IdentificationTypeOfPackages1;
        /// <summary>
        /// Written and read as component index 3 of the C402 element, so index 2 stays empty.
        /// </summary>
        private string m_IdentificationTypeOfPackages2;

        /// <summary>
        /// Gets or sets the qualifier.
        /// </summary>
        /// <value>The qualifier.</value>
        [ValidRegex(@"^[0-9]$")]
        public string Qualifier
        {
            get { return m_Qualifier; }
            set { m_Qualifier = value; }
        }

       /// <summary>
        /// Pci Segment #1 
       /// </summary>
        public ReadOnlyCollection<Directory96BPciSegment> PciSegment
        {
            // Each call wraps the live list in a new read-only view rather than copying it, so the
            // view shows later additions but cannot itself be used to add; use AddNewPciSegment
            // instead.
            get { return new ReadOnlyCollection<Directory96BPciSegment>(m_PciSegment); }
        }
        
     
        /// <summary>
        /// Level of packaging in a consignment
        /// </summary>
        [ValidRegex(@"^[A-Za-z0-9]{1,3}$", true)]
        public string PackagingLevel
        {
            get { return m_PackagingLevel; }
            set { m_PackagingLevel = value; }
        }

        /// <summary>
        /// Type of packages
        /// </summary>
        [ValidRegex(@"^[0-9A-Za-z\-. <>=/]*$", true)]
        [ValidStringLength(1, 35, true)]
        public string TypeOfPackages
        {
            get { return m_TypeOfPackages; }
            set { m_TypeOfPackages = value; }
        }

        /// <summary>
        /// Item description
        /// </summary>
        [ValidRegex(@"^[0-9A-Za-z\-. <>=/]*$", true)]
        public string ItemDescription
        {
            get { return m_ItemDescription; }
            set { m_ItemDescription = value; }
        }

        /// <summary>
        /// Identification of type of packages
        /// </summary>
        [ValidRegex(@"^[0-9A-Za-z\-. <>=/]*$", true)]
        [ValidStringLength(1, 35, true)]
        public string IdentificationTypeOfPackages1
        {
            get { return m_IdentificationTypeOfPackages1; }
            set { m_IdentificationTypeOfPackages1 = value; }
        }

        /// <summary>
        /// Identification of type of packages
        /// </summary>
        [ValidRegex(@"^[0-9A-Za-z\-. <>=/]*$", true)]
        [ValidStringLength(1, 35, true)]
        public string IdentificationTypeOfPackages2
        {
            get { return m_IdentificationTypeOfPackages2; }
            set { m_IdentificationTypeOfPackages2 = value; }
        }

        /// <summary>
        /// Internal, so instances come from within this assembly; the character set supplies the
        /// separators and terminator used by both building and parsing.
        /// </summary>
        internal Directory96BPacSegment(IEdiCharacterSet characterSet): base(characterSet)
        {
                m_PciSegment = new Collection<Directory96BPciSegment>();
        }

        /// <summary>
        /// Builds the packing sequence details for the constructed seqment
        /// </summary>
        /// <returns></returns>
        public override string BuildSegment()
        {
            // Runs the ValidRegex and ValidStringLength attributes on the properties before any
            // text is written.
            PropertyValidator.Validate(this);

            StringBuilder packingSequenceDetails = new StringBuilder(SegmentTags.Pac + CharacterSet.IS3.ToString() +
                        m_Qualifier + CharacterSet.IS3.ToString());

            // The order here is the element order of the segment: C531, then C202, then C402.
            AddC531Segment(packingSequenceDetails);
            AddC202Segment(packingSequenceDetails);
            AddC402Segment(packingSequenceDetails);

            // Only trailing separators are removed, so empty elements in the middle keep their
            // place. For example, with qualifier "1", no level, type "CT" and no C402, the text is
            // tag IS3 "1" IS3 IS3 "CT" IS3, and the final IS3 is trimmed.
            while (packingSequenceDetails[packingSequenceDetails.Length - 1] == CharacterSet.IS1 ||
                  packingSequenceDetails[packingSequenceDetails.Length - 1] == CharacterSet.IS3)
                packingSequenceDetails.Remove(packingSequenceDetails.Length - 1, 1);

            // PCI output goes after the terminator, so nested segments follow PAC as separate
            // segments, not as elements inside it.
            packingSequenceDetails.Append(CharacterSet.IS4);

            AddOptionalPciSegments(packingSequenceDetails);

            return packingSequenceDetails.ToString();
        }

        private void AddOptionalPciSegments(StringBuilder segment)
        {
            // With an empty collection the method appends nothing.
            if (m_PciSegment.Count > 0)
            {
                foreach (Directory96BPciSegment pci in m_PciSegment)
                    segment.Append(pci.BuildSegment());
            }
        }

        private void AddC402Segment(StringBuilder segment)
        {
            // The whole element is skipped only when all three parts are empty; if any one is set,
            // all four component slots are written.
            if (!string.IsNullOrEmpty(m_ItemDescription) || 
                !string.IsNullOrEmpty(m_IdentificationTypeOfPackages1) ||
                !string.IsNullOrEmpty(m_IdentificationTypeOfPackages2))
            {
                segment.Append(m_ItemDescription + CharacterSet.IS1.ToString());
                segment.Append(m_IdentificationTypeOfPackages1 + CharacterSet.IS1.ToString());
                // An extra IS1 leaves component index 2 empty, which places the second
                // identification at index 3, where ParseSegment reads it.
                segment.Append(CharacterSet.IS1);
                segment.Append(m_IdentificationTypeOfPackages2 + CharacterSet.IS1.ToString());
            }
        }

        private void AddC202Segment(StringBuilder segment)
        {
            // An empty or null type still writes a separator, so the C402 element that follows
            // keeps its position.
            if (!string.IsNullOrEmpty(m_TypeOfPackages))
                segment.Append(m_TypeOfPackages + CharacterSet.IS3.ToString());
            else
                segment.Append(CharacterSet.IS3);
        }

        private void AddC531Segment(StringBuilder segment)
        {
            // An empty level writes a lone separator so that later elements are not shifted left.
            if (!string.IsNullOrEmpty(m_PackagingLevel))
                segment.Append(m_PackagingLevel + CharacterSet.IS3.ToString());
            else
                segment.Append(CharacterSet.IS3);
        }

        /// <summary>
        /// Parse the Packingsequence Element.
        /// </summary>
        /// <param name="segment">The segment.</param>
        public override void ParseSegment(string segment)
        {
            // Both null and empty input raise the same exception.
            if (string.IsNullOrEmpty(segment))
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);

            string[] packingSequenceDetails = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);

            // Index 1 is read without a length check, relying on the minimum of 2 requested from
            // the splitter; index 0 is not read here.
            m_Qualifier = packingSequenceDetails[1];
            // Only the first component of C531 is kept. A field is assigned only when its element
            // is present, so parsing into an object that already has values leaves absent fields
            // unchanged.
            if (packingSequenceDetails.Length > 2 && !string.IsNullOrEmpty(packingSequenceDetails[2]))
            {
                string[] packageDetails = EdiSplitter.SplitElement(packingSequenceDetails[2], CharacterSet);
                if (packageDetails.Length > 0)
                {
                    m_PackagingLevel = packageDetails[0];
                }

            }
            if (packingSequenceDetails.Length > 3 && !string.IsNullOrEmpty(packingSequenceDetails[3]))
            {
                string[] typeOfPackageDetails = EdiSplitter.SplitElement(packingSequenceDetails[3], CharacterSet);
                if (typeOfPackageDetails.Length > 0)
                {
                    m_TypeOfPackages = typeOfPackageDetails[0];
                }
            }

            if (packingSequenceDetails.Length > 4 && !string.IsNullOrEmpty(packingSequenceDetails[4]))
            {
                string[] typeOfPackageDescrDetails = EdiSplitter.SplitElement(packingSequenceDetails[4], CharacterSet);
                if (typeOfPackageDescrDetails.Length > 0)
                {
                    m_ItemDescription = typeOfPackageDescrDetails[0];
                }
                if (typeOfPackageDescrDetails.Length > 1)
                {
                    m_IdentificationTypeOfPackages1 = typeOfPackageDescrDetails[1];
                }
                // Index 2 is skipped, matching the empty slot BuildSegment writes between the two
                // identifications.
                if (typeOfPackageDescrDetails.Length > 3)
                {
                    m_IdentificationTypeOfPackages2 = typeOfPackageDescrDetails[3];
                }
            }
         }

        /// <summary>
        /// Parses the specified segments.
        /// </summary>
        /// <param name="segments">The segments.</param>
        public void ParseSegment(ArraySegment<string> segments)
        {
            // Only the window described by Offset and Count is read; the rest of the array is
            // ignored.
            if (segments.Count == 0)
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);

            for (int i = segments.Offset; i < segments.Count + segments.Offset; i++)
            {
                // Each string must be at least three characters, or Substring throws; any tag
                // other than PCI or PAC matches no case and is skipped.
                string segment = segments.Array[i].Substring(0, 3);
                switch (segment)
                {
                    case SegmentTags.Pci:
                    // j moves past the run of FTX lines after the PCI. For example, with a window
                    // of PAC, PCI, FTX, FTX, PCI at offset 0, the first PCI gets positions 1 to 3
                    // (count 3) and the second gets position 4 (count 1). The outer loop still
                    // visits those FTX lines, but no case handles them.
                    int j = i + 1;

                    for (; j < segments.Count + segments.Offset; j++)
                    {
                        if (segments.Array[j].Substring(0, 3) == SegmentTags.Ftx)
                            continue;

                        break;
                    }

                    Directory96BPciSegment pci = new Directory96BPciSegment(CharacterSet);
                    m_PciSegment.Add(pci);
                    pci.ParseSegment(new ArraySegment<string>(segments.Array, i, j - i));
                    
                    break;

                    case SegmentTags.Pac:
                    ParseSegment(segments.Array[i]);
                    break;
                }
            }
        }

        /// <summary>
        /// Adds the new pci segment.
        /// </summary>
        /// <returns></returns>
        public Directory96BPciSegment AddNewPciSegment()
        {
            // Adding fails once the collection holds 999 entries; otherwise the new empty PCI is
            // stored and returned for the caller to fill, and BuildSegment emits it after any
            // earlier entries.
            if (m_PciSegment.Count == 999)
                throw new InvalidPropertyValueException(string.Format(CultureInfo.InvariantCulture, 
                                                        Properties.Resources.UnableToAddXToCollectionY,"New PCI segment","PCI Collection"));

            Directory96BPciSegment pci = new Directory96BPciSegment(CharacterSet);

            m_PciSegment.Add(pci);

            return pci;
        }
    }
}
