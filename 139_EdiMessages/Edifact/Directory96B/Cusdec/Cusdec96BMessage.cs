/*
 * Holds a CUSDEC declaration as single segments and ordered segment lists, and turns it to and
 * from EDIFACT text. BuildMessageContent validates and then writes the segments in a fixed order:
 * BGM, LOC, DTM, GIS, optional FII and MEA, EQD, SEL, FTX, RFF, TDT, NAD, optional TOD, a "D" UNS,
 * the CST items, an "S" UNS and the CNT totals. It finishes by rewriting line breaks and tabs.
 * ParseMessageContent walks the split segments by their three-letter tag, handing RFF, TDT and CST
 * runs to helpers that consume the segments after them and return where the loop should resume.
 * The Add methods append to the same lists that building reads.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    /// <summary>
    /// Custom Declaration (CUSDEC) Message
    /// </summary>
    [Serializable]
    public class Cusdec96BMessage : EdiMessageBase
    {
        /// <summary>
        /// Single segments are created once in the constructor and filled in place by parsing or by
        /// callers through the getters; the lists grow only through the Add and Parse methods.
        /// </summary>
        private Cusdec96BBgmSegment m_BeginningOfMessage;
        private Collection<Directory96BLocSegment> m_Places;
        private Collection<Directory96BDtmSegment> m_Dates;
        private Collection<Directory96BGisSegment> m_GeneralIndicators;
        private Cusdec96BMeaSegment m_TotalGrossMass;
        private Collection<Cusdec96BSelSegment> m_Seals;
        private Collection<Directory96BFtxSegment> m_FreeText;
        private Collection<Directory96BRffSegment> m_References;
        private Collection<Cusdec96BTdtSegment> m_TransportDetails;
        private Collection<Directory96BNadSegment> m_Parties;
        private Cusdec96BTodSegment m_TermsOfDelivery;
        private Collection<Cusdec96BCstSegment> m_Items;
        private Collection<Cusdec96BCntSegment> m_Totals;
        private readonly Collection<Cusdec96BEqdSegment> m_EquipmentDetails;
        private Cusdec96BUnsSegment m_SectionIdentifier;
        private Cusdec96BUnsSegment m_SummarySection;
        private readonly Cusdec96BFiiSegment m_FinancialInstitutionInformation;

        public Cusdec96BBgmSegment BeginningOfMessage
        {
            get { return m_BeginningOfMessage; }
        }

        /// <summary>
        /// Each list getter wraps the live list in a new ReadOnlyCollection, so callers see later
        /// additions but can add only through the Add methods.
        /// </summary>
        public ReadOnlyCollection<Directory96BLocSegment> Places
        {
            get { return new ReadOnlyCollection<Directory96BLocSegment>(m_Places); }
        }

        public ReadOnlyCollection<Directory96BDtmSegment> Dates
        {
            get { return new ReadOnlyCollection<Directory96BDtmSegment>(m_Dates); }
        }

        public ReadOnlyCollection<Directory96BGisSegment> GeneralIndicators
        {
            get { return new ReadOnlyCollection<Directory96BGisSegment>(m_GeneralIndicators); }
        }

        public Cusdec96BMeaSegment TotalGrossMass
        {
            get { return m_TotalGrossMass; }
        }

        public ReadOnlyCollection<Cusdec96BSelSegment> Seals
        {
            get { return new ReadOnlyCollection<Cusdec96BSelSegment>(m_Seals); }
        }

        public ReadOnlyCollection<Directory96BFtxSegment> FreeText
        {
            get { return new ReadOnlyCollection<Directory96BFtxSegment>(m_FreeText); }
        }

        public ReadOnlyCollection<Directory96BRffSegment> References
        {
            get { return new ReadOnlyCollection<Directory96BRffSegment>(m_References); }
        }

        public ReadOnlyCollection<Cusdec96BTdtSegment> TransportDetails
        {
            get { return new ReadOnlyCollection<Cusdec96BTdtSegment>(m_TransportDetails); }
        }

        public ReadOnlyCollection<Directory96BNadSegment> Parties
        {
            get { return new ReadOnlyCollection<Directory96BNadSegment>(m_Parties); }
        }

        public ReadOnlyCollection<Cusdec96BEqdSegment> EquipmentDetails
        {
            get { return new ReadOnlyCollection<Cusdec96BEqdSegment>(m_EquipmentDetails); }
        }

        public Cusdec96BTodSegment TermsOfDelivery
        {
            get { return m_TermsOfDelivery; }
        }

        public Cusdec96BFiiSegment FinancialInstitutionInformation
        {
            get { return m_FinancialInstitutionInformation; }
        }

        public ReadOnlyCollection<Cusdec96BCstSegment> Items
        {
            get { return new ReadOnlyCollection<Cusdec96BCstSegment>(m_Items); }
        }

        public ReadOnlyCollection<Cusdec96BCntSegment> Totals
        {
            get { return new ReadOnlyCollection<Cusdec96BCntSegment>(m_Totals); }
        }

        /// <summary>
        /// Takes the three characters starting at index 2 of AssociationAssignedCode, so "ABCDEF"
        /// gives "CDE"; a code shorter than five characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public override string MessageSubType
        {
            get { return AssociationAssignedCode.Substring(2, 3); }
        }

        /// <summary>
        /// Every list and single segment is created here, so building and parsing never meet a null
        /// member.
        /// </summary>
        public Cusdec96BMessage(IEdiCharacterSet characterSet) : base(characterSet)
        {
            m_BeginningOfMessage = new Cusdec96BBgmSegment(characterSet);
            m_Dates = new Collection<Directory96BDtmSegment>();
            m_FreeText = new Collection<Directory96BFtxSegment>();
            m_GeneralIndicators = new Collection<Directory96BGisSegment>();
            m_References = new Collection<Directory96BRffSegment>();
            m_Items = new Collection<Cusdec96BCstSegment>();
            m_Parties = new Collection<Directory96BNadSegment>();
            m_Places = new Collection<Directory96BLocSegment>();
            m_Seals = new Collection<Cusdec96BSelSegment>();
            m_TermsOfDelivery = new Cusdec96BTodSegment(characterSet);
            m_TotalGrossMass = new Cusdec96BMeaSegment(characterSet);
            m_Totals = new Collection<Cusdec96BCntSegment>();
            m_TransportDetails = new Collection<Cusdec96BTdtSegment>();
            m_EquipmentDetails = new Collection<Cusdec96BEqdSegment>();
            // The two UNS segments differ only in the code passed in; BuildMessageContent writes
            // the "D" one before the items and the "S" one before the totals.
            m_SectionIdentifier = new Cusdec96BUnsSegment(characterSet, "D");
            m_SummarySection = new Cusdec96BUnsSegment(CharacterSet, "S");
            m_FinancialInstitutionInformation = new Cusdec96BFiiSegment(characterSet);
        }

        protected override void InitialiseMessageProperties()
        {
            // The base version runs first so that the header values assigned below are the ones
            // left in place.
            base.InitialiseMessageProperties();

            Unb = new NctsUnbSegment(CharacterSet);
            
            MessageReleaseVersion = "D";
            MessageType = "CUSDEC";
            Directory = "96B";
            ControllingAgency = "UN";
            // The syntax identifier follows the character set, joining "UNO" with its UnoSuffix.
            SyntaxIdentifier = "UNO" + CharacterSet.UnoSuffix;
            SyntaxVersion = "3";
            ApplicationReference = "NCTS";
        }

        #region Build Methods

        protected override string BuildMessageContent()
        {
            // The message's own attributes are validated before any segment text is produced.
            PropertyValidator.Validate(this);

            // BGM always opens the content, and the order of the calls below sets the segment
            // order in the output.
            var message = new StringBuilder(m_BeginningOfMessage.BuildSegment());
            
            AddLocSegments(message);
            AddDtmSegments(message);
            AddGisSegments(message);
            // FII, MEA and TOD exist as objects from construction, so each is written only when
            // its key field is non-empty.
            if (string.IsNullOrEmpty(FinancialInstitutionInformation.InstitutionBranchPlace) == false)
            {
                message.Append(m_FinancialInstitutionInformation.BuildSegment());
            }
            if (string.IsNullOrEmpty(m_TotalGrossMass.TotalMass) == false)
            {
                message.Append(m_TotalGrossMass.BuildSegment());
            }
            AddEqdSegments(message);
            AddSelSegments(message);
            AddFtxSegments(message);
            AddRffSegments(message);
            AddTdtSegments(message);
            AddNadSegments(message);
            if (string.IsNullOrEmpty(m_TermsOfDelivery.Qualifier) == false)
            {
                message.Append(m_TermsOfDelivery.BuildSegment());
            }

            // Both UNS segments are written even when there are no items or totals.
            message.Append(m_SectionIdentifier.BuildSegment());
            AddCstSegments(message);

            message.Append(m_SummarySection.BuildSegment());
            AddCntSegments(message);

            // The cleanup runs over the whole built text, covering data from every segment.
            return ReplaceCarriageReturnsAndTabs(message.ToString());
        }

        private string ReplaceCarriageReturnsAndTabs(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // "\r\n" is replaced first so a two-character line break becomes one dot rather than
            // two: "a\r\nb\tc" becomes "a.b c".
            return text.Replace("\r\n", ".").Replace("\r", ".").Replace("\n", ".").Replace("\t", " ");
        }

        /// <summary>
        /// Each of these helpers appends its list in insertion order, so segments appear in the
        /// output in the order they were added or parsed.
        /// </summary>
        private void AddCntSegments(StringBuilder message)
        { 
            foreach (Cusdec96BCntSegment segment in m_Totals)
            {
                message.Append(segment.BuildSegment());
            }
        }

        private void AddCstSegments(StringBuilder message)
        {
            foreach (Cusdec96BCstSegment segment in m_Items)
            {
                message.Append(segment.BuildSegment());
            }
        }

        private void AddNadSegments(StringBuilder message)
        {
            foreach (Directory96BNadSegment segment in m_Parties)
            {
                message.Append(segment.BuildSegment());
            }
        }

        private void AddTdtSegments(StringBuilder message)
        {
            foreach (Cusdec96BTdtSegment segment in m_TransportDetails)
            {
                message.Append(segment.BuildSegment());
            }
        }

        private void AddRffSegments(StringBuilder message)
        {
            foreach (Directory96BRffSegment segment in m_References)
            {
                message.Append(segment.BuildSegment());
            }
        }

        private void AddFtxSegments(StringBuilder message)
        {
            foreach (Directory96BFtxSegment segment in m_FreeText)
            {
                message.Append(segment.BuildSegment());
            }
        }

        private void AddSelSegments(StringBuilder message)
        {
            foreach (Cusdec96BSelSegment segment in m_Seals)
            {
                message.Append(segment.BuildSegment());
            }
        }

        private void AddGisSegments(StringBuilder message)
        {
            foreach (Directory96BGisSegment segment in m_GeneralIndicators)
            {
                message.Append(segment.BuildSegment());
            }
        }

        private void AddDtmSegments(StringBuilder message)
        {
            foreach (Directory96BDtmSegment segment in m_Dates)
            {
                message.Append(segment.BuildSegment());
            }
        }

        private void AddLocSegments(StringBuilder message)
        {
            foreach (Directory96BLocSegment segment in m_Places)
            {
                message.Append(segment.BuildSegment());
            }
        }

        private void AddEqdSegments(StringBuilder message)
        {
            foreach (Cusdec96BEqdSegment segment in m_EquipmentDetails)
            {
                message.Append(segment.BuildSegment());
            }
        }

        #endregion

        #region Parse Methods

        protected override void ParseMessageContent(string messageContent)
        {
            // Empty content throws before any splitting is attempted.
            if (string.IsNullOrEmpty(messageContent))
            {
                throw new EdiMessageException(Properties.Resources.EmptyMessageContent);
            }

            // checkHeaderSegments turns true at the first CST, after which LOC, DTM, GIS, MEA,
            // FTX, RFF, TDT and NAD are skipped. hasRffSegments turns true after the first RFF
            // run, and from then on FTX segments are skipped too.
            bool checkHeaderSegments = false;
            bool hasRffSegments = false;

            var segments = EdiSplitter.SplitMessage(messageContent, CharacterSet);
            for (int index = 0; index < segments.Length; index++)
            {
                // Every segment needs at least three characters for this Substring; tags with no
                // case, UNS among them, match nothing and are ignored.
                var segmentTypeIdentifier = segments[index].Substring(0, 3);
                switch (segmentTypeIdentifier)
                {
                    case "BGM":
                        m_BeginningOfMessage.ParseSegment(segments[index]);
                        break;
                    case "LOC":
                        // continue inside the switch moves the for loop on to the next segment, so
                        // this segment is skipped.
                        if (checkHeaderSegments) continue;
                        ParseLocSegment(segments[index]);
                        break;
                    case "DTM":
                        if (checkHeaderSegments) continue;
                        ParseDtmSegment(segments[index]);
                        break;
                    case "GIS":
                        if (checkHeaderSegments) continue;
                        ParseGisSegment(segments[index]);
                        break;
                    case "MEA":
                        if (checkHeaderSegments) continue;
                        m_TotalGrossMass.ParseSegment(segments[index]);
                        break;
                    case "SEL":
                        // SEL, CNT, FII, EQD and BGM have no header check and are parsed wherever
                        // they appear.
                        ParseSelSegment(segments[index]);
                        break;
                    case "FTX":
                        if (checkHeaderSegments || hasRffSegments) continue;
                        ParseFtxSegment(segments[index]);
                        break;
                    case "RFF":
                        if (checkHeaderSegments) continue;
                        // The helper returns the index just before the segment that ended the run,
                        // so the loop's increment lands on that segment and parses it in turn.
                        index = ParseRffSegment(segments, index);
                        hasRffSegments = true;
                        break;
                    case "TDT":
                        if (checkHeaderSegments) continue;
                        index = ParseTdtSegment(segments, index);
                        break;
                    case "NAD":
                        if (checkHeaderSegments) continue;
                        ParseNadSegment(segments[index]);
                        break;
                    case "CST":
                        // The flag is set before the items are parsed, so nothing after the first
                        // CST is read into the header lists.
                        checkHeaderSegments = true;
                        index = ParseCstSegment(segments, index);
                        break;
                    case "CNT":
                        ParseCntSegment(segments[index]);
                        break;
                    case "FII":
                        ParseFiiSegment(segments[index]);
                        break;
                    case "EQD":
                        ParseEqdSegment(segments[index]);
                        break;
                }
            }
        }

        /// <summary>
        /// Each single-segment helper creates a fresh segment with the message's character set,
        /// parses into it and appends it to its list.
        /// </summary>
        private void ParseEqdSegment(string segment)
        {
            var eqdSegment = new Cusdec96BEqdSegment(CharacterSet);
            eqdSegment.ParseSegment(segment);
            m_EquipmentDetails.Add(eqdSegment);
        }

        /// <summary>
        /// FII parses into the one existing object, so a later FII overwrites the fields an earlier
        /// one set.
        /// </summary>
        private void ParseFiiSegment(string segment)
        {
            m_FinancialInstitutionInformation.ParseSegment(segment);
        }

        private void ParseCntSegment(string segment)
        {
            var cntSegment = new Cusdec96BCntSegment(CharacterSet);
            cntSegment.ParseSegment(segment);
            m_Totals.Add(cntSegment);
        }

        private void ParseLocSegment(string segment)
        {
            var locSegment = new Directory96BLocSegment(CharacterSet);
            locSegment.ParseSegment(segment);
            m_Places.Add(locSegment);
        }

        private void ParseDtmSegment(string segment)
        {
            var dtmSegment = new Directory96BDtmSegment(CharacterSet);
            dtmSegment.ParseSegment(segment);
            m_Dates.Add(dtmSegment);
        }

        private void ParseSelSegment(string segment)
        {
            var selSegment = new Cusdec96BSelSegment(CharacterSet);
            selSegment.ParseSegment(segment);
            m_Seals.Add(selSegment);
        }

        private void ParseGisSegment(string segment)
        {
            var gisSegment = new Directory96BGisSegment(CharacterSet);
            gisSegment.ParseSegment(segment);
            m_GeneralIndicators.Add(gisSegment);
        }

        private void ParseFtxSegment(string segment)
        {
            var ftxSegment = new Directory96BFtxSegment(CharacterSet);
            ftxSegment.ParseSegment(segment);
            m_FreeText.Add(ftxSegment);
        }

        /// <summary>
        /// Groups each RFF with the segments after it up to the next RFF, TDT or NAD, and passes
        /// each group to Directory96BRffSegment as an ArraySegment. length counts the segments in
        /// the current group. continue in a do-while jumps to the loop condition, so the scan stops
        /// once currentPosition sits on a TDT or NAD. A TDT or NAD must follow the references,
        /// because the scan keeps reading ahead until it finds one.
        /// </summary>
        private int ParseRffSegment(string[] segments, int currentPosition)
        {
            int length = 1;
            do
            {
                // Example: RFF at 5, FTX at 6, RFF at 7, TDT at 8. Index 6 is not a boundary, so
                // length becomes 2. At 7 the group 5–6 is parsed and currentPosition moves to 7.
                // At 8 the group holding only 7 is parsed, currentPosition becomes 8, the
                // condition sees TDT, and 7 is returned.
                var segmentTypeIdentifier = segments[currentPosition + length].Substring(0, 3);
                if (segmentTypeIdentifier == "RFF" || segmentTypeIdentifier == "TDT" || 
                    segmentTypeIdentifier == "NAD")
                {
                    var rffSegment = new Directory96BRffSegment(CharacterSet);
                    var segment = new ArraySegment<string>(segments, currentPosition, length);
                    rffSegment.ParseSegment(segment);
                    m_References.Add(rffSegment);

                    currentPosition += length;
                    length = 1;
                    continue;
                }

                length++;
            } while (segments[currentPosition].Substring(0,3) != "TDT" && segments[currentPosition].Substring(0,3) != "NAD");

            return currentPosition - 1;
        }

        /// <summary>
        /// Same scheme for TDT runs, splitting at each TDT or NAD and stopping once NAD is reached.
        /// A TDT followed by a TPL gives a group of two, which Cusdec96BTdtSegment reads into its
        /// transport placement. The run must be followed by a NAD.
        /// </summary>
        private int ParseTdtSegment(string[] segments, int currentPosition)
        {
            int length = 1;
            do
            {
                var segmentTypeIdentifier = segments[currentPosition + length].Substring(0, 3);
                if (segmentTypeIdentifier == "TDT" || segmentTypeIdentifier == "NAD")
                {
                     Cusdec96BTdtSegment tdtSegment = new Cusdec96BTdtSegment(CharacterSet);
                     var segment = new ArraySegment<string>(segments, currentPosition, length);
                     tdtSegment.ParseSegment(segment);
                     m_TransportDetails.Add(tdtSegment);

                    currentPosition += length;
                    length = 1;
                    continue;
                }

                length++;
            } while (segments[currentPosition].Substring(0,3) != "NAD");

            return currentPosition - 1;
        }

        private void ParseNadSegment(string segment)
        {
            var nadSegment = new Directory96BNadSegment(CharacterSet);
            nadSegment.ParseSegment(segment);
            m_Parties.Add(nadSegment);
        }

        /// <summary>
        /// Same scheme for CST items, starting a new group at each CST and ending at UNS. The
        /// returned index puts the main loop on that UNS, which it ignores, and any CNT after it is
        /// parsed as a total.
        /// </summary>
        private int ParseCstSegment(string[] segments, int currentPosition)
        {
            int length = 1;
            do
            {
                var segmentTypeIdentifier = segments[currentPosition + length].Substring(0, 3);
                if (segmentTypeIdentifier == "CST" || segmentTypeIdentifier == "UNS")
                {
                    var cstSegment = new Cusdec96BCstSegment(CharacterSet);
                    var segment = new ArraySegment<string>(segments, currentPosition, length);
                    cstSegment.ParseSegment(segment);
                    m_Items.Add(cstSegment);

                    currentPosition += length;
                    length = 1;
                    continue;
                }

                length++;
            } while (segments[currentPosition].Substring(0,3) != "UNS");

            return currentPosition - 1;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The new segment is already in the list, so whatever the caller sets on it appears in the
        /// next build.
        /// </summary>
        public Directory96BLocSegment AddPlace()
        {
            var segment = new Directory96BLocSegment(CharacterSet);
            m_Places.Add(segment);
            return segment;
        }

        public void AddDate(string qualifier, string date)
        {
            var segment = new Directory96BDtmSegment(CharacterSet);
            segment.DateTimeQualifier = qualifier;
            segment.DateTimePeriod = date;
            m_Dates.Add(segment);
        }

        /// <summary>
        /// Writes the year digits followed by month and day padded to two digits, so month 3 and
        /// day 7 become "03" and "07". The time of day is dropped, and the year is not padded.
        /// </summary>
        public void AddDate(string qualifier, DateTime date)
        {
            var segment = new Directory96BDtmSegment(CharacterSet);
            segment.DateTimeQualifier = qualifier;
            segment.DateTimePeriod = date.Year.ToString(CultureInfo.InvariantCulture) + 
                date.Month.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + 
                date.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');
            m_Dates.Add(segment);
        }

        public void AddIndicator(string qualifier, string indicator)
        {
            var segment = new Directory96BGisSegment(CharacterSet);
            segment.CodeListQualifier = qualifier;
            segment.ProcessingIndicator = indicator;
            m_GeneralIndicators.Add(segment);
        }

        public Directory96BFtxSegment AddFreeText()
        {
            var segment = new Directory96BFtxSegment(CharacterSet);
            m_FreeText.Add(segment);
            return segment;
        }

        public Directory96BNadSegment AddParty()
        {
            var segment = new Directory96BNadSegment(CharacterSet);
            m_Parties.Add(segment);
            return segment;
        }

        /// <summary>
        /// Unlike the Add methods that return a segment, this one fills the seal from its arguments
        /// and returns nothing.
        /// </summary>
        public void AddSeal(string sealNumber, string language)
        {
            var segment = new Cusdec96BSelSegment(CharacterSet);
            segment.SealIdentity = sealNumber;
            segment.Language = language;
            m_Seals.Add(segment);
        }

        public Directory96BRffSegment AddReference(string qualifier, string reference)
        {
            var segment = new Directory96BRffSegment(CharacterSet);
            segment.ReferenceQualifier = qualifier;
            segment.ReferenceNumber = reference;
            m_References.Add(segment);
            return segment;
        }

        public Cusdec96BTdtSegment AddTransportDetails()
        {
            var segment = new Cusdec96BTdtSegment(CharacterSet);
            m_TransportDetails.Add(segment);
            return segment;
        }

        public Cusdec96BCstSegment AddItem()
        {
            var segment = new Cusdec96BCstSegment(CharacterSet);
            m_Items.Add(segment);
            return segment;
        }

        /// <summary>
        /// Routing countries are stored as EQD segments with the fixed qualifier "CH" and the given
        /// country code, so they appear in EquipmentDetails.
        /// </summary>
        public void AddRoutingCountry(string countryCode)
        {
            var segment = new Cusdec96BEqdSegment(CharacterSet);
            segment.Qualifier = "CH";
            segment.CodedCountry = countryCode;
            m_EquipmentDetails.Add(segment);
        }

        /// <summary>
        /// Totals are written after the "S" UNS, in the order they were added.
        /// </summary>
        public void AddTotal(string qualifier, string totalValue)
        {
            var segment = new Cusdec96BCntSegment(CharacterSet);
            segment.Qualifier = qualifier;
            segment.ControlValue = totalValue;
            m_Totals.Add(segment);
        }

        #endregion
    }
}
