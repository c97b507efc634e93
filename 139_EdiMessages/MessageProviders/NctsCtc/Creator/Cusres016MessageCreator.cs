/*
 * Builds a directory 96B CUSRES message for a rejected declaration from the DeclarationRejected
 * part of an NCTS CTC response. Create adds a reference with the local reference number, a BGM
 * with the declaration type, a rejection date and an "ACD" free text with the reason. Then, for
 * each error, it adds an "AAO" free text with the error details and an "AAP" free text with the
 * original value. Long texts are cut into 70-character pieces before they are added as free-text
 * lines.
 */
using System;
using System.Globalization;
using System.Linq;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator
{
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;

    /// <summary>
    /// Creator for CUSRES016 messages
    /// </summary>
    public class Cusres016MessageCreator : INctsCtcEdiResponseCreator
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

            // This response is keyed by the local reference number under "ABE". Its BGM carries
            // the declaration type, where the other CUSRES creators here put the movement
            // reference number.
            var rffSegment = cusresMessage.AddReferenceDetail();
            rffSegment.ReferenceQualifier = "ABE";
            rffSegment.ReferenceNumber = nctsCtcMessage.Message.LocalReferenceNumber;
            var bgmSegment = cusresMessage.AddBgmSegment();
            bgmSegment.DocumentNumber = nctsCtcMessage.Message.DeclarationRejected.DeclarationType;

            // The date segment is always added. Without a rejection date its period stays null.
            // With one, the period is twelve digits running from year to minute, so the time of
            // day is kept.
            var rejectionDateSegment = cusresMessage.AddDateTimeDetails();
            rejectionDateSegment.DateTimeQualifier = "46";
            rejectionDateSegment.DateTimePeriod = nctsCtcMessage.Message.DeclarationRejected.RejectionDate.HasValue ? nctsCtcMessage.Message.DeclarationRejected.RejectionDate.Value.ToString("yyyyMMddHHmm") : null;

            // The reason segment is added even when Reason is empty; it then carries no text
            // lines.
            var rejectionReasonSegment = cusresMessage.AddFreeTextSegment();
            rejectionReasonSegment.SubjectQualifier = "ACD";

            if (!string.IsNullOrEmpty(nctsCtcMessage.Message.DeclarationRejected.Reason))
            {
                string reason = nctsCtcMessage.Message.DeclarationRejected.Reason;
                // Splits the reason into 70-character lines, with a shorter last line: a
                // 150-character reason yields lines of 70, 70 and 10 characters. j holds the
                // length, so the loop stops once i reaches or passes it.
                for (int i = 0, j = reason.Length; j > i; i = i + 70)
                {
                    string result = reason.Substring(i, Math.Min(70, j - i));
                    rejectionReasonSegment.AddFreeText(result);
                }
            }

            if (!string.IsNullOrEmpty(nctsCtcMessage.Message.DeclarationRejected.ReasonLanguage))
            {
                rejectionReasonSegment.Language = nctsCtcMessage.Message.DeclarationRejected.ReasonLanguage;
            }

            foreach (NctsMessageNotificationInternalFunctionalError error in nctsCtcMessage.Message.DeclarationRejected.Errors)
            {
                var ediErrorSegment = cusresMessage.AddFreeTextSegment();
                ediErrorSegment.SubjectQualifier = "AAO";
                // The invariant culture keeps the error type's text independent of the thread
                // culture. A missing error type gives an empty identification.
                ediErrorSegment.TextIdentification = error.ErrorType.HasValue ? error.ErrorType.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;

                // Padding to 210 keeps the three fixed 70-character slices in range. Trimming
                // turns unused slices into empty lines, so an error number "12" yields "12"
                // followed by two empty lines. Anything past 210 characters is dropped.
                // ErrorNumber is read unchecked and must be non-null.
                var paddedErrors = error.ErrorNumber.PadRight(210, ' ');
                var firstPart = paddedErrors.Substring(0, 70);
                ediErrorSegment.AddFreeText(firstPart.Trim());
                var secondPart = paddedErrors.Substring(70, 70);
                ediErrorSegment.AddFreeText(secondPart.Trim());
                var thirdPart = paddedErrors.Substring(140, 70);
                ediErrorSegment.AddFreeText(thirdPart.Trim());

                // When present, the error reason is appended whole as a fourth line, without
                // splitting.
                if (!string.IsNullOrEmpty(error.ErrorReason))
                {
                    ediErrorSegment.AddFreeText(error.ErrorReason);
                }

                // An "AAP" segment follows every error segment. When OriginalValue is empty, that
                // segment carries only its qualifier.
                var ediOriginalValueSegment = cusresMessage.AddFreeTextSegment();
                ediOriginalValueSegment.SubjectQualifier = "AAP";
                if (!string.IsNullOrEmpty(error.OriginalValue))
                {
                    // The original value uses the same fixed-slice scheme with two lines: padding
                    // to 140 keeps both slices in range, and anything past 140 characters is
                    // dropped.
                    var modifiedPaddedErrors = error.OriginalValue.PadRight(140, ' ');
                    var modifiedFirstPart = modifiedPaddedErrors.Substring(0, 70);
                    ediOriginalValueSegment.AddFreeText(modifiedFirstPart.Trim());
                    var modifiedSecondPart = modifiedPaddedErrors.Substring(70, 70);
                    ediOriginalValueSegment.AddFreeText(modifiedSecondPart.Trim());
                }
            }

            return cusresMessage;
        }
    }
}
