/*
 * Parses a goods description group, which is a list of lines. Each line is dispatched by its first
 * three characters to a handler that either records the GDS qualifier or builds and stores a child
 * segment object. QTY and RFF lines may repeat and are collected in order. MEA, FTX, MOA and each
 * of two DTM kinds may appear at most once, and a second one throws. The loop enforces no order
 * and does not require a GDS line, any other tag throws, and all child objects share this
 * instance's character set.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.EdiMessages.Properties;

namespace CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa
{
    [Serializable]
    public class CukFsaGdsGoodsDescriptionSegment : AbstractSegmentBase
    {
        /// <summary>
        /// Set from element 1 of a GDS line. Each GDS line in the group overwrites it, since there
        /// is no duplicate check.
        /// </summary>
        private string m_ItemQualifier;
        /// <summary>
        /// Created in the constructor so the read-only views never wrap null. Items are added in
        /// input order.
        /// </summary>
        private Collection<CukFsaQtyQuantitySegment> m_QuantityDetails;
        private CukFsaMeaMeasurementSegment m_MeasurementDetail;
        private CukFsaDtmDateTimePeriodSegment m_DateTimePeriodDetail;
        private CukFsaFtxFreeTextSegment m_FreeText;
        private Collection<CukFsaRffReferenceSegment> m_ReferenceDetails;
        private CukFsaMoaMonetaryAmountSegment m_MonetaryAmountDetail;
        /// <summary>
        /// Holds the DTM line whose text contains IS1 followed by 102. It is kept apart from
        /// m_DateTimePeriodDetail so that each kind can appear once.
        /// </summary>
        private CukFsaDtmDateTimePeriodSegment m_TemporaryStorageEndDateSegmentDetail;

        /// <summary>
        /// Each get wraps the live collection in a new read-only view, so callers see later
        /// additions but cannot add or remove items.
        /// </summary>
        public ReadOnlyCollection<CukFsaQtyQuantitySegment> QuantityDetails
        {
            get { return new ReadOnlyCollection<CukFsaQtyQuantitySegment>(m_QuantityDetails); }
        }

        public CukFsaMeaMeasurementSegment MeasurementDetail
        {
            get { return m_MeasurementDetail; }
        }

        public CukFsaDtmDateTimePeriodSegment DateTimePeriodDetail
        {
            get { return m_DateTimePeriodDetail; }
        }

        public CukFsaFtxFreeTextSegment FreeText
        {
            get { return m_FreeText; }
        }

        public ReadOnlyCollection<CukFsaRffReferenceSegment> ReferenceDetails
        {
            get { return new ReadOnlyCollection<CukFsaRffReferenceSegment>(m_ReferenceDetails); }
        }

        public CukFsaMoaMonetaryAmountSegment MonetaryAmountDetail
        {
            get { return m_MonetaryAmountDetail; }
        }

        public string ItemQualifier
        {
            get { return m_ItemQualifier; }
        }

        public CukFsaDtmDateTimePeriodSegment TemporaryStorageEndDateDetail
        {
            get { return m_TemporaryStorageEndDateSegmentDetail; }
        }

        internal CukFsaGdsGoodsDescriptionSegment(IEdiCharacterSet characterSet)
            : base(characterSet)
        {
            m_ReferenceDetails = new Collection<CukFsaRffReferenceSegment>();
            m_QuantityDetails = new Collection<CukFsaQtyQuantitySegment>();
        }

        /// <summary>
        /// Each line is handed to its handler as a one-item array segment over the same array, so
        /// child parsers index from Offset rather than from zero. Example: with Offset 4 and Count
        /// 3, array entries 4, 5 and 6 are dispatched in that order. The first failure stops the
        /// loop, and results from earlier lines stay stored.
        /// </summary>
        public void ParseSegment(ArraySegment<string> segments)
        {
            if (segments.Count == 0)
                throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);

            for (int i = segments.Offset; i < segments.Offset + segments.Count; i++)
            {
                switch (segments.Array[i].Substring(0, 3))
                {
                    case "GDS" :
                        ProcessGdsSegment(segments.Array[i]);
                        break;
                    case "QTY" :
                        ProcessQtySegment(new ArraySegment<string>(segments.Array, i, 1));
                        break;
                    case "MEA" : 
                        ProcessMeaSegment(new ArraySegment<string>(segments.Array, i, 1));
                        break;
                    case "DTM":
                        ProcessDtmSegment(new ArraySegment<string>(segments.Array, i, 1));
                        break;
                    case "FTX" :
                        ProcessFtxSegment(new ArraySegment<string>(segments.Array, i, 1));
                        break;
                    case "RFF" :
                        ProcessRffSegment(new ArraySegment<string>(segments.Array, i, 1));
                        break;
                    case "MOA":
                        ProcessMoaSegment(new ArraySegment<string>(segments.Array, i , 1));
                        break;
                    default:
                        throw new EdiMessageException(Resources.MissingOrInvalidSegmentData);
                }
            }
        }

        private void ProcessMoaSegment(ArraySegment<string> segment)
        {
            // A second MOA line in the same group throws here. The new object is stored before it
            // parses its line.
            if (m_MonetaryAmountDetail != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "MOA"));

            CukFsaMoaMonetaryAmountSegment moaSegment = new CukFsaMoaMonetaryAmountSegment(CharacterSet);
            m_MonetaryAmountDetail = moaSegment;

            moaSegment.ParseSegment(segment);
        }

        private void ProcessRffSegment(ArraySegment<string> segment)
        {
            // RFF lines have no limit, and each one adds a new reference object in input order.
            CukFsaRffReferenceSegment referenceSegment = new CukFsaRffReferenceSegment(CharacterSet);
            m_ReferenceDetails.Add(referenceSegment);

            referenceSegment.ParseSegment(segment);
        }

        private void ProcessFtxSegment(ArraySegment<string> segment)
        {
           if (m_FreeText != null)
               throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "FTX"));


            CukFsaFtxFreeTextSegment freeTextSegment = new CukFsaFtxFreeTextSegment(CharacterSet);
            m_FreeText = freeTextSegment;

            freeTextSegment.ParseSegment(segment);
        }

        private void ProcessDtmSegment(ArraySegment<string> segment)
        {
            // Routing is by a substring anywhere in the raw line. If the text contains the IS1
            // character immediately followed by 102, the line goes to the temporary-storage end
            // date slot; otherwise it goes to the status date slot. Each slot allows one line, so
            // a group may hold one of each kind but not two of the same kind.
            if(segment.Array[segment.Offset].Contains(CharacterSet.IS1.ToString() + "102"))
            {
                ProcessEndOfTemporaryStorageDtmSegment(segment);
                return;
            }
            ProcessStatusDtmSegment(segment);
        }

        private void ProcessStatusDtmSegment(ArraySegment<string> segment)
        {
            if (m_DateTimePeriodDetail != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "DTM"));

            m_DateTimePeriodDetail = new CukFsaDtmDateTimePeriodSegment(CharacterSet);
            m_DateTimePeriodDetail.ParseSegment(segment);
        }

        private void ProcessEndOfTemporaryStorageDtmSegment(ArraySegment<string> segment)
        {
            if (m_TemporaryStorageEndDateSegmentDetail != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "DTM"));

            m_TemporaryStorageEndDateSegmentDetail = new CukFsaDtmDateTimePeriodSegment(CharacterSet);
            m_TemporaryStorageEndDateSegmentDetail.ParseSegment(segment);
        }

        private void ProcessMeaSegment(ArraySegment<string> segment)
        {
            if (m_MeasurementDetail != null)
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.MaximumNumberOfSegmentsExceededForX, "MEA"));

            CukFsaMeaMeasurementSegment meaSegment = new CukFsaMeaMeasurementSegment(CharacterSet);
            m_MeasurementDetail = meaSegment;

            meaSegment.ParseSegment(segment);
        }

        private void ProcessQtySegment(ArraySegment<string> segment)
        {
           // Like RFF, QTY lines are unbounded and kept in input order.
           CukFsaQtyQuantitySegment quantitySegment = new CukFsaQtyQuantitySegment(CharacterSet);
            m_QuantityDetails.Add(quantitySegment);

            quantitySegment.ParseSegment(segment);
        }

        private void ProcessGdsSegment(string segment)
        {
            // Only element 1 is read, as the item qualifier. It must be non-empty or the C511
            // error is thrown.
            string[] elements = EdiSplitter.SplitSegmentExact(segment, CharacterSet, 2);

            if(string.IsNullOrEmpty(elements[1]))
                throw new EdiMessageException(string.Format(CultureInfo.InvariantCulture, Resources.XComponentIsInvalidForYSegment, "C511", "GDS"));

            m_ItemQualifier = elements[1];
        }
    }
}
