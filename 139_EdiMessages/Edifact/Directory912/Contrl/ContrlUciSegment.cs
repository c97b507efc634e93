using System;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Contrl
{
    /// <summary>
    /// Class which encapsulates the CONTRL UCI Edifact message segment
    /// </summary>
    [Serializable]
    public class ContrlUciSegment : AbstractSegmentBase
    {
        private string m_SenderIdentification;

        /// <summary>
        /// Gets the sender identification.
        /// </summary>
        /// <value>The sender identification.</value>
        public string SenderIdentification
        {
            get { return m_SenderIdentification; }
        }

        private string m_SenderIdCodeQualifier;

        /// <summary>
        /// Gets the sender id code qualifier.
        /// </summary>
        /// <value>The sender id code qualifier.</value>
        public string SenderIdCodeQualifier
        {
            get { return m_SenderIdCodeQualifier; }
        }

        private string m_SendersReference;

        /// <summary>
        /// Gets the senders reference.
        /// </summary>
        /// <value>The senders reference.</value>
        public string SendersReference
        {
            get { return m_SendersReference; }
        }

        private string m_RecipientIdentification;

        /// <summary>
        /// Gets the recipient identification.
        /// </summary>
        /// <value>The recipient identification.</value>
        public string RecipientIdentification
        {
            get { return m_RecipientIdentification; }
        }

        private string m_RecipientIdCodeQualifier;

        /// <summary>
        /// Gets the recipient id code qualifier.
        /// </summary>
        /// <value>The recipient id code qualifier.</value>
        public string RecipientIdCodeQualifier
        {
            get { return m_RecipientIdCodeQualifier; }
        }

        private string m_RecipientsReference;

        /// <summary>
        /// Gets the recipients reference.
        /// </summary>
        /// <value>The recipients reference.</value>
        public string RecipientsReference
        {
            get { return m_RecipientsReference; }
        }

        private string m_ControlReference;

        /// <summary>
        /// Gets the control reference.
        /// </summary>
        /// <value>The control reference.</value>
        public string ControlReference
        {
            get { return m_ControlReference; }
        }

        private string m_ActionCode;

        /// <summary>
        /// Gets the action code.
        /// </summary>
        /// <value>The action code.</value>
        public string ActionCode
        {
            get { return m_ActionCode; }
        }

        private string m_ErrorCode;

        /// <summary>
        /// Gets the error code.
        /// </summary>
        /// <value>The error code.</value>
        public string ErrorCode
        {
            get { return m_ErrorCode; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContrlUciSegment"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        internal ContrlUciSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {}

        /// <summary>
        /// Parses the segment.
        /// </summary>
        /// <param name="segment">The segment.</param>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            string[] splitSegment = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 5);
            if (splitSegment[0].Trim() == "UCI")
            {
                string[] splitSender = EdiSplitter.SplitElementMinimum(splitSegment[1], CharacterSet, 1);
                m_SenderIdentification = splitSender[0].Trim();
                if (splitSender.Length > 1)
                {
                    m_SenderIdCodeQualifier = splitSender[1].Trim();
                    if (splitSender.Length > 2)
                    {
                        m_SendersReference = splitSender[2].Trim();
                    }
                }
                string[] splitRecipient = EdiSplitter.SplitElementMinimum(splitSegment[2], CharacterSet, 1);
                m_RecipientIdentification = splitRecipient[0].Trim();
                if (splitRecipient.Length > 1)
                {
                    m_RecipientIdCodeQualifier = splitRecipient[1].Trim();
                    if (splitRecipient.Length > 2)
                    {
                        m_RecipientsReference = splitRecipient[2].Trim();
                    }
                }
                m_ControlReference = splitSegment[3].Trim();
                m_ActionCode = splitSegment[4].Trim();
                if (splitSegment.Length > 5)
                {
                    m_ErrorCode = splitSegment[5].Trim();
                }
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }
    }
}
