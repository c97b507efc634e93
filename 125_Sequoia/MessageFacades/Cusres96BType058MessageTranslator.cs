/*
 * Records a rejection carried by a CUSRES message of the 96B directory, subtype 058, against the
 * NCTS movement it refers to. The Message setter accepts only a Cusres96BMessage. Translate then
 * checks the subtype and passes each NctsMovement to PopulateNctsMovement, which picks exactly one
 * target. That target is the unloading remarks header if one exists, otherwise the first
 * non-deleted arrival, otherwise the first non-deleted declaration. The target gets a new error
 * response built from the BGM document number and the AAO free-text segments, its statuses are set
 * to rejected, and it is saved through its persistence manager.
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
    public class Cusres96BType058MessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// Typed copy of Message. It is null until the setter succeeds, and every population method
        /// reads from it.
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
                    throw new ArgumentException(
                        string.Format(EdiMessageResources.UnsupportedMessageType, value.GetType(),
                                      typeof (Cusres96BMessage)));
                }
                m_CusresMessage = value as Cusres96BMessage;
            }
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            if (objectsToPopulate == null)
            {
                throw new ArgumentNullException("objectsToPopulate");
            }
            // The setter only checks the class, so the subtype is checked here. Any other CUSRES
            // subtype throws before anything is changed.
            if (m_CusresMessage.MessageSubType != "058")
            {
                throw new InvalidOperationException(
                    string.Format(
                        Resources.Cusres96BMessageTranslatorXDoesNotHandleMessageTypeY,
                        GetType().FullName, m_CusresMessage.MessageSubType));
            }

            // Objects that are not movements are skipped. Each movement passed is handled and
            // saved on its own.
            foreach (var messagObject in objectsToPopulate)
            {
                if (messagObject is NctsMovement)
                {
                    PopulateNctsMovement(messagObject as NctsMovement);
                }
            }
        }

        private void PopulateNctsMovement(NctsMovement nctsMovement)
        {
            // Precedence: an existing unloading remarks header wins even when arrivals or
            // declarations exist. Each branch returns, so only one target is ever updated.
            NctsUnloadingRemarksHeader requestIn = nctsMovement.NctsUnloadingRemarksHeader;
            if (!BusinessObjectFunctions.IsBusinessObjectNull(requestIn))
            {
                PopulateUnloadingRemarks(requestIn);
                return;
            }

            // Yields null when there are no arrivals or all of them are deleted, which lets the
            // search fall through to declarations.
            NctsArrival arrival = nctsMovement.NctsArrivals.Where(
                delegate(NctsArrival item) { return item.IsDeleted == false; }
                ).DefaultIfEmpty().FirstOrDefault();
            if (arrival != null)
            {
                PopulateNctsArrival(arrival);
                return;
            }

            NctsDeclaration declaration = nctsMovement.NctsDeclarations.Where(
                delegate(NctsDeclaration item) { return item.IsDeleted == false; }
                ).DefaultIfEmpty().FirstOrDefault();
            if (declaration != null)
            {
                PopulateNctsDeclaration(declaration);
                return;
            }

            // Reached only when the movement has no unloading remarks header and no non-deleted
            // arrival or declaration.
            throw new InvalidOperationException("Movement has nothing to populate from Cusres 917 message");
        }

        private void PopulateUnloadingRemarks(NctsUnloadingRemarksHeader unloadingRemarksHeader)
        {
            var errorResponse = unloadingRemarksHeader.AddErrorResponse();
            PopulateErrorResponse(errorResponse);
            // Only the movement status changes here; the unloading remarks header is given no
            // status of its own.
            unloadingRemarksHeader.NctsMovement.NctsStatus =
                NctsStatusDataRow.UnloadingInformationRejected(unloadingRemarksHeader.PersistenceManager);
            unloadingRemarksHeader.PersistenceManager.SaveChanges();
        }

        private void PopulateNctsDeclaration(NctsDeclaration nctsDeclaration)
        {
            var errorResponse = nctsDeclaration.AddErrorResponse();
            PopulateErrorResponse(errorResponse);
            // Both the declaration and its movement are marked rejected, and the single
            // SaveChanges then commits them together with the new error response.
            nctsDeclaration.NctsDeclarationStatus =
                NctsDeclarationStatusDataRow.DeclarationRejected(nctsDeclaration.PersistenceManager);
            nctsDeclaration.NctsMovement.NctsStatus = NctsStatusDataRow.DeclarationRejected(
                nctsDeclaration.PersistenceManager);
            nctsDeclaration.PersistenceManager.SaveChanges();
        }

        private void PopulateNctsArrival(NctsArrival nctsArrival)
        {
            var errorResponse = nctsArrival.AddErrorResponse();
            PopulateErrorResponse(errorResponse);
            nctsArrival.ArrivalStatus = ArrivalStatusDataRow.ArrivalRejected(
                nctsArrival.PersistenceManager);
            nctsArrival.NctsMovement.NctsStatus = NctsStatusDataRow.ArrivalRejected(
                nctsArrival.PersistenceManager);
            nctsArrival.PersistenceManager.SaveChanges();
        }

        private void PopulateErrorResponse(NctsErrorResponse errorResponse)
        {
            // Mrn is left unset when the BGM segment is missing or its document number is empty.
            if ((m_CusresMessage.BeginningOfMessage != null) && (!string.IsNullOrEmpty(
                         m_CusresMessage.BeginningOfMessage.DocumentNumber)))
            {
                errorResponse.Mrn = m_CusresMessage.BeginningOfMessage.DocumentNumber;
            }
            // Uses the local time at processing, not a date taken from the message.
            errorResponse.RejectionDate = DateTime.Now;
            // Creates one error detail for each FTX segment whose subject qualifier is "AAO".
            // Other free-text segments are ignored, and if there are none the response has no
            // details.
            foreach (var ftxSegment in m_CusresMessage.FreeTextDetails.Where(delegate(
                                                                                    Directory96BFtxSegment segment)
                                                                                {
                                                                                    return segment.SubjectQualifier ==
                                                                                           "AAO";
                                                                                }))
            {
                PopulateErrorDetail(errorResponse.AddErrorDetail(), ftxSegment);
            }
        }

        private static void PopulateErrorDetail(NctsErrorDetail errorDetail, Directory96BFtxSegment ftxSegment)
        {
            // GetErrorCode throws when the text identification has no matching NctsErrorCode,
            // which stops the populate method before its SaveChanges.
            errorDetail.NctsErrorCode = GetErrorCode(errorDetail.PersistenceManager, ftxSegment.TextIdentification);
            errorDetail.Type = ftxSegment.TextIdentification;
            var pointerTextBuilder = new StringBuilder(ftxSegment.FreeTextLines[0]);
            if ((ftxSegment.FreeTextLines.Count > 1) && (!string.IsNullOrEmpty(ftxSegment.FreeTextLines[1])))
            {
                pointerTextBuilder.AppendFormat(" {0}", ftxSegment.FreeTextLines[1]);
            }
            if ((ftxSegment.FreeTextLines.Count > 2) && (!string.IsNullOrEmpty(ftxSegment.FreeTextLines[2])))
            {
                pointerTextBuilder.AppendFormat(" {0}", ftxSegment.FreeTextLines[2]);
            }
            errorDetail.Pointer = pointerTextBuilder.ToString();
            if (ftxSegment.FreeTextLines.Count < 4)
            {
                errorDetail.FormattedError = string.Format("Error: {0} - {1}",
                                                           errorDetail.Type,
                                                           GetFormattedErrorText(ftxSegment.FreeTextLines[0],
                                                                                 errorDetail.PersistenceManager));
            }
            else if (ftxSegment.FreeTextLines.Count == 5)
            {
                errorDetail.FormattedError =
                    string.Format("Error: {0} - {1} {2} {3}", errorDetail.Type,
                                  GetFormattedErrorText(ftxSegment.FreeTextLines[0], errorDetail.PersistenceManager),
                                  ftxSegment.FreeTextLines[3], ftxSegment.FreeTextLines[4]);
            }
            else
            {
                errorDetail.FormattedError = string.Format("Error: {0} - {1} {2}", errorDetail.Type,
                                                           GetFormattedErrorText(ftxSegment.FreeTextLines[0],
                                                                                 errorDetail.PersistenceManager),
                                                           ftxSegment.FreeTextLines[3]);
            }
        }

        /// <summary>
        /// Returns null for text shorter than three characters. Otherwise it splits on '.', '(',
        /// ')', '[' and ']'. Three-character codes (two capitals, then a capital or digit) become
        /// their descriptions, and numbers of one to three digits are kept. Any other token gets a
        /// "- " prefix once text already exists. For example, "ABC(1).Qty" splits into ABC, 1 and
        /// Qty, giving "&lt;description of ABC&gt; 1 - Qty".
        /// </summary>
        private static string GetFormattedErrorText(string pointerText, PersistenceManager manager)
        {
            if (string.IsNullOrEmpty(pointerText) || pointerText.Length < 3)
            {
                return (null);
            }

            string[] splitPointerText = pointerText.Split(new[] {'.', '(', ')', '[', ']'},
                                                          StringSplitOptions.RemoveEmptyEntries);
            var formattedText = new StringBuilder();
            for (int index = 0; index < splitPointerText.Length; index++)
            {
                if (RegexLibrary.TestValid("^[A-Z][A-Z][A-Z0-9]$", splitPointerText[index]))
                {
                    // Codes and numbers get a trailing space unless they are the last token, so
                    // the result never ends in a space after one of them.
                    string formatString = (index == (splitPointerText.Length - 1)) ? "{0}" : "{0} ";
                    formattedText.AppendFormat(formatString,
                                               GetDataItemCodeDescription(manager, splitPointerText[index]));
                }
                else if (RegexLibrary.TestValid("^[0-9]{1,3}$", splitPointerText[index]))
                {
                    string formatString = (index == (splitPointerText.Length - 1)) ? "{0}" : "{0} ";
                    formattedText.AppendFormat(formatString, splitPointerText[index]);
                }
                else
                {
                    string formatString = (formattedText.Length > 0) ? "- {0}" : "{0}";
                    formattedText.AppendFormat(formatString, splitPointerText[index]);
                }
            }
            return (formattedText.ToString());
        }

        private static string GetDataItemCodeDescription(PersistenceManager manager, string code)
        {
            // Returns the Description of the NctsErrorDataItemCode that the code query finds.
            return (
                manager.GetEntity<NctsErrorDataItemCode>(
                    RdbLibrary.NctsErrorDataItemCodeQueries.GetNctsErrorDataItemCodeByCode(code)).Description);
        }

        private static NctsErrorCode GetErrorCode(PersistenceManager manager, string code)
        {
            var errorCode = manager.GetEntity<NctsErrorCode>(
                RdbLibrary.NctsErrorCodeQueries.GetNctsErrorCodeByCode(code));
            // An unknown code raises an error instead of leaving the detail without an error code.
            if (BusinessObjectFunctions.IsBusinessObjectNull(errorCode))
            {
                throw new InvalidOperationException(string.Format("Unknown NctsErrorCode {0} in message", code));
            }
            return (errorCode);
        }
    }
}
