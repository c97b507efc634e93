/*
 * Builds a directory 96B CUSRES message for a rejection of unloading remarks, from the
 * UnloadingRemarksRejection part of an NCTS CTC response. Create writes the header, a BGM with the
 * movement reference number, an optional rejection date and an "ACD" reason text. It then passes
 * the rejection and the message to MapUnloadingRemarksRejectionErrors. That helper appends, per
 * error, an "AAO" segment with the error details and an "AAP" segment with the original value to
 * the same message object.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator
{
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;

    /// <summary>
    /// Creator for CUSRES058 messages
    /// </summary>
    public class Cusres058MessageCreator : INctsCtcEdiResponseCreator
    {
        /// <summary>
        /// Creates an EDI message for the <paramref name="nctsCtcMessage" />
        /// </summary>
        /// <param name="nctsCtcMessage">the NCTS CTC response containing the raw data needed to create the message</param>
        /// <returns>an EDI message implementing the IEdiMessage interface</returns>
        public IEdiMessage Create(NctsCtcResponseMessage nctsCtcMessage)
        {
            var cusresMessage = new Cusres96BMessage(new EdiCharacterSetB());
            cusresMessage.MessageType = "CUSRES";
            cusresMessage.AssociationAssignedCode = nctsCtcMessage.Message.MessageName;
            cusresMessage.Directory = "96B";

            // The function code here is the literal "11" rather than a named constant as in the
            // release and control creators.
            var bgmSegment = cusresMessage.AddBgmSegment();
            bgmSegment.MessageFunctionCode = "11";
            bgmSegment.DocumentNumber = nctsCtcMessage.Message.MovementReferenceNumber;

            // Unlike the release and control creators, this one leaves the date segment out
            // entirely when there is no rejection date, rather than adding it empty. The date is
            // eight digits from year to day.
            if (nctsCtcMessage.Message.UnloadingRemarksRejection.RejectionDate.HasValue)
            {
                var dtmSegment = cusresMessage.AddDateTimeDetails();
                dtmSegment.DateTimeQualifier = "357";
                dtmSegment.DateTimePeriod = nctsCtcMessage.Message.UnloadingRemarksRejection.RejectionDate.Value.ToString("yyyyMMdd");
            }

            // The reason segment is always added. The reason goes in as a single line with no
            // length handling, unlike the 70-character pieces used for declaration rejections.
            var ediMessageReasonSegment = cusresMessage.AddFreeTextSegment();
            ediMessageReasonSegment.SubjectQualifier = "ACD";

            if (!string.IsNullOrEmpty(nctsCtcMessage.Message.UnloadingRemarksRejection.Reason))
            {
                ediMessageReasonSegment.AddFreeText(nctsCtcMessage.Message.UnloadingRemarksRejection.Reason);
            }

            if (!string.IsNullOrEmpty(nctsCtcMessage.Message.UnloadingRemarksRejection.ReasonLanguage))
            {
                ediMessageReasonSegment.Language = nctsCtcMessage.Message.UnloadingRemarksRejection.ReasonLanguage;
            }

            MapUnloadingRemarksRejectionErrors(nctsCtcMessage.Message.UnloadingRemarksRejection, cusresMessage);

            return cusresMessage;
        }
        
        /// <summary>
        /// Each error adds a fixed pair of segments to messageToPopulate, even when the error's
        /// fields are empty. An empty Errors collection adds nothing.
        /// </summary>
        private void MapUnloadingRemarksRejectionErrors(NctsMessageNotificationUnloadingRemarksRejection messageUnloadingRemarksRejected, Cusres96BMessage messageToPopulate)
        {
            foreach (NctsMessageNotificationInternalFunctionalError error in messageUnloadingRemarksRejected.Errors)
            {
                var ediErrorSegment = messageToPopulate.AddFreeTextSegment();
                ediErrorSegment.SubjectQualifier = "AAO";
                // The invariant culture keeps the error type's text independent of the thread
                // culture. A missing error type gives an empty identification.
                ediErrorSegment.TextIdentification = error.ErrorType.HasValue ? error.ErrorType.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
                
                // Padding to 210 keeps the three 70-character slices in range, and trimming turns
                // unused slices into empty lines. A 75-character error number gives a line of up
                // to 70 characters, one of up to 5, and an empty one; anything past 210 characters
                // is dropped. ErrorNumber must be non-null.
                var padedErrors = error.ErrorNumber.PadRight(210, ' ');
                var firstPart = padedErrors.Substring(0, 70);
                ediErrorSegment.AddFreeText(firstPart.Trim());
                string secondPart = padedErrors.Substring(70, 70);
                ediErrorSegment.AddFreeText(secondPart.Trim());
                var thirdPart = padedErrors.Substring(140, 70);
                ediErrorSegment.AddFreeText(thirdPart.Trim());

                // When present, the error reason follows as a fourth line, added whole.
                if (!string.IsNullOrEmpty(error.ErrorReason))
                {
                    ediErrorSegment.AddFreeText(error.ErrorReason);
                }

                var ediOriginalValueSegment = messageToPopulate.AddFreeTextSegment();
                ediOriginalValueSegment.SubjectQualifier = "AAP";

                // Without an original value, the "AAP" segment keeps only its qualifier. Otherwise
                // the value is padded to 140 and cut into two trimmed 70-character lines, and
                // anything beyond 140 characters is dropped.
                if (!string.IsNullOrEmpty(error.OriginalValue))
                {
                    var modifiedPaddedErrors = error.OriginalValue.PadRight(140, ' ');
                    var modifiedFirstPart = modifiedPaddedErrors.Substring(0, 70);
                    ediOriginalValueSegment.AddFreeText(modifiedFirstPart.Trim());

                    var modifiedSecondPart = modifiedPaddedErrors.Substring(70, 70);
                    ediOriginalValueSegment.AddFreeText(modifiedSecondPart.Trim());
                }
            }
        }
    }
}
