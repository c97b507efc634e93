/*
 * Models a CUSRES message as one BGM segment plus six lists of DTM, FTX, GIS, LOC, NAD and RFF
 * segments. ParseMessageContent splits the content into segments and routes each one by its
 * three-letter tag to a helper. Each helper creates the matching segment object, attaches it to
 * the message and then lets it parse itself. The Add methods build the same objects for callers to
 * fill in, and every segment shares the message's character set. Segment order is not checked; the
 * only order rule is that a repeated BGM is rejected.
 */
using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres
{
    [Serializable]
    public class Cusres96BMessage : EdiMessageBase
    {
        #region Fields

        /// <summary>
        /// The six lists are created in the constructor and never reassigned, so the read-only
        /// properties can wrap them at any time.
        /// </summary>
        private Collection<Directory96BDtmSegment> m_DateTimeDetails;

        private Collection<Directory96BFtxSegment> m_FreeTextDetails;

        private Collection<Directory96BGisSegment> m_GeneralIndicatorDetails;

        private Collection<Directory96BLocSegment> m_LocationDetails;

        private Collection<Directory96BNadSegment> m_NameAndAddressDetails;

        private Collection<Directory96BRffSegment> m_ReferenceDetails;

        /// <summary>
        /// Null until AddBgmSegment or a parsed BGM sets it.
        /// </summary>
        private Cusres96BBgmSegment m_BeginningOfMessage;

        #endregion

        #region Properties

        public Cusres96BBgmSegment BeginningOfMessage
        {
            get { return m_BeginningOfMessage; }
        }

        #region Read-Only Collections

        public ReadOnlyCollection<Directory96BDtmSegment> DateTimeDetails
        {
            // Each call returns a new wrapper over the live list, so the wrapper shows segments
            // added later but cannot add or remove any.
            get { return new ReadOnlyCollection<Directory96BDtmSegment>(m_DateTimeDetails); }
        }

        public ReadOnlyCollection<Directory96BFtxSegment> FreeTextDetails
        {
            get { return new ReadOnlyCollection<Directory96BFtxSegment>(m_FreeTextDetails); }
        }

        public ReadOnlyCollection<Directory96BLocSegment> LocationDetails
        {
            get { return new ReadOnlyCollection<Directory96BLocSegment>(m_LocationDetails); }
        }

        public ReadOnlyCollection<Directory96BGisSegment> GeneralIndicatorDetails
        {
            get { return new ReadOnlyCollection<Directory96BGisSegment>(m_GeneralIndicatorDetails); }
        }

        public ReadOnlyCollection<Directory96BNadSegment> NameAndAddressDetails
        {
            get { return new ReadOnlyCollection<Directory96BNadSegment>(m_NameAndAddressDetails); }
        }


        public ReadOnlyCollection<Directory96BRffSegment> ReferenceDetails
        {
            get { return new ReadOnlyCollection<Directory96BRffSegment>(m_ReferenceDetails); }
        }

        #endregion

        public override string MessageSubType
        {
            get
            {
                // Takes three characters starting at index 2 of the base class's association code;
                // for example, ABCDEF gives CDE. A code shorter than five characters makes
                // Substring throw ArgumentOutOfRangeException.
                return AssociationAssignedCode.Substring(2, 3);
            }
        }

        #endregion

        #region Constructor

        public Cusres96BMessage(IEdiCharacterSet characterSet) : base(characterSet) {
               
            m_DateTimeDetails = new Collection<Directory96BDtmSegment>();
            m_FreeTextDetails = new Collection<Directory96BFtxSegment>();
            m_GeneralIndicatorDetails = new Collection<Directory96BGisSegment>();
            m_LocationDetails = new Collection<Directory96BLocSegment>();
            m_NameAndAddressDetails = new Collection<Directory96BNadSegment>();
            m_ReferenceDetails = new Collection<Directory96BRffSegment>();
        }

        #endregion

        #region Base Class Implementation

        /// <summary>
        /// Null or empty content is rejected. Otherwise segments are dispatched in order, and the
        /// first failing segment stops parsing with the earlier segments already stored.
        /// </summary>
        protected override void ParseMessageContent(string messageContent)
        {

            // Check that the messageContent is populdated
            if (string.IsNullOrEmpty(messageContent))
            {
                throw new EdiMessageException(Resources.EmptyMessageContent);
            }

            var segments = EdiSplitter.SplitMessage(messageContent, CharacterSet);

            foreach ( var segment in segments ) {
                // This calls the private dispatcher below, not a segment-level ParseSegment.
                ParseSegment(segment);
            }
        }
        #endregion

        #region Collection Adders
        /// <summary>Adds a <see cref="Directory96BDtmSegment"/> to the message.</summary>
        public Directory96BDtmSegment AddDateTimeDetails()
        {
            // Each Add method creates a segment bound to this message's character set, appends it
            // and returns it so the caller can set its properties. Repeated calls add further
            // entries.
            var detail = new Directory96BDtmSegment(CharacterSet);
            m_DateTimeDetails.Add(detail);
            return detail;
        }

        /// <summary>Adds a <see cref="Directory96BFtxSegment"/> to the message.</summary>
        public Directory96BFtxSegment AddFreeTextSegment()
        {
            var segment = new Directory96BFtxSegment(CharacterSet);
            m_FreeTextDetails.Add(segment);
            return segment;
        }

        /// <summary>Adds a <see cref="Directory96BLocSegment"/> to the message.</summary>
        public Directory96BLocSegment AddLocationDetail()
        {
            var detail = new Directory96BLocSegment(CharacterSet);
            m_LocationDetails.Add(detail);
            return detail;
        }

        /// <summary>Adds a <see cref="Directory96BGisSegment"/> to the message.</summary>
        public Directory96BGisSegment AddGuaranteeIndicatorDetail()
        {
            // Stored in the general indicator list, the same list that ParseGisSegment fills.
            var detail = new Directory96BGisSegment(CharacterSet);
            m_GeneralIndicatorDetails.Add(detail);
            return detail;
        }

        /// <summary>Adds a <see cref="Directory96BNadSegment"/> to the message.</summary>
        public Directory96BNadSegment AddNameAndAddressDetail()
        {
            var detail = new Directory96BNadSegment(CharacterSet);
            m_NameAndAddressDetails.Add(detail);
            return detail;
        }

        /// <summary>Adds a <see cref="Directory96BRffSegment"/> to the message.</summary>
        public Directory96BRffSegment AddReferenceDetail()
        {
            var detail = new Directory96BRffSegment(CharacterSet);
            m_ReferenceDetails.Add(detail);
            return detail;
        }

        /// <summary>Adds a <see cref="Cusres96BBgmSegment"/> to the message.</summary>
        public Cusres96BBgmSegment AddBgmSegment()
        {
            var detail = new Cusres96BBgmSegment(CharacterSet);
            // Replaces any existing BGM without the check that ParseBgmSegment applies. If this
            // runs before parsing, a BGM in the content is then rejected.
            m_BeginningOfMessage = detail;
            return detail;
        }

        #endregion

        #region Parse Methods

        private void ParseSegment(string segment)
        {
            // A segment shorter than three characters makes Substring throw
            // ArgumentOutOfRangeException, and the tag match is case-sensitive.
            string segmentTag = segment.Substring(0, 3);
            switch (segmentTag)
            {
                case "BGM":
                    ParseBgmSegment(segment);
                    break;
                case "DTM":
                    ParseDtmSegment(segment);
                    break;
                case "FTX":
                    ParseFtxSegment(segment);
                    break;
                case "LOC":
                    ParseLocSegment(segment);
                    break;
                case "GIS":
                    ParseGisSegment(segment);
                    break;
                case "NAD":
                    ParseNadSegment(segment);
                    break;
                case "RFF":
                    ParseRffSegment(segment);
                    break;
                default:
                    // Any tag other than the seven listed fails the whole parse.
                    throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        private void ParseRffSegment(string segment)
        {
            // The segment is added before it parses, so if ParseSegment throws, the partly filled
            // object stays in the list. The other list helpers follow the same order.
            var detail = new Directory96BRffSegment(CharacterSet);
            m_ReferenceDetails.Add(detail);
            detail.ParseSegment(segment);
        }

        private void ParseNadSegment(string segment)
        {
            var detail = new Directory96BNadSegment(CharacterSet);
            m_NameAndAddressDetails.Add(detail);
            detail.ParseSegment(segment);
        }

        private void ParseGisSegment(string segment)
        {
            var detail = new Directory96BGisSegment(CharacterSet);
            m_GeneralIndicatorDetails.Add(detail);
            detail.ParseSegment(segment);
        }

        private void ParseLocSegment(string segment)
        {
            var detail = new Directory96BLocSegment(CharacterSet);
            m_LocationDetails.Add(detail);
            detail.ParseSegment(segment);
        }

        private void ParseFtxSegment(string segment)
        {
            var detail = new Directory96BFtxSegment(CharacterSet);
            m_FreeTextDetails.Add(detail);
            detail.ParseSegment(segment);
        }

        private void ParseDtmSegment(string segment)
        {
            var detail = new Directory96BDtmSegment(CharacterSet);
            m_DateTimeDetails.Add(detail);
            detail.ParseSegment(segment);
        }

        private void ParseBgmSegment(string segment)
        {
            // Throw an exception if the m_BeginningOfMessage is not null
            if (m_BeginningOfMessage != null)
            {
                // A second BGM is rejected, including when AddBgmSegment set one earlier. The
                // error reuses the missing-or-invalid-data message.
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            var detail = new Cusres96BBgmSegment(CharacterSet);
            m_BeginningOfMessage = detail;
            detail.ParseSegment(segment);
        }
        #endregion
    }
}
