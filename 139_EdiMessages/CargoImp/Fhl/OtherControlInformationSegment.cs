/*
 * Collects customs, security and regulatory control entries and writes them as an OCI block. The
 * entry list is created on the first AddSegmentInformation call, so BuildSegment writes nothing
 * until an entry exists. Each entry becomes one line of four slash-separated fields.
 */
using System;
using System.Collections.Generic;
using System.Text;

using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.CargoImp.Fhl
{
    [Serializable]
    public class OtherControlInformationSegment
    {
        private class OtherCustomsSecurityAndRegulatoryControlInformationSegmentInformation
        {
            internal string CountryCode { get; set; }
            internal string InformationIdentifier { get; set; }
            internal string ControlInformationIdentifier { get; set; }
            internal string ControlInformation { get; set; }
        }

        /// <summary>
        /// Stays null until the first entry is added; BuildSegment relies on this to skip the
        /// segment.
        /// </summary>
        private List<OtherCustomsSecurityAndRegulatoryControlInformationSegmentInformation> m_SegmentDetail;

        internal void BuildSegment(StringBuilder message)
        {
            if (m_SegmentDetail == null)
            {
                return;
            }

            // The OCI tag is written only once, so the second and later entries begin with a bare
            // slash on their own line.
            message.Append("OCI");
            // Entries (AB, ISS, RA, 123) and (empty, empty, ED, X) give OCI/AB/ISS/RA/123 and then
            // ///ED/X on the next line.
            foreach (OtherCustomsSecurityAndRegulatoryControlInformationSegmentInformation segmentDetail in m_SegmentDetail)
            {
                message.Append("/");
                AppendIfPopulated(message, segmentDetail.CountryCode);
                AppendIfPopulated(message, segmentDetail.InformationIdentifier);
                AppendIfPopulated(message, segmentDetail.ControlInformationIdentifier);

                message.Append(segmentDetail.ControlInformation);
                message.Append(Environment.NewLine);
            }
        }

        /// <summary>
        /// The slash is always written, so an empty field still holds its place.
        /// </summary>
        private void AppendIfPopulated(StringBuilder message, string valueToAppend)
        {
            if (!string.IsNullOrEmpty(valueToAppend))
            {
                message.Append(valueToAppend);
            }

            message.Append("/");
        }

        public void AddSegmentInformation(string countryCode, string informationId, string controlInfoId, string controlInfo)
        {
            // At least one of the three identifiers must be non-empty, and controlInfo is always
            // required.
            if (string.IsNullOrEmpty(countryCode) && string.IsNullOrEmpty(informationId) &&
                string.IsNullOrEmpty(controlInfoId))
            {
                throw new InvalidOperationException(
                    "Expected (at a minimum) either country code, information identifier or control info identifier.");
            }

            Check.ArgumentNotNullString(controlInfo, "controlInfo");

            if (m_SegmentDetail == null)
            {
                m_SegmentDetail = new List<OtherCustomsSecurityAndRegulatoryControlInformationSegmentInformation>();
            }

            m_SegmentDetail.Add(
                new OtherCustomsSecurityAndRegulatoryControlInformationSegmentInformation()
                {
                    CountryCode = countryCode,
                    InformationIdentifier = informationId,
                    ControlInformationIdentifier = controlInfoId,
                    ControlInformation = controlInfo
                });
        }
    }
}
