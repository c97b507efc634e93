using System;
using System.Text;
using CYRETIX.Sequoia.Common;
using System.Globalization;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B
{
    /// <summary>
    /// Lists the name and address of the party pertaining to the roll of the party
    /// identified by the party identifier in a particular context. 
    /// </summary>
    [System.Serializable]
    public class Directory96BNadSegment : AbstractSegmentBase
    {
        private string m_CityName;
        private string m_CodeListQualifier;
        private string m_CodeListResponsibleAgency;
        private string m_CountryCode;
        private string m_CountrySubEntityIdentification;
        private string m_NameAndAddressLine1;
        private string m_NameAndAddressLine2;
        private string m_NameAndAddressLine3;
        private string m_NameAndAddressLine4;
        private string m_NameAndAddressLine5;
        private string m_PartyIdentification;
        private string m_PartyNameFormatCode;
        private string m_PartyNameLine1;
        private string m_PartyNameLine2;
        private string m_PartyNameLine3;
        private string m_PartyNameLine4;
        private string m_PartyNameLine5;
        private string m_PartyQualifier;
        private string m_Postcode;
        private string m_StreetAndNumberLine1;
        private string m_StreetAndNumberLine2;
        private string m_StreetAndNumberLine3;
        private string m_StreetAndNumberLine4;

        /// <summary>
        /// Gets or sets the Party identifier
        /// </summary>
        /// <value>The Party identifier.</value>
        [ValidRegex(@"^[A-Za-z0-9]{1,3}$")]
        public string PartyQualifier
        {
            get { return m_PartyQualifier; }
            set { m_PartyQualifier = value; }
        }

        /// <summary>
        /// Gets or sets the Party identifier address
        /// </summary>
        /// <value>The Party identifier address.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string PartyIdentification
        {
            get { return m_PartyIdentification; }
            set { m_PartyIdentification = value; }
        }

        /// <summary>
        /// Gets or sets the coding scheme identification
        /// </summary>
        /// <value>The coding scheme identification.</value>
        [ValidRegex(@"^[A-Za-z0-9]{1,3}$", true)]
        public string CodeListQualifier
        {
            get { return m_CodeListQualifier; }
            set { m_CodeListQualifier = value; }
        }

        /// <summary>
        /// Gets or sets the coding scheme.
        /// </summary>
        /// <value>The coding scheme.</value>
        [ValidRegex(@"^[A-Za-z0-9]{1,3}$", true)]
        public string CodeListResponsibleAgency
        {
            get { return m_CodeListResponsibleAgency; }
            set { m_CodeListResponsibleAgency = value; }
        }

        /// <summary>
        /// Gets or sets the name and address line1.
        /// </summary>
        /// <value>The name and address line1.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string NameAndAddressLine1
        {
            get { return CharacterSet.UnescapeString(m_NameAndAddressLine1); }
            set { m_NameAndAddressLine1 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the name and address line2.
        /// </summary>
        /// <value>The name and address line2.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string NameAndAddressLine2
        {
            get { return CharacterSet.UnescapeString(m_NameAndAddressLine2); }
            set { m_NameAndAddressLine2 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the name and address line3.
        /// </summary>
        /// <value>The name and address line3.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string NameAndAddressLine3
        {
            get { return CharacterSet.UnescapeString(m_NameAndAddressLine3); }
            set { m_NameAndAddressLine3 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the name and address line4.
        /// </summary>
        /// <value>The name and address line4.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string NameAndAddressLine4
        {
            get { return CharacterSet.UnescapeString(m_NameAndAddressLine4); }
            set { m_NameAndAddressLine4 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the name and address line5.
        /// </summary>
        /// <value>The name and address line5.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string NameAndAddressLine5
        {
            get { return CharacterSet.UnescapeString(m_NameAndAddressLine5); }
            set { m_NameAndAddressLine5 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Get or sets the organisation /party name line 1
        /// </summary>
        /// <value>The party name line1.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string PartyNameLine1
        {
            get { return CharacterSet.UnescapeString(m_PartyNameLine1); }
            set { m_PartyNameLine1 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the party name line2.
        /// </summary>
        /// <value>The party name line2.</value>
        [ValidStringLength(1, 35, true)]
        public string PartyNameLine2
        {
            get { return CharacterSet.UnescapeString(m_PartyNameLine2); }
            set { m_PartyNameLine2 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the party name line3.
        /// </summary>
        /// <value>The party name line3.</value>
         [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string PartyNameLine3
        {
            get { return CharacterSet.UnescapeString(m_PartyNameLine3); }
            set { m_PartyNameLine3 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the party name line4.
        /// </summary>
        /// <value>The party name line4.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string PartyNameLine4
        {
            get { return CharacterSet.UnescapeString(m_PartyNameLine4); }
            set { m_PartyNameLine4 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the party name line5
        /// </summary>
        /// <value>The party name line5.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string PartyNameLine5
        {
            get { return CharacterSet.UnescapeString(m_PartyNameLine5); }
            set { m_PartyNameLine5 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the party name format code.
        /// </summary>
        /// <value>The party name format code.</value>
        [ValidRegex(@"^[A-Za-z0-9]{1,3}$", true)]
        public string PartyNameFormatCode
        {
            get { return m_PartyNameFormatCode; }
            set { m_PartyNameFormatCode = value; }
        }

        /// <summary>
        /// Gets or sets the name and street number line1.
        /// </summary>
        /// <value>The name and street number line1.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string StreetAndNumberLine1
        {
            get { return CharacterSet.UnescapeString(m_StreetAndNumberLine1); }
            set { m_StreetAndNumberLine1 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the name and street number line2.
        /// </summary>
        /// <value>The name and street number line2.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string StreetAndNumberLine2
        {
            get { return CharacterSet.UnescapeString(m_StreetAndNumberLine2); }
            set { m_StreetAndNumberLine2 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the name and street number line3.
        /// </summary>
        /// <value>The name and street number line3.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string StreetAndNumberLine3
        {
            get { return CharacterSet.UnescapeString(m_StreetAndNumberLine3); }
            set { m_StreetAndNumberLine3 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the name and street number line4.
        /// </summary>
        /// <value>The name and street number line4.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string StreetAndNumberLine4
        {
            get { return CharacterSet.UnescapeString(m_StreetAndNumberLine4); }
            set { m_StreetAndNumberLine4 = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the name of the city.
        /// </summary>
        /// <value>The name of the city.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 35, true)]
        public string CityName
        {
            get { return CharacterSet.UnescapeString(m_CityName); }
            set { m_CityName = CharacterSet.EscapeString(value); }
        }

        /// <summary>
        /// Gets or sets the country sub entity identification.
        /// </summary>
        /// <value>The country sub entity identification.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 9, true)]
        public string CountrySubEntityIdentification
        {
            get { return m_CountrySubEntityIdentification;}
            set { m_CountrySubEntityIdentification = value; }
        }

        /// <summary>
        /// Gets or sets the postcode.
        /// </summary>
        /// <value>The postcode.</value>
        [ValidRegexAttribute(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(1, 9, true)]
        public string Postcode
        {
            get { return m_Postcode; }
            set { m_Postcode = value; }
        }

        /// <summary>
        /// Gets or sets the country code.
        /// </summary>
        /// <value>The country code.</value>
        [ValidRegex(@"^[A-Za-z0-9]{1,3}$",true)]
        public string CountryCode
        {
            get { return m_CountryCode; }
            set { m_CountryCode = value; }
        }

        internal Directory96BNadSegment(IEdiCharacterSet characterSet): base(characterSet)
        {
        }

        /// <summary>
        /// Builds the the constructed segment.
        /// </summary>
        /// <returns></returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            StringBuilder segment = new StringBuilder();

            segment.Append(BuildSegmentHeader());
            segment.Append(BuildQualifierElement());
            segment.Append(BuildPartyIdentificationElement());
            segment.Append(BuildNameAndAddressElement());
            segment.Append(BuildPartyNameElement());
            segment.Append(BuildStreetElement());
            segment.Append(BuildMiscElements());

            Utilities.RemoveTrailingDelimitersFromString(segment,CharacterSet.IS3);

            return segment + CharacterSet.IS4.ToString();
        }

        private string BuildMiscElements()
        {

            StringBuilder segment = new StringBuilder();
       
            AppendComponent(segment, m_CityName, CharacterSet.IS3);
            AppendComponent(segment, m_CountrySubEntityIdentification, CharacterSet.IS3);
            AppendComponent(segment, m_Postcode, CharacterSet.IS3); 
            AppendComponent(segment, m_CountryCode);

            Utilities.RemoveTrailingDelimitersFromString(segment, CharacterSet.IS1);

            return segment.ToString();
        }

        private string BuildStreetElement()
        {
            StringBuilder segment = new StringBuilder();

            if(!string.IsNullOrEmpty(m_StreetAndNumberLine1))
            {
                AppendComponent(segment, m_StreetAndNumberLine1, CharacterSet.IS1);
                AppendComponent(segment, m_StreetAndNumberLine2,CharacterSet.IS1);
                AppendComponent(segment, m_StreetAndNumberLine3, CharacterSet.IS1);
                AppendComponent(segment, m_StreetAndNumberLine4);

                Utilities.RemoveTrailingDelimitersFromString(segment, CharacterSet.IS1);
            }

            return segment + CharacterSet.IS3.ToString();
        }

        private string BuildPartyNameElement()
        {
            StringBuilder segment = new StringBuilder();

            if (!string.IsNullOrEmpty(m_PartyNameLine1))
            {
                AppendComponent(segment, m_PartyNameLine1, CharacterSet.IS1);
                AppendComponent(segment, m_PartyNameLine2, CharacterSet.IS1);
                AppendComponent(segment, m_PartyNameLine3, CharacterSet.IS1);
                AppendComponent(segment, m_PartyNameLine4, CharacterSet.IS1);
                AppendComponent(segment, m_PartyNameLine5, CharacterSet.IS1);
                AppendComponent(segment, m_PartyNameFormatCode, CharacterSet.IS1);

                Utilities.RemoveTrailingDelimitersFromString(segment, CharacterSet.IS1);
            }

            return segment + CharacterSet.IS3.ToString();
        }

        private string BuildNameAndAddressElement()
        {
            StringBuilder segment = new StringBuilder();

            if (!string.IsNullOrEmpty(m_NameAndAddressLine1))
            {
                AppendComponent(segment, m_NameAndAddressLine1, CharacterSet.IS1);
                AppendComponent(segment, m_NameAndAddressLine2,CharacterSet.IS1);
                AppendComponent(segment, m_NameAndAddressLine3, CharacterSet.IS1);
                AppendComponent(segment, m_NameAndAddressLine4, CharacterSet.IS1);
                AppendComponent(segment, m_NameAndAddressLine5);

                Utilities.RemoveTrailingDelimitersFromString(segment, CharacterSet.IS1);
            }

            return segment + CharacterSet.IS3.ToString();
        }

        /// <summary>
        /// Build the Party Identification Element.
        /// </summary>
        /// <returns></returns>
        private string BuildPartyIdentificationElement()
        {
            StringBuilder segment = new StringBuilder();

            if(!string.IsNullOrEmpty(m_PartyIdentification))
            {
                AppendComponent(segment, m_PartyIdentification, CharacterSet.IS1);
                AppendComponent(segment, m_CodeListQualifier, CharacterSet.IS1);
                AppendComponent(segment, m_CodeListResponsibleAgency);

                Utilities.RemoveTrailingDelimitersFromString(segment, CharacterSet.IS1);
            }

           return segment + CharacterSet.IS3.ToString();
        }

        /// <summary>
        /// Builds the qualifier element
        /// </summary>
        /// <returns></returns>
        private string BuildQualifierElement()
        {
            return m_PartyQualifier + CharacterSet.IS3;
        }

        /// <summary>
        /// Builds the segment header.
        /// </summary>
        /// <returns></returns>
        private string BuildSegmentHeader()
        {
            return SegmentTags.Nad + CharacterSet.IS3;
        }

        /// <summary>
        /// Parses the segment.
        /// </summary>
        /// <param name="segment">The segment.</param>
        public override void ParseSegment(string segment)
        {
            // Split the segment into the respective elements
            string[] elements = EdiSplitter.SplitSegment(segment, CharacterSet);

            // Do some basic validation to insure atlease 2 elements are available
            if (elements.Length < 2)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, 
                                                            Properties.Resources.ErrorParsingX, SegmentTags.Nad));

            // Process each component of the Segment
            ParseQualifier(elements);
            ParseIdentificationDetails(elements);
            ParseNameandAddress(elements);
            ParsePartyDetails(elements);
            ParseStreetDetails(elements);
            ParseMiscAddressDetails(elements);
        }

        private void ParseMiscAddressDetails(string[] elements)
        {
            if (elements.Length > 6 && !string.IsNullOrEmpty(elements[6]))
                m_CityName = elements[6];

            if (elements.Length > 7 && !string.IsNullOrEmpty(elements[7]))
                m_CountrySubEntityIdentification = elements[7];

            if (elements.Length > 8 && !string.IsNullOrEmpty(elements[8]))
                m_Postcode = elements[8];

            if (elements.Length > 9 && !string.IsNullOrEmpty(elements[9]))
                m_CountryCode = elements[9];
        }


        private void ParseStreetDetails(string[] elements)
        {
            if (elements.Length > 5 && !string.IsNullOrEmpty(elements[5]))
            {
                string[] data = EdiSplitter.SplitElement(elements[5], CharacterSet);

                // This element is mandatory
                if (data.Length == 0 || string.IsNullOrEmpty(data[0]))
                {
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.XComponentIsInvalidForYSegment,
                                                                "3042", SegmentTags.Nad));
                }

                m_StreetAndNumberLine1 = data[0];

                // The remaining components are optional
                if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                    m_StreetAndNumberLine2 = data[1];

                if (data.Length > 2 && !string.IsNullOrEmpty(data[2]))
                    m_StreetAndNumberLine3 = data[2];

                if (data.Length > 3 && !string.IsNullOrEmpty(data[3]))
                    m_StreetAndNumberLine4 = data[3];
            }
        }

        private void ParsePartyDetails(string[] elements)
        {
            if (elements.Length > 4 && !string.IsNullOrEmpty(elements[4]))
            {
                string[] data = EdiSplitter.SplitElement(elements[4], CharacterSet);

                // This element is mandatory
                if (data.Length == 0 || string.IsNullOrEmpty(data[0]))
                {
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.XComponentIsInvalidForYSegment,
                                                                "3036", SegmentTags.Nad));
                }

                m_PartyNameLine1 = data[0];

                // The remaining components are optional
                if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                    m_PartyNameLine2 = data[1];

                if (data.Length > 2 && !string.IsNullOrEmpty(data[2]))
                    m_PartyNameLine3 = data[2];

                if (data.Length > 3 && !string.IsNullOrEmpty(data[3]))
                    m_PartyNameLine4 = data[3];

                if (data.Length > 4 && !string.IsNullOrEmpty(data[4]))
                    m_PartyNameLine5 = data[4];

                if (data.Length > 5 && !string.IsNullOrEmpty(data[5]))
                    m_PartyNameFormatCode = data[5];
            }
        }

        private void ParseNameandAddress(string[] elements)
        {
            if (elements.Length > 3 && !string.IsNullOrEmpty(elements[3]))
            {
                string[] data = EdiSplitter.SplitElement(elements[3], CharacterSet);

                // This element is mandatory
                if (data.Length == 0 || string.IsNullOrEmpty(data[0]))
                {
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.XComponentIsInvalidForYSegment,
                                                                "3124", SegmentTags.Nad));
                }

                m_NameAndAddressLine1 = data[0];

                // The remaining components are optional
                if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                    m_NameAndAddressLine2 = data[1];

                if (data.Length > 2 && !string.IsNullOrEmpty(data[2]))
                    m_NameAndAddressLine3 = data[2];

                if (data.Length > 3 && !string.IsNullOrEmpty(data[3]))
                    m_NameAndAddressLine4 = data[3];

                if (data.Length > 4 && !string.IsNullOrEmpty(data[4]))
                    m_NameAndAddressLine5 = data[4];
            }
        }

        private void ParseIdentificationDetails(string[] elements)
        {
            if (elements.Length > 2 && !string.IsNullOrEmpty(elements[2]))
            {
                string[] data = EdiSplitter.SplitElement(elements[2], CharacterSet);

                // This element is mandatory
                if (data.Length == 0 || string.IsNullOrEmpty(data[0]))
                {
                    throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.XComponentIsInvalidForYSegment,
                                                                "3039", SegmentTags.Nad));
                }

                m_PartyIdentification = data[0];

                // The remaining components are optional
                if (data.Length > 1 && !string.IsNullOrEmpty(data[1]))
                    m_CodeListQualifier = data[1];

                if (data.Length > 2 && !string.IsNullOrEmpty(data[2]))
                    m_CodeListResponsibleAgency= data[2];
            }
        }

        private void ParseQualifier(string[] elements)
        {
            if (elements[1].Length > 3 || string.IsNullOrEmpty(elements[1]))
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.XComponentIsInvalidForYSegment,
                                                        "3035", SegmentTags.Nad));
            }

            m_PartyQualifier = elements[1];

           
        }

        /// <summary>
        /// Appends the component.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="valueToAppend">The value to append.</param>
        public static void AppendComponent(StringBuilder builder, string valueToAppend)
        {
            if (builder == null)
                throw new ArgumentException(Properties.Resources.ArgumentShouldNotBeNull, "builder");

            if (!string.IsNullOrEmpty(valueToAppend))
                builder.Append(valueToAppend);

        }

        /// <summary>
        /// Appends the component.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="valueToAppend">The value to append.</param>
        /// <param name="delimiter">The delimiter.</param>
        public static void AppendComponent(StringBuilder builder, string valueToAppend, char delimiter)
        {
            if (builder == null)
                throw new ArgumentException(Properties.Resources.ArgumentShouldNotBeNull, "builder");

            AppendComponent(builder, valueToAppend);
            
            // Always append the delimiter whether the valueToAppend is empty or not.
            builder.Append(delimiter);
        }

    }
}
