/*
 * Builds a 96B CUSRES EDI message from the ArrivalRejected part of an NCTS response. Create sets
 * the header values and a BGM segment holding the movement reference number. It adds a DTM segment
 * only when a rejection date is present. It then passes ArrivalRejected to three helpers, which
 * add free-text segments for the action to be taken, then the rejection reason, then each error,
 * in that order. Message.ArrivalRejected must be non-null, because every step reads it directly.
 */
using System;
using System.Globalization;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres.NctsCtc;

namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc.Creator
{
    public class Cusres008MessageCreator : INctsCtcEdiResponseCreator
    {
        public IEdiMessage Create(NctsCtcResponseMessage nctsCtcMessage)
        {
            var cusresMessage = new Cusres96BMessage(new EdiCharacterSetB())
            {
                Directory = "96B",
                MessageType = "CUSRES",
                AssociationAssignedCode  = nctsCtcMessage.Message.MessageName
            };

            var cusresBgmSegment = cusresMessage.AddBgmSegment();

            cusresBgmSegment.DocumentNumber = nctsCtcMessage.Message.MovementReferenceNumber;

            if(nctsCtcMessage.Message.ArrivalRejected.ArrivalRejectionDate.HasValue)
            {
                var cusresDtmSegment = cusresMessage.AddDateTimeDetails();

                cusresDtmSegment.DateTimeQualifier = "46";
                // The date is written as twelve digits (year, month, day, hour, minute) under
                // qualifier "46". When the date is null, no DTM segment is added at all.
                cusresDtmSegment.DateTimePeriod = nctsCtcMessage.Message.ArrivalRejected.ArrivalRejectionDate.Value.ToString("yyyyMMddHHmm");
            }

            MapArrivalRejectionActionToBeTakenSegment(nctsCtcMessage.Message.ArrivalRejected, cusresMessage);

            MapArrivalRejectionReasonSegment(nctsCtcMessage.Message.ArrivalRejected, cusresMessage);

            MapArrivalRejectionErrors(nctsCtcMessage.Message.ArrivalRejected, cusresMessage);

            return cusresMessage;
        }

        /// <summary>
        /// Adds one AAO free-text segment per error, each followed by an AAP segment when that
        /// error has an original value. An empty Errors list adds nothing, and a null list throws
        /// when the foreach starts.
        /// </summary>
        private void MapArrivalRejectionErrors(NctsMessageNotificationArrivalRejected messageArrivalRejected, Cusres96BMessage messageToPopulate)
        {
            foreach (var error in messageArrivalRejected.Errors)
            {
                var errorFtxSegment = messageToPopulate.AddFreeTextSegment();

                errorFtxSegment.SubjectQualifier = "AAO";
                // A missing error type gives an empty text identification; the segment is still
                // written. The invariant culture keeps the number's format the same on every
                // machine.
                errorFtxSegment.TextIdentification = error.ErrorType.HasValue ? error.ErrorType.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;

                // ErrorNumber is padded to 210 characters and cut into three 70-character slices,
                // so exactly three entries are always added. For a 10-character value, the entries
                // are its trimmed text and then two empty strings. Text past 210 characters is
                // dropped, and a null ErrorNumber throws here.
                var paddedErrorNumber = error.ErrorNumber.PadRight(210, ' ');
                var firstErrorLine = paddedErrorNumber.Substring(0, 70);
                errorFtxSegment.AddFreeText(firstErrorLine.Trim());

                var secondErrorLine = paddedErrorNumber.Substring(70, 70);
                errorFtxSegment.AddFreeText(secondErrorLine.Trim());

                var thirdErrorLine = paddedErrorNumber.Substring(140, 70);
                errorFtxSegment.AddFreeText(thirdErrorLine.Trim());

                // The reason is added whole and untrimmed as a fourth entry, after the three
                // error-number slices.
                if (!string.IsNullOrEmpty(error.ErrorReason))
                {
                    errorFtxSegment.AddFreeText(error.ErrorReason);
                }

                if (!string.IsNullOrEmpty(error.OriginalValue))
                {
                    var errorReasonFtxSegment = messageToPopulate.AddFreeTextSegment();

                    errorReasonFtxSegment.SubjectQualifier = "AAP";

                    // The same fixed split as the error number, but over 140 characters: two
                    // trimmed 70-character slices, with anything beyond 140 characters dropped.
                    var paddedErrorReason = error.OriginalValue.PadRight(140, ' ');
                    var firstOriginalValueLine = paddedErrorReason.Substring(0, 70);
                    errorReasonFtxSegment.AddFreeText(firstOriginalValueLine.Trim());

                    var secondOriginalValueLine = paddedErrorReason.Substring(70, 70);
                    errorReasonFtxSegment.AddFreeText(secondOriginalValueLine.Trim());
                }
            }
        }

        private void MapArrivalRejectionReasonSegment(NctsMessageNotificationArrivalRejected messageArrivalRejected, Cusres96BMessage messageToPopulate)
        {
            // The ARR segment is written when either the reason or its language is present, so a
            // language alone yields a segment with no text entry.
            if (string.IsNullOrEmpty(messageArrivalRejected.Reason) && string.IsNullOrEmpty(messageArrivalRejected.ReasonLanguage))
            {
                return;
            }

            var cusresArrivalRejectedReasonSegment = messageToPopulate.AddFreeTextSegment();

            cusresArrivalRejectedReasonSegment.SubjectQualifier = "ARR";

            if(!string.IsNullOrEmpty(messageArrivalRejected.Reason))
            {
                cusresArrivalRejectedReasonSegment.AddFreeText(messageArrivalRejected.Reason);
            }

            if(!string.IsNullOrEmpty(messageArrivalRejected.ReasonLanguage))
            {
                cusresArrivalRejectedReasonSegment.Language = messageArrivalRejected.ReasonLanguage;
            }
        }

        private void MapArrivalRejectionActionToBeTakenSegment(NctsMessageNotificationArrivalRejected messageArrivalRejected, Cusres96BMessage messageToPopulate)
        {
            // As with the reason segment, either the action text or its language is enough to add
            // the ABD segment.
            if (string.IsNullOrEmpty(messageArrivalRejected.ActionToBeTaken) && string.IsNullOrEmpty(messageArrivalRejected.ActionToBeTakenLanguage))
            {
                return;
            }

            var cusresActionToBeTakenSegment = messageToPopulate.AddFreeTextSegment();

            cusresActionToBeTakenSegment.SubjectQualifier = "ABD";

            if(!string.IsNullOrEmpty(messageArrivalRejected.ActionToBeTakenLanguage))
            {
                cusresActionToBeTakenSegment.Language = messageArrivalRejected.ActionToBeTakenLanguage;
            }

            if(!string.IsNullOrEmpty(messageArrivalRejected.ActionToBeTaken))
            {
                cusresActionToBeTakenSegment.AddFreeText(messageArrivalRejected.ActionToBeTaken);
            }
        }
    }
}
