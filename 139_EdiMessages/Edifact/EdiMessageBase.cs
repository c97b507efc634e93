namespace CYRETIX.Sequoia.EdiMessages.Edifact {
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;

    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.EdiMessages.Properties;
    using CYRETIX.Sequoia.OrchestrationEngine;

    /// <summary>
    /// The baseclass for all Edifact messages.
    /// </summary>
    [Serializable]
    public abstract class EdiMessageBase : IEdiMessage, ISequoiaMessage
    {
        /// <summary>
        /// The character set message should use.
        /// </summary>
        private IEdiCharacterSet m_CharacterSet;

        /// <summary>
        /// The UNB segment.
        /// </summary>
        private UnbSegment m_UnbSegment;

        /// <summary>
        /// The UNZ segment.
        /// </summary>
        private UnzSegment m_UnzSegment;

        /// <summary>
        /// The UNH segment.
        /// </summary>
        private UnhSegment m_UnhSegment;

        /// <summary>
        /// The UNT segment.
        /// </summary>
        private UntSegment m_UntSegment;

        /// <summary>
        /// The Identifier for the message.
        /// </summary>
        private string m_MessageIdentifier = string.Empty;

        /// <summary>
        /// Gets or sets the CharacterSet which the message should use.
        /// </summary>
        public IEdiCharacterSet CharacterSet
        {
            get { return m_CharacterSet; }
            set { m_CharacterSet = value; }
        }

        /// <summary>
        /// Gets or sets the UnbSegment for the message.
        /// </summary>
        public UnbSegment Unb
        {
            get
            {
                return m_UnbSegment;
            }

            set
            {
                m_UnbSegment = value;
            }
        }

        /// <summary>
        /// Gets the UnzSegment for the message.
        /// </summary>
        public UnzSegment Unz
        {
            get { return m_UnzSegment; }
        }

        /// <summary>
        /// Gets or sets the UnhSegment for the message.
        /// </summary>
        public UnhSegment Unh
        {
            get
            {
                return m_UnhSegment;
            }

            set
            {
                m_UnhSegment = value;
            }
        }

        /// <summary>
        /// Gets the UntSegment for the message.
        /// </summary>
        public UntSegment Unt
        {
            get { return m_UntSegment; }
        }

        /// <summary>
        /// Gets or sets the MessageIdentifier for the message.
        /// </summary>
        public string MessageId
        {
            get
            {
                return m_MessageIdentifier;
            }

            set
            {
                m_UnbSegment.MessageIdentifier = value;
                m_UnhSegment.MessageIdentifier = value;
                m_UntSegment.MessageIdentifier = value;
                m_UnzSegment.MessageIdentifier = value;
                m_MessageIdentifier = value;
            }
        }

        /// <summary>
        /// Gets or sets the SenderAddress for the message.
        /// </summary>
        public string SenderAddress
        {
            get { return m_UnbSegment.SenderAddress; }
            set { m_UnbSegment.SenderAddress = value; }
        }

        /// <summary>
        /// Gets or sets the RecipientAddress for the message.
        /// </summary>
        public string RecipientAddress
        {
            get { return m_UnbSegment.RecipientAddress; }
            set { m_UnbSegment.RecipientAddress = value; }
        }

        /// <summary>
        /// Gets or sets the SyntaxVersion for the message.
        /// </summary>
        public string SyntaxVersion
        {
            get { return m_UnbSegment.SyntaxVersion; }
            set { m_UnbSegment.SyntaxVersion = value; }
        }

        /// <summary>
        /// Gets or sets the SyntaxIdentifier for the message.
        /// </summary>
        public string SyntaxIdentifier
        {
            get { return m_UnbSegment.SyntaxIdentifier; }
            set { m_UnbSegment.SyntaxIdentifier = value; }
        }

        /// <summary>
        /// Gets or sets the MessageType for the message.
        /// </summary>
        public string MessageType
        {
            get { return m_UnhSegment.MessageType; }
            set { m_UnhSegment.MessageType = value; }
        }

        /// <summary>
        /// Gets the MessageSubType if available for the message.
        /// </summary>
        public virtual string MessageSubType
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets or sets the SenderQualifier for the message.
        /// </summary>
        public string SenderQualifier
        {
            get { return m_UnbSegment.SenderQualifier; }
            set { m_UnbSegment.SenderQualifier = value; }
        }

        /// <summary>
        /// Gets or sets the RecipientQualifier for the message.
        /// </summary>
        public string RecipientQualifier
        {
            get { return m_UnbSegment.RecipientQualifier; }
            set { m_UnbSegment.RecipientQualifier = value; }
        }

        /// <summary>
        /// Gets or sets the AssociationAssignedCode for the message.
        /// </summary>
        public string AssociationAssignedCode
        {
            get { return m_UnhSegment.AssociationAssignedCode; }
            set { m_UnhSegment.AssociationAssignedCode = value; }
        }

        /// <summary>
        /// Gets or sets the MessageReleaseVersion for the message.
        /// </summary>
        public string MessageReleaseVersion
        {
            get { return m_UnhSegment.MessageReleaseVersion; }
            set { m_UnhSegment.MessageReleaseVersion = value; }
        }

        /// <summary>
        /// Gets or sets the TestIndicator for the message.
        /// </summary>
        public string TestIndicator
        {
            get { return m_UnbSegment.TestIndicator; }
            set { m_UnbSegment.TestIndicator = value; }
        }

        /// <summary>
        /// Gets or sets the ControllingAgency for the message.
        /// </summary>
        public string ControllingAgency
        {
            get { return m_UnhSegment.ControllingAgency; }
            set { m_UnhSegment.ControllingAgency = value; }
        }

        /// <summary>
        /// Gets or sets the SystemQualifier for the message.
        /// </summary>
        public string SystemQualifier
        {
            get { return m_UnbSegment.SystemQualifier; }
            set
            {
                m_UnbSegment.SystemQualifier = value;
                m_UnzSegment.SystemQualifier = value;
            }
        }

        /// <summary>
        /// Gets or sets the Directory for the message.
        /// </summary>
        public string Directory
        {
            get { return m_UnhSegment.Directory; }
            set { m_UnhSegment.Directory = value; }
        }

        /// <summary>
        /// Gets the original message identifier, where the message has been divided into multiple parts.
        /// </summary>
        public string OriginalMessageIdentifier
        {
            get { return m_UnbSegment.OriginalMessageIdentifier; }
        }

        /// <summary>
        /// Gets or sets the application reference for the message.
        /// </summary>
        public string ApplicationReference
        {
            get { return m_UnbSegment.ApplicationReference; }
            set { m_UnbSegment.ApplicationReference = value; }
        }

        /// <summary>
        /// Gets or sets the EDCS role.
        /// </summary>
        public string EdcsRole
        {
            get { return m_UnbSegment.EdcsRole; }
            set { m_UnbSegment.EdcsRole = value; }
        }

        /// <summary>
        /// Gets or sets the EDCS location.
        /// </summary>
        public string EdcsLocation
        {
            get { return m_UnbSegment.EdcsLocation; }
            set { m_UnbSegment.EdcsLocation = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EdiMessageBase"/> class.
        /// </summary>
        /// <param name="characterSet">
        /// The EDI Character Set.
        /// </param>
        protected EdiMessageBase(IEdiCharacterSet characterSet)
        {
            m_CharacterSet = characterSet;
            InitialiseMessage();
        }

        /// <summary>
        /// Initialises the message
        /// </summary>
        private void InitialiseMessage()
        {
            InitialiseMessageProperties();
        }

        /// <summary>
        /// Returns the segment count for the given message and character set supplied.
        /// The message is parsed and the number of segments are counted
        /// taking into account the value of the escape character.
        /// </summary>
        /// <param name="message">The Edi IMessage to be parsed</param>
        /// <param name="characterSet">The IEdiCharacterSet to use</param>
        /// <returns>The segment count as a String</returns>
        public static string GetSegmentCount(string message, IEdiCharacterSet characterSet)
        {
            Check.ArgumentNotNullString(message, "message");
            Check.ArgumentNotNull(characterSet, "characterSet");

            int segmentCount = 0;

            char[] messageChars = message.ToCharArray();
            for (int i = 0; i < messageChars.Length; i++)
            {
                if (messageChars[i] == characterSet.IS4)
                {
                    if (i > 0)
                    {
                        if (messageChars[i - 1] != characterSet.EscapeCharacter)
                        {
                            segmentCount++;
                        }
                    }
                    else
                    {
                        segmentCount++;
                    }
                }
            }

            // Add 1 to account for Unt Segment that should be counted
            return (segmentCount + 1).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Generates the date and time into a string suitable for use
        /// in the the <see cref="UnbSegment.MessageDate"/> and
        /// <see cref="UnbSegment.MessageTime"/>   fields.
        /// The Values is taken from <see cref="DateTime"/> and is
        /// formatted to YYMMDD:HHMM.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        /// <returns>A string formatted to YYMMDD:HHMM.</returns>
        public static string GenerateDateTimeString(IEdiCharacterSet characterSet)
        {
            if (characterSet == null)
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, "characterSet");
            }

            return DateTime.Now.Year.ToString(CultureInfo.InvariantCulture).Substring(2, 2)
                + DateTime.Now.Month.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0')
                + DateTime.Now.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0')
                + characterSet.IS1
                + DateTime.Now.Hour.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0')
                + DateTime.Now.Minute.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');
        }

        /// <summary>
        /// Generates the accessreference using a randomly created filename.
        /// </summary>
        /// <returns>The generated access reference.</returns>
        public static string GenerateAccessReference()
        {
            return Path.GetFileNameWithoutExtension(Path.GetRandomFileName()).ToUpper(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Initializes the message properties.
        /// </summary>
        protected virtual void InitialiseMessageProperties()
        {
            m_UnbSegment = new UnbSegment(m_CharacterSet);
            m_UnhSegment = new UnhSegment(m_CharacterSet);
            m_UntSegment = new UntSegment(m_CharacterSet);
            m_UnzSegment = new UnzSegment(m_CharacterSet);
        }

        /// <summary>
        /// Builds the message content.
        /// </summary>
        /// <returns>Returns the message content</returns>
        protected virtual string BuildMessageContent()
        {
            throw new EdiMessageException("Build not supported on " + this.GetType().Name);
        }

        /// <summary>
        /// Parse the message content building the properties
        /// </summary>
        /// <param name="messageContent">The Message Content to be parsed.</param>
        protected virtual void ParseMessageContent(string messageContent)
        {
            throw new EdiMessageException("Parse not supported on " + this.GetType().Name);
        }


        /// <summary>
        /// Builds the entire message returns the message as a String.
        /// </summary>
        /// <returns>Returns the message as a String.</returns>
        public string MessageBuild()
        {
            StringBuilder ediMessage = new StringBuilder(BuildMessageContent());

            if (string.IsNullOrEmpty(this.m_MessageIdentifier))
            {
                throw new EdiMessageException("Unable to build the message as the Message Identifier is not set");
            }

            if (string.IsNullOrEmpty(SenderAddress))
            {
                if (string.IsNullOrEmpty(EdcsLocation) || string.IsNullOrEmpty(EdcsRole))
                {
                    throw new EdiMessageException("Unable to build the message as the Sender Address is not set");
                }
            }

            if (string.IsNullOrEmpty(RecipientAddress))
            {
                throw new EdiMessageException("Unable to build the message as the Recipient Address is not set");
            }

            ediMessage.Insert(0, this.Unh.BuildSegment());

            ediMessage.Append(this.Unt.BuildSegment(ediMessage.ToString()));

            ediMessage.Insert(0, this.Unb.BuildSegment());

            ediMessage.Append(Unz.BuildSegment());
            return ediMessage.ToString();
        }

        /// <summary>
        /// Parse a message into segments.
        /// </summary>
        /// <param name="messageContent">The Message Content to be parsed.</param>
        public void MessageParse(string messageContent)
        {
            if (string.IsNullOrEmpty(messageContent))
            {
                throw new EdiMessageException(Resources.EmptyMessageContent);
            }

            string[] splitMessage = EdiSplitter.SplitMessageMinimum(
                messageContent,
                this.CharacterSet,
                3);

            string untSegment = splitMessage[splitMessage.Length - 2];
            string unzSegment = splitMessage[splitMessage.Length - 1];

            // Verify that the Unt segment is correct.
            if (!untSegment.StartsWith("UNT", StringComparison.CurrentCulture))
            {
                throw new EdiMessageException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        Resources.InvalidSegmentFound,
                        "UNT",
                        untSegment));
            }

            // Verify that the Unz segment is correct.
            if (!unzSegment.StartsWith("UNZ", StringComparison.CurrentCulture))
            {
                throw new EdiMessageException(
                    string.Format(
                        CultureInfo.InvariantCulture,
                        Resources.InvalidSegmentFound,
                        "UNZ",
                        unzSegment));
            }

            this.m_UntSegment.ParseSegment(untSegment);
            this.m_UnzSegment.ParseSegment(unzSegment);

            StringBuilder messageBuilder = new StringBuilder(messageContent);
            int untUnzTotalCount = untSegment.Length + unzSegment.Length + 2;
            messageBuilder.Remove(messageBuilder.Length - untUnzTotalCount, untUnzTotalCount);
            messageBuilder.Remove(0, splitMessage[0].Length + splitMessage[1].Length + 2);
            ParseMessageContent(messageBuilder.ToString());
        }
    }
}
