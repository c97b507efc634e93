 using System;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec
{
    /// <summary>
    /// This class represents the CUSDEC ISR message.
    /// </summary>
    [Serializable]
    public class CusdecIsrMessage : EdiMessageBase, IUkctrlReferencesMessage
    {
        private readonly Cusdec912UnsSegment m_UnsSegment;

        private readonly Cusdec912BgmSegment m_BgmBeginningOfMessage;
        private readonly Cusdec912LocSegment m_LocLocation;

        private readonly Cusdec912CntSegment m_CntControlTotals;

        /// <summary>
        /// BGM Beginning of Message.
        /// </summary>
        public Cusdec912BgmSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }

        /// <summary>
        /// LOC Location.
        /// </summary>
        public Cusdec912LocSegment LocLocation
        {
            get { return m_LocLocation; }
        }

        /// <summary>
        /// CNT Control Totals.
        /// </summary>
        public Cusdec912CntSegment CntControlTotals
        {
            get { return m_CntControlTotals; }
        }

        /// <summary>
        /// Gets the message sub type.
        /// </summary>
        public override string MessageSubType
        {
            get { return m_BgmBeginningOfMessage.MessageName; }
        }

        /// <summary>
        /// Declaration Ucr.
        /// </summary>
        public string DeclarationUcr
        {
            get { return null; }
        }

        /// <summary>
        /// Declaration UCR part number.
        /// </summary>
        public string DeclarationUcrPartNumber
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the message description.
        /// </summary>
        public string MessageDescription
        {
            get { return EdiMessages.Properties.Resources.CusdecIsrMessageDescription; }
        }

        public CusdecIsrMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new Cusdec912BgmSegment(characterSet)
            {
                MessageName = "ISR"
            };

            m_CntControlTotals = new Cusdec912CntSegment(characterSet);
            m_LocLocation = new Cusdec912LocSegment(characterSet);
            m_UnsSegment = new Cusdec912UnsSegment(characterSet);        

            // Edifact Message-id - CUSDEC
            MessageType = "CUSDEC";

            // UNB Interchange sender qualifier
            SenderQualifier = "IATA";

            // UNB Interchange recipient qualifier
            RecipientQualifier = "IATA";

            // UNH Syntax identifier - UN/EDIFACT
            SyntaxIdentifier = "UNOB";

            // UNH Syntax version number
            SyntaxVersion = "2";

            // UNH Association assigned code
            AssociationAssignedCode = "109605";

            // UNH Message release number
            MessageReleaseVersion = "2";

            // UNH Controlling agency - UN/CEFACT
            ControllingAgency = "UN";

            // UNH Message directory
            Directory = "912";
        }
        /// <summary>
        /// This method constructs and returns the message content using the message segments.
        /// Hàm này cỗ gắng tạo ra 1 message từ danh sách các segment của 1 message type.
        /// Điều quan tâm là : mỗi  một message sẽ có 1 sơ đồ cụ thể.
        /// Do đó : khi tạo 1 message cũng phải tạo ra theo chính xác sườn dựng đã có sẳn
        /// </summary>
        /// <returns> The message created from the message segments list </returns>
        protected override string BuildMessageContent()
        {
           

            StringBuilder messageContent =
                     new StringBuilder(string.Concat(m_BgmBeginningOfMessage.BuildSegment()));
            messageContent.Append(m_LocLocation.BuildSegment());
            messageContent.Append(m_UnsSegment.BuildSegment());
            messageContent.Append(m_CntControlTotals.BuildSegment());

           
            return messageContent.ToString();
        }
    }
}
