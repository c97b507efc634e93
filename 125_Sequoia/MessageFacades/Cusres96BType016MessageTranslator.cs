/*
 * Turns a CUSRES 96B type 016 rejection into an NCTS error response on each NctsDeclaration passed
 * to Translate. Each response is dated from the first DTM segment. The FTX segments are then read
 * twice: once for the ACD rejection reason, and once for AAO error segments, each optionally
 * followed by an AAP segment that carries the original value. Error pointers are rewritten into
 * readable text, with data item codes replaced by descriptions looked up through the persistence
 * manager.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using CYRETIX.Sequoia.EdiMessages.Translators.Properties;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Cusres96BType016MessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// Matches pointer tokens of one to three digits, which GetFormattedErrorText keeps
        /// verbatim instead of looking them up.
        /// </summary>
        private const string RuleErrorRegExFormat = @"^[0-9]{1,3}$";

        private Cusres96BMessage m_CusresMessage;

        public IEdiMessage Message
        {
            get { return m_CusresMessage; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value");
                var nativeMessage = value as Cusres96BMessage;
                if (nativeMessage == null)
                    throw new ArgumentException(string.Format(EdiMessageResources.UnsupportedMessageType, value.GetType(), typeof(Cusres96BMessage)));
                m_CusresMessage = nativeMessage;
            }
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            if (objectsToPopulate == null)
                throw new ArgumentNullException("objectsToPopulate");

            // A subtype other than 016 raises an error here rather than being skipped silently, so
            // callers must route messages by subtype.
            if (m_CusresMessage.MessageSubType != "016")
                throw new InvalidOperationException(
                    string.Format(
                        Resources.Cusres96BMessageTranslatorXDoesNotHandleMessageTypeY,
                        GetType().FullName,
                        m_CusresMessage.MessageSubType));

            foreach (var objectToPopulate in objectsToPopulate)
            {
                // Objects of other types are ignored, and each declaration in the list gets its
                // own error response.
                if(objectToPopulate is NctsDeclaration)
                    PopulateNctsDeclaration(objectToPopulate as NctsDeclaration);
            }
        }

        private void PopulateNctsDeclaration(NctsDeclaration nctsDeclaration)
        {
            var errorResponse = nctsDeclaration.AddErrorResponse();
            // Uses the first DTM segment whatever its qualifier, so the message must carry at
            // least one.
            errorResponse.RejectionDate = EdiMessageDateTimeConverter.GetDateTime(m_CusresMessage.DateTimeDetails[0].DateTimePeriod, DateTimeFormat.CenturyYearMonthDay);
            PopulateRejectionReason(errorResponse);
            PopulateFunctionalErrors(errorResponse);
        }

        private void PopulateRejectionReason(NctsErrorResponse nctsErrorResponse)
        {
            // Qualifiers are compared after invariant upper-casing, so "acd" also matches.
            var reasonFtxSegments =
                m_CusresMessage.FreeTextDetails.Where(
                    ftxSegment => ftxSegment.SubjectQualifier.ToUpper(CultureInfo.InvariantCulture) == "ACD").ToArray();

            if (reasonFtxSegments.Length == 0)
                return;

            foreach (var reasonFtxSegment in reasonFtxSegments)
            {
                // Picks the first ACD segment whose first line is not blank, joins all its lines
                // with no separator, and stops. If no segment qualifies, RejectionReason keeps its
                // previous value.
                if (reasonFtxSegment.FreeTextLines.Count > 0 && !String.IsNullOrEmpty(reasonFtxSegment.FreeTextLines[0].Trim()))
                {
                    var reasonText = new StringBuilder();
                    foreach (var rtext in reasonFtxSegment.FreeTextLines)
                    {
                        reasonText.Append(rtext);
                    }
                    nctsErrorResponse.RejectionReason = reasonText.ToString();

                    break;
                }
            }
        }

        private void PopulateFunctionalErrors(NctsErrorResponse nctsErrorResponse)
        {
            // An index loop is used so the segment after each AAO can be examined. Only an AAP
            // immediately after it counts as its original value. For example, qualifiers AAO, AAP,
            // XXX, AAO give two error details: the first has an original value and the second does
            // not.
            for (var x = 0; x < m_CusresMessage.FreeTextDetails.Count; x++)
            {
                if (m_CusresMessage.FreeTextDetails[x].SubjectQualifier.ToUpper(CultureInfo.InvariantCulture) != "AAO")
                    continue;
                var errorFtxSegment = m_CusresMessage.FreeTextDetails[x];
                Directory96BFtxSegment originalValueFtxSegment = null;
                if (x + 1 < m_CusresMessage.FreeTextDetails.Count && m_CusresMessage.FreeTextDetails[x + 1].SubjectQualifier.ToUpper(CultureInfo.InvariantCulture) == "AAP")
                    originalValueFtxSegment = m_CusresMessage.FreeTextDetails[x + 1];

                PopulateErrorDetail(nctsErrorResponse, errorFtxSegment, originalValueFtxSegment);
            }
        }

        private void PopulateErrorDetail(NctsErrorResponse nctsErrorResponse, Directory96BFtxSegment errorFtxSegment, Directory96BFtxSegment originalValueFtxSegment)
        {
            // An AAO segment with no text lines adds no error detail.
            if (errorFtxSegment.FreeTextLines.Count == 0)
                return;

            var errorDetail = nctsErrorResponse.AddErrorDetail();
            errorDetail.NctsErrorCode = nctsErrorResponse.PersistenceManager.GetEntity<NctsErrorCode>(NctsErrorCodeQueries.GetNctsErrorCodeByCode(errorFtxSegment.TextIdentification));
            errorDetail.Type = errorFtxSegment.TextIdentification;
            // The first text line holds the error pointer, and the fourth line, when present,
            // holds the rule condition code; the second and third lines are not read.
            errorDetail.Pointer = errorFtxSegment.FreeTextLines[0];
            // When the pointer cannot be formatted the helper returns null, which concatenation
            // treats as empty, so the result ends with " - ".
            errorDetail.FormattedError = "Error: " + errorDetail.Pointer + " - " + GetFormattedErrorText(errorFtxSegment.FreeTextLines[0], nctsErrorResponse.PersistenceManager);
            if (errorFtxSegment.FreeTextLines.Count > 3)
            {
                errorDetail.NctsRuleCondition = nctsErrorResponse.PersistenceManager.GetEntity<NctsRuleCondition>(NctsRuleConditionQueries.GetNctsRuleConditionByCode(errorFtxSegment.FreeTextLines[3]));
                errorDetail.Reason = errorFtxSegment.FreeTextLines[3];
            }

            if (originalValueFtxSegment == null)
                return;

            if (originalValueFtxSegment.FreeTextLines.Count == 0)
                return;

            // Only the first line of the AAP segment is kept.
            errorDetail.OriginalValue = originalValueFtxSegment.FreeTextLines[0];
        }

        private string GetFormattedErrorText(string pointerText, PersistenceManager manager)
        {
            // Pointers that are empty or shorter than three characters yield null and are not
            // split into tokens.
            if (string.IsNullOrEmpty(pointerText))
                return null;

            //Too short to do anything with
            if (pointerText.Length < 3)
                return null;

            // Separators are dropped and empty pieces are removed. For example, "GDS(2).XYZ1"
            // gives GDS, 2 and XYZ1. GDS matches the code pattern and becomes its description
            // followed by a space, 2 stays as "2 ", and XYZ1 matches neither pattern, so the
            // result is "description 2 - XYZ1".
            var pointerData = pointerText.Split(new[] { '.', '(', ')', '[', ']' }, StringSplitOptions.RemoveEmptyEntries);

            var cleanSegmentText = new StringBuilder();

            for (var x = 0; x < pointerData.Length; x++)
            {
                var segment = pointerData[x];
                if (RegexLibrary.TestValid("^[A-Z][A-Z][A-Z0-9]$", segment))
                {
                    // No trailing space is added after the last token.
                    var format = x == pointerData.Length - 1 ? "{0}" : "{0} ";
                    cleanSegmentText.AppendFormat(format, GetDataItemCodeDescription(manager, segment));
                }
                else if (RegexLibrary.TestValid(RuleErrorRegExFormat, segment)) //bit tacky but describes intent
                {
                    var format = x == pointerData.Length - 1 ? "{0}" : "{0} ";
                    cleanSegmentText.AppendFormat(format, segment);
                }
                else
                {
                    // Other tokens are set off with a dash unless nothing has been written yet.
                    var format = cleanSegmentText.Length > 0 ? "- {0}" : "{0}";
                    cleanSegmentText.AppendFormat(format, segment);
                }
            }

            return cleanSegmentText.ToString();
        }

        /// <summary>
        /// Gets the data item code description.
        /// </summary>
        /// <param name="manager">The persistence manager.</param>
        /// <param name="code">The code.</param>
        /// <returns>The description or null.</returns>
        private string GetDataItemCodeDescription(PersistenceManager manager, string code)
        {
            var dataItemCode = manager.GetEntity<NctsErrorDataItemCode>(NctsErrorDataItemCodeQueries.GetNctsErrorDataItemCodeByCode(code));

            return dataItemCode.Description;
        }
    }
}
