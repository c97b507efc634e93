namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    using System;
    using System.Linq;
    using System.Text;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
    using CYRETIX.Sequoia.EdiMessages.Properties;

    [Serializable]
    public class CusdecDevMessage : CusdecMessageBase
    {
        private readonly CusdecRequestRffConsignmentReferenceSegment
            m_RffConsignmentReferenceSegment;

        private readonly CusdecRequestBgmSegment m_BgmBeginningOfMessage;

        private CusresRffUcrSegment m_DeclarationUcr;

        private CusresRffEntryStatusSegment m_EntryStatus;

        public override string MessageSubType
        {
            get { return m_BgmBeginningOfMessage.MessageCode; }
        }

        public CusdecRequestRffConsignmentReferenceSegment RffConsignmentReferenceSegment
        {
            get { return m_RffConsignmentReferenceSegment; }
        }
        /// <summary>
        /// Unique Consignment Reference number returned from CHIEF containing Hub and PAN or E-AWB number
        /// </summary>
        public string DeclarationUcr
        {
            get { return m_DeclarationUcr?.Number?.Trim(); }
        }
        /// <summary>
        /// Part of the Unique Consignment Reference number. The manifest code.
        /// </summary>
        public string DeclarationUcrPart
        {
            get { return m_DeclarationUcr?.Part?.Length >= 3 ? m_DeclarationUcr.Part.Substring(0, 3) : null; }
        }
        /// <summary>
        /// Customs status code
        /// "A" is Not released, import entry, customs declaration other than in MFT
        /// "B" is Not released, transhipment (Nav files only).
        /// "C" is Not released, IE+IC234G of export entry
        /// "D" is Not released, IE+IC246G of export entry
        /// "E" is Released, transhipment
        /// "H" is Released, export or export arrival info
        /// "K" is Released, IE+IC234G of transit entry
        /// "L" is Released, IE+IC246G of transit entry
        /// "M" is Released, IE+IC89G of import entry, involving an original BCP event of exit
        /// "N" is Released, IE+IC89G of import entry, involving an original BCP event of entryin, or routing cancel_and_return non warehoused goods.
        /// "P" is Released, IE+IC314G of export entry
        /// "Q" is Released, IE+IC314G of transit entry
        /// "R" is Released, IE+IC89G of import entry, without any interest for the mail and (for the time being) for which the notification do not contain all the required information and the personnal reference number
        /// "S" is Released, vessel departure from port of exit
        /// "Y" is Released, foreclosure of symbolic import entry
        /// "Z" is Released, Revalidation confirmed/removed (transport prohibited to UK)
        /// </summary>
        public string IcsCode
        {
            get { return this.m_EntryStatus?.CustomsStatus; }
        }



        public CusdecDevMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new CusdecRequestBgmSegment(characterSet, "DEV");
            m_RffConsignmentReferenceSegment = new CusdecRequestRffConsignmentReferenceSegment(characterSet);
        }

        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();

            ControllingAgency = "UN";
            MessageReleaseVersion = "D";
            MessageType = "CUSDEC";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SenderQualifier = "IATA";
            SyntaxVersion = "2";
            AssociationAssignedCode = "109780";
        }

        protected override string BuildMessageContent()
        {
            var messageContent = new StringBuilder();
            messageContent.Append(m_BgmBeginningOfMessage.BuildSegment());
            messageContent.Append(m_RffConsignmentReferenceSegment.BuildSegment());

            AppendUnsSegment(messageContent, "D");
            AppendUnsSegment(messageContent, "S");

            return messageContent.ToString();
        }

        private void AppendUnsSegment(StringBuilder message, string segmentQualifier)
        {
            var unsSegment = new UnsSegment(CharacterSet, segmentQualifier);
            message.Append(unsSegment.BuildSegment());
        }

        protected override void ParseMessageContent(string messageContent)
        {
            if (string.IsNullOrEmpty(messageContent))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            ParseMessage(messageContent);
        }

        private void ParseMessage(string messageContent)
        {
            if (!MessageContainsMandatorySegments(messageContent))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            var segments = from line in EdiSplitter.SplitMessage(messageContent, CharacterSet) where line.Substring(0, 3) == "RFF" select line;

            foreach (var segment in segments)
            {
                ParseEntryReferenceSegment(segment);
            }
        }

        private bool MessageContainsMandatorySegments(string messageContent)
        {
            return messageContent.Contains("BGM" + CharacterSet.IS3);
        }

        private void ParseEntryReferenceSegment(string rffSegment)
        {
            var parameters = EdiSplitter.SplitSegment(rffSegment, CharacterSet);
            var data = EdiSplitter.SplitElement(parameters[1], CharacterSet);
            var type = data[0].Trim();

            switch (type)
            {
                case "ABO":
                    m_DeclarationUcr = new CusresRffUcrSegment(CharacterSet);
                    m_DeclarationUcr.ParseSegment(rffSegment);
                    break;

                case "ABS":
                    m_EntryStatus = new CusresRffEntryStatusSegment(CharacterSet);
                    m_EntryStatus.ParseSegment(rffSegment);
                    break;
               
                default:
                    break;
            }
        }
    }
}
