/*
 * Reads every DTM segment of a 96B CUSDEC declaration and writes each date onto the NCTS
 * declaration header, picking the header property from the segment's qualifier. All dates are
 * parsed in the century-year-month-day format.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory96B.Cusdec
{
    /// <summary>
    /// Contains methods for the translation of the data from a DTM segment into a BO
    /// </summary>
    internal class DtmSegmentTranslator
    {
        public static void TranslateDateDetails(NctsDeclaration declaration, IEnumerable<Directory96BDtmSegment> dateSegments)
        {
            foreach (Directory96BDtmSegment date in dateSegments)
            {
                // Segments are applied in sequence order, so a repeated qualifier overwrites the
                // earlier date. Qualifiers "9" and "184" both target ControlDate, so when both
                // appear, the later segment wins.
                switch (date.DateTimeQualifier)
                {
                    case controlDateQualifier:
                        declaration.NctsDeclarationHeader.ControlDate = EdiMessageDateTimeConverter.GetDateTime(date.DateTimePeriod, DateTimeFormat.CenturyYearMonthDay);
                        break;
                    case declarationDateQualifier:
                        declaration.NctsDeclarationHeader.DeclarationDate = EdiMessageDateTimeConverter.GetDateTime(date.DateTimePeriod, DateTimeFormat.CenturyYearMonthDay);
                        break;
                    case controlDateLimitQualifier:
                        declaration.NctsDeclarationHeader.ControlDateLimit = EdiMessageDateTimeConverter.GetDateTime(date.DateTimePeriod, DateTimeFormat.CenturyYearMonthDay);
                        break;
                    case acceptanceDateQualifier:
                        declaration.NctsDeclarationHeader.AcceptanceDate = EdiMessageDateTimeConverter.GetDateTime(date.DateTimePeriod, DateTimeFormat.CenturyYearMonthDay);
                        break;
                    case issuingDateQualifier:
                        declaration.NctsDeclarationHeader.IssuingDate = EdiMessageDateTimeConverter.GetDateTime(date.DateTimePeriod, DateTimeFormat.CenturyYearMonthDay);
                        break;
                    case controlDateSecondaryQualifier:
                        declaration.NctsDeclarationHeader.ControlDate = EdiMessageDateTimeConverter.GetDateTime(date.DateTimePeriod, DateTimeFormat.CenturyYearMonthDay);
                        break;
                    default:
                        // Any qualifier outside the six constants throws and stops translation.
                        // Dates already written from earlier segments stay on the header.
                        throw new InvalidOperationException(string.Format("Unexpected {0} DTM segment found", date.DateTimeQualifier));
                }
            }
        }

        /// <summary>
        /// These are compile-time constants so that the switch above can use them as case labels.
        /// </summary>
        private const string controlDateQualifier = "9";
        private const string controlDateSecondaryQualifier = "184";
        private const string declarationDateQualifier = "137";
        private const string controlDateLimitQualifier = "268";
        private const string acceptanceDateQualifier = "148";
        private const string issuingDateQualifier = "182";
    }
}
