using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Edifact.Contrl;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Contrl
{
    /// <summary>
    /// Class which encapsulates the CONTRL Edifact message
    /// </summary>
    [Serializable]
    public class ContrlMessage : Base912Message
    {
        private ContrlUciSegment m_InterchangeResponse;

        private Collection<ContrlUcmSegment> m_MessageResponses;

        private Collection<ContrlFtxSegment> m_ErrorMessages;

        /// <summary>
        /// Gets the interchange response.
        /// </summary>
        /// <value>The interchange response.</value>
        public ContrlUciSegment InterchangeResponse
        {
            get { return m_InterchangeResponse; }
        }

        /// <summary>
        /// Gets the message responses.
        /// </summary>
        /// <value>The message responses.</value>
        public ReadOnlyCollection<ContrlUcmSegment> MessageResponses
        {
            get { return new ReadOnlyCollection<ContrlUcmSegment>(m_MessageResponses); }
        }

        /// <summary>
        /// Gets the error messages.
        /// </summary>
        /// <value>The error messages.</value>
        public ReadOnlyCollection<ContrlFtxSegment> ErrorMessages
        {
            get { return new ReadOnlyCollection<ContrlFtxSegment>(m_ErrorMessages); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContrlMessage"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "The parameter isn't null...")]
        public ContrlMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_MessageResponses = new Collection<ContrlUcmSegment>();
            m_ErrorMessages=new Collection<ContrlFtxSegment>();
        }

        /// <summary>
        /// Parses the message content.
        /// </summary>
        /// <param name="messageContent">Content of the message.</param>
        protected override void ParseMessageContent(string messageContent)
        {
            if (string.IsNullOrEmpty(messageContent))
            {
                throw new EdiMessageException(Resources.EmptyMessageContent);
            }

            messageContent = ProcessUciSegment(messageContent);
            messageContent = ProcessFtxSegment(messageContent);
            messageContent = ProcessGroupOneSegments(messageContent);

            // Set original reference message
            if (string.IsNullOrEmpty(this.Unb.OriginalMessageIdentifier))
            {
                this.Unb.OriginalMessageIdentifier = m_InterchangeResponse.SenderIdentification;
            }
        }

        private string ProcessFtxSegment(string messageContent)
        {
            string[] segments = DelimitSegments(messageContent, "FTX");
            if (segments.Length > 6)
            {
                throw new EdiMessageException(
                                string.Format(CultureInfo.InvariantCulture,
                                              Resources.MaximumNumberOfSegmentsExceededForX, "Contrl"));
            }
            if (segments.Length > 1)
            {
                // Get the FTX segments- starting from index 1
                for (int segmentIndex = 1; segmentIndex < segments.Length; segmentIndex++)
                {
                    var errorMessage = new ContrlFtxSegment(CharacterSet);
                    errorMessage.ParseSegment(segments[segmentIndex]);
                    m_ErrorMessages.Add(errorMessage);
                }
            }
            return segments[0];
        }

        private string ProcessUciSegment(string messageContent)
        {
            string[] segments = DelimitSegments(messageContent, "UCI");
            if (segments.Length > 1)
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture,
                                  Resources.MaximumNumberOfSegmentsExceededForX, "Contrl"));
            }
            if (segments.Length >= 1)
            {
                for (int segmentIndex = 0; segmentIndex < segments.Length; segmentIndex++)
                {
                    m_InterchangeResponse = new ContrlUciSegment(CharacterSet);
                    m_InterchangeResponse.ParseSegment(messageContent);
                }
            }
            return segments[0];
        }

        private string ProcessGroupOneSegments(string messageContent)
        {
            string[] segments = DelimitSegments(messageContent, "UCM");
            if (segments.Length > 100)
            {
                throw new EdiMessageException(
                    string.Format(CultureInfo.InvariantCulture,
                                  Resources.MaximumNumberOfSegmentsExceededForX, "Contrl"));
            }
            if (segments.Length > 1)
            {
                // Get the UCM segments - starting from index 1
                for (int segmentIndex = 1; segmentIndex < segments.Length; segmentIndex++)
                {
                    var messageResponse = new ContrlUcmSegment(CharacterSet);
                    messageResponse.ParseSegment(segments[segmentIndex]);
                    m_MessageResponses.Add(messageResponse);
                }
            }
            return segments[0];
        }

        /// <summary>
        /// Delimits the segments into groups.
        /// </summary>
        /// <param name="segments">The segments.</param>
        /// <param name="segmentType">Type of the segment.</param>
        /// <returns>An array of delimited segments.</returns>
        private string[] DelimitSegments(string segments, string segmentType)
        {
            var splitString = new string[] { string.Concat(segmentType, CharacterSet.IS3.ToString()) };
            string[] delimitedSegments = segments.Split(splitString, StringSplitOptions.RemoveEmptyEntries);
            if (delimitedSegments.Length > 1)
            {
                // The UCM's and UCX will start at position delimitedMessages[1] because the first element in the array delimitedMessage[0] contains the txt UNH
                for (int i = 1; i < delimitedSegments.Length; i++)
                {
                    // replace the segment type if we have multiple occurrences
                    delimitedSegments[i] = delimitedSegments[i].Insert(0, splitString[0]);
                }
            }
            return delimitedSegments;
        }
    }
}
