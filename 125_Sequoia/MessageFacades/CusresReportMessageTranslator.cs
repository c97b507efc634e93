/*
 * Turns a CUSRES report message into either an XML report fragment or new response records on a
 * stored declaration. Callers first assign Message, which only accepts a CusresReportMessage, and
 * then call Translate, which sends each target object to the XML path or the declaration path by
 * its type. The XML path finds or creates a reportType element and appends a header and an items
 * element built by the per-segment translators. The declaration path reloads the declaration, adds
 * a SadResponse with an acceptance response, fills it by one of two routes depending on the report
 * type, and saves with a fixed persistence order, retrying on save failures up to three attempts.
 * Both paths read the shared m_Message, and the declaration path leaves a summary of the created
 * acceptance response in ReportResponse.
 */
using System;
using System.Linq;
using System.Threading;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    /// <summary>
    /// Imports a <see cref= "CusresReportMessage" /> into a Sequoia object model.
    /// </summary>
    public class CusresReportMessageTranslator : IMessageTranslator, ICusresReportMessageTranslator
    {
        /// <summary>
        /// One logger per translator instance, obtained from LoggerFactory and keyed on this type;
        /// every step of the declaration path reports progress through it.
        /// </summary>
        private readonly ILoggingService m_Logger =
            new LoggerFactory().GetLoggingService(typeof(CusresReportMessageTranslator));

        /// <summary>
        /// Typed backing store for Message, kept so the helpers can read CUSRES-specific members
        /// such as Report, Documents and EntryStatus without casting; null until the setter runs.
        /// </summary>
        private CusresReportMessage m_Message;

        /// <summary>
        /// Gets or sets the Edi message to be imported into a Sequoia object model.
        /// </summary>
        /// <value>The message.</value>
        public IEdiMessage Message
        {
            get { return m_Message; }
            set
            {
                // Null and foreign message types are rejected here, so after a successful set
                // m_Message is never null and the cast below cannot yield null.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                if (!(value is CusresReportMessage))
                {
                    throw new ArgumentException(string.Format(EdiMessageResources.UnsupportedMessageType,
                                                              value.GetType(), typeof(CusresReportMessage)));
                }
                m_Message = value as CusresReportMessage;
            }
        }

        /// <summary>
        /// Summary of the SadAcceptanceResponse created by the most recent declaration translation;
        /// it stays null if only XDocument targets were translated, and each retry attempt
        /// overwrites it.
        /// </summary>
        public BusinessObjectSummary ReportResponse { get; private set; }

        /// <summary>
        /// Translates an instance of an EDI message into Sequoia object model(s).
        /// </summary>
        /// <param name="gateway">The gateway that the message has been sent through</param>
        /// <param name="objectsToPopulate">One or more objects to update based on the message content</param>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            // Message must have been assigned before Translate is called; the gateway is only
            // checked for being non-empty and is not otherwise used here.
            Check.PropertyNotNull(Message, "Message");
            if (objectsToPopulate.Length == 0)
            {
                throw new ArgumentException("objectToPopulate");
            }
            if (string.IsNullOrEmpty(gateway))
            {
                throw new ArgumentException("gateway");
            }

            // Targets are handled in the order given; objects that are neither a Declaration nor
            // an XDocument, and null entries (for which "is" is false), are skipped without error.
            foreach (object objectToPopulate in objectsToPopulate)
            {
                if (objectToPopulate is Declaration)
                {
                    PopulateDeclaration(objectToPopulate as Declaration);
                }

                if (objectToPopulate is System.Xml.Linq.XDocument)
                {
                    PopulateReportXmlDocument(objectToPopulate as System.Xml.Linq.XDocument);
                }
            }
        }

        private void PopulateReportXmlDocument(System.Xml.Linq.XContainer objectToPopulate)
        {
            // The report type is looked up by the trimmed report type name from the message, so
            // "DTI-E5 " and "DTI-E5" resolve to the same entity.
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var getReportTypeQuery = RdbQueryLibrary.GetReportTypeByName(m_Message.Report.ReportType.Trim());
            var reportType = persistenceManager.GetEntity<ReportType>(getReportTypeQuery);

            // Descendants searches the whole tree, so a reportType element at any depth is reused;
            // only the first one in document order is taken.
            var reportTypeElement = (from element in objectToPopulate.Descendants("reportType")
                                     select element).FirstOrDefault();

            // With no existing element, a new one carrying the looked-up code and name is added as
            // a direct child of the container.
            if (reportTypeElement == null)
            {
                reportTypeElement = new System.Xml.Linq.XElement("reportType",
                                                             new System.Xml.Linq.XAttribute("code",
                                                                                            reportType.Code),
                                                             new System.Xml.Linq.XAttribute("name",
                                                                                            reportType.Name));
                objectToPopulate.Add(reportTypeElement);
            }
            else
            {
                // An existing element keeps its children, so translating into the same document
                // twice leaves two header and two items elements under it.
                UpdateExistingReportTypeElement(reportTypeElement, reportType);
            }

            // Populate the header items
            var header = new System.Xml.Linq.XElement("header");
            TranslateHeaderSegments(header);
            reportTypeElement.Add(header);

            // Populate the CST items
            var items = new System.Xml.Linq.XElement("items");
            CstSegmentTranslator.HandleCstSegments(items, m_Message);
            reportTypeElement.Add(items);
        }

        /// <summary>
        /// Sets the code and name attributes from the entity, adding each one that is absent and
        /// overwriting each one that exists.
        /// </summary>
        private static void UpdateExistingReportTypeElement(System.Xml.Linq.XElement reportTypeElement,
                                                            ReportType reportType)
        {
            var codeAttribute = reportTypeElement.Attribute("code");
            if (codeAttribute == null)
            {
                reportTypeElement.Add(
                    new System.Xml.Linq.XAttribute("code", reportType.Code));
            }
            else
            {
                codeAttribute.Value = reportType.Code;
            }

            var nameAttribute = reportTypeElement.Attribute("name");
            if (nameAttribute == null)
            {
                reportTypeElement.Add(
                    new System.Xml.Linq.XAttribute("name", reportType.Name));
            }
            else
            {
                nameAttribute.Value = reportType.Name;
            }
        }

        /// <summary>
        /// Runs the XML header handlers in a fixed sequence (DTM, LOC, RFF, FTX, DOC, MOA, TAX,
        /// NAD), each writing into the same header element.
        /// </summary>
        private void TranslateHeaderSegments(System.Xml.Linq.XElement header)
        {
            DtmSegmentTranslator.HandleDtmSegments(header, m_Message);
            LocSegmentTranslator.HandleLocSegments(header, m_Message);
            RffSegmentTranslator.HandleRffSegments(header, m_Message);
            FtxSegmentTranslator.HandleFtxSegments(header, m_Message);
            DocSegmentTranslator.HandleDocSegments(header, m_Message);
            MoaSegmentTranslator.HandleHeaderMoaSegments(header, m_Message);
            TaxSegmentTranslator.HandleHeaderTaxSegments(header, m_Message);
            NadSegmentTranslator.HandleNadSegments(header, m_Message);
        }

        /// <summary>
        /// Adds a report response to a declaration based on the message report type. 
        /// </summary>
        /// <param name="declarationToImport">Declaration to add the report response to</param>
        private void PopulateDeclaration(Declaration declarationToImport)
        {
            // Only a summary is kept, so that each attempt can reload the declaration through a
            // fresh persistence manager instead of reusing entities from a failed save.
            var summary = BusinessObjectSummary.Create(declarationToImport);

            // Loop counter i runs 0, 1, 2, giving at most three attempts; the logged attempt
            // number is therefore zero-based.
            for (var i = 0; i < 3; i++)
            {
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                var declaration = summary.GetBusinessObject(persistenceManager) as Declaration;

                // A declaration that cannot be reloaded ends the method at once, with no retry.
                if (BusinessObjectFunctions.IsBusinessObjectNull(declaration))
                {
                    throw new InvalidOperationException("Declaration could not be re-hydrated from database.");
                }

                m_Logger.InfoFormat("Updating Declaration Ucr: {0}/{1}, Declaration ID {2} from report message. Attempt #: {3}",
                                    declaration.DeclarationUcr, declaration.SadHeader.DeclartionUcrPartNumber, declaration.DeclarationID, i);
                m_Logger.InfoFormat("Declaration ID {0}. About to create new SadResponse",
                                    declaration.DeclarationID);

                // The new SadResponse is added to the freshly loaded declaration, so a failed
                // attempt's response is discarded along with its persistence manager.
                SadResponse sadResponse = declaration.SadHeader.AddNewResponse();

                m_Logger.InfoFormat("Declaration ID {0}. SadResponse created with ID {1}", declaration.DeclarationID, sadResponse.SadResponseID);

                // Update the status of the declaration
                declaration.StatusSummary = "Declaration has been accepted";

                // Exact comparison without Trim, unlike the name lookups elsewhere: a report type
                // of "DTI-P9 " takes the general TranslateReportResponse route.
                if (m_Message.Report.ReportType == "DTI-P9")
                {
                    PopulateDeclarationFromP9Message(declaration, sadResponse);
                }
                else
                {
                    TranslateReportResponse(declaration, sadResponse);
                }

                // For DTI-E5 reports the acceptance summary's route is set from the route code in
                // the message's entry status, after the response has been filled in.
                if (m_Message.Report.ReportType == "DTI-E5")
                {
                    declaration.SadHeader.AcceptanceSummary.Route = declaration.PersistenceManager.
                        GetEntity<EntryRoute>(RdbQueryLibrary.GetEntryRouteFromCode(m_Message.EntryStatus.Route));
                }

                // Stamped just before saving; the P9 route relies on ResponseTime to pick the
                // latest earlier DTI-P2 response.
                sadResponse.ResponseTime = DateTime.Now;

                try
                {
                    m_Logger.InfoFormat("Declaration ID {0}. About to save changes....", declaration.DeclarationID);
                    // Saves with the fixed type order from GetSaveOptions.
                    declaration.PersistenceManager.SaveChanges(GetSaveOptions(sadResponse));
                    m_Logger.InfoFormat("Declaration ID {0}. Save successful.", declaration.DeclarationID);
                }
                catch (PersistenceManagerSaveException ex)
                {
                    // Probably a concurrency issue. Retry up to three attempts in total.
                    m_Logger.Info("Caught a PersistenceManagerSaveException", ex);
                    // On the third attempt (i == 2) the save exception propagates; on earlier
                    // attempts the thread waits 500 ms and the loop reloads and rebuilds
                    // everything.
                    if (i == 2)
                    {
                        throw;
                    }
                    m_Logger.Info("Sleeping on this thread for half a second to allow other processing to continue.");
                    Thread.Sleep(500);
                    continue;
                }
                catch (Exception ex)
                {
                    // Any other exception is logged with the summary's Id and rethrown at once,
                    // without retry.
                    m_Logger.InfoFormat("Declaration ID {0}. General exception occurred on attempt #{1}", summary.Id, i);
                    m_Logger.InfoFormat("Exception is {0}", ex);
                    throw;
                }

                // Reached only after a successful save, ending the retry loop.
                break;
            }
        }

        private void PopulateDeclarationFromP9Message(Declaration declaration, SadResponse sadResponse)
        {
            // The DTI-P2 report type entity is used to recognise earlier P2 acceptance responses
            // on this declaration.
            var p2ReportType = declaration.PersistenceManager.
                GetEntity<ReportType>(RdbQueryLibrary.GetReportTypeByName("DTI-P2"));

            // Flattens every acceptance response of every SadResponse, keeps those whose
            // ReportType equals the P2 entity, and takes the one whose parent response has the
            // latest ResponseTime, or null if none match; e.g. P2 responses under SadResponses
            // stamped 10:00 and 11:00 yield the 11:00 one.
            var previousP2AcceptanceResponse = (declaration.SadHeader.SadResponses.
                SelectMany(response => response.SadAcceptanceResponses, (response, acceptanceResponse) => new
                    {
                        response,
                        acceptanceResponse
                    }).Where(i => !BusinessObjectFunctions.IsBusinessObjectNull(i.acceptanceResponse.ReportType) &&
                                  i.acceptanceResponse.ReportType == p2ReportType).
                OrderByDescending(i => i.response.ResponseTime).Select(i => i.acceptanceResponse).
                DefaultIfEmpty(null).FirstOrDefault());

            // Created after the search, and its ReportType is only set to DTI-P9 at the end, so it
            // can never be picked as the previous P2 response.
            var newAcceptanceResponse = sadResponse.AddNewSadAcceptanceResponse();

            m_Logger.DebugFormat("Created new SadAcceptanceResponse ID [{0}]",
                                 newAcceptanceResponse.SadAcceptanceResponseID);

            /*
             * The DTI-P9 report type has (should have) the full data we need.
             * But all this time we've actually been reporting things through a mixture of P9 and P2
             * response types. There's no failsafe here. If for some reason the P9 and P2 responses look
             * very different then the current processing will look very silly.
             */
            if (!BusinessObjectFunctions.IsBusinessObjectNull(previousP2AcceptanceResponse))
            {
                m_Logger.DebugFormat(
                    "Copying relevant data from previous DTI-P2 SadAcceptanceResponse [{0}]",
                    previousP2AcceptanceResponse.SadAcceptanceResponseID);

                // When an earlier P2 response exists, its thirteen entry fields, from IcsCode
                // through UserReference, are copied over; otherwise they are left unset.
                newAcceptanceResponse.IcsCode = previousP2AcceptanceResponse.IcsCode;
                newAcceptanceResponse.EntryRoute = previousP2AcceptanceResponse.EntryRoute;
                newAcceptanceResponse.StatusOfExportEntry = previousP2AcceptanceResponse.StatusOfExportEntry;
                newAcceptanceResponse.EntryTime = previousP2AcceptanceResponse.EntryTime;
                newAcceptanceResponse.EntryEpuNumber = previousP2AcceptanceResponse.EntryEpuNumber;
                newAcceptanceResponse.EntryNumber = previousP2AcceptanceResponse.EntryNumber;
                newAcceptanceResponse.EntryVersionNumber = previousP2AcceptanceResponse.EntryVersionNumber;
                newAcceptanceResponse.Mrn = previousP2AcceptanceResponse.Mrn;
                newAcceptanceResponse.SubmittingTurn = previousP2AcceptanceResponse.SubmittingTurn;
                newAcceptanceResponse.DeclarantTradersIndentity = previousP2AcceptanceResponse.DeclarantTradersIndentity;
                newAcceptanceResponse.GoodsLocationEpuNumber = previousP2AcceptanceResponse.GoodsLocationEpuNumber;
                newAcceptanceResponse.EntryType = previousP2AcceptanceResponse.EntryType;
                newAcceptanceResponse.UserReference = previousP2AcceptanceResponse.UserReference;
            }

            // On this route only the FTX segments of the message are applied; the other header
            // segments, the CST items and the duty and VAT totals are not.
            FtxSegmentTranslator.HandleFtxSegments(newAcceptanceResponse, m_Message);
            newAcceptanceResponse.ReportType = declaration.PersistenceManager.GetEntity<ReportType>(
                RdbQueryLibrary.GetReportTypeByName("DTI-P9"));

            // Publishes the new acceptance response through ReportResponse and marks the
            // SadResponse as a REP response.
            ReportResponse = BusinessObjectSummary.Create(newAcceptanceResponse);
            sadResponse.TypeOfResponse = ResponseTypeDataRow.REP(sadResponse.PersistenceManager);
        }

        /// <summary>
        /// Builds save options whose PersistenceOrder lists the response entity types in the order
        /// SaveChanges is given them, with AcceptanceSummary and SadResponse ahead of the
        /// acceptance, taxline, amendment and item responses.
        /// </summary>
        private static SaveOptions GetSaveOptions(SadResponse sadResponse)
        {
            var saveOptions = new SaveOptions
            {
                PersistenceOrder = new Type[]
                {
                    typeof (AcceptanceSummary),
                    typeof (SadResponse),
                    typeof (WarehousingResponse),
                    typeof (SadAcceptanceResponse),
                    typeof (TaxlineResponse),
                    typeof (SadAcceptanceResponseTaxlineResponse),
                    typeof (AmendmentResponse),
                    typeof (ItemResponse),
                    typeof (DeclarationItemResponseTaxlineResponse)
                }
            };

            return saveOptions;
        }

        private void TranslateReportResponse(Declaration declaration, SadResponse sadResponse)
        {
            // Create and populate the appropriate declaration response.
            SadAcceptanceResponse sadAcceptanceResponse = sadResponse.AddNewSadAcceptanceResponse();

            // Logs the ID of the acceptance response just added to the new SadResponse.
            m_Logger.InfoFormat("Declaration ID {0}. SadAcceptanceResponse created with ID {1}", declaration.DeclarationID,
                                sadAcceptanceResponse.SadAcceptanceResponseID);

            PersistenceManager persistenceManager = sadResponse.PersistenceManager;
            // The trimmed report type name is looked up as a list; with no match the ReportType
            // stays unset instead of failing, and with several matches the first one is used.
            RdbQuery reportTypeQuery = RdbQueryLibrary.GetReportTypeByName(m_Message.Report.ReportType.Trim());
            EntityList<ReportType> reportTypeList = persistenceManager.GetEntities<ReportType>(reportTypeQuery);

            if (reportTypeList.Count > 0)
            {
                sadAcceptanceResponse.ReportType = reportTypeList[0];
            }

            // Header segments, then CST item segments, are written onto the acceptance response
            // before the response type and ReportResponse are set.
            TranslateHeaderSegments(sadAcceptanceResponse);
            CstSegmentTranslator.HandleCstSegments(sadAcceptanceResponse, m_Message);
            sadResponse.TypeOfResponse = ResponseTypeDataRow.REP(sadResponse.PersistenceManager);
            ReportResponse = BusinessObjectSummary.Create(sadAcceptanceResponse);
        }

        /// <summary>
        /// Same handler sequence as the XML overload, except that RFF goes through
        /// HandleHeaderRffSegments, followed by the duty and VAT totals.
        /// </summary>
        private void TranslateHeaderSegments(SadAcceptanceResponse sadResponse)
        {
            DtmSegmentTranslator.HandleDtmSegments(sadResponse, m_Message);
            LocSegmentTranslator.HandleLocSegments(sadResponse, m_Message);
            RffSegmentTranslator.HandleHeaderRffSegments(sadResponse, m_Message);
            FtxSegmentTranslator.HandleFtxSegments(sadResponse, m_Message);
            DocSegmentTranslator.HandleDocSegments(sadResponse, m_Message);
            MoaSegmentTranslator.HandleHeaderMoaSegments(sadResponse, m_Message);
            TaxSegmentTranslator.HandleHeaderTaxSegments(sadResponse, m_Message);
            NadSegmentTranslator.HandleNadSegments(sadResponse, m_Message);

            // The totals are computed after every segment handler, so the values they write are
            // the ones that remain.
            PopulateTotalDutyPayable(sadResponse);
            PopulateTotalVatPayable(sadResponse);
        }

        private void PopulateTotalVatPayable(SadAcceptanceResponse sadResponse)
        {
            // Sums Revenue over the tax amounts of all documents whose tax type code starts with
            // "B"; with codes B00 at 120.5, B10 at 30 and A00 at 40 the total is 150.5, and it is
            // 0 when nothing matches.
            double totalVatPayable = (from docSeg in m_Message.Documents
                                      from taxSeg in docSeg.TaxAmounts
                                      where taxSeg.TaxTypeCode.StartsWith("B")
                                      select taxSeg.Revenue).DefaultIfEmpty().Sum();

            // Convert.ToDecimal rounds the double to at most 15 significant digits.
            sadResponse.VatPayable = Convert.ToDecimal(totalVatPayable);
        }

        private void PopulateTotalDutyPayable(SadAcceptanceResponse sadResponse)
        {
            // Same sum as the VAT total but over tax type codes starting with "A"; with A00 at 40
            // and A20 at 12.25 the duty payable is 52.25.
            double totalDutyPayable = (from docSeg in m_Message.Documents
                                       from taxSeg in docSeg.TaxAmounts
                                       where taxSeg.TaxTypeCode.StartsWith("A")
                                       select taxSeg.Revenue).DefaultIfEmpty().Sum();

            sadResponse.CustomsDutyPayable = Convert.ToDecimal(totalDutyPayable);
        }
    }
}
