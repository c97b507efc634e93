/*
 * Records a customs rejection (a CUSRES message of subtype 917) against an NCTS movement. The
 * Message setter accepts only a Cusres96BMessage, and it must be set before Translate is called.
 * For each NctsMovement passed in, Translate picks a single target in priority order: the
 * unloading remarks header, then the first non-deleted arrival, then the first non-deleted
 * declaration. It adds an error response to that target, filled with the MRN, the rejection date
 * and one error detail built from the first FTX segment qualified "AAO". It then sets the rejected
 * statuses and saves through that entity's PersistenceManager.
 */
using System;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Edifact;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using CYRETIX.Sequoia.EdiMessages.Translators.Properties;
using FensaFen.Persistence;

using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Cusres96BType917MessageTranslator : IMessageTranslator
    {
        #region Interface Implementation
        #region IMessageTranslator Members

        /// <summary>
        /// Holds the message that Translate reads. It is only assigned through the Message setter,
        /// so it is null until that setter has run.
        /// </summary>
        private Cusres96BMessage m_CusresMessage;

        public IEdiMessage Message
        {
            get { return m_CusresMessage; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                if (!(value is Cusres96BMessage))
                {
                    // The error text names both the type that was supplied and the expected
                    // Cusres96BMessage type.
                    throw new ArgumentException(string.Format(EdiMessageResources.UnsupportedMessageType, value.GetType(),
                                                              typeof (Cusres96BMessage)));
                }

                // The cast cannot yield null here, because the type test above has already passed.
                m_CusresMessage = value as Cusres96BMessage;
            }
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            if (objectsToPopulate == null)
            {
                throw new ArgumentNullException("objectsToPopulate");
            }

            // Only subtype "917" is handled; any other subtype throws before any movement is
            // touched.
            if (m_CusresMessage.MessageSubType != "917")
            {
                var message = string.Format(Resources.Cusres96BMessageTranslatorXDoesNotHandleMessageTypeY, GetType().FullName,m_CusresMessage.MessageSubType);
                throw new InvalidOperationException(message);
            }
            
            // Entries that are not NctsMovement, including null entries, are skipped without
            // error. Each movement is saved on its own, so a later failure leaves earlier
            // movements already saved.
            foreach (var objectToPopulate in objectsToPopulate)
            {
                if (objectToPopulate is NctsMovement)
                {
                    PopulateNctsMovement(objectToPopulate as NctsMovement);
                }
            }
        }

        #endregion
        #endregion
#region Private Methods
        /// <summary>
        /// Populate the movement with whichever entry provided the rejection
        /// </summary>
        /// <param name="nctsMovement"></param>
        private void PopulateNctsMovement(NctsMovement nctsMovement)
        {
            //Unloading Remarks
            var unloadingRemarks = nctsMovement.NctsUnloadingRemarksHeader;
            // Unloading remarks take precedence over arrivals and declarations. The early return
            // means exactly one target gets the error response for each movement.
            if (!unloadingRemarks.IsBusinessObjectNull())
            {
                PopulateUnloadingRemarks(unloadingRemarks);
                return;
            }

            //Arrival
            var arrival = nctsMovement.NctsArrivals.Where(arrival1 => arrival1.IsDeleted == false).DefaultIfEmpty(null).
                FirstOrDefault();
            // DefaultIfEmpty(null) followed by FirstOrDefault gives null when every arrival is
            // deleted or none exist. Otherwise it takes the first non-deleted arrival in
            // collection order.
            if (arrival != null)
            {
                PopulateNctsArrival(arrival);
                return;
            }

            //Declaration
            var declaration = nctsMovement.NctsDeclarations.Where(declaration1 => declaration1.IsDeleted == false).
                DefaultIfEmpty(null).FirstOrDefault();
            if (declaration != null)
            {
                PopulateNctsDeclaration(declaration);
                return;
            }

            //No rejection found - throw exception
            throw new InvalidOperationException("Movement has nothing to populate from Cusres 917 message");
        }

        /// <summary>
        /// Only the movement's status changes here; the unloading remarks header gets an error
        /// response but no status of its own.
        /// </summary>
        private void PopulateUnloadingRemarks(NctsUnloadingRemarksHeader unloadingRemarksHeader)
        {
            //Create ErrorResponse
            NctsErrorResponse errorResponse = unloadingRemarksHeader.AddErrorResponse();
            PopulateErrorResponse(errorResponse);
            //Set UnloadingRemarks Status to rejected
            unloadingRemarksHeader.NctsMovement.NctsStatus =
                NctsStatus.UnloadingInformationRejected(unloadingRemarksHeader.PersistenceManager);
            // One SaveChanges persists the new error response, its detail and the status change
            // together.
            unloadingRemarksHeader.PersistenceManager.SaveChanges();
        }

        private void PopulateNctsDeclaration(NctsDeclaration nctsDeclaration)
        {
            //Create new errorheader
            var errorResponse = nctsDeclaration.AddErrorResponse();
            PopulateErrorResponse(errorResponse);

            //Set Status
            nctsDeclaration.NctsDeclarationStatus =
                NctsDeclarationStatus.DeclarationRejected(nctsDeclaration.PersistenceManager);

            // The declaration and its movement both get a rejected status, each resolved through
            // the declaration's PersistenceManager.
            nctsDeclaration.NctsMovement.NctsStatus =
                NctsStatus.DeclarationRejected(nctsDeclaration.PersistenceManager);
            nctsDeclaration.PersistenceManager.SaveChanges();
        }

        private void PopulateNctsArrival(NctsArrival nctsArrival)
        {
            //Create new errorheader
            var errorResponse = nctsArrival.AddErrorResponse();
            PopulateErrorResponse(errorResponse);
            //Set Status
            nctsArrival.ArrivalStatus = ArrivalStatus.ArrivalRejected(nctsArrival.PersistenceManager);
            // The arrival's own status and the movement status are both set to arrival-rejected
            // before saving.
            nctsArrival.NctsMovement.NctsStatus = NctsStatus.ArrivalRejected(nctsArrival.PersistenceManager);
            nctsArrival.PersistenceManager.SaveChanges();
        }

        private void PopulateErrorResponse(NctsErrorResponse errorResponse)
        {
            // The MRN is copied only when a BGM document number is present and non-empty;
            // otherwise Mrn keeps whatever value it already had.
            if (m_CusresMessage.BeginningOfMessage != null &&
                !string.IsNullOrEmpty(m_CusresMessage.BeginningOfMessage.DocumentNumber))
            {
                errorResponse.Mrn = m_CusresMessage.BeginningOfMessage.DocumentNumber;
            }

            // The rejection date is the local time at translation, not a date taken from the
            // message.
            errorResponse.RejectionDate = DateTime.Now;

            //get the faults
            var errorDetail = errorResponse.AddErrorDetail();
            // First throws InvalidOperationException when no FTX segment has qualifier "AAO",
            // after the error detail has already been added. Only the first AAO segment is used.
            var freeTextSegmentAaO =
                m_CusresMessage.FreeTextDetails.Where(segment => segment.SubjectQualifier == "AAO").First();
            PopulateErrorDetail(errorDetail, freeTextSegmentAaO);
        }

        private static void PopulateErrorDetail(NctsErrorDetail errorDetail, Directory96BFtxSegment ftxSegment)
        {
            // An unknown text identification throws here, which stops the translation before
            // SaveChanges runs.
            errorDetail.NctsErrorCode = GetErrorCode(errorDetail.PersistenceManager, ftxSegment.TextIdentification);
            errorDetail.Type = ftxSegment.TextIdentification;
            var pointer = new StringBuilder(ftxSegment.FreeTextLines[0]);
            if (ftxSegment.FreeTextLines.Count > 1 && !string.IsNullOrEmpty(ftxSegment.FreeTextLines[1]))
            {
                pointer.AppendFormat(" {0}", ftxSegment.FreeTextLines[1]);
            }
            if (ftxSegment.FreeTextLines.Count > 2 && !string.IsNullOrEmpty(ftxSegment.FreeTextLines[2]))
            {
                pointer.AppendFormat(" {0}", ftxSegment.FreeTextLines[2]);
            }
            errorDetail.Pointer = pointer.ToString();
                
            if (ftxSegment.FreeTextLines.Count == 3)
            {
                errorDetail.FormattedError = string.Format("Error: {0} - {1} - {2}", errorDetail.Type,
                                                           GetFormattedErrorText(ftxSegment.FreeTextLines[0],
                                                                                 errorDetail.PersistenceManager),
                                                           ftxSegment.FreeTextLines[2]);
            }
            else if (ftxSegment.FreeTextLines.Count == 5)
            {
                errorDetail.FormattedError = string.Format("Error: {0} - {1} {2} {3}", errorDetail.Type,
                                                           GetFormattedErrorText(ftxSegment.FreeTextLines[0],
                                                                                 errorDetail.PersistenceManager),
                                                           ftxSegment.FreeTextLines[3],
                                                           ftxSegment.FreeTextLines[4]);
            }
            else
            {
                errorDetail.FormattedError = string.Format("Error: {0} - {1} {2}", errorDetail.Type,
                                                           GetFormattedErrorText(ftxSegment.FreeTextLines[0],
                                                                                 errorDetail.
                                                                                     PersistenceManager),
                                                           ftxSegment.FreeTextLines.Count > 3 ? ftxSegment.FreeTextLines[3] : null);
            }
        }

        /// <summary>
        /// Returns null for null text or text shorter than 3 characters, and the formatted error
        /// then shows an empty segment.
        /// </summary>
        private static string GetFormattedErrorText(string pointerText, PersistenceManager manager)
        {
            if (string.IsNullOrEmpty(pointerText) || pointerText.Length < 3)
            {
                return null;
            }
            var seperators = new[] { '.', '(', ')', '[', ']' };
            // The separators split the pointer into tokens. For example, "ABC(2).XY1" gives "ABC",
            // "2", "XY1", which are rendered as "<ABC description> 2 <XY1 description>".
            var parts = pointerText.Split(seperators, StringSplitOptions.RemoveEmptyEntries);

            var formattedErrorText = new StringBuilder();
            for (var i = 0; i < parts.Length; i++)
            {
                string format;
                // The pattern matches two uppercase letters followed by an uppercase letter or a
                // digit. Each such token is replaced by its data item description from the
                // database.
                if (RegexLibrary.TestValid("^[A-Z][A-Z][A-Z0-9]$", parts[i]))
                {
                    //Data Item/Message Tag Identifier
                    format = i == parts.Length - 1 ? "{0}" : "{0} ";
                    formattedErrorText.AppendFormat(format, GetDataItemCodeDescription(manager, parts[i]));
                    continue;
                }
                // Tokens of one to three digits are copied unchanged. Every token except the last
                // gets a trailing space.
                if (RegexLibrary.TestValid("^[0-9]{1,3}$", parts[i]))
                {
                    //Condition Group
                    format = i == parts.Length - 1 ? "{0}" : "{0} ";
                    formattedErrorText.AppendFormat(format, parts[i]);
                    continue;
                }

                //Rejection condition
                format = formattedErrorText.Length > 0 ? "- {0}" : "{0}";
                formattedErrorText.AppendFormat(format, parts[i]);
            }
            return formattedErrorText.ToString();
        }

        private static string GetDataItemCodeDescription(PersistenceManager manager, string code)
        {
            var query = RdbLibrary.NctsErrorDataItemCodeQueries.GetNctsErrorDataItemCodeByCode(code);
            // Looks up the description by exact code through the shared RdbLibrary query.
            return manager.GetEntity<NctsErrorDataItemCode>(query).Description;
        }

        private static NctsErrorCode GetErrorCode(PersistenceManager manager, string code)
        {
            var query = RdbLibrary.NctsErrorCodeQueries.GetNctsErrorCodeByCode(code);
            var errorCode = manager.GetEntity<NctsErrorCode>(query);
            // A code that is not found is reported as an InvalidOperationException naming the
            // code, rather than a detail being stored without an error code.
            if (errorCode.IsBusinessObjectNull())
            {
                throw new InvalidOperationException(string.Format("Unknown NctsErrorCode {0} in message", code));
            }
            return errorCode;
        }
        #endregion
    }
}
