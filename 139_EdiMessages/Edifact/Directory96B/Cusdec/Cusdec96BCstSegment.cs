/*
 * Represents one CUSDEC 96B goods item: a CST segment with the FTX, LOC, MEA, NAD, TDT, PAC, RFF,
 * DOC, TOD and GIR segments nested under it, converted to and from EDIFACT text. It is filled in
 * one of two ways. The Add methods create child segment objects with fixed qualifiers and count
 * limits and return them for filling in. ParseSegment(ArraySegment) routes each line by its
 * three-letter tag to a private parser. BuildSegment validates, writes the CST elements, then
 * appends each child's own output in a fixed order. All children share the constructor's character
 * set, which supplies the separators.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec
{
    /// <summary>
    /// CST Customs Segment Edifact 96B Class
    /// </summary>
    [Serializable]
    public class Cusdec96BCstSegment : AbstractSegmentBase
    {
        /// <summary>
        /// The goods description, filled from FTX qualifier AAA on parse, is created by the
        /// constructor, so BuildSegment appends it without a null check; the commercial invoice
        /// text below (qualifier IND) is handled the same way.
        /// </summary>
        private Directory96BFtxSegment m_GoodsDescription;
        private string m_CommodityCode;
        private string m_TypeOfDeclaration;
        /// <summary>
        /// Gross and net mass are created empty by the constructor and are written out only once
        /// their TotalMass is set.
        /// </summary>
        private Cusdec96BMeaSegment m_GrossMass;
        private Cusdec96BMeaSegment m_NetMass;
        /// <summary>
        /// Dispatch and destination locations exist from construction and are each written out only
        /// when their LocationQualifier is non-empty.
        /// </summary>
        private Directory96BLocSegment m_CountryOfDispatch;
        private Directory96BLocSegment m_CountryOfDestination;

        /// <summary>
        /// Repeating child segments, appended in order by both the Add methods and the parsers;
        /// they are readonly, so every property view wraps the same list for the life of the
        /// object.
        /// </summary>
        private readonly Collection<Cusdec96BDocSegment> m_PreviousDocuments;
        private readonly Collection<Cusdec96BDocSegment> m_ProducedDocuments;
        private readonly Collection<Cusdec96BTodSegment> m_SpecialMentions;
        private readonly Collection<Directory96BRffSegment> m_Containers;
        private readonly Collection<Directory96BPacSegment> m_Packages;
        private readonly Collection<Cusdec96BGirSegment> m_SgiCodes;
        private readonly Collection<Directory96BFtxSegment> m_ResultsOfControl;
        /// <summary>
        /// Party segments stay null until an Add method or a parsed NAD with the matching qualifier
        /// creates them, and BuildSegment skips any that are still null.
        /// </summary>
        private Directory96BNadSegment m_Consignee;
        private Directory96BNadSegment m_Consignor;
        private Directory96BNadSegment m_SecurityConsignee;
        private Directory96BNadSegment m_SecurityConsignor;
        /// <summary>
        /// Null until AddCharges or a parsed TDT creates it; a later TDT or AddCharges call
        /// replaces the earlier object.
        /// </summary>
        private Cusdec96BTdtSegment m_Charges;
        /// <summary>
        /// First CST data element; BuildSegment writes it right after the tag even when it is
        /// empty.
        /// </summary>
        private string m_ItemNumber;
        private Directory96BFtxSegment m_CommercialInvoice;
        

        #region Properties
        /// <summary>
        /// <para>Description of the goods.</para>
        /// <para>Can contain up to five lines of 70 characters each</para>
        /// </summary>
        public Directory96BFtxSegment GoodsDescription
        {
            get { return m_GoodsDescription; }
        }

        /// <summary>
        /// <para>Invoice description of the goods. Required for outbound.</para>
        /// <para>Can contain up to nine lines of 70 characters each</para>
        /// </summary>
        public Directory96BFtxSegment CommercialInvoice 
        { 
            get { return m_CommercialInvoice; }
        }
        
        /// <summary>
        /// A numerical code assigned to a nomenclature number. Maximum 10 characters.
        /// Mandatory for entry declarations.
        /// </summary>
        [ValidRegex(@"^[0-9]{1,10}$", true)]
        public string CommodityCode
        {
            get { return m_CommodityCode; }
            set { m_CommodityCode = value; }
        }

        /// <summary>
        /// Indicates the regime the goods are destined for. One character.
        /// describes the declaration type used to submit the message. For the NCTS, it is
        /// always the value 1 (T1, T2, etc.), since EXIT and ENTRY declarations are not
        /// separated, as in the case of the SAD (Single Administrative Document).
        /// </summary>
        [ValidRegex(@"[A-Za-z0-9 \.,\-\(\)""/'\+:=\?!&%\*;<>]", true)]
        [ValidStringLength(2, 5, true)]
        public string TypeOfDeclaration
        {
            get { return m_TypeOfDeclaration; }
            set { m_TypeOfDeclaration = value; }
        }

        /// <summary>
        /// <para>Total gross mass (including packaging) of all consignments.</para>
        /// <para>This is a mandatory field for both ENTRY and EXIT</para>
        /// </summary>
        public Cusdec96BMeaSegment GrossMass
        {
            get { return m_GrossMass; }
        }

        /// <summary>
        /// <para>Total net mass of goods, optional. Exluding packaging, should always be populated with gross mass.</para>
        /// <para>Included for future compatibility, currently ignored by the system.</para>
        /// </summary>
        public Cusdec96BMeaSegment NetMass
        {
            get { return m_NetMass; }
        }

        /// <summary>
        /// <para>The country where the goods are being dispatched from, note that this is different to the </para>
        /// <para>global origin (where the goods were produced) </para>
        /// </summary>
        public  Directory96BLocSegment CountryOfDispatch
        {
            get { return m_CountryOfDispatch; }
        }

        /// <summary>
        /// <para>The country the goods are being sent to, note that this is different to the </para>
        /// <para>global destination (the ultimate destination of the goods)) </para>
        /// </summary>
        public Directory96BLocSegment CountryOfDestination
        {
            get { return m_CountryOfDestination; }
        }

        /// <summary>
        /// A collection of documents
        /// </summary>
        public ReadOnlyCollection<Cusdec96BDocSegment> PreviousDocuments
        {
            // Each get wraps the live list in a new read-only view, so callers cannot add through
            // it but do see later additions; adding goes through the Add methods, which enforce
            // the count limits.
            get { return new ReadOnlyCollection<Cusdec96BDocSegment>(m_PreviousDocuments); }
        }

        /// <summary>
        /// A read only collection of ProducedDocuments
        /// </summary>
        public ReadOnlyCollection<Cusdec96BDocSegment> ProducedDocuments
        {
            get { return new ReadOnlyCollection<Cusdec96BDocSegment>(m_ProducedDocuments); } 
        }

        /// <summary>
        /// A read only collection of special mentions
        /// </summary>
        public ReadOnlyCollection<Cusdec96BTodSegment> SpecialMentions
        {
            get { return new ReadOnlyCollection<Cusdec96BTodSegment>(m_SpecialMentions); } 
        }

        /// <summary>
        /// The containers on the vehicle
        /// </summary>
        public ReadOnlyCollection<Directory96BRffSegment> Containers
        {
            get { return new ReadOnlyCollection<Directory96BRffSegment>(m_Containers);  }
        }

        /// <summary>
        /// Details of packages on the vehicle
        /// </summary>
        public ReadOnlyCollection<Directory96BPacSegment> Packages
        {
            get { return new ReadOnlyCollection<Directory96BPacSegment>(m_Packages); }
        }

        /// <summary>
        /// SGI codes
        /// </summary>
        public ReadOnlyCollection<Cusdec96BGirSegment> SgiCodes
        {
            get { return new ReadOnlyCollection<Cusdec96BGirSegment>(m_SgiCodes); } 
        }

        /// <summary>
        /// NAD Segment of type CZ indicating the Consignor of the goods. 
        /// Mandatory for Enty Declarations.
        /// </summary>
        public Directory96BNadSegment Consignor
        {
            get { return m_Consignor;  }
        }

        /// <summary>
        /// NAD Segment of type CN indicating the Consignee of the goods, mandatory. Mandatory for Entry Declarations.
        /// </summary>
        public Directory96BNadSegment Consignee
        {
            get { return m_Consignee;  }
        }

        /// <summary>
        /// Security consignor NAD segment (type GM), optional.
        /// </summary>
        public Directory96BNadSegment SecurityConsignor
        {
            get { return m_SecurityConsignor; }
        }

        /// <summary>
        /// Security consignee NAD segment (type DP), optional.
        /// </summary>
        public Directory96BNadSegment SecurityConsignee
        {
            get { return m_SecurityConsignee; }
        }

        /// <summary>
        /// Contains Charges for the EXIT declaration.
        /// </summary>
        public Cusdec96BTdtSegment Charges
        {
            get { return m_Charges; }
        }

        /// <summary>
        /// <para>Unique reference within the message. for EXIT declarations, must be ‘001’; for ENTRY declarations, the highest number of</para>
        /// <para>a consignment, Article 53A CCC.Will always be ‘001’ when creating an Entry declaration (generated at time of send)</para>
        /// </summary>
        [ValidRegex(@"^[0-9]{1,5}$")]
        public string ItemNumber
        {
            get { return m_ItemNumber; }
            set { m_ItemNumber = value; }
        }

        /// <summary>
        /// A read only collection of ResultOfControl
        /// </summary>
        public ReadOnlyCollection<Directory96BFtxSegment> ResultsOfControl
        {
            get { return new ReadOnlyCollection<Directory96BFtxSegment>(m_ResultsOfControl); } 
        }
        #endregion

        /// <summary>
        /// Creates the children that are always present (both FTX texts, both masses, both
        /// locations) and every collection, so the parsers and BuildSegment can use them without
        /// null checks; parties and charges are left null.
        /// </summary>
        internal Cusdec96BCstSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_GoodsDescription = new Directory96BFtxSegment(characterSet);
            m_CommercialInvoice = new Directory96BFtxSegment(characterSet);
            m_PreviousDocuments = new Collection<Cusdec96BDocSegment>();
            m_ProducedDocuments = new Collection<Cusdec96BDocSegment>();
            m_SpecialMentions = new Collection<Cusdec96BTodSegment>();
            m_SgiCodes = new Collection<Cusdec96BGirSegment>();
            m_Containers = new Collection<Directory96BRffSegment>();
            m_Packages = new Collection<Directory96BPacSegment>();
            m_ResultsOfControl = new Collection<Directory96BFtxSegment>();
            m_GrossMass = new Cusdec96BMeaSegment(characterSet);
            m_NetMass = new Cusdec96BMeaSegment(characterSet);
            m_CountryOfDestination = new Directory96BLocSegment(characterSet);
            m_CountryOfDispatch = new Directory96BLocSegment(characterSet);
        }

        #region Overrides of AbstractSegmentBase

        /// <summary>
        /// Output order is CST, goods FTX, invoice FTX, control-result FTX, LOC dispatch then
        /// destination, MEA gross then net, NAD consignee, consignor, security consignee, security
        /// consignor, TDT, PAC, RFF, DOC previous then produced, TOD, GIR; reordering the calls
        /// below changes the layout of the message.
        /// </summary>
        public override string BuildSegment()
        {
            // Validation of this object comes first, before any text is built or any child's
            // BuildSegment is called.
            PropertyValidator.Validate(this);

            // The item number always follows the tag; the two optional elements each add their own
            // IS3 separator only when non-empty, so item 001 with commodity code 8471300000 and no
            // declaration type gives CST, IS3, 001, IS3, 8471300000, then IS4.
            var segment = new StringBuilder("CST" + CharacterSet.IS3 + m_ItemNumber);

            if (!string.IsNullOrEmpty(m_CommodityCode))
            {
                segment.Append(CharacterSet.IS3 + m_CommodityCode);
            }

            if (!string.IsNullOrEmpty(m_TypeOfDeclaration))
            {
                segment.Append(CharacterSet.IS3 + m_TypeOfDeclaration);
            }

            // IS4 closes the CST segment before any child segment text is appended.
            segment.Append(CharacterSet.IS4);

            // Both FTX children are appended without a check because the constructor and
            // AddDescription always leave an object in place; what they emit when empty is decided
            // by Directory96BFtxSegment.BuildSegment.
            segment.Append(m_GoodsDescription.BuildSegment());

            segment.Append(m_CommercialInvoice.BuildSegment());

            AddFtxSegment(segment);

            AddLocSegments(segment);

            AddMeaSegments(segment);

            AddPartySegment(segment);

            //On EXIT, TDT will exist, for ENTRY it doesn't.
            if (!string.IsNullOrEmpty(Charges?.Qualifier))
            {
                // Charges is null until AddCharges or a TDT is parsed, so the null-conditional
                // check both avoids a null reference and skips a charges object whose Qualifier
                // was never set.
                segment.Append(Charges.BuildSegment());
            }

            AddPackagesSegment(segment);

            AddContainersSegment(segment);

            AddDocumentsSegments(segment);

            AddSpecialMentionsSegment(segment);

            AddSgiCodesSegment(segment);

            return segment.ToString();
        }

        /// <summary>
        /// Writes every result of control in insertion order; the goods description and invoice FTX
        /// are written separately by BuildSegment, ahead of these.
        /// </summary>
        private void AddFtxSegment(StringBuilder segment)
        {
            //FTX
            foreach (var ftx in m_ResultsOfControl)
            {
                segment.Append(ftx.BuildSegment());
            }
        }

        private void AddSgiCodesSegment(StringBuilder segment)
        {
            foreach (var girSegment in m_SgiCodes)
            {
                segment.Append(girSegment.BuildSegment());
            }
        }

        private void AddSpecialMentionsSegment(StringBuilder segment)
        {
            foreach (var todSegment in m_SpecialMentions)
            {
                segment.Append(todSegment.BuildSegment());
            }
        }

        /// <summary>
        /// MEA Measurements
        /// </summary>
        /// <param name="segment"></param>
        private void AddMeaSegments(StringBuilder segment)
        {
            //MEA
            if (!string.IsNullOrEmpty(m_GrossMass.TotalMass))
            {
                // A mass object always exists from the constructor or AddGrossMass, so emptiness
                // is judged by TotalMass, and an unset mass writes nothing.
                segment.Append(m_GrossMass.BuildSegment());
            }

            if (!string.IsNullOrEmpty(m_NetMass.TotalMass))
            {
                segment.Append(m_NetMass.BuildSegment());
            }
        }

        /// <summary>
        /// Locations are written dispatch first, then destination, and only when a
        /// LocationQualifier has been set; on parse, qualifier 35 marks dispatch and any other
        /// value is taken as destination.
        /// </summary>
        private void AddLocSegments(StringBuilder segment)
        {
            //Loc Segments
            if (!string.IsNullOrEmpty(m_CountryOfDispatch.LocationQualifier))
            {
                segment.Append(m_CountryOfDispatch.BuildSegment());
            }


            if (!string.IsNullOrEmpty(m_CountryOfDestination.LocationQualifier))
            {
                segment.Append(m_CountryOfDestination.BuildSegment());
            }
        }

        /// <summary>
        /// All previous documents are written before all produced documents, whatever order they
        /// were added or parsed in.
        /// </summary>
        private void AddDocumentsSegments(StringBuilder segment)
        {
            //DOC
            foreach (Cusdec96BDocSegment previousDocument in m_PreviousDocuments)
            {
                segment.Append(previousDocument.BuildSegment());
            }

            //DOC
            foreach (Cusdec96BDocSegment producedDocument in m_ProducedDocuments)
            {
                segment.Append(producedDocument.BuildSegment());
            }
        }

        private void AddContainersSegment(StringBuilder segment)
        {
            //RFF
            foreach (var container in m_Containers)
            {
                segment.Append(container.BuildSegment());
            }
        } 

        private void AddPackagesSegment(StringBuilder segment)
        {
            foreach (var package in m_Packages)
            {
                segment.Append(package.BuildSegment());
            }
        }

        /// <summary>
        /// Parties are written in the fixed order consignee, consignor, security consignee,
        /// security consignor, each only once it has been created.
        /// </summary>
        private void AddPartySegment(StringBuilder segment)
        {
            //NAD party segment
            if (m_Consignee != null)
            {
                segment.Append(m_Consignee.BuildSegment());
            }

            if (m_Consignor != null)
            {
                segment.Append(m_Consignor.BuildSegment());
            }

            //Security NADs
            if (m_SecurityConsignee != null)
            {
                segment.Append(m_SecurityConsignee.BuildSegment());
            }

            if (m_SecurityConsignor != null)
            {
                segment.Append(m_SecurityConsignor.BuildSegment());
            }
        }

        /// <summary>
        /// Reads only the CST line itself. The item number comes from element 1, and the commodity
        /// code from element 2 when at least three elements exist. The declaration type comes from
        /// element 6 only when exactly seven exist. A split of CST, 001, 8471300000 sets the first
        /// two and leaves the declaration type as it was. Fields are not reset beforehand, and null
        /// or empty input throws EdiMessageException.
        /// </summary>
        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // segs[1] is read below without a length check, after a minimum of two elements is
            // requested here.
            var segs = EdiSplitter.SplitSegmentMinimum(segment, CharacterSet, 2);

            //CST Segment
            m_ItemNumber = segs[1];

            if (segs.Length >= 3)
            {
                m_CommodityCode = segs[2];
            }

            if (segs.Length == 7)
            {
                m_TypeOfDeclaration = segs[6];
            }
        }

        /// <summary>
        /// Parses the incoming segment
        /// </summary>
        /// <param name="segments"></param>
        public void ParseSegment(ArraySegment<string> segments)
        {
            // An empty range throws EdiMessageException before any line is read; parsed content is
            // added to what the object already holds, as nothing is cleared first.
            if (segments.Count == 0)
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // i runs over absolute positions in the underlying array starting at Offset, so the
            // PAC and TOD helpers also receive absolute indexes.
            for (var i = segments.Offset; i < segments.Offset + segments.Count; i++)
            {
                // A line shorter than three characters makes Substring throw
                // ArgumentOutOfRangeException; tags the switch does not list, such as PCI, are
                // passed over.
                var segmentType = segments.Array[i].Substring(0, 3);

                switch (segmentType)
                {
                    case "CST":
                        ParseSegment(segments.Array[i]);
                        break;

                    case "FTX":
                        ParseFtxSegment(segments.Array[i]);
                        break;

                    case "LOC":
                        ParseLocSegment(segments.Array[i]);
                        break;

                    case "MEA":
                        ParseMeaSegment(segments.Array[i]);
                        break;

                    case "NAD":
                        ParseNadSegment(segments.Array[i]);
                        break;

                    case "PAC":
                        // ParsePacSegment hands back the same range and does not move i, so the
                        // PCI lines it consumed are visited again by this loop and fall through
                        // the switch unmatched.
                        segments=ParsePacSegment(segments, i);
                        break;

                    case "RFF":
                        ParseRffSegment(segments.Array[i]);
                        break;

                    case "DOC":
                        ParseDocSegment(segments.Array[i]);
                        break;

                    case "TOD":
                        // ParseTodSegment returns how many FTX lines followed the TOD; skipping
                        // them keeps those lines from also being read as goods, invoice or
                        // control-result FTX. Example: TOD at 5, FTX at 6 and 7, DOC at 8 returns
                        // 2, i becomes 7 and the loop increment lands on the DOC at 8.
                        var t = ParseTodSegment(segments, i);
                        //advance the iterator past these collected segments
                        i += t;
                        break;

                    case "GIR":
                        ParseGirSegment(segments.Array[i]);
                        break;

                    case "TDT":
                        ParseTdtSegment(segments.Array[i]);
                        break;
                }
            }
        }

        /// <summary>
        /// Routes by the qualifier in element 1. AAA is parsed into the single goods description
        /// and IND into the single commercial invoice, so repeated lines go into the same object.
        /// ABV appends a new result of control, and any other qualifier is dropped.
        /// </summary>
        private void ParseFtxSegment(string ftxSegment)
        {
            //AAA, IND or ABV
            var segs = EdiSplitter.SplitSegment(ftxSegment, CharacterSet);

            if (segs[1] == "AAA")
            {
                if (m_GoodsDescription == null)
                {
                    m_GoodsDescription = new Directory96BFtxSegment(CharacterSet);
                }

                m_GoodsDescription.ParseSegment(ftxSegment);
                return;
            }

            if (segs[1] == "IND")
            {
                if (m_CommercialInvoice == null)
                {
                    m_CommercialInvoice = new Directory96BFtxSegment(CharacterSet);
                }

                m_CommercialInvoice.ParseSegment(ftxSegment);
                return;
            }

            if (segs[1] == "ABV")
            {
                var r = new Directory96BFtxSegment(CharacterSet);
                r.ParseSegment(ftxSegment);
                m_ResultsOfControl.Add(r);
            }
        }

        /// <summary>
        /// Each TDT creates a fresh charges object, so the last TDT in the range is the one kept.
        /// </summary>
        private void ParseTdtSegment(string tdtSegment)
        {
            m_Charges = new Cusdec96BTdtSegment(CharacterSet);
            m_Charges.ParseSegment(tdtSegment);
        }

        /// <summary>
        /// Every GIR is appended as an SGI code in the order it is met.
        /// </summary>
        private void ParseGirSegment(string girSegment)
        {
            var gir = new Cusdec96BGirSegment(CharacterSet);
            gir.ParseSegment(girSegment);
            m_SgiCodes.Add(gir);
        }

        /// <summary>
        /// Collects the TOD at i plus the run of FTX lines directly after it into one sub-range for
        /// Cusdec96BTodSegment to parse, and returns the number of those FTX lines, j - i - 1. The
        /// scan stops at the first non-FTX line or the end of the range, so a TOD with no FTX after
        /// it gives a one-line sub-range and returns 0.
        /// </summary>
        private int ParseTodSegment(ArraySegment<string> segments, int i)
        {
            int j;
            for (j = i + 1; j < segments.Offset + segments.Count; j++)
            {
                var segmentType = segments.Array[j].Substring(0, 3);
                if (segmentType != "FTX")
                {
                    break;
                }
            }

            var segment = new Cusdec96BTodSegment(CharacterSet);
            segment.ParseSegment(new ArraySegment<string>(segments.Array, i, j - i));
            m_SpecialMentions.Add(segment);

            return j - i - 1;
        }

        /// <summary>
        /// Qualifier 190 marks a previous document, matching AddPreviousDocument; any other
        /// qualifier, including the 916 set by AddProducedDocument, is filed as produced.
        /// </summary>
        private void ParseDocSegment(string docSegment)
        {
            var doc = new Cusdec96BDocSegment(CharacterSet);
            doc.ParseSegment(docSegment);
            if (doc.Qualifier == "190")
            {
                m_PreviousDocuments.Add(doc);
            }
            else
            {
                m_ProducedDocuments.Add(doc);
            }
        }

        /// <summary>
        /// Every RFF in the item is stored as a container, whatever its qualifier.
        /// </summary>
        private void ParseRffSegment(string rffSegment)
        {
            var rff = new Directory96BRffSegment(CharacterSet);
            rff.ParseSegment(rffSegment);
            m_Containers.Add(rff);
        }

        /// <summary>
        /// Gathers the PAC at i and the PCI lines directly after it into one sub-range for
        /// Directory96BPacSegment. For example, PAC at 3, PCI at 4 and NAD at 5 give j = 5 and a
        /// two-line sub-range starting at 3. The range is returned unchanged.
        /// </summary>
        private ArraySegment<string> ParsePacSegment(ArraySegment<string> segments, int i)
        {
            int j;

            //get all associated pac segments
            for (j = i + 1; j < segments.Offset + segments.Count; j++)
            {
                var segmentType = segments.Array[j].Substring(0, 3);
                if (segmentType != "PCI")
                {
                    break;
                }
            }

            var pac = new Directory96BPacSegment(CharacterSet);
            pac.ParseSegment(new ArraySegment<string>(segments.Array, i, j - i));
            m_Packages.Add(pac);

            return segments;
        }

        /// <summary>
        /// Maps NAD qualifiers CN to consignee, CZ to consignor, GM to security consignor and DP to
        /// security consignee, creating the object when it is null and otherwise parsing into the
        /// existing one; other qualifiers are ignored.
        /// </summary>
        private void ParseNadSegment(string nadSegment)
        {
            var segs = EdiSplitter.SplitSegment(nadSegment, CharacterSet);

            if (segs[1] == "CN")
            {
                if (m_Consignee == null)
                {
                    m_Consignee = new Directory96BNadSegment(CharacterSet);
                }

                m_Consignee.ParseSegment(nadSegment);
                return;
            }

            if (segs[1] == "CZ")
            {
                if (m_Consignor == null)
                {
                    m_Consignor = new Directory96BNadSegment(CharacterSet);
                }

                m_Consignor.ParseSegment(nadSegment);
                return;
            }

            if (segs[1] == "GM")
            {
                if (m_SecurityConsignor == null)
                {
                    m_SecurityConsignor = new Directory96BNadSegment(CharacterSet);
                }

                m_SecurityConsignor.ParseSegment(nadSegment);
                return;
            }

            if (segs[1] == "DP")
            {
                if (m_SecurityConsignee == null)
                {
                    m_SecurityConsignee = new Directory96BNadSegment(CharacterSet);
                }

                m_SecurityConsignee.ParseSegment(nadSegment);
            }
        }

        /// <summary>
        /// Element 2 picks the target: AAB goes to gross mass and any other value to net mass;
        /// three elements are requested before meas[2] is read.
        /// </summary>
        private void ParseMeaSegment(string meaSegment)
        {
            var meas = EdiSplitter.SplitSegmentMinimum(meaSegment, CharacterSet, 3);

            if (meas[2] == "AAB")
            {
                m_GrossMass.ParseSegment(meaSegment);
            }
            else //Net Mass
            {
                m_NetMass.ParseSegment(meaSegment);
            }
        }

        /// <summary>
        /// Both location objects already exist from the constructor or the Add methods, so the
        /// parsed values go straight into them.
        /// </summary>
        private void ParseLocSegment(string locSegment)
        {
            var temp = EdiSplitter.SplitSegment(locSegment, CharacterSet);

            if (temp[1] == "35") //35 = Country of Dispatch
            {
                m_CountryOfDispatch.ParseSegment(locSegment);
            }
            else //17 = Country Of Destination
            {
                m_CountryOfDestination.ParseSegment(locSegment);
            }
        }

        


        #endregion

        /// <summary>
        /// Adds a previous customs document
        /// </summary>
        /// <param name="documentType">descrition of the previous customs document, up to 5 chars</param>
        /// <param name="documentReference">Unique reference, preceded by customs office code</param>
        /// <returns></returns>
        public Cusdec96BDocSegment AddPreviousDocument(string documentType, string documentReference)
        {
            // The check throws when exactly nine previous documents are held. The new DOC gets
            // qualifier 190, so ParseDocSegment files it back as previous.
            if (m_PreviousDocuments.Count == 9)
            {
                throw new InvalidPropertyValueException(string.Format(CultureInfo.InvariantCulture, Resources.UnableToAddXToCollectionY, documentReference, "Previous Documents Collection"));
            }
            var segment = new Cusdec96BDocSegment(CharacterSet);
            segment.DocumentType = documentType;
            segment.DocumentReference = documentReference;
            segment.Qualifier = "190";
            m_PreviousDocuments.Add(segment);
            return segment;
        }

        /// <summary>
        /// Produced documents throw at exactly 99 held. Each gets qualifier 916, which
        /// ParseDocSegment files as produced because it is not 190. The returned segment is the
        /// stored one, so later changes to it reach the output.
        /// </summary>
        public Cusdec96BDocSegment AddProducedDocument(string documentType, string documentReference, string complimentInformation)
        {
            if (m_ProducedDocuments.Count == 99)
            {
                throw new InvalidPropertyValueException(string.Format(CultureInfo.InvariantCulture, Resources.UnableToAddXToCollectionY, documentReference, "Previous Documents Collection"));
            }

            var segment = new Cusdec96BDocSegment(CharacterSet);
            segment.DocumentType = documentType;
            segment.DocumentReference = documentReference;
            segment.Qualifier = "916";
            segment.ComplimentOfInformation = complimentInformation;

            m_ProducedDocuments.Add(segment);
            return segment;
        }

        /// <summary>
        /// Adds an empty TOD with qualifier 2, throwing at exactly 99 held; the caller fills in the
        /// returned segment.
        /// </summary>
        public Cusdec96BTodSegment AddSpecialMention()
        {
            if (m_SpecialMentions.Count == 99)
            {
                throw new InvalidPropertyValueException(string.Format(CultureInfo.InvariantCulture, Resources.UnableToAddXToCollectionY, "New Special Mention segment", "Special Mentions Collection"));
            }
            var segment = new Cusdec96BTodSegment(CharacterSet);
            segment.Qualifier = "2";
            m_SpecialMentions.Add(segment);
            return segment;
        }

        /// <summary>
        /// A container reference must be non-empty and at most 17 characters, and the call throws
        /// at exactly 99 held. Each becomes an RFF with qualifier AAQ. Empty input throws
        /// ArgumentException, while length or count failures throw InvalidPropertyValueException.
        /// </summary>
        public void AddContainer(string container)
        {
            if (string.IsNullOrEmpty(container))
            {
                throw new ArgumentException(Resources.ArgumentShouldNotBeNull, nameof(container));
            }

            if (container.Length > 17)
            {
                throw new InvalidPropertyValueException(Resources.MissingOrInvalidSegmentData);
            }

            if (m_Containers.Count == 99)
            {
                throw new InvalidPropertyValueException(Resources.MissingOrInvalidSegmentData);
            }

            var segment = new Directory96BRffSegment(CharacterSet);
            segment.ReferenceNumber = container;
            segment.ReferenceQualifier = "AAQ";
            m_Containers.Add(segment);
        }

        /// <summary>
        /// Packages throw at exactly 99 held; the qualifier, description and package identification
        /// are copied into the new PAC, which is returned for further filling.
        /// </summary>
        public Directory96BPacSegment AddPackage(string qualifier, string itemDescription, string packageIdentification)
        {
            if (m_Packages.Count == 99)
            {
                throw new InvalidPropertyValueException(Resources.MissingOrInvalidSegmentData);
            }

            var segment = new Directory96BPacSegment(CharacterSet);
            segment.Qualifier = qualifier;
            segment.ItemDescription = itemDescription;
            segment.IdentificationTypeOfPackages1 = packageIdentification;
            m_Packages.Add(segment);
            return segment;
        }

        /// <summary>
        /// Throws once nine or more SGI codes are held; each is a GIR with qualifier 3. The goods
        /// code is set only when supplied, e.g. 42 becomes the string 42, and a null code leaves
        /// SensitiveGoodsCode unset.
        /// </summary>
        public void AddSgiCode(string quantity, int? code = null)
        {
            if (m_SgiCodes.Count >= 9)
            {
                throw new InvalidPropertyValueException(Resources.MissingOrInvalidSegmentData);
            }

            var segment = new Cusdec96BGirSegment(CharacterSet)
            {
                Qualifier = "3",
                SensitiveQuantity = quantity
            };

            if (code.HasValue)
            {
                segment.SensitiveGoodsCode = code.ToString();
            }

            m_SgiCodes.Add(segment);
        }

        /// <summary>
        /// Reuses an existing consignee only while its PartyNameLine1 is empty and throws
        /// otherwise, so a second named consignee cannot be added. The returned object is the
        /// stored field, tagged CN. The three methods below follow the same rule with DP, GM and
        /// CZ.
        /// </summary>
        public Directory96BNadSegment AddConsignee()
        {
            if (m_Consignee != null)
            {
                if (!string.IsNullOrEmpty(m_Consignee.PartyNameLine1))
                {
                    throw new InvalidPropertyValueException(Resources.MissingOrInvalidSegmentData);
                }
            }
            else
            {
                m_Consignee = new Directory96BNadSegment(CharacterSet);
            }

            m_Consignee.PartyQualifier = "CN";
            return m_Consignee;
        }

        public Directory96BNadSegment AddSecurityConsignee()
        {
            if (m_SecurityConsignee != null)
            {
                if (!string.IsNullOrEmpty(m_SecurityConsignee.PartyNameLine1))
                {
                    throw new InvalidPropertyValueException(Resources.MissingOrInvalidSegmentData);
                }
            }
            else
            {
                m_SecurityConsignee = new Directory96BNadSegment(CharacterSet);
            }

            m_SecurityConsignee.PartyQualifier = "DP";
            return m_SecurityConsignee;
        }

        public Directory96BNadSegment AddSecurityConsignor()
        {
            if (m_SecurityConsignor != null)
            {
                if (!string.IsNullOrEmpty(m_SecurityConsignor.PartyNameLine1))
                {
                    throw new InvalidPropertyValueException(Resources.MissingOrInvalidSegmentData);
                }
            }
            else
            {
                m_SecurityConsignor = new Directory96BNadSegment(CharacterSet);
            }

            m_SecurityConsignor.PartyQualifier = "GM";
            return m_SecurityConsignor;
        }

        public Directory96BNadSegment AddConsignor()
        {
            if (m_Consignor != null)
            {
                if (!string.IsNullOrEmpty(m_Consignor.PartyNameLine1))
                {
                    throw new InvalidPropertyValueException(Resources.MissingOrInvalidSegmentData);
                }
            }
            else
            {
                m_Consignor = new Directory96BNadSegment(CharacterSet);
            }

            m_Consignor.PartyQualifier = "CZ";
            return m_Consignor;
        }

        /// <summary>
        /// Control results have no count limit and no qualifier is set here; the caller fills in
        /// the returned FTX.
        /// </summary>
        public Directory96BFtxSegment AddControlResult()
        {
            var segment = new Directory96BFtxSegment(CharacterSet);

            m_ResultsOfControl.Add(segment);
            return segment;
        }

        /// <summary>
        /// Replaces any existing charges with a new empty TDT, discarding earlier content;
        /// BuildSegment writes it only once its Qualifier is set.
        /// </summary>
        public Cusdec96BTdtSegment AddCharges()
        {
            m_Charges = new Cusdec96BTdtSegment(CharacterSet);
            return Charges;
        }

        /// <summary>
        /// Replaces the goods description, whether built by the constructor or by parsing, with an
        /// empty one.
        /// </summary>
        public Directory96BFtxSegment AddDescription()
        {
            m_GoodsDescription = new Directory96BFtxSegment(CharacterSet);
            return GoodsDescription;
        }

        /// <summary>
        /// Replaces the gross mass with an empty one, which is written only after TotalMass is set;
        /// AddNetMass below does the same for net mass.
        /// </summary>
        public Cusdec96BMeaSegment AddGrossMass()
        {
            m_GrossMass = new Cusdec96BMeaSegment(CharacterSet);
            return GrossMass;
        }

        public Cusdec96BMeaSegment AddNetMass()
        {
            m_NetMass = new Cusdec96BMeaSegment(CharacterSet);
            return NetMass;
        }

        /// <summary>
        /// Replaces the destination with an empty location, written only after its
        /// LocationQualifier is set; AddCountryOfDispatch does the same for dispatch.
        /// </summary>
        public Directory96BLocSegment AddCountryOfDestination()
        {
            m_CountryOfDestination = new Directory96BLocSegment(CharacterSet);
            return CountryOfDestination;
        }

        public Directory96BLocSegment AddCountryOfDispatch()
        {
            m_CountryOfDispatch = new Directory96BLocSegment(CharacterSet);
            return CountryOfDispatch;
        }
    }
}
