/*
 * Holds one LOC location element as a list of components and turns it back into component text.
 * ParseSegment must set the place or location qualifier first, because each later step branches on
 * it. Codes 84, 85 and 11 require a code list qualifier at index 2 and an agency at index 3, and
 * they read optional sub-location fields at indexes 5 to 8. Code 5 requires only the code list
 * qualifier, and other codes read nothing after the identification. BuildSegment joins the
 * qualifier and identification with IS1 and adds further parts only when their leading values are
 * set.
 */
using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912
{
    [Serializable]
    public class LocLocationElement : AbstractSegmentBase
    {
        /// <summary>
        /// Set by ParseMandatoryQualifier and compared against codes 84, 85, 11 and 5 to decide
        /// which further components are required or read.
        /// </summary>
        private string m_PlaceOrLocationQualifier;
        private string m_PlaceOrLocationIdentification;
        private string m_CodeListQualifier;
        private string m_CodedCodeListResponsibleAgency;
        private string m_SubLocationIdentification;
        private string m_CustomsWarehouseCodeListQualifier;
        private string m_CustomsWarehouseSubLocationIdentification;
        private string m_CustomsWarehouseCodedCodeListResponsibleAgency;

        /// <summary>
        /// Code identifying the function of the location.
        /// </summary>
        /// <value>The CUSRES document requires this to be 11.</value>
        [ValidRegex(@"^\d+$")]
        public string PlaceOrLocationQualifier
        {
            get { return m_PlaceOrLocationQualifier; }
            set { m_PlaceOrLocationQualifier = value; }
        }
        /// <summary>
        /// Code identifying of the location.
        /// </summary>
        /// <value>The code identifying of the location.</value>
        [ValidRegex("^[a-zA-Z0-9]*$")]
        [ValidStringLength(1, 25)]
        public string PlaceOrLocationIdentification
        {
            get { return m_PlaceOrLocationIdentification; }
            set { m_PlaceOrLocationIdentification = value; }
        }
        /// <summary>
        /// this element allows the identification of an alternative code list and
        /// the navigation within its structure.
        /// </summary>
        /// <value>The code list qualifier.</value>
        [ValidRegex("^[a-zA-Z0-9]*$", true)]
        public string CodeListQualifier
        {
            get { return m_CodeListQualifier; }
            set { m_CodeListQualifier = value; }
        }
        /// <summary>
        /// Coded identification of the agency responsible for the code list.
        /// </summary>
        /// <value>The coded code list responsible agency.</value>
        [ValidRegex("^[a-zA-Z0-9]*$", true)]
        public string CodedCodeListResponsibleAgency
        {
            get { return m_CodedCodeListResponsibleAgency; }
            set { m_CodedCodeListResponsibleAgency = value; }
        }
        /// <summary>
        /// From Common Warehouse File CWF UK
        /// </summary>
        /// <value>The sub location.</value>
        [ValidRegex("^[a-zA-Z0-9]*$", true)]
        public string SubLocationIdentification
        {
            get { return m_SubLocationIdentification; }
            set { m_SubLocationIdentification = value; }
        }
        /// <summary>
        /// STW UK SPECIFIC
        /// </summary>
        /// <value>The STW code list qualifier.</value>
        [ValidRegex("^[A-Za-z0-9]{3}$", true)]
        public string CustomsWarehouseCodeListQualifier
        {
            get { return m_CustomsWarehouseCodeListQualifier; }
            set { m_CustomsWarehouseCodeListQualifier = value; }
        }
        /// <summary>
        /// STW UK SPECIFIC
        /// </summary>
        /// <value>The STW sub location.</value>
        [ValidRegex("^[A-Za-z0-9]{3}$", true)]
        public string CustomsWarehouseSubLocationIdentification
        {
            get { return m_CustomsWarehouseSubLocationIdentification; }
            set { m_CustomsWarehouseSubLocationIdentification = value; }
        }
        /// <summary>
        /// STW UK SPECIFIC
        /// </summary>
        /// <value>The STW coded code list responsible agency.</value>
        [ValidRegex("^[a-zA-Z0-9]*$", true)]
        public string CustomsWarehouseCodedCodeListResponsibleAgency
        {
            get { return m_CustomsWarehouseCodedCodeListResponsibleAgency; }
            set { m_CustomsWarehouseCodedCodeListResponsibleAgency = value; }
        }
        internal LocLocationElement(IEdiCharacterSet characterSet) 
            : base(characterSet)
        {

        }
        /// <summary>
        /// Takes components that are already split out of the element, not raw segment text. A null
        /// or empty array is rejected before any field is set.
        /// </summary>
        public void ParseSegment(string[] components)
        {
            if (components == null || components.Length == 0)
            {
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }
            
            // The order matters: the two code list steps and the optional step all read
            // m_PlaceOrLocationQualifier, which this call sets.
            ParseMandatoryQualifier(components);
            ParseMandatoryLocationID(components);
            ParseCodeListQualifier(components);
            ParseCodeListResponsibleAgency(components);
            ParseOptionalFields(components);
        }

        private void ParseOptionalFields(string[] components)
        {
            // Each index is read only when the array reaches it and the value is non-empty, so
            // absent fields stay null. Index 4 is skipped, and BuildSegment writes it empty, so
            // the sub-location lands at index 5.
            if (m_PlaceOrLocationQualifier == "84" || m_PlaceOrLocationQualifier == "85"
                || m_PlaceOrLocationQualifier == "11")
            {
                if (components.Length > 5 && (!string.IsNullOrEmpty(components[5])))
                {
                    m_SubLocationIdentification = components[5];
                }
                if (components.Length > 6 && (!string.IsNullOrEmpty(components[6])))
                {
                    m_CustomsWarehouseCodeListQualifier = components[6];
                }
                if (components.Length > 7 && (!string.IsNullOrEmpty(components[7])))
                {
                    m_CustomsWarehouseCodedCodeListResponsibleAgency = components[7];
                }
                if (components.Length > 8 && (!string.IsNullOrEmpty(components[8])))
                {
                    m_CustomsWarehouseSubLocationIdentification = components[8];
                }
            }
        }

        private void ParseCodeListResponsibleAgency(string[] components)
        {
            if (m_PlaceOrLocationQualifier == "84" || m_PlaceOrLocationQualifier == "85"
                || m_PlaceOrLocationQualifier == "11")
            {
                // Applies only to 84, 85 and 11. For those codes, fewer than four components or an
                // empty index 3 throws, naming data element 3055.
                if (components.Length < 4 || string.IsNullOrEmpty(components[3]))
                {
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                               Properties.Resources.XComponentIsInvalidForYSegment,
                                                               "3055", "LOC"));
                }
                else
                {
                    m_CodedCodeListResponsibleAgency = components[3];
                }                
            }            
        }

        private void ParseCodeListQualifier(string[] components)
        {
            if (m_PlaceOrLocationQualifier == "84" || m_PlaceOrLocationQualifier == "85" 
                || m_PlaceOrLocationQualifier == "11" || m_PlaceOrLocationQualifier == "5" )
            {
                // Code 5 joins 84, 85 and 11 here, so a qualifier of 5 needs a non-empty index 2
                // but no agency.
                if (components.Length < 3 || string.IsNullOrEmpty(components[2]))
                {
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                               Properties.Resources.XComponentIsInvalidForYSegment,
                                                               "3227", "LOC"));
                }
                else
                {
                    m_CodeListQualifier = components[2];
                }
            }
        }

        private void ParseMandatoryQualifier(string[] components)
        {
           
            // Requires at least two components, so a lone qualifier fails here before the
            // identification step runs.
            if (components.Length < 2 || string.IsNullOrEmpty(components[0]))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.XComponentIsInvalidForYSegment,
                                                            "3227", "LOC"));
            }
            else
            {
                m_PlaceOrLocationQualifier = components[0];
            }
        }
        private void ParseMandatoryLocationID(string[] components)
        {
            
            if (components.Length < 2 || string.IsNullOrEmpty(components[1]))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture,
                                                            Properties.Resources.XComponentIsInvalidForYSegment,
                                                            "3225", "LOC"));
            }
            else
            {
                m_PlaceOrLocationIdentification = components[1];
            }            
        }
        public override string BuildSegment()
        {
            // Runs PropertyValidator over this object before any text is built.
            PropertyValidator.Validate(this);

            StringBuilder segment = new StringBuilder();
            // Neither the tag nor a leading separator is written here; the result holds only the
            // element's components.
            segment.Append(String.Concat(m_PlaceOrLocationQualifier, CharacterSet.IS1,
                m_PlaceOrLocationIdentification));
            AppendCodeList(segment);
            return segment.ToString();
        }
        private void AppendCodeList(StringBuilder element)
        {
            // With no code list qualifier, nothing after the identification is written, even if
            // the agency or sub-location fields are set.
            if (!string.IsNullOrEmpty(m_CodeListQualifier))
            {
                element.Append(string.Concat(CharacterSet.IS1, m_CodeListQualifier));
                if (!string.IsNullOrEmpty(m_CodedCodeListResponsibleAgency))
                {
                    element.Append(string.Concat(CharacterSet.IS1, m_CodedCodeListResponsibleAgency));
                }

                AppendSubLocation(element);
            }
        }
        private void AppendSubLocation(StringBuilder element)
        {
            // Example: qualifier 11, identification ABC, code list X, agency Y, sub-location S,
            // warehouse qualifier Q, warehouse agency G and warehouse sub-location W. This gives
            // 11, ABC, X, Y, an empty component, S, Q, G and W, all joined by IS1, which puts each
            // value at the index ParseOptionalFields reads.
            if (!string.IsNullOrEmpty(m_SubLocationIdentification))
            {
                // This lone separator creates the empty component at index 4.
                element.Append(CharacterSet.IS1);
                element.Append(string.Concat(CharacterSet.IS1, m_SubLocationIdentification));
                // The two warehouse values are written even when empty and leave empty components.
                // The last warehouse value is added only when set.
                element.Append(string.Concat(CharacterSet.IS1, m_CustomsWarehouseCodeListQualifier));
                element.Append(string.Concat(CharacterSet.IS1, m_CustomsWarehouseCodedCodeListResponsibleAgency));
                if (!string.IsNullOrEmpty(m_CustomsWarehouseSubLocationIdentification))
                {
                    element.Append(string.Concat(CharacterSet.IS1, m_CustomsWarehouseSubLocationIdentification));
                }
            }
        }        
    }
}
