using System;
using System.Collections.ObjectModel;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusres
{
    /// <summary>
    /// A CUSRES message.
    /// API Specification v1.1
    /// December 2009
    /// 
    /// Refer to CUSRES page 261 CHIEF 3.16 EDI Standards Message Implementation Guide Version 1.23 05 Feb 2008 
    /// note no section 
    /// </summary>
    [Serializable]
    public class Cusres912Message : EdiMessageBase
    {
        private readonly Cusres912BgmSegment m_BgmBeginningOfMessage;
        private readonly Cusres912NadSegment m_NadNameAndAddress;
        private readonly Cusres912LocSegment m_LocLocation;
        private readonly Collection<Cusres912RffSegment> m_RffSegments;
        private readonly Cusres912PacSegment m_PacNumberOfPackages;
        private readonly Cusres912GisSegment m_GisGeneralIndicator;
        private readonly Collection<Cusres912FtxSegment> m_FtxFreeText;

        /// <summary>
        /// Gets the beginning of message segment.
        /// </summary>
        /// <value></value>
        public Cusres912BgmSegment BgmBeginningOfMessage
        {
            get
            {
                return m_BgmBeginningOfMessage;
            }
        }
        /// <summary>
        /// Gets the name and address segment.
        /// </summary>
        /// <value></value>
        public Cusres912NadSegment NadNameAndAddress
        {
            get
            {
                return m_NadNameAndAddress;
            }
        }
        /// <summary>
        /// Gets the location segment.
        /// </summary>
        /// <value></value>
        public Cusres912LocSegment LocLocation
        {
            get
            {
                return m_LocLocation;
            }
        }
        /// <summary>
        /// Gets the reference segments.
        /// </summary>
        /// <value></value>
        public ReadOnlyCollection<Cusres912RffSegment> RffSegments
        {
            get
            {
                return new ReadOnlyCollection<Cusres912RffSegment>(m_RffSegments);
            }
        }
        /// <summary>
        /// Gets the number of packages segment.
        /// </summary>
        /// <value></value>
        public Cusres912PacSegment PacNumberOfPackages
        {
            get
            {
                return m_PacNumberOfPackages;
            }
        }
        /// <summary>
        /// Gets the general indicator segment.
        /// </summary>
        /// <value></value>
        public Cusres912GisSegment GisGeneralIndicator
        {
            get
            {
                return m_GisGeneralIndicator;
            }
        }
        /// <summary>
        /// Gets the free text segments.
        /// </summary>
        /// <value></value>
        public ReadOnlyCollection<Cusres912FtxSegment> FtxFreeText
        {
            get
            {
                return new ReadOnlyCollection<Cusres912FtxSegment>(m_FtxFreeText);
            }
        }

        /// <summary>
        /// Gets the sub message type of this message.
        /// </summary>
        /// <value>This indicates the purpose of the message i.e. NEW-DISC | ACC-AMD | ACC-CANC</value>
        public override string MessageSubType
        {
            get
            {
                return m_BgmBeginningOfMessage.MessageName;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Cusres912Message"/> class.
        /// </summary>
        /// <param name="characterSet">The character set.</param>
        public Cusres912Message(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_BgmBeginningOfMessage = new Cusres912BgmSegment(characterSet);
            m_FtxFreeText = new Collection<Cusres912FtxSegment>();
            m_GisGeneralIndicator = new Cusres912GisSegment(characterSet);
            m_LocLocation = new Cusres912LocSegment(characterSet);
            m_NadNameAndAddress = new Cusres912NadSegment(characterSet);
            m_PacNumberOfPackages = new Cusres912PacSegment(characterSet);
            m_RffSegments = new Collection<Cusres912RffSegment>();
        }

        /// <summary>
        /// Parses the message content.
        /// </summary>
        /// <param name="messageContent">Content of the message.</param>
        protected override void ParseMessageContent(string messageContent)
        {
            if (String.IsNullOrEmpty(messageContent)) throw new EdiMessageException(Resources.EmptyMessageContent);
            if (!MessageContainsMandatorySegments(messageContent))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            string[] elements = EdiSplitter.SplitMessage(messageContent, CharacterSet);
            // Parse all segments in the message
            foreach (string element in elements)
            {
                string segmentTag = element.Substring(0, 3);
                switch (segmentTag)
                {
                    case "BGM":
                        m_BgmBeginningOfMessage.ParseSegment(element);
                        break;

                    case "NAD":
                        m_NadNameAndAddress.ParseSegment(element);
                        break;

                    case "LOC":
                        m_LocLocation.ParseSegment(element);
                        break;

                    case "RFF":
                        ParseRffSegment(element);
                        break;

                    case "PAC":
                        m_PacNumberOfPackages.ParseSegment(element);
                        break;

                    case "GIS":
                        m_GisGeneralIndicator.ParseSegment(element);
                        break;

                    case "FTX":
                        ParseFtxSegment(element);
                        break;

                    default:
                        throw new EdiMessageException(String.Format(CultureInfo.InvariantCulture, Resources.UnexpectedSegmentDataFoundInMessage, MessageType));
                }
            }
        }

        private void ParseFtxSegment(string segment)
        {

            Cusres912FtxSegment ftxSegment = new Cusres912FtxSegment(CharacterSet);
            ftxSegment.ParseSegment(segment);
            foreach (Cusres912FtxSegment item in m_FtxFreeText)
            {
                //ensure unique SubjectQualifier
                if (item.SubjectQualifier == ftxSegment.SubjectQualifier)
                {
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                }
            }
            m_FtxFreeText.Add(ftxSegment);
        }

        private void ParseRffSegment(string segment)
        {

            Cusres912RffSegment rffSegment = new Cusres912RffSegment(CharacterSet);
            rffSegment.ParseSegment(segment);
            foreach (Cusres912RffSegment item in m_RffSegments)
            {
                //ensure unique ReferenceQualifier
                if (item.ReferenceQualifier == rffSegment.ReferenceQualifier)
                {
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                }
            }
            m_RffSegments.Add(rffSegment);
        }

        /// <summary>
        /// Returns true if a message contains the mandatory BGM segment.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>Returns false if the message does not contain this segment.</returns>
        private bool MessageContainsMandatorySegments(string message)
        {
            return message.Contains("BGM" + CharacterSet.IS3.ToString());
        }

    }
}
