/*
 * Records a CUSRES subtype 008 rejection against each NctsArrival passed to Translate. It adds an
 * NctsErrorResponse holding the rejection date from the first date/time entry, the reason from
 * FTX+ARR text, the action from FTX+ABD text, and one error detail for each FTX+AAO segment. Each
 * detail takes its original value from a directly following FTX+AAP segment. The error pointer is
 * turned into readable text by looking up data item code descriptions through the response's
 * PersistenceManager. The Message setter rejects null and other message types, and Translate
 * rejects other subtypes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using FensaFen.Persistence;
using CYRETIX.Sequoia.EdiMessages.Translators.Properties;

using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    internal class Cusres96BType008MessageTranslator : IMessageTranslator
    {
        private Cusres96BMessage m_CusresMessage;

        #region IMessageTranslator Members

        public IEdiMessage Message
        {
            get
            {
                return m_CusresMessage;
            }

            set
            {
                if (value == null) throw new ArgumentNullException("value");

                if (!(value is Cusres96BMessage))
                {
                    throw new ArgumentException(string.Format(EdiMessageResources.UnsupportedMessageType,
                        value.GetType(), typeof(Cusres96BMessage)));
                }

                m_CusresMessage = value as Cusres96BMessage;
            }
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            if (objectsToPopulate == null) throw new ArgumentNullException("objectsToPopulate");
            // Message must have been set first, since the subtype is read from it.
            if (m_CusresMessage.MessageSubType != "008")
            {
                throw new InvalidOperationException(string.Format(Resources.
                    Cusres96BMessageTranslatorXDoesNotHandleMessageTypeY,
                    GetType().FullName, m_CusresMessage.MessageSubType));
            }
            // Objects of other types are ignored, and each NctsArrival gets its own new error
            // response.
            foreach (var objectToPopulate in objectsToPopulate)
            {
                if (objectToPopulate is NctsArrival)
                {
                    PopulateNctsArrival(objectToPopulate as NctsArrival);
                }
            }
        }

        #endregion
        
        #region Private Methods

        private void PopulateNctsArrival(NctsArrival nctsArrival)
        {
            //Obtain an NctsErrorResponse record
            var newErrorResponse = nctsArrival.AddErrorResponse();
            // Only the first date/time entry is read, in CenturyYearMonthDay form.
            newErrorResponse.RejectionDate = EdiMessageDateTimeConverter.GetDateTime(
                m_CusresMessage.DateTimeDetails[0].DateTimePeriod, DateTimeFormat.CenturyYearMonthDay);
            PopulateRejectionReasonForArrival(newErrorResponse);
            PopulateFunctionalErrors(newErrorResponse);
        }

        /// <summary>
        /// The qualifier is compared upper-cased with the invariant culture, so "arr" and "ARR"
        /// match alike.
        /// </summary>
        private void PopulateRejectionReasonForArrival(NctsErrorResponse nctsErrorResponse)
        {
            // Get a concatenated string of elements in FTX+ARR and add it to the NctsErrorResponse.
            String rejectionReason = GetTextFromSegment(m_CusresMessage.FreeTextDetails.Where
                (ftxSegment => ftxSegment.SubjectQualifier.ToUpper(CultureInfo.InvariantCulture) =="ARR").ToArray());
            nctsErrorResponse.RejectionReason = rejectionReason;
            // Get a concatenated string of elements in FTX+ABD and add it to the NctsErrorResponse.
            Directory96BFtxSegment[] headerFtxSegments = m_CusresMessage.FreeTextDetails.Where
                (ftxSegment => ftxSegment.SubjectQualifier.ToUpper(CultureInfo.InvariantCulture) == "ABD").ToArray();

            nctsErrorResponse.ActionToBeTaken = GetTextFromSegment(headerFtxSegments);
            
        }

        /// <summary>
        /// Only the first segment that has any text lines contributes, with its lines joined by
        /// single spaces and the trailing space trimmed. Example: if the first matching segment has
        /// no lines and the second has "A" and "B", the result is "A B" and any later segments are
        /// ignored. No matching segment gives an empty string.
        /// </summary>
        private static String GetTextFromSegment(Directory96BFtxSegment[] headerFtxSegments)
        {
            StringBuilder temporaryString = new StringBuilder();
            if (headerFtxSegments.Length > 0)
                foreach (Directory96BFtxSegment ftxSegment in headerFtxSegments)
                {
                    if (ftxSegment.FreeTextLines.Count > 0)
                    {
                        foreach (string freeTextSegment in ftxSegment.FreeTextLines)
                        {
                            temporaryString.Append(freeTextSegment);
                            temporaryString.Append(" ");
                        }
                        break;
                    }
                }

            return temporaryString.ToString().Trim();
        }

        /// <summary>
        /// Each FTX+AAO is paired with the segment right after it only when that one is FTX+AAP. An
        /// AAO without an adjacent AAP still yields a detail, but with no original value.
        /// </summary>
        private void PopulateFunctionalErrors(NctsErrorResponse nctsErrorResponse)
        {
            //Iterate through free text segments one at a time and get the FTX+AAO segments
            for (int i = 0 ; i < m_CusresMessage.FreeTextDetails.Count; i++)
            {
                //FTX+AAO
                if (m_CusresMessage.FreeTextDetails[i].SubjectQualifier.ToUpper(CultureInfo.InvariantCulture) == "AAO")
                {
                    var errorFtxSegment = m_CusresMessage.FreeTextDetails[i];
                    Directory96BFtxSegment originalValueFtxSegment = null;
                    //FTX+AAP - where it is in the next "line" of the message
                    //the original value of the error.
                    if (i+1 < m_CusresMessage.FreeTextDetails.Count &&
                        m_CusresMessage.FreeTextDetails[i+1].SubjectQualifier.ToUpper(CultureInfo.InvariantCulture) == "AAP")
                    {
                        originalValueFtxSegment = m_CusresMessage.FreeTextDetails[i + 1];
                    }
                    PopulateErrorDetail(nctsErrorResponse, errorFtxSegment, originalValueFtxSegment);
                }
            }
        }

        private void PopulateErrorDetail(NctsErrorResponse nctsErrorResponse, Directory96BFtxSegment errorFtxSegment, Directory96BFtxSegment originalValueFtxSegment)
        {
            //Create new NctsErrorDetail
            if (errorFtxSegment.FreeTextLines.Count == 0)
                return;
            var newErrorDetail = nctsErrorResponse.AddErrorDetail();
            newErrorDetail.NctsErrorCode = nctsErrorResponse.PersistenceManager.GetEntity<NctsErrorCode>(
                RdbLibrary.NctsErrorCodeQueries.GetNctsErrorCodeByCode(errorFtxSegment.TextIdentification));
            newErrorDetail.Type = errorFtxSegment.TextIdentification;
            newErrorDetail.Pointer = errorFtxSegment.FreeTextLines[0];
            newErrorDetail.FormattedError = GetFormattedErrorText(errorFtxSegment.FreeTextLines[0], nctsErrorResponse.PersistenceManager);
            if (errorFtxSegment.FreeTextLines.Count > 3)
            {
                newErrorDetail.NctsRuleCondition = nctsErrorResponse.PersistenceManager.GetEntity<NctsRuleCondition>(
                    RdbLibrary.NctsRuleConditionQueries.GetNctsRuleConditionByCode(errorFtxSegment.FreeTextLines[3]));
                newErrorDetail.Reason = errorFtxSegment.FreeTextLines[3];
            }
            //Populate with the original value if specified
            if (originalValueFtxSegment == null || originalValueFtxSegment.FreeTextLines.Count == 0)
                return;
            newErrorDetail.OriginalValue = originalValueFtxSegment.FreeTextLines[0];
        }

        private string GetFormattedErrorText(string pointerText, PersistenceManager manager)
        {
            if (String.IsNullOrEmpty(pointerText))
                return null;

            // Pointers shorter than three characters, like empty ones, leave FormattedError null.
            if (pointerText.Length < 3)
                return null;

            // Example: "ABC(2).DE1" splits into "ABC", "2" and "DE1". That gives the description
            // of ABC, a space, "2", a space, and the description of DE1, with no trailing space
            // after the last token.
            var splitPointerText = pointerText.Split(new [] {'.', '(', ')'}, StringSplitOptions.RemoveEmptyEntries);

            var sb = new StringBuilder();

            for (int i = 0; i < splitPointerText.Length; i++)
            {
                string formatString;
                if (RegexLibrary.TestValid("^[A-Z][A-Z][A-Z0-9]$", splitPointerText[i]))
                {
                    // Tokens that look like three-character data item codes are replaced by their
                    // description, followed by a space unless they are the last token.
                    formatString = i == splitPointerText.Length - 1 ? "{0}" : "{0} ";
                    sb.AppendFormat(formatString, GetDataItemCodeDescription(manager, splitPointerText[i]));
                }
                else if (RegexLibrary.TestValid("^[0-9]{1,3}$", splitPointerText[i]))
                {
                    formatString = i == splitPointerText.Length - 1 ? "{0}" : "{0} ";
                    sb.AppendFormat(formatString, splitPointerText[i]);
                }
                else
                {
                    // Any other token is appended as is, preceded by "- " when text already
                    // exists, so "ABC" followed by "TEXT" renders as the ABC description, then "-
                    // TEXT".
                    formatString = sb.Length > 0 ? "- {0}" : "{0}";
                    sb.AppendFormat(formatString, splitPointerText[i]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Looks up the data item code through the given PersistenceManager and returns its
        /// Description.
        /// </summary>
        private string GetDataItemCodeDescription(PersistenceManager manager, string code)
        {
            var query = RdbLibrary.NctsErrorDataItemCodeQueries.GetNctsErrorDataItemCodeByCode(code);
            var item = manager.GetEntity<NctsErrorDataItemCode>(query);
            return item.Description;
        }

        #endregion Private Methods

    }
}
