namespace CYRETIX.Sequoia.EdiMessages.Edifact {
    using System;
    using System.Globalization;
    using System.Text;

    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.EdiMessages.Properties;

    /// <summary>
    /// The Unb Segment for all Edifact messages
    /// </summary>
    [Serializable]
    public class UnbSegment : AbstractSegmentBase
    {
        /// <summary>
        /// The syntax identifier for the message.
        /// </summary>
        // Mandatory, alpha, 4 chars
        private string m_SyntaxIdentifier = string.Empty;

        /// <summary>
        /// The syntax version of the message.
        /// </summary>
        // Mandatory, alphanumeric, 1
        private string m_SyntaxVersion = string.Empty;

        /// <summary>
        /// The address of the sender's location as specified by the sending company.
        /// </summary>
        private string m_SenderAddress = string.Empty;

        /// <summary>
        /// The sender's qualifier.
        /// </summary>
        private string m_SenderQualifier = string.Empty;

        /// <summary>
        /// The name/address of the recipient's location as specified by the sending company.
        /// </summary>
        // Mandatory, alphanumeric, 1-50
        private string m_RecipientAddress = string.Empty;

        /// <summary>
        /// The recipient's qualifier.
        /// </summary>
        private string m_RecipientQualifier = string.Empty;

        /// <summary>
        /// The system qualifier.
        /// </summary>
        private string m_SystemQualifier = string.Empty;

        /// <summary>
        /// The message identifier.
        /// </summary>
        private string m_MessageIdentifier = string.Empty;

        /// <summary>
        /// The message date.
        /// </summary>
        private string m_MessageDate = string.Empty;

        /// <summary>
        /// The message time.
        /// </summary>
        private string m_MessageTime = string.Empty;

        /// <summary>
        /// The test indicator.
        /// </summary>
        private string m_TestIndicator = string.Empty;

        /// <summary>
        /// The application reference.
        /// </summary>
        private string m_ApplicationReference = string.Empty;

        /// <summary>
        /// The original message identifier.
        /// </summary>
        private string m_OriginalMessageIdentifier = string.Empty;

        /// <summary>
        /// The EDCS role.
        /// </summary>
        private string m_EdcsRole = string.Empty;

        /// <summary>
        /// The EDCS location.
        /// </summary>
        private string m_EdcsLocation = string.Empty;

        /// <summary>
        /// Gets or sets the Syntax Identifier for the message.
        /// </summary>
        [ValidRegex("^[A-Za-z]{4}$")]
        public string SyntaxIdentifier
        {
            get
            {
                return m_SyntaxIdentifier;
            }

            set
            {
                m_SyntaxIdentifier = value;
            }
        }

        /// <summary>
        /// Gets or sets the Syntax Version for the message.
        /// </summary>
        [ValidRegex("[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]")]
        [ValidStringLength(1)]
        public string SyntaxVersion
        {
            get
            {
                return m_SyntaxVersion;
            }

            set
            {
                m_SyntaxVersion = value;
            }
        }

