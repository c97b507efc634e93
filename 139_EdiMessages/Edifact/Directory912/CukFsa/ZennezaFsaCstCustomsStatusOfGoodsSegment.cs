using System;
using System.Collections.ObjectModel;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    /// <summary>
    /// Represents the structure of the CST message
    /// </summary>
    [Serializable]
    public class CukFsaCstCustomsStatusOfGoodsSegment: AbstractSegmentBase
    {
        private string m_GoodsItemNumber;
        private CukFsaCstCustomsIdentityCodeElement m_Procedures;
        private CukFsaCstCustomsIdentityCodeElement m_StatusOfGoods;
        private CukFsaCstCustomsIdentityCodeElement m_ForwardingRestrictions;
        private CukFsaCstCustomsIdentityCodeElement m_SpecialCodes;
        private Collection<CukFsaFtxFreeTextSegment> m_FreeText;
        private CukFsaDtmDateTimePeriodSegment m_DateTimePeriodDetail;
        private Collection<CukFsaRffReferenceSegment> m_ReferenceDetails;
        private CukFsaQtyQuantitySegment m_Quantity;

        /// <summary>
        /// Gets the free format narrative, where the data element is not conveniently
        /// represented in code. Consisting of up to 5 individually identified and/or
        /// related text values
        /// </summary>
        public ReadOnlyCollection<CukFsaFtxFreeTextSegment> FreeText
        {
            get
            {                
                return new ReadOnlyCollection<CukFsaFtxFreeTextSegment>(m_FreeText);
            }
        }

        /// <summary>
        /// Gets the date and/or time, or period relevant to the specified date/time/period
        /// type.
        /// </summary>
        public CukFsaDtmDateTimePeriodSegment DateTimePeriodDetail
        {
            get { return m_DateTimePeriodDetail; }
        }
                
        /// <summary>
        /// Gets the identification of a business transaction (IE. PSN number).
        /// </summary>
        public ReadOnlyCollection<CukFsaRffReferenceSegment> ReferenceDetails
        {
            get
            { 
                return new ReadOnlyCollection<CukFsaRffReferenceSegment>(m_ReferenceDetails); 
            }
        }

        /// <summary>
        /// Gets the physical measurements relevant to the Item Detail
        /// </summary>
        public CukFsaQtyQuantitySegment Quantity
        {
            get
            {
                return m_Quantity;
            }
        }

        /// <summary>
        /// Gets the goods item number
        /// </summary>
        public string GoodsItemNumber
        {
            get { return m_GoodsItemNumber; }
        }

        /// <summary>
        /// Gets the customs procedures, when one customs procedure only is concerned
        /// </summary>
        public CukFsaCstCustomsIdentityCodeElement Procedures
        {
            get { return m_Procedures; }
        }

        /// <summary>
        /// Gets the initial status of goods at the time they are declared
        /// </summary>
        public CukFsaCstCustomsIdentityCodeElement StatusOfGoods
        {
            get { return m_StatusOfGoods; }
        }

        /// <summary>
        /// Gets the physical possibility to forward goods
        /// </summary>
        public CukFsaCstCustomsIdentityCodeElement ForwardingRestrictions
        {
            get { return m_ForwardingRestrictions; }
        }

        /// <summary>
        /// Gets 'special codes'
        /// </summary>
        public CukFsaCstCustomsIdentityCodeElement SpecialCodes
        {
            get { return m_SpecialCodes; }
        }

        #region Construction
        internal CukFsaCstCustomsStatusOfGoodsSegment(IEdiCharacterSet characterSet)
            :base(characterSet)
        { 
            m_ReferenceDetails = new Collection<CukFsaRffReferenceSegment>();
            m_FreeText = new Collection<CukFsaFtxFreeTextSegment>();
        }

        /// <summary>
        /// Parses the given FSA CST group into the correct segments.
        /// </summary>
        /// <exception cref="EdiMessageException">If there are multiple QTY 
        /// segments or multiple DTM segments.</exception>
        /// <exception cref="EdiMessageException">If the section contains an unknown segment.</exception>
        /// <exception cref="EdiMessageException">If the segment string is null or empty.</exception>
        /// <param name="segments">The FSA CST Segment and any sub-segments to be
        /// parsed into the object.</param>
        public void ParseSegment( ArraySegment<string> segments )
        {
            if (segments.Count == 0)
            {
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }

            for (int index = segments.Offset; index < segments.Offset + segments.Count; index++)
            {
                switch (segments.Array[index].Substring(0, 3))
                {
                    case CukFsaConstants.CstSegment:
                        ProcessCstSegment(segments.Array[index]);
                        break;
                    case CukFsaConstants.FtxSegment:
                        ProcessFtxSegment(new ArraySegment<string>(segments.Array, index, 1));
                        break;
                    case CukFsaConstants.DtmSegment:
                        ProcessDtmSegment(new ArraySegment<string>(segments.Array, index, 1));
                        break;
                    case CukFsaConstants.RffSegment:
                        ProcessRffSegment(new ArraySegment<string>(segments.Array, index, 1));
                        break;
                    case CukFsaConstants.QtySegment:
                        ProcessQtySegment(new ArraySegment<string>(segments.Array, index, 1));
                        break;
                    default:
                        throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
                }
            }
        }

        #region Segment Parsing
        private void ProcessQtySegment(ArraySegment<string> segment)
        {
            //ensure we only have 1
            if (m_Quantity != null)
            {
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }
            var qty = new CukFsaQtyQuantitySegment(CharacterSet);
            m_Quantity = qty;
            qty.ParseSegment(segment);
        }

        private void ProcessRffSegment(ArraySegment<string> segment)
        {
            var rff = new CukFsaRffReferenceSegment(CharacterSet);
            m_ReferenceDetails.Add(rff);
            rff.ParseSegment(segment);
        }

        private void ProcessDtmSegment(ArraySegment<string> segment)
        {
            //ensure we only have 1
            if (m_DateTimePeriodDetail != null)
            {
                throw new EdiMessageException(Properties.Resources.MissingOrInvalidSegmentData);
            }
            var dtm = new CukFsaDtmDateTimePeriodSegment(CharacterSet);
            m_DateTimePeriodDetail = dtm;
            dtm.ParseSegment(segment);
        }

        private void ProcessFtxSegment(ArraySegment<string> segment)
        {
            var ftx = new CukFsaFtxFreeTextSegment(CharacterSet);
            m_FreeText.Add(ftx);
            ftx.ParseSegment(segment);
        }

        private void ProcessCstSegment(string segment)
        {
            string[] cstElements = EdiSplitter.SplitSegment(segment, CharacterSet);

            ParseOptionalGoodsItemNumber(cstElements);
            ParseOptionalCustomsProcedures(cstElements);
            ParseOptionalCustomsStatusOfGoods(cstElements);
            ParseOptionalForwardingRestrictions(cstElements);
            ParseOptionalSpecialCodes(cstElements);
        }

        private void ParseOptionalSpecialCodes(string[] elements)
        {
            if (elements.Length > 5 && !string.IsNullOrEmpty(elements[5]))
            {
                m_SpecialCodes = new CukFsaCstCustomsIdentityCodeElement(this.CharacterSet);
                m_SpecialCodes.ParseSegment(EdiSplitter.SplitElementExact(elements[5], CharacterSet, 3));
            }
        }

        private void ParseOptionalForwardingRestrictions(string[] elements)
        {
            if (elements.Length > 4 && !string.IsNullOrEmpty(elements[4]))
            {
                m_ForwardingRestrictions = new CukFsaCstCustomsIdentityCodeElement(this.CharacterSet);
                m_ForwardingRestrictions.ParseSegment(EdiSplitter.SplitElementExact(elements[4], CharacterSet, 3));
            }
        }

        private void ParseOptionalCustomsStatusOfGoods(string[] elements)
        {
            if (elements.Length > 3 && !string.IsNullOrEmpty(elements[3]))
            {
                m_StatusOfGoods = new CukFsaCstCustomsIdentityCodeElement(this.CharacterSet);
                m_StatusOfGoods.ParseSegment(EdiSplitter.SplitElementExact(elements[3], CharacterSet, 3));
            }
        }

        private void ParseOptionalCustomsProcedures(string[] elements)
        {
            if (elements.Length > 2 && !string.IsNullOrEmpty(elements[2]))
            {
                m_Procedures = new CukFsaCstCustomsIdentityCodeElement(this.CharacterSet);
                m_Procedures.ParseSegment(EdiSplitter.SplitElementExact(elements[2], CharacterSet, 3));
            }
        }

        private void ParseOptionalGoodsItemNumber(string[] elements)
        {
            if (elements.Length > 1 && !string.IsNullOrEmpty(elements[1]))
            {
                m_GoodsItemNumber = elements[1];
            }
        }
        #endregion Segment Parsing
        #endregion Construction
    }
}
