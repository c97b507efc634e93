/*
 * Parses the body of a CUKFSA message into a BGM segment, an optional FTX segment and a list of
 * DOC groups. ParseMessageContent splits the text into segment strings, reads the BGM at index 0,
 * checks index 1 for an FTX and passes every remaining segment to ProcessDocSegments. That method
 * cuts the remainder before each DOC tag found after its first entry and hands each run to a new
 * detail segment. The message sub-type is taken from the parsed BGM document name.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    /// <summary>
    /// Represents a UN/EDIFACT CUKFSA message.
    /// </summary>
    [Serializable]
    public class CukFsaMessage : Base912Message
    {
        /// <summary>
        /// The BGM object is created by the constructor, so it is non-null even before parsing,
        /// whereas the FTX field stays null unless index 1 holds an FTX.
        /// </summary>
        CukFsaBgmBeginningOfMessageSegment m_BgmBeginningOfMessage;
        CukFsaFtxFreeTextSegment m_FtxFreeText;
        
        Collection<CukFsaDocDocumentOrMessageDetailSegment> m_DocumentAndMessageDetails; 

        /// <summary>
        /// Gets the message sub-type
        /// </summary>
        public override string MessageSubType
        {
            get
            {
                // Falls back to "FSA" when the BGM name is null or empty, which covers a message
                // not yet parsed and a BGM without a document name element.
                return string.IsNullOrEmpty(m_BgmBeginningOfMessage.DocumentOrMessageName) ? "FSA" : m_BgmBeginningOfMessage.DocumentOrMessageName;
            }
        }

        /// <summary>
        /// Gets the beginning of message segment
        /// </summary>
        public CukFsaBgmBeginningOfMessageSegment BgmBeginningOfMessage
        {
            get { return m_BgmBeginningOfMessage; }
        }

        /// <summary>
        /// Gets the free text segment
        /// </summary>
        public CukFsaFtxFreeTextSegment FtxFreeText
        {
            get { return m_FtxFreeText; }
        }

        /// <summary>
        /// Gets the document segments
        /// </summary>
        public ReadOnlyCollection<CukFsaDocDocumentOrMessageDetailSegment> DocumentAndMessageDetails
        {
            // Each call wraps the live collection in a new read-only view, so callers see later
            // additions but cannot add or remove items.
            get { return new ReadOnlyCollection<CukFsaDocDocumentOrMessageDetailSegment>(m_DocumentAndMessageDetails); }
        }
        
        /// <summary>
        /// Creates an instance of the CukFsaMessage class
        /// </summary>
        /// <param name="characterSet"></param>
        public CukFsaMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new CukFsaBgmBeginningOfMessageSegment(characterSet);
            m_DocumentAndMessageDetails = new Collection<CukFsaDocDocumentOrMessageDetailSegment>(); 
        }

        /// <summary>
        /// Parses an entire message, including UNH UNT and envelope segments(if applicable)
        /// </summary>
        /// <param name="messageContent">the text repsesenting the entire message</param>
        protected override void ParseMessageContent(string messageContent)
        {
            if (string.IsNullOrEmpty(messageContent))
            {
                throw new EdiMessageException(Resources.InvalidArgumentPassed);
            }

            string[] messageSegments = EdiSplitter.SplitMessage(messageContent, CharacterSet);

            ParseBgmSegment(messageSegments);
            // ParseOptionalFtxSegment returns 1 when index 1 is an FTX and 0 otherwise, so the DOC
            // groups start at index 2 or index 1.
            int startPosition = ParseOptionalFtxSegment(messageSegments) + 1;
            
            ProcessDocSegments(new ArraySegment<string>(messageSegments, startPosition, messageSegments.Length - startPosition));
            
        }
        
        private void ProcessDocSegments(ArraySegment<string> segments)
        {
            int docSegments = 0;
            // The search starts one past the current group's first entry, so the returned value is
            // that group's size. For example, a remainder of DOC, GIS, DOC, NAD at array offset 2
            // gives nextPos 2 and a group at indices 2 to 3.
            int nextPos = GetNextDocSegment(segments, 1);
            int startPosition = segments.Offset;

            while (nextPos > -1)
            {
                CreateDocSegment(new ArraySegment<string>(segments.Array, startPosition, nextPos));
                // docSegments counts the entries already handed out and is added to the segment's
                // own offset inside GetNextDocSegment, while startPosition is the absolute array
                // index of the next group.
                docSegments += nextPos;
                startPosition += nextPos;
                nextPos = GetNextDocSegment(segments, docSegments + 1);
            }
            // The last run is always created. Continuing the example, it takes indices 4 to 5 with
            // count 4 - 2 = 2. When nothing follows the BGM and optional FTX, the count is zero
            // and the detail segment's ParseSegment throws.
            CreateDocSegment(new ArraySegment<string>(segments.Array, startPosition, segments.Count - docSegments));
        }
        
        private void CreateDocSegment(ArraySegment<string> segments)
        {
            CukFsaDocDocumentOrMessageDetailSegment docSegment = new CukFsaDocDocumentOrMessageDetailSegment(CharacterSet);
            // The segment is added before it is parsed, so a parse failure leaves a partly filled
            // entry in the collection when the exception propagates.
            m_DocumentAndMessageDetails.Add(docSegment);
            docSegment.ParseSegment(segments);            
        }

        private static int GetNextDocSegment(ArraySegment<string> arraySegment, int segmentCount)
        {
            int length = -1;
            // searchStart is an absolute array index; -1 is returned early when it lies past the
            // array's end, and the loop itself stops at the end of the segment's own range.
            int searchStart = arraySegment.Offset + segmentCount;

            if (searchStart > arraySegment.Array.Length)
            {
                return -1;
            }

            for (int i = searchStart; i < (arraySegment.Offset + arraySegment.Count); i++)
            {
                if (arraySegment.Array[i].Substring(0, 3) == "DOC")
                {
                    // Converts the absolute index of the DOC found into a count measured from
                    // searchStart, including the entry just before searchStart that began the
                    // current group.
                    length = i - searchStart + 1;
                    break;
                }
            }
            return length;
        }

        private int ParseOptionalFtxSegment(string[] messageSegments)
        {
            int count = 0;
            // Only index 1 is checked, so an FTX appearing anywhere later is left to the DOC group
            // parsing.
            if ((messageSegments.Length > 1) && (!string.IsNullOrEmpty(messageSegments[1])))
            {
                if (messageSegments[1].Substring(0,3) == "FTX")
                {
                    m_FtxFreeText = new CukFsaFtxFreeTextSegment(CharacterSet);
                    m_FtxFreeText.ParseSegment(new ArraySegment<string>(messageSegments, 1, 1));
                    count = 1;
                }
            }
            return count;
        }

        private void ParseBgmSegment(string[] messageSegments)
        {
            // The BGM is required at index 0; an empty split or an empty first string throws
            // before any other segment is looked at.
            if ((messageSegments.Length < 1) || (string.IsNullOrEmpty(messageSegments[0])))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
            m_BgmBeginningOfMessage.ParseSegment(new ArraySegment<string>(messageSegments, 0, 1));
        }
    }
}
