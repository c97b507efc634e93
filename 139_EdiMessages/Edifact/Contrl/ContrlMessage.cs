using System;
using System.Collections.ObjectModel;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Contrl
{
    [Serializable]
    public class ContrlMessage : EdiMessageBase
    {
        #region Fields
        ContrlUciSegment m_Agent;
        ContrlUcmSegment m_OriginalMessage;
        readonly Collection<ContrlUcsSegment> m_SegmentErrors;
        #endregion

        #region Properties
        /// <summary>
        /// Used to identify the agent that generated the CONTRL message.
        /// </summary>
        public ContrlUciSegment Agent
        {
            get { return m_Agent; }
        }
        /// <summary>
        /// Used to identify the message being reported on (i.e. the original message which the control message is set about).
        /// </summary>
        public ContrlUcmSegment OriginalMessage
        {
            get { return m_OriginalMessage; }
        }
        /// <summary>
        /// Used to identify any errors associated with any segments that were part of the original message.
        /// </summary>
        public ReadOnlyCollection<ContrlUcsSegment> SegmentErrors
        {
            get { return new ReadOnlyCollection<ContrlUcsSegment>(m_SegmentErrors); }
        }
        #endregion

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="characterSet">EDI characterset in use</param>
        public ContrlMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_SegmentErrors = new Collection<ContrlUcsSegment>();
        }

        /// <summary>
        /// Parses a Response from a customs agent.
        /// </summary>
        /// <param name="messageContent">A string containing the entire content of a (presumed) Customs Response message.</param>
        protected override void ParseMessageContent(string messageContent)
        {
            if (!MessageContainsMandatorySegments(messageContent))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            
            messageContent = ProcessGroupTwoSegments(messageContent);
            string[] segments = EdiSplitter.SplitMessageExact(messageContent, CharacterSet, 2);
            
            m_Agent = new ContrlUciSegment(CharacterSet);
            m_Agent.ParseSegment(segments[0]);
            m_OriginalMessage = new ContrlUcmSegment(CharacterSet);
            m_OriginalMessage.ParseSegment(segments[1]);
        }
        
        private bool MessageContainsMandatorySegments(string messageContent)
        {
            return messageContent.Contains("UCI" + CharacterSet.IS3) && messageContent.Contains("UCM" + CharacterSet.IS3);
        }

        private string ProcessGroupTwoSegments(string messageContent)
        {
            string[] tagStrings = {"UCS" + CharacterSet.IS3};
            string[] segments = messageContent.Split(tagStrings, StringSplitOptions.RemoveEmptyEntries);
            if (segments.Length <= 1000)
            {
                for (int i = 1; i < segments.Length; i++)
                {
                    segments[i] = segments[i].Insert(0, tagStrings[0]);
                    ContrlUcsSegment segmentError = new ContrlUcsSegment(CharacterSet);
                    segmentError.ParseSegment(segments[i]);
                    m_SegmentErrors.Add(segmentError);
                }
            } 
            else 
            {
                throw new EdiMessageException(String.Format(
                    CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "CONTRL"));
            }
            return segments[0];
        }
    }
}