        /// <summary>
        /// Gets or sets the Sender Address for the message.
        /// </summary>
        [ValidRegex("^[A-Za-z0-9|]{1,50}$", true)]
        public string SenderAddress
        {
            get
            {
                return m_SenderAddress;
            }

            set
            {
                m_SenderAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the Sender Qualifier for the message.
        /// </summary>
        [ValidRegex("^[A-Za-z0-9]{1,4}$", true)]
        public string SenderQualifier
        {
            get
            {
                return m_SenderQualifier;
            }

            set
            {
                m_SenderQualifier = value;
            }
        }

        /// <summary>
        /// Gets or sets the Recipient Address for the message.
        /// </summary>
        [ValidRegex("^[A-Za-z0-9|]{1,50}$")]
        public string RecipientAddress
        {
            get
            {
                return m_RecipientAddress;
            }

            set
            {
                m_RecipientAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the Recipient Qualifier for the message.
        /// </summary>
        [ValidRegex("^[A-Za-z0-9]{1,4}$", true)]
        public string RecipientQualifier
        {
            get
            {
                return m_RecipientQualifier;
            }

            set
            {
                m_RecipientQualifier = value;
            }
        }

        /// <summary>
        /// Gets or sets the System Qualifier for the message.
        /// </summary>
        [ValidRegex("[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]", true)]
        [ValidStringLength(1, 14, true)]
        public string SystemQualifier
        {
            get
            {
                return m_SystemQualifier;
            }

            set
            {
                m_SystemQualifier = value;
            }
        }

        /// <summary>
        /// Gets or sets the MessageIdentifier for the message.
        /// </summary>
        [ValidRegex("[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]")]
        [ValidStringLength(1, 14)]
        public string MessageIdentifier
        {
            get
            {
                return m_MessageIdentifier;
            }

            set
            {
                m_MessageIdentifier = value;
            }
        }

        /// <summary>
        /// Gets or sets the Message Date.
        /// </summary>
        public string MessageDate
        {
            get
            {
                return m_MessageDate;
            }

            set
            {
                m_MessageDate = value;
            }
        }

        /// <summary>
        /// Gets or sets the Message Time.
        /// </summary>
        public string MessageTime
        {
            get
            {
                return m_MessageTime;
            }

            set
            {
                m_MessageTime = value;
            }
        }

        /// <summary>
        /// Gets or sets the Test Indicator for the message.
        /// </summary>
        [ValidRegex("^1$", true)]
        public string TestIndicator
        {
            get
            {
                return m_TestIndicator;
            }

            set
            {
                m_TestIndicator = value;
            }
        }

        /// <summary>
        /// Gets or sets the Application Reference for the message.
        /// </summary>
        [ValidRegex("[A-Za-z0-9 \\.,\\-\\(\\)\"/'\\+:=\\?!&%\\*;<>]", true)]
        [ValidStringLength(1, 14, true)]
        public string ApplicationReference
        {
            get
            {
                return m_ApplicationReference;
            }

            set
            {
                m_ApplicationReference = value;
            }
        }

        /// <summary>
        /// Gets or sets the original message identifier, where the message has been divided into multiple parts
        /// </summary>
        public string OriginalMessageIdentifier
        {
            get { return m_OriginalMessageIdentifier; }
            internal set { m_OriginalMessageIdentifier = value; }
        }

        /// <summary>
        /// Gets or sets the EDCS role.
        /// </summary>
        [ValidRegex("^[A-Za-z0-9|]{1,50}$", true)]
        public string EdcsRole
        {
            get
            {
                return m_EdcsRole;
            }

            set
            {
                m_EdcsRole = value;
            }
        }

        /// <summary>
        /// Gets or sets the EDCS location.
        /// </summary>
        [ValidRegex("^[a-zA-Z0-9]*$", true)]
        [ValidStringLength(1, 14, true)]
        public string EdcsLocation
        {
            get
            {
                return m_EdcsLocation;
            }

            set
            {
                m_EdcsLocation = value;
            }
        }

        /// <summary>
        /// Gets or sets the reverse routing address.
        /// </summary>
        [ValidRegex("^[a-zA-Z0-9]*$", true)]
        [ValidStringLength(1, 14, true)]
        public string ReverseRoutingAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UnbSegment"/> class.
        /// The Constructor.
        /// </summary>
        /// <param name="characterSet">
        /// IEdiCharacterSet.
        /// </param>
        public UnbSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Build a UNB segment for the given character set
        /// to conform to EDIFACT syntax.
        /// </summary>
        /// <returns>
        /// Returns a UNB segment based on the message values.
        /// </returns>
        public override string BuildSegment()
        {
            PropertyValidator.Validate(this);

            if (string.IsNullOrEmpty(m_SenderAddress) && string.IsNullOrEmpty(m_EdcsRole))
            {
                throw new InvalidPropertyValueException(
                    string.Format(CultureInfo.InvariantCulture, Resources.XCannotAssignedToPropertyY, m_SenderAddress, "SenderAddress"));
            }

            StringBuilder unbSegment = new StringBuilder("UNB");

            unbSegment.Append(CharacterSet.IS3);
            unbSegment.Append(m_SyntaxIdentifier);
            unbSegment.Append(CharacterSet.IS1);
            unbSegment.Append(m_SyntaxVersion);
            unbSegment.Append(CharacterSet.IS3);

            if (!string.IsNullOrEmpty(m_EdcsRole) && !string.IsNullOrEmpty(m_EdcsLocation))
            {
                BuildEdcsUnbSegment(unbSegment);
            }
            else
            {
                BuildSenderUnbSegment(unbSegment);
            }

            return unbSegment.ToString();
        }

        /// <summary>
        /// The EDCS unb segment formatting, if EDCS role and EDCS location have a value
        /// this is used instead of the sender property values.
        /// </summary>
        /// <param name="unbSegment">The UnbSegment String Builder.</param>
        private void BuildEdcsUnbSegment(StringBuilder unbSegment)
        {
            unbSegment.Append(m_EdcsRole);
            unbSegment.Append(CharacterSet.IS1);

            // Adding EDCS Role Syntax
            unbSegment.Append(string.Empty);
            unbSegment.Append(CharacterSet.IS1);
            unbSegment.Append(m_EdcsLocation);
            unbSegment.Append(CharacterSet.IS3);

            unbSegment.Append(m_RecipientAddress);
            if (!string.IsNullOrEmpty(ReverseRoutingAddress))
            {
                unbSegment.Append(CharacterSet.IS1);
                unbSegment.Append(ReverseRoutingAddress);
            }

            unbSegment.Append(CharacterSet.IS3);

            string messageDateTime = EdiMessageBase.GenerateDateTimeString(this.CharacterSet);

            m_MessageDate = messageDateTime.Substring(0, messageDateTime.IndexOf(CharacterSet.IS1));
            m_MessageTime = messageDateTime.Substring(messageDateTime.IndexOf(CharacterSet.IS1) + 1);

            unbSegment.Append(messageDateTime);
            unbSegment.Append(CharacterSet.IS3);

            // Add reference/application reference actually Control Reference
            unbSegment.Append(m_SystemQualifier + m_MessageIdentifier);

            AppendOptionalComponents(unbSegment);

            // End the Segment with an Apostraphy
            unbSegment.Append(CharacterSet.IS4);
        }

        /// <summary>
        /// The standard unb segment formatting, if EDCS role and EDCS location are not populated
        /// this method is used.
        /// </summary>
        /// <param name="unbSegment">The UnbSegment String Builder.</param>
        protected virtual void BuildSenderUnbSegment(StringBuilder unbSegment)
        {
            Check.ArgumentNotNull(unbSegment, "unbSegment");

            // Sender Details
            unbSegment.Append(m_SenderAddress);
            unbSegment.Append(this.CharacterSet.IS1);
            unbSegment.Append(m_SenderQualifier);
            unbSegment.Append(CharacterSet.IS1);

            // Add reference/application reference actually Control Reference
            unbSegment.Append(m_SystemQualifier + m_MessageIdentifier);

            // The Edi IS3 Seperator
            unbSegment.Append(CharacterSet.IS3);

            // Recipient Details
            unbSegment.Append(m_RecipientAddress);
            unbSegment.Append(this.CharacterSet.IS1);
            unbSegment.Append(m_RecipientQualifier);
            if (!string.IsNullOrEmpty(ReverseRoutingAddress))
            {
                unbSegment.Append(CharacterSet.IS1);
                unbSegment.Append(ReverseRoutingAddress);
            }

            // The Edi IS3 Seperator
            unbSegment.Append(this.CharacterSet.IS3);

            string messageDateTime = EdiMessageBase.GenerateDateTimeString(this.CharacterSet);

            m_MessageDate = messageDateTime.Substring(0, messageDateTime.IndexOf(CharacterSet.IS1));
            m_MessageTime = messageDateTime.Substring(messageDateTime.IndexOf(CharacterSet.IS1) + 1);

            unbSegment.Append(messageDateTime);
            unbSegment.Append(CharacterSet.IS3);

            // Add reference/application reference actually Control Reference
            unbSegment.Append(m_SystemQualifier + m_MessageIdentifier);

            AppendOptionalComponents(unbSegment);

            // End the Segment with an Apostraphy
            unbSegment.Append(CharacterSet.IS4);
        }

        /// <summary>
        /// Appends the optional components to the unb segment.
        /// </summary>
        /// <param name="unbSegment">The UnbSegment Stringbuilder.</param>
        protected void AppendOptionalComponents(StringBuilder unbSegment)
        {
            Check.ArgumentNotNull(unbSegment, "unbSegment");

            if (!string.IsNullOrEmpty(m_ApplicationReference))
            {
                unbSegment.Append(this.CharacterSet.IS3);

                // Not used field / TypeOfMessage Actually
                unbSegment.Append(string.Empty);
                unbSegment.Append(this.CharacterSet.IS3);
                unbSegment.Append(m_ApplicationReference);

                if (!string.IsNullOrEmpty(m_TestIndicator))
                {
                    unbSegment.Append(this.CharacterSet.IS3);

                    // Not used field / Acknowledgement Request
                    unbSegment.Append(string.Empty);
                }
            }
            else if (!string.IsNullOrEmpty(m_TestIndicator))
            {
                unbSegment.Append(this.CharacterSet.IS3);

                // Not used field / TypeOfMessage Actually
                unbSegment.Append(string.Empty);
                unbSegment.Append(this.CharacterSet.IS3);
                unbSegment.Append(string.Empty);
                unbSegment.Append(this.CharacterSet.IS3);

                // Not used field / Acknowledgement Request
                unbSegment.Append(string.Empty);
            }

            if (!string.IsNullOrEmpty(m_TestIndicator))
            {
                unbSegment.Append(CharacterSet.IS3);

                // Not used field / Identification of the communications agreement under which the interchange is sent
                unbSegment.Append(string.Empty);

                unbSegment.Append(this.CharacterSet.IS3);

                // Not used field / The identification of the test procedure for testing EDI implementations
                unbSegment.Append(string.Empty);
                unbSegment.Append(this.CharacterSet.IS3);

                // Test Indicator
                unbSegment.Append(m_TestIndicator);
            }
        }

        /// <summary>
        /// Parses the segment for the given String.
        /// </summary>
        /// <param name="segment">
        /// The UNB Segment to be parsed.
        /// </param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] segmentElement = EdiSplitter.SplitSegmentMinimum(
                segment,
                this.CharacterSet,
                6);

            // Parse Syntax Identifier and Version
            string[] syntaxElement = EdiSplitter.SplitElementExact(
                segmentElement[1],
                this.CharacterSet,
                2);

            m_SyntaxIdentifier = syntaxElement[0];
            m_SyntaxVersion = syntaxElement[1];

            // Parse Sender Details
            string[] senderElement = EdiSplitter.SplitElementMinimum(
                segmentElement[2],
                this.CharacterSet,
                1);
            m_SenderAddress = senderElement[0];
            if (senderElement.Length > 1)
            {
                m_SenderQualifier = senderElement[1];
            }

            if (senderElement.Length > 2)
            {
                m_ApplicationReference = senderElement[2];
            }

            m_MessageIdentifier = m_ApplicationReference;

            if (m_SenderAddress == "EDRCHIEF")
            {
                ParseEdcsSection(segmentElement);
            }
            else
            {
                ParseStandardSection(segmentElement);
            }
        }

        private void ParseStandardSection(string[] components)
        {
            // Parse Recipient Details
            string[] recipientElement = EdiSplitter.SplitElement(
                components[3],
                this.CharacterSet);
            m_RecipientAddress = recipientElement[0];
            if (recipientElement.Length > 1)
            {
                m_RecipientQualifier = recipientElement[1];
            }

            if (recipientElement.Length > 2)
            {
                m_OriginalMessageIdentifier = recipientElement[2];
            }

            // Parse date time
            string[] dateTimeElement = EdiSplitter.SplitElementExact(
                components[4],
                this.CharacterSet,
                2);

            m_MessageDate = dateTimeElement[0];
            m_MessageTime = dateTimeElement[1];

            // Parse Reference Details
            string[] referenceElement = EdiSplitter.SplitElementExact(
                components[5],
                this.CharacterSet,
                1);

            m_ApplicationReference = referenceElement[0];

            // Parse Test Indicator
            if (m_SyntaxIdentifier != "UNOC" && components.Length > 10)
            {
                if (string.IsNullOrEmpty(components[10]))
                {
                    m_TestIndicator = string.Empty;
                }
                else
                {
                    string[] requestElement = EdiSplitter.SplitElementExact(
                        components[10],
                        this.CharacterSet,
                        1);
                    m_TestIndicator = requestElement[0];
                }
            }
            else if (m_SyntaxIdentifier == "UNOC" && components.Length > 11)
            {
                if (string.IsNullOrEmpty(components[11]))
                {
                    m_TestIndicator = string.Empty;
                }
                else
                {
                    string[] requestElement = EdiSplitter.SplitElementExact(
                        components[11],
                        this.CharacterSet,
                        1);
                    m_TestIndicator = requestElement[0];
                }
            }
        }

        private void ParseEdcsSection(string[] components)
        {
            string[] recipientElement = EdiSplitter.SplitElementMinimum(
                components[3],
                this.CharacterSet,
                2);

            m_EdcsRole = recipientElement[0];
            if (recipientElement.Length > 2)
            {
                m_EdcsLocation = recipientElement[2];
            }

            // Parse date time
            string[] dateTimeElement = EdiSplitter.SplitElementExact(
                components[4],
                this.CharacterSet,
                2);

            m_MessageDate = dateTimeElement[0];
            m_MessageTime = dateTimeElement[1];

            // Parse Reference Details
            string[] referenceElement = EdiSplitter.SplitElementExact(
                components[5],
                this.CharacterSet,
                1);

            m_ApplicationReference = referenceElement[0];

            // Parse OriginalMessageIdentifier
            if (components.Length > 6 && !string.IsNullOrEmpty(components[6]))
            {
                string[] originalMessageIdentifier = EdiSplitter.SplitElementExact(
                    components[6],
                    this.CharacterSet,
                    1);
                m_OriginalMessageIdentifier = originalMessageIdentifier[0];
            }

            // Parse Test Indicator
            if (components.Length > 10 && !string.IsNullOrEmpty(components[10]))
            {
                string[] requestElement = EdiSplitter.SplitElementExact(
                    components[10],
                    this.CharacterSet,
                    1);
                m_TestIndicator = requestElement[0];
            }
        }
    }
}
