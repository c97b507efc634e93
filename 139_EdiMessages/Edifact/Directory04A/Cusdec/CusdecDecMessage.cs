/*
 * Builds an outgoing CUSDEC message whose body holds a BGM segment made with code DEC and an RFF
 * consignment reference, closed by two UNS segments. The constructor creates both segments once
 * and keeps them, so callers fill the reference through RffConsignmentReferenceSegment before the
 * body is built. InitialiseMessageProperties supplies the envelope values and BuildMessageContent
 * supplies the body, each overriding a step of the base message.
 */
namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec
{
    using System;
    using System.Text;

    [Serializable]
    public class CusdecDecMessage : Base04AMessage
    {
        private readonly CusdecRequestRffConsignmentReferenceSegment m_RffConsignmentReferenceSegment;

        private readonly CusdecRequestBgmSegment m_BgmBeginningOfMessage;

        public override string MessageSubType
        {
            // The subtype is read from the BGM segment, which was given the DEC code at
            // construction.
            get { return m_BgmBeginningOfMessage.MessageCode; }
        }

        public CusdecRequestRffConsignmentReferenceSegment RffConsignmentReferenceSegment
        {
            get { return m_RffConsignmentReferenceSegment; }
        }

        public CusdecDecMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new CusdecRequestBgmSegment(characterSet, "DEC");
            m_RffConsignmentReferenceSegment = new CusdecRequestRffConsignmentReferenceSegment(characterSet);
        }

        protected override void InitialiseMessageProperties()
        {
            // Base values are set first so the assignments below replace any the base gives for
            // the same properties.
            base.InitialiseMessageProperties();

            ControllingAgency = "UN";
            MessageReleaseVersion = "D";
            MessageType = "CUSDEC";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SenderQualifier = "IATA";
            SyntaxVersion = "2";
            AssociationAssignedCode = "109782";
        }

        protected override string BuildMessageContent()
        {
            var messageContent = new StringBuilder();
            messageContent.Append(m_BgmBeginningOfMessage.BuildSegment());
            messageContent.Append(m_RffConsignmentReferenceSegment.BuildSegment());

            // UNS D is appended before UNS S, with nothing placed between them.
            AppendUnsSegment(messageContent, "D");
            AppendUnsSegment(messageContent, "S");

            return messageContent.ToString();
        }

        private void AppendUnsSegment(StringBuilder message, string segmentQualifier)
        {
            var unsSegment = new UnsSegment(CharacterSet, segmentQualifier);
            message.Append(unsSegment.BuildSegment());
        }
    }


}
