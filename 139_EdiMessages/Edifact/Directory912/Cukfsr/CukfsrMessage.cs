using System;
using System.Globalization;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Edifact.Contrl;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cukfsr
{
    /// <summary>
    /// Class which encapsulates the Import Cargo Release Reply Edifact message
    /// </summary>
    [Serializable]
    public class CukfsrMessage : Base912Message
    {
        private CukfsrBgmSegment m_BgmBeginningOfMessage;
        private CukfsrLocSegment m_LocLocation;
        private CukfsrComSegment m_ComCommunicationContacts;
        
        /// <summary>
        /// Gets the communication contacts.
        /// </summary>
        /// <value>The communication contacts.</value>
        public CukfsrComSegment ComCommunicationContacts
        {
            get { return m_ComCommunicationContacts; }
        }

        /// <summary>
        /// Gets the loc location.
        /// </summary>
        /// <value>The loc location.</value>
        public CukfsrLocSegment LocLocation
        {
            get { return m_LocLocation; }
        }

        /// <summary>
        /// Gets the bgm beginning of message.
        /// </summary>
        /// <value>The bgm beginning of message.</value>
        public CukfsrBgmSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CukfsrMessage"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        public CukfsrMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {}

        /// <summary>
        /// Builds the message content.
        /// </summary>
        /// <returns></returns>
        protected override string BuildMessageContent()
        {
            var messageContent = new StringBuilder();
            messageContent.Append(BgmBeginningOfMessage.BuildSegment());
            messageContent.Append(LocLocation.BuildSegment());
            messageContent.Append(ComCommunicationContacts.BuildSegment());
            if (messageContent.Length == 0)
            {
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.InsufficientDataToBuildMessageX, "Edifact.Cukfsr"));
            }

            return messageContent.ToString();
        }

        /// <summary>
        /// Initialises the message properties.
        /// </summary>
        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            // Control elements
            m_BgmBeginningOfMessage = new CukfsrBgmSegment(CharacterSet);
            m_LocLocation = new CukfsrLocSegment(CharacterSet);
            m_ComCommunicationContacts=new CukfsrComSegment(CharacterSet);
            AssociationAssignedCode = string.Empty;
            ControllingAgency = "BT";
            MessageReleaseVersion = "1";
            MessageType = "CUKFSR";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SenderQualifier = "IATA";
            SyntaxVersion = "2";
        }
    }
}
