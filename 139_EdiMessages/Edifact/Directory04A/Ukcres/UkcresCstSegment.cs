/*
 * Parses a run of segments that starts with CST. The CST element gives the item number. Each TAX
 * segment and the MOA segments after it form a tax group, and each ERP segment with its following
 * MEA and FTX segments forms an amendment group. Each group is split off on its leading tag and
 * parsed by UkcresTaxItemSegment or UkcresErpSegment, and the results are added to two collections
 * exposed read-only. An unexpected tag, or a run with neither TAX nor ERP, throws.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres
{
    [Serializable]
    public class UkcresCstSegment : AbstractSegmentBase
    {
        #region Fields

        private string m_Number;
        /// <summary>
        /// ParseSegment only adds to these lists and never clears them, so a second call appends to
        /// the items from the first.
        /// </summary>
        private Collection<UkcresErpSegment> m_AmendedItemValues;
        private Collection<UkcresTaxItemSegment> m_ItemTaxAmounts; 

        #endregion


        #region Properties

        public string ItemNumber
        {
            get { return m_Number; }
        }

        /// <summary>
        /// Returns a new read-only wrapper over the live list on each call; callers cannot change
        /// it but do see later additions.
        /// </summary>
        public ReadOnlyCollection<UkcresTaxItemSegment> ItemTaxAmountsCollection
        {
            get { return new ReadOnlyCollection<UkcresTaxItemSegment>(m_ItemTaxAmounts); }
        }

        public ReadOnlyCollection<UkcresErpSegment> AmendedItemValuesCollection
        {
            get { return new ReadOnlyCollection<UkcresErpSegment>(m_AmendedItemValues); }
        }
       

        #endregion


        #region Constructor

        internal UkcresCstSegment(IEdiCharacterSet characterSet) : base(characterSet)
        {
            m_ItemTaxAmounts = new Collection<UkcresTaxItemSegment>();
            m_AmendedItemValues = new Collection<UkcresErpSegment>();
        }

        #endregion


        #region Public Methods

        public override void ParseSegment(string segment)
        {
            if (string.IsNullOrEmpty(segment))
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }

            // The input holds several segments, and SplitMessage breaks it into single segments.
            string[] segments = EdiSplitter.SplitMessage(segment, CharacterSet);

            StringBuilder taxetc = new StringBuilder();
            StringBuilder erp = new StringBuilder();

            bool isTax = false;
            bool isErp = false;

            foreach (string s in segments)
            {
                // The first three characters pick the handler; a piece shorter than three
                // characters makes Substring throw an ArgumentOutOfRangeException.
                string code = s.Substring(0, 3);
                switch (code)
                {
                    case "CST":
                        // Each piece gets IS4 appended again before it is parsed or buffered, so
                        // the buffers hold complete terminated segments.
                        m_Number = ParseCstSegment(s + CharacterSet.IS4);                        
                        break;
                    case "TAX":
                        isTax = true;
                        taxetc.Append(s + CharacterSet.IS4);                        
                        break;
                    case "MOA":                        
                        // MOA goes into the same buffer as TAX, so after splitting it belongs to
                        // the nearest TAX before it.
                        taxetc.Append(s + CharacterSet.IS4);
                        break;
                    case "ERP":
                        isErp = true;                        
                        erp.Append(s + CharacterSet.IS4);
                        break;
                    case "MEA":
                        // MEA and FTX join the ERP buffer, so each one ends up with the nearest
                        // ERP before it.
                        erp.Append(s + CharacterSet.IS4);
                        break;
                    case "FTX":
                        erp.Append(s + CharacterSet.IS4);
                        break;
                    default:
                        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                }
            }

            // Either TAX or ERP is enough; a run with CST alone, or with only MOA, MEA or FTX,
            // throws.
            if (isTax || isErp)
            {
                ParseTaxAndErpSegments(taxetc, erp);
            }
            else
            {
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
            }
        }

        private void ParseTaxAndErpSegments(StringBuilder taxGroups, StringBuilder erpGroups)
        {
            // Tax groups are parsed before amendment groups. An empty buffer gives no pieces under
            // RemoveEmptyEntries, so nothing is added for the kind that is absent.
            ParseTaxSegments(GetTaxSegments(taxGroups.ToString()));            
            ParseErpSegments(GetErpSegments(erpGroups.ToString()));            
        }

        private void ParseErpSegments(List<string> erpSegments)
        {
            foreach (string s in erpSegments)
            {
                UkcresErpSegment erp = new UkcresErpSegment(CharacterSet);
                erp.ParseSegment(s);
                m_AmendedItemValues.Add(erp);
            }
        }

        private void ParseTaxSegments(List<string> taxSegments)
        {
            foreach (string s in taxSegments)
            {
                UkcresTaxItemSegment tax = new UkcresTaxItemSegment(CharacterSet);
                tax.ParseSegment(s);
                m_ItemTaxAmounts.Add(tax);
            }
        }

        /// <summary>
        /// Splits the ERP buffer on the tag plus IS3 and puts that text back on the front of each
        /// piece. With + as IS3 and ' as IS4, ERP+A'MEA+B'ERP+C' gives A'MEA+B' and C', which
        /// become ERP+A'MEA+B' and ERP+C'.
        /// </summary>
        private List<string> GetErpSegments(string erpSegmentGroup)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("ERP");
            sb.Append(CharacterSet.IS3.ToString());

            string splitter = sb.ToString();

            string[] stringSeparator = { splitter };

            string[] split = erpSegmentGroup.Split(stringSeparator, StringSplitOptions.RemoveEmptyEntries);

            List<string> erpSegments = new List<string>();

            foreach (string splitPost in split)
            {
                string erpSegment = splitPost.Insert(0, splitter);
                erpSegments.Add(erpSegment);
            }

            return erpSegments;
        }

        /// <summary>
        /// Applies the same split to the TAX buffer, so each piece is one TAX segment followed by
        /// its MOA segments.
        /// </summary>
        private List<string> GetTaxSegments(string taxSegmentGroup)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("TAX");
            sb.Append(CharacterSet.IS3.ToString());

            string splitter = sb.ToString();

            string[] stringSeparator = { splitter };

            string[] split = taxSegmentGroup.Split(stringSeparator, StringSplitOptions.RemoveEmptyEntries);

            List<string> erpSegments = new List<string>();

            foreach (string splitPost in split)
            {
                string erpSegment = splitPost.Insert(0, splitter);
                erpSegments.Add(erpSegment);
            }

            return erpSegments;
        }

        /// <summary>
        /// The CST segment is split into exactly two elements, and the trimmed second element is
        /// the item number.
        /// </summary>
        private string ParseCstSegment(string segment)
        {
            return EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2)[1].Trim();            
        }

        #endregion
    }
}
