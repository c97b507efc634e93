 using System;
using System.Text;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusdec
{
    /// <summary>
    /// This class represents the CUSDEC TSR message.
    /// </summary>
    [Serializable]
    public class CusdecTsrMessage : EdiMessageBase, IUkctrlReferencesMessage
    {
        private readonly Cusdec912UnsSegment m_UnsSegment;

        private readonly Cusdec912BgmSegment m_BgmBeginningOfMessage;
        private readonly Cusdec912RffSegment m_RffReference;
        private readonly Cusdec912LocSegment m_LocLocation;
        private readonly Cusdec912TdtSegment m_TdtDetailsOfTransport;
        private Cusdec912GisSegment m_GisGeneralIndicator;
        private Cusdec912MoaSegment m_MoaMonetaryAmount;
        
        private readonly Cusdec912CntSegment m_CntControlTotals;

        /// <summary>
        /// BGM Beginning of Message.
        /// </summary>
        public Cusdec912BgmSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }

        /// <summary>
        /// RFF Reference.
        /// </summary>
        public Cusdec912RffSegment RffReference
        {
            get { return m_RffReference; }
        }

        /// <summary>
        /// LOC Location.
        /// </summary>
        public Cusdec912LocSegment LocLocation
        {
            get { return m_LocLocation; }
        }

        /// <summary>
        /// TDT Details of Transport.
        /// </summary>
        public Cusdec912TdtSegment TdtDetailsOfTransport
        {
            get { return m_TdtDetailsOfTransport; }
        }

        /// <summary>
        /// GIS General Indicator.
        /// </summary>
        public Cusdec912GisSegment GisGeneralIndicator
        {
            get { return m_GisGeneralIndicator; }
        }

        /// <summary>
        /// MOA Monetary Amount.
        /// </summary>
        public Cusdec912MoaSegment MoaMonetaryAmount
        {
            get { return m_MoaMonetaryAmount; }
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
            get { return EdiMessages.Properties.Resources.CusdecTsrMessageDescription; }
        }

        public CusdecTsrMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_UnsSegment = new Cusdec912UnsSegment(characterSet);

            m_BgmBeginningOfMessage = new Cusdec912BgmSegment(characterSet)
            {
                MessageName = "TSR"
            };

            m_CntControlTotals = new Cusdec912CntSegment(characterSet);
            m_RffReference = new Cusdec912RffSegment(characterSet);
            m_TdtDetailsOfTransport = new Cusdec912TdtSegment(characterSet);
            m_LocLocation = new Cusdec912LocSegment(characterSet);
            m_RffReference = new Cusdec912RffSegment(characterSet);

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
            AssociationAssignedCode = "109604";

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

            StringBuilder messageContent = new StringBuilder(m_BgmBeginningOfMessage.BuildSegment());
            messageContent.Append(m_RffReference.BuildSegment());
            messageContent.Append(m_LocLocation.BuildSegment());
            messageContent.Append(m_TdtDetailsOfTransport.BuildSegment());

            if (m_GisGeneralIndicator != null)
            {
                messageContent.Append(m_GisGeneralIndicator.BuildSegment());
            }

            if (m_MoaMonetaryAmount != null)
            {
                messageContent.Append(m_MoaMonetaryAmount.BuildSegment());
            }

            messageContent.Append(m_UnsSegment.BuildSegment());
            messageContent.Append(m_CntControlTotals.BuildSegment());
            return messageContent.ToString();

        }

        /// <summary>
        /// This method adds MOA segment to the CUSDEC TSR message.
        /// </summary>
        /// <param name="isoCurrencyCode"> The ISO currency code. </param>
        /// <param name="monetaryAmount"> The monetary amount. </param>
        public void AddMoaSegment(string isoCurrencyCode, string monetaryAmount)
        {
            m_MoaMonetaryAmount = new Cusdec912MoaSegment(CharacterSet);


            m_MoaMonetaryAmount.IsoCurrencyCode = isoCurrencyCode;
            m_MoaMonetaryAmount.MonetaryAmount = monetaryAmount;
        }

        /// <summary>
        /// This method adds GIS segment to the CUSDEC TSR message.
        /// </summary>
        public void AddGisSegment()
        {
            m_GisGeneralIndicator = new Cusdec912GisSegment(CharacterSet);

            m_GisGeneralIndicator.ProcessingIndicator = "LIC";
        }
    }
}
