/*
 * Turns the error details of a CTC response into plain strings appended to a list the caller
 * supplies, with the response's message name choosing how they are extracted. Names 051 and 055
 * produce formatted "[code]: description and text" entries through BuildErrorMessage. Names 056,
 * 057 and 022 copy each functional error's description as it stands. Any other name adds nothing
 * and is only logged. Entries are only appended, so anything already in the caller's list stays
 * ahead of them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

namespace CYRETIX.Sequoia.CtcService.Mappers
{
    public class CtcDeclarationErrorMapper
    {
        /// <summary>
        /// One static logger, named after the declaring type, is shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void ProcessHeliosMessageErrors(ICtcResponse from, IList<string> errorsToMapTo)
        {
            Logger.Debug(x => x.Message("Processing Helios errors mapping for message type : [{0}].", from.MessageName));
            // Each branch reads only the sub-object that belongs to its message name and leaves
            // the other sub-objects of the response untouched.
            switch(from.MessageName)
            {
                case "051":
                    MapHelios051MessageErrors(errorsToMapTo, from.NoReleaseForTransit);
                    break;
                case "055":
                    MapHelios055MessageErrors(errorsToMapTo, from.GuaranteeNotValid.InvalidGuaranteeReference);
                    break;
                case "056":
                    MapHeliosMessageErrors(errorsToMapTo, from.DepartureOfficeRejection.Errors);
                    break;
                case "057":
                    MapHeliosMessageErrors(errorsToMapTo, from.DestinationOfficeRejection.Errors);
                    break;
                case "022":
                    MapHeliosMessageErrors(errorsToMapTo, from.NotificationToAmendDeclaration.FunctionalErrors);
                    break;
                default:
                    Logger.Debug(x => x.Message("No errors to process for message type : [{0}].", from.MessageName));
                    break;
            }
        }

        private void MapHeliosMessageErrors(IList<string> ctcErrors, List<ICtcFunctionalError> heliosMessageErrors)
        {
            // A null list and an empty list both leave the caller's list unchanged.
            if(heliosMessageErrors == null)
            {
                return;
            }

            foreach(var heliosMessageError in heliosMessageErrors)
            {
                ctcErrors.Add(heliosMessageError.ErrorDescription);
            }
        }

        private void MapHelios055MessageErrors(IList<string> ctcErrors, List<ICtcResponse055InvalidGuaranteeReference> heliosMessageErrors)
        {
            if(heliosMessageErrors == null)
            {
                return;
            }

            // Adds one formatted entry per invalid guarantee reference, in list order.
            foreach(var ctcResponse055InvalidGuaranteReference in heliosMessageErrors)
            {
                BuildErrorMessage(ctcErrors, ctcResponse055InvalidGuaranteReference.InvalidReasonCode,
                                  ctcResponse055InvalidGuaranteReference.InvalidCodeDescription,
                                  ctcResponse055InvalidGuaranteReference.InvalidReasonText);
            }
        }


        private void MapHelios051MessageErrors(IList<string> ctcErrors, ICtcResponse051 fromNoReleaseForTransit)
        {
            // A 051 response carries a single reason, so this adds exactly one entry.
            BuildErrorMessage(ctcErrors, fromNoReleaseForTransit.Code, fromNoReleaseForTransit.CodeDescription, fromNoReleaseForTransit.Text);
        }

        /// <summary>
        /// Builds one entry from up to three parts. For example, code "A1", description "Bad" and
        /// text "Why" give "[A1]: Bad", a newline, then "Why". Code "A1" with neither of the other
        /// parts gives just "[A1]: ". A null code still writes the prefix, as "[]: ", because
        /// string.Format renders null as empty.
        /// </summary>
        private void BuildErrorMessage(IList<string> ctcErrors, string code, string codeDescription, string text)
        {
            var ctcError = new StringBuilder();
            ctcError.Append(string.Format("[{0}]: ", code));

            if(!string.IsNullOrEmpty(codeDescription))
            {
                ctcError.Append(string.Format("{0}", codeDescription));
            }
            if(!string.IsNullOrEmpty(text))
            {
                // The newline goes in only when both parts are present, so text alone follows the
                // prefix directly, as in "[A1]: Why".
                if(!string.IsNullOrEmpty(codeDescription))
                {
                    ctcError.AppendLine();
                }
                ctcError.Append(string.Format("{0}", text));
            }
            ctcErrors.Add(ctcError.ToString());
        }
    }
}
