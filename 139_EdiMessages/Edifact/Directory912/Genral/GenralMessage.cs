using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral
{
    // Found in CHIEF Version 3.16 Point Release 11 EDI Standards Message Implementation Guide Section 4.12 June 9, 2015

    /// <summary>
    /// A GENRAL message.
    /// </summary>
    [Serializable]
    public class GenralMessage : Base912Message
    {
        GenralBgmSegment m_BgmSegment;
        GenralMsgSegment m_MsgSegment;

        private string m_MessageText = string.Empty;

        /// <summary>
        /// Gets the text to be sent.
        /// </summary>
        /// <value></value>
        /// <exception cref="System.ArgumentNullException">The supplied argument was null.</exception>
        public string MessageText
        {
            get
            {
                return m_MessageText;
            }
            set
            {
                if (value == null)
                {
                    throw new System.ArgumentNullException(Resources.InvalidArgumentPassed);
                }
                m_MessageText = value;
            }
        }

        /// <summary>
        /// Gets the GenralBgmSegment
        /// </summary>
        /// <value></value>
        public GenralBgmSegment BgmSegment
        {
            get
            {
                return m_BgmSegment;
            }
        }

        /// <summary>
        /// Gets the MsgSegment
        /// </summary>
        /// <value></value>
        public GenralMsgSegment MsgSegment
        {
            get
            {
                return m_MsgSegment;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenralMessage"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        public GenralMessage(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
        }

        /// <summary>
        /// Builds the body of the GENRAL message, which consists of one or more FTX segment.
        /// </summary>
        /// <returns>String of the entire message.</returns>
        protected override string BuildMessageContent()
        {
            StringBuilder messageText = new StringBuilder();

            // Generate FTX segments to hold free text
            Collection<GenralFtxSegment> ftxSegments = GenerateFtxSegments();

            //Build BGM segment
            GenralBgmSegment bgmSegment = new GenralBgmSegment(CharacterSet);
            messageText.Append(bgmSegment.BuildSegment());

            //Build MSG segment
            GenralMsgSegment msgSegment = new GenralMsgSegment(CharacterSet);
            messageText.Append(msgSegment.BuildSegment());

            //Build FTX segments
            foreach (GenralFtxSegment ftx in ftxSegments)
            {
                messageText.Append(ftx.BuildSegment());
            }

            return messageText.ToString();
        }

        /// <summary>
        /// Builds a collection of FTX segments based on the GENRAL ME1a (original, 1nn) element.
        /// </summary>
        /// <returns>A list of FTX segments</returns>
        private Collection<GenralFtxSegment> GenerateFtxSegments()
        {
            // Split FTX text into bits 70 characters long
            // Each FTX segment can contain five 70 character fields
            string[] textSplit = CYRETIX.Common.Utilities.SplitMessageText(m_MessageText, 70);

            List<string> ftxElements = new List<string>();
            foreach (string element in textSplit)
            {
                ftxElements.Add(element);
            }

            // Put the free text strings into FTX segments
            Collection<GenralFtxSegment> ftxSegments = new Collection<GenralFtxSegment>();
            while (ftxElements.Count > 0)
            {
                GenralFtxSegment genralFtxSegment = new GenralFtxSegment(CharacterSet);
                int removeCount = UpdateFtxSegmentElements(genralFtxSegment, ftxElements);
                for (int count = 0; count < removeCount; count++)
                {
                    ftxElements.RemoveAt(removeCount - count - 1);
                }
                ftxSegments.Add(genralFtxSegment);
            }

            return ftxSegments;
        }

        /// <summary>
        /// Initialises this message specific message properties.
        /// </summary>
        protected override void InitialiseMessageProperties()
        {
            base.InitialiseMessageProperties();
            ControllingAgency = "UN";
            MessageReleaseVersion = "0";
            MessageType = "GENRAL";
            RecipientQualifier = "IATA";
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SenderQualifier = "IATA";
            SyntaxVersion = "2";
        }

        /// <summary>
        /// Updates the elements of a genralFtxSegment based on free text elements.
        /// </summary>
        /// <param name="genralFtxSegment">GENERAL FTX Segment.</param>
        /// <param name="ftxElements">A list of strings containing the elements of the FTX segment.</param>
        static int UpdateFtxSegmentElements(GenralFtxSegment genralFtxSegment, List<string> ftxElements)
        {
            if (String.IsNullOrEmpty(ftxElements[0]) || (ftxElements[0] == Environment.NewLine))
            {
                ftxElements[0] = ".";
            }

            int insertCount = 0;

            foreach (string element in ftxElements)
            {
                if (insertCount < 5)
                {
                    string ins = element;
                    if (ins == Environment.NewLine)
                    {
                        ins = string.Empty;
                    }
                    genralFtxSegment.FreeText.Add(ins);
                    insertCount++;
                }
            }

            return insertCount;
        }

        /// <summary>
        /// Parses the message content.
        /// If the message content is null, empty consists only of a message header and trailer,
        /// or is missing mandatory segments, an exception will be thrown.
        /// </summary>
        /// <param name="messageContent">Content of the message.</param>
        protected override void ParseMessageContent(string messageContent)
        {
            if (String.IsNullOrEmpty(messageContent))
            {
                throw new EdiMessageException(Resources.EmptyMessageContent);
            }

            // split into an array of segments
            string[] elements = EdiSplitter.SplitMessage(messageContent, CharacterSet);

            // Validate the message to confirm presence of the mandatory segments
            bool bgmFound = false;
            bool msgFound = false;
            bool ftxFound = false;

            // Parse all segments in the message
            Collection<GenralFtxSegment> tempFtxSegments = new Collection<GenralFtxSegment>();
            foreach (string element in elements)
            {
                string segmentTag = element.Substring(0, 3);
                switch (segmentTag)
                {
                    case "BGM":
                        bgmFound = true;
                        m_BgmSegment = new GenralBgmSegment(CharacterSet);
                        m_BgmSegment.ParseSegment(element);
                        break;

                    case "MSG":
                        msgFound = true;
                        m_MsgSegment = new GenralMsgSegment(CharacterSet);
                        m_MsgSegment.ParseSegment(element);
                        break;

                    case "FTX":
                        ftxFound = true;
                        // parse
                        GenralFtxSegment gSeg = new GenralFtxSegment(CharacterSet);
                        gSeg.ParseSegment(element);
                        tempFtxSegments.Add(gSeg);
                        break;

                    default:
                        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                }
            }

            // Validate parsing
            if (bgmFound && msgFound && ftxFound)
            {
                m_MessageText = ExtractMessageText(tempFtxSegments);
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        private static string ExtractMessageText(Collection<GenralFtxSegment> genralFtxSegments)
        {
            StringBuilder result = new StringBuilder();
            foreach (GenralFtxSegment item in genralFtxSegments)
            {
                foreach (string freeText in item.FreeText)
                {
                    if (String.IsNullOrEmpty(freeText))
                    {
                        result.Append(Environment.NewLine);
                    }
                    else
                    {
                        result.AppendLine(freeText);
                    }
                }
            }

            return result.ToString();
        }

    }
}
