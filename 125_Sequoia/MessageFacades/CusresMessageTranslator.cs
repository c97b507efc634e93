/*
 * Translates a CUSRES response message, held in Message, into either a saved update of a
 * Declaration or a report inside an XDocument. Translate sends each target object down the path
 * for its type. A Declaration is reloaded, given a new SadResponse (or an offline-entry error
 * response when the message code is "DEC") and saved in a fixed type order, with up to three
 * attempts. An XDocument gets a reportType element holding a header plus either items or error
 * messages. Both paths branch on the BGM message function and hand the work on each segment to
 * static segment translators. Message must be set before Translate is called.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
using CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System;
using System.Linq;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class CusresMessageTranslator: IMessageTranslator
    {
        private readonly CYRETIX.Common.Logging.ILoggingService m_Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(typeof(CusresMessageTranslator));

        /// <summary>
        /// Backing field for Message. The setter only assigns it after a type check, so once set it
        /// is always a non-null CusresMessage.
        /// </summary>
        private CusresMessage m_Message;
        public IEdiMessage Message
        {
            get { return m_Message; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                // Any other IEdiMessage type is rejected here, so later code can read
                // CUSRES-specific members of m_Message without casting.
                if (!(value is CusresMessage)) throw new ArgumentException(string.Format(
                                               EdiMessageResources.UnsupportedMessageType, value.GetType(), typeof(CusresMessage)));

                m_Message = value as CusresMessage;
            }
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            // All three checks run before any target is touched, so a failed check leaves every
            // object unchanged.
            CYRETIX.Common.Guard.Check.PropertyNotNull(Message, "Message");
            if (objectsToPopulate.Length == 0) throw new ArgumentException("objectsToPopulate");
            if (string.IsNullOrEmpty(gateway)) throw new ArgumentException("gateway");

            // Targets are handled in array order. An object that is neither a Declaration nor an
            // XDocument is skipped without an error.
            foreach (object objectToPopulate in objectsToPopulate)
            {
                if (objectToPopulate is Declaration)
                    PopulateDeclaration(objectToPopulate as Declaration);
                if (objectToPopulate is XDocument)
                    PopulateReportXmlDocument(objectToPopulate as XDocument);
            }
        }

        private void PopulateReportXmlDocument(XDocument objectToPopulate)
        {
            // For message function "11" no report output is produced at all. The reportType lookup
            // is skipped too, so the document stays exactly as it was passed in.
            if (m_Message.BgmBeginningOfMessage.MessageFunction == "11")
            {
                return;
            }
            // The reportType element is found or created before the branch, so the error path and
            // the normal path both write under the same element.
            XElement reportTypeElement = GetPopulatedReportTypeElement(objectToPopulate);

            var headerElement = new XElement("header");

            // Function "27" is the error case. The header is added empty, and only an
            // errorMessages element built from the ERP segments follows it. There is no
            // userReference and no items element.
            if (m_Message.BgmBeginningOfMessage.MessageFunction == "27")
            {
                reportTypeElement.Add(headerElement);

                var errorMessagesElement = new XElement("errorMessages");
                ErpSegmentTranslator.HandleErpSegments(errorMessagesElement, m_Message);
                reportTypeElement.Add(errorMessagesElement);

                return;
            }

            // userReference is added first, so it comes before the elements that the header
            // segment translators append.
            headerElement.Add(new XElement("userReference", new XAttribute("value", m_Message.RecipientAddress)));

            TranslateHeaderSegments(headerElement);

            reportTypeElement.Add(headerElement);

            var items = new XElement("items");
            CstSegmentTranslator.HandleCstSegments(items, m_Message);

            reportTypeElement.Add(items);

        }

        /// <summary>
        /// Reads the ReportType row whose name is "CUSRES-" plus the BGM message code, so message
        /// code "DEC" looks up "CUSRES-DEC". A new persistence manager is created on each call.
        /// </summary>
        private XElement GetPopulatedReportTypeElement(XContainer parent)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            var query = RdbQueryLibrary.GetReportTypeByName("CUSRES-" + m_Message.BgmBeginningOfMessage.MessageCode);
            var reportType = persistenceManager.GetEntity<ReportType>(query);

            // Descendants searches the whole tree, not just direct children, so a reportType
            // element nested at any depth is reused. The identity Select has no effect.
            var reportTypeElement = parent.Descendants("reportType").Select(element => element)
                .FirstOrDefault();

            if (reportTypeElement == null)
            {
                reportTypeElement = new XElement("reportType",
                                                 new XAttribute("code", reportType.Code),
                                                 new XAttribute("name", reportType.Name));
                parent.Add(reportTypeElement);
            }
            else
            {
                // An existing element has its code and name overwritten with the database values,
                // so the output always reflects the stored ReportType.
                UpdateExistingReportTypeElement(reportTypeElement, reportType);
            }
            return reportTypeElement;
        }

        /// <summary>
        /// The order of these handler calls sets the order of the child elements they append to the
        /// header.
        /// </summary>
        private void TranslateHeaderSegments(XElement header)
        {
            DtmSegmentTranslator.HandleDtmSegments(header, m_Message);
            LocSegmentTranslator.HandleLocSegments(header, m_Message);

            RffSegmentTranslator.HandleHeaderRffSegments(header, m_Message);

            DocSegmentTranslator.HandleDocSegments(header, m_Message);
            MoaSegmentTranslator.HandleHeaderMoaSegments(header, m_Message);
            TaxSegmentTranslator.HandleHeaderTaxSegments(header, m_Message);
        }

        /// <summary>
        /// Code and name are each updated in place or added if absent. Other attributes on the
        /// element are left as they are.
        /// </summary>
        private static void UpdateExistingReportTypeElement(XElement reportTypeElement, ReportType reportType)
        {
            var existingCodeAttribute = reportTypeElement.Attribute("code");
            if (existingCodeAttribute == null)
            {
                reportTypeElement.Add(new XAttribute("code", reportType.Code));
            }
            else
            {
                existingCodeAttribute.Value = reportType.Code;
            }

            var existingNameAttribute = reportTypeElement.Attribute("name");
            if (existingNameAttribute == null)
            {
                reportTypeElement.Add(new XAttribute("name", reportType.Name));
            }
            else
            {
                existingNameAttribute.Value = reportType.Name;
            }
        }

        private void PopulateDeclaration(Declaration declarationToImport)
        {
            // The summary is taken once, so each attempt below can reload a fresh copy of the
            // declaration through a new persistence manager.
            var baseBusinessObject = BusinessObjectSummary.Create(declarationToImport);

            //need to use a retry mechanism as the save of a new response to a declaration can throw a
            //PersistenceManagerSaveException, due to concurrency exception with concurrent saves from the
            //poller
            for (int attempt = 0; attempt < 3; attempt++)
            {
                //we need to get the declaration again as it may have been changed since this method was called
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                var declaration = baseBusinessObject.GetBusinessObject(persistenceManager) as Declaration;

                // A declaration that cannot be reloaded is a hard failure and is not retried.
                if (declaration.IsBusinessObjectNull())
                {
                    throw new InvalidOperationException("Declaration could not be re-hydrated from database.");
                }

                // A "DEC" message only records error text on the offline entry. The save is
                // outside the try block, so its exceptions are not retried and propagate directly.
                if (m_Message.BgmBeginningOfMessage.MessageCode == "DEC")
                {
                    PopulateOfflineEntry(declaration.OfflineEntry);
                    declaration.PersistenceManager.SaveChanges();
                    return;
                }

                m_Logger.InfoFormat("Updating Declaration Ucr: {0}/{1}, Declaration ID {2} from response message. Attempt #: {3}",
                    declaration.DeclarationUcr, declaration.SadHeader.DeclartionUcrPartNumber, declaration.DeclarationID, attempt);

                m_Logger.InfoFormat("Declaration ID {0}. About to create new SadResponse", declaration.DeclarationID);
                // The response is attached to the SadHeader before translation, so the translators
                // fill an object that is already part of the declaration graph.
                SadResponse sadResponse = declaration.SadHeader.AddNewResponse();
                m_Logger.InfoFormat("Declaration ID {0}. SadResponse created with ID {1}", declaration.DeclarationID, sadResponse.SadResponseID);

                TranslateResponse(declaration, sadResponse);
                // The response time is the local time, taken after translation and before the
                // save.
                sadResponse.ResponseTime = DateTime.Now;

                try
                {
                    // The save uses the ordered SaveOptions, so response objects are written in
                    // the type sequence defined in GetSaveOptions.
                    FensaFen.Persistence.SaveOptions saveOptions = GetSaveOptions(sadResponse);
                    m_Logger.InfoFormat("Declaration ID {0}. Saving changes....", declaration.DeclarationID);

                    declaration.PersistenceManager.SaveChanges(saveOptions);

                    m_Logger.InfoFormat("Declaration ID {0} saved.", declaration.DeclarationID);
                }
                catch (PersistenceManagerSaveException psException)
                {
                    // We got a concurrency exception because we attempted to save an object out of order.
                    m_Logger.Info("Caught a PersistenceManagerSaveException", psException);
                    
                    // Attempts 0 and 1 log the error, wait 500 ms and loop to reload and rebuild
                    // the response. The third failure (attempt 2) rethrows the original exception.
                    if (attempt == 2)
                    {
                        throw;
                    }
                    m_Logger.Info("Sleeping on this thread for half a second to allow other processing to continue.");
                    System.Threading.Thread.Sleep(500); // give the thread a rest for half a second
                    continue;
                }
                catch (Exception ex)
                {
                    // Any other exception is logged with the summary id and rethrown at once,
                    // without a retry.
                    m_Logger.InfoFormat("Declaration ID {0}. General exception occurred on attempt #{1}", baseBusinessObject.Id, attempt);
                    m_Logger.InfoFormat("Exception is {0}", ex);
                    throw;
                }

                // Reached only after a successful save, which ends the retry loop.
                break;
            }
        }

        private void PopulateOfflineEntry(OfflineEntry offlineEntry)
        {
            // A missing offline entry makes this a no-op. Otherwise an error response is always
            // added, even when the message carries no ERP segment.
            if (offlineEntry.IsBusinessObjectNull()) return;

            OfflineEntryErrorResponse response = offlineEntry.AddErrorResponse();

            // Only the first ERP segment's text is copied. With no ERP segments, ErrorText is left
            // unset.
            CusresErpSegment erpSegment = m_Message.ErrorDetails.Select(segment => segment).FirstOrDefault();
            if (erpSegment != null)
                response.ErrorText = erpSegment.ErrorText.Text;
        }

        private static FensaFen.Persistence.SaveOptions GetSaveOptions(SadResponse sadResponse)
        {
            //order the save
            FensaFen.Persistence.SaveOptions saveOptions = new FensaFen.Persistence.SaveOptions();
            // The types are listed in persistence order, starting with SadResponse, so each
            // response row is saved before the rows that follow it in the list.
            saveOptions.PersistenceOrder = new Type[]
            {
                typeof(SadResponse),
                typeof(SadAcceptanceResponse),
                typeof(TaxlineResponse),
                typeof(SadAcceptanceResponseTaxlineResponse),
                typeof(AmendmentResponse),
                typeof(ItemResponse),
                typeof(DeclarationItemResponseTaxlineResponse),
            };
            return saveOptions;
        }

        /// <summary>
        /// Every earlier response typed ACC on the header is changed to OLD. It runs before the
        /// translation sets the new response to ACC, so the new one is not changed.
        /// </summary>
        private static void SetPreviousResponsesToOld(Declaration declaration)
        {
            foreach (var pastSadResponse in declaration.SadHeader.SadResponses)
            {
                if (pastSadResponse.TypeOfResponse == ResponseTypeDataRow.ACC(declaration.PersistenceManager))
                {
                    pastSadResponse.TypeOfResponse = ResponseTypeDataRow.OLD(declaration.PersistenceManager);
                }
            }
        }

        /// <summary>
        /// The BGM message function selects the translation. Any value other than "27" or "11" is
        /// treated as an acceptance.
        /// </summary>
        private void TranslateResponse(Declaration declaration, SadResponse sadResponse)
        {
            switch (m_Message.BgmBeginningOfMessage.MessageFunction)
            {
                // The error path keeps earlier ACC responses as they are and marks the new
                // response ERR.
                case "27":
                    m_Logger.InfoFormat("Declaration ID {0}. Translating error response message", declaration.DeclarationID);
                    declaration.StatusSummary = "Errors reported for this declaration";
                    TranslateErrorResponse(sadResponse);
                    break;

                case "11":
                    m_Logger.InfoFormat("Declaration ID {0}. Translating deletion request response message", declaration.DeclarationID);
                    SetPreviousResponsesToOld(declaration);
                    declaration.StatusSummary = "Deletion request acknowledged";
                    TranslateDeletionRequestResponse(declaration, sadResponse);
                    break; 

                default: // Everything else is assumed to be an acceptance response
                    m_Logger.InfoFormat("Declaration ID {0}. Translating acceptance response message", declaration.DeclarationID);
                    SetPreviousResponsesToOld(declaration);
                    declaration.StatusSummary = "Declaration has been accepted";
                    TranslateAcceptanceResponse(declaration, sadResponse);

                    // This relies on TranslateAcceptanceResponse having created the acceptance
                    // response at index 0. The currency entity is looked up by the BGM response
                    // currency code.
                    sadResponse.SadAcceptanceResponses[0].DeclarationCurrency = GetCurrencyFromString(m_Message.BgmBeginningOfMessage.ResponseCurrency, declaration.PersistenceManager);
                    // Links the response back to the header explicitly after translation.
                    sadResponse.SadHeader = declaration.SadHeader;
                    break;
            }
        }

        private void TranslateAcceptanceResponse(Declaration declaration, SadResponse sadResponse)
        {
            // A single acceptance response is created per message and filled from the header and
            // CST segments.
            SadAcceptanceResponse sadAcceptanceResponse = sadResponse.AddNewSadAcceptanceResponse();
            m_Logger.InfoFormat("Declaration ID {0}. SadAcceptanceResponse created with ID {1}", declaration.DeclarationID, sadAcceptanceResponse.SadAcceptanceResponseID);

            TranslateHeaderSegments(sadAcceptanceResponse);

            CstSegmentTranslator.HandleCstSegments(sadAcceptanceResponse, m_Message);

            sadResponse.TypeOfResponse = ResponseTypeDataRow.ACC(sadResponse.PersistenceManager);

            // For ISD declarations the acceptance time is copied from EntryTime, after the header
            // segments have been handled.
            if (declaration.DeclarationType == DeclarationTypeDataRow.ISD(declaration.PersistenceManager))
            {
                sadAcceptanceResponse.AcceptanceTime = sadAcceptanceResponse.EntryTime;
            }
        }

        /// <summary>
        /// A deletion acknowledgement fills only the DTM, LOC and RFF data, with no DOC, MOA, TAX,
        /// CST or duty total. It is still typed ACC.
        /// </summary>
        private void TranslateDeletionRequestResponse(Declaration declaration, SadResponse sadResponse)
        {
            SadAcceptanceResponse sadAcceptanceResponse = sadResponse.AddNewSadAcceptanceResponse();
            m_Logger.InfoFormat("Declaration ID {0}. SadAcceptanceResponse created with ID {1}", declaration.DeclarationID, sadAcceptanceResponse.SadAcceptanceResponseID);

            DtmSegmentTranslator.HandleDtmSegments(sadAcceptanceResponse, m_Message);
            LocSegmentTranslator.HandleLocSegments(sadAcceptanceResponse, m_Message);
            RffSegmentTranslator.HandleHeaderRffSegments(sadAcceptanceResponse, m_Message);

            sadResponse.TypeOfResponse = ResponseTypeDataRow.ACC(sadResponse.PersistenceManager);
        }
        /// <summary>
        /// The ERP segments are written onto the response, which is typed ERR.
        /// </summary>
        private void TranslateErrorResponse(SadResponse sadResponse)
        {
            ErpSegmentTranslator.TranslateErpSegments(sadResponse, m_Message);

            sadResponse.TypeOfResponse = ResponseTypeDataRow.ERR(sadResponse.PersistenceManager);
        }

        /// <summary>
        /// Same handler order as the XML overload, followed by the duty total, which reads the same
        /// header tax data.
        /// </summary>
        private void TranslateHeaderSegments(SadAcceptanceResponse sadResponse)
        {
            DtmSegmentTranslator.HandleDtmSegments(sadResponse, m_Message);
            LocSegmentTranslator.HandleLocSegments(sadResponse, m_Message);
            RffSegmentTranslator.HandleHeaderRffSegments(sadResponse, m_Message);
            DocSegmentTranslator.HandleDocSegments(sadResponse, m_Message);
            MoaSegmentTranslator.HandleHeaderMoaSegments(sadResponse, m_Message);
            TaxSegmentTranslator.HandleHeaderTaxSegments(sadResponse, m_Message);

            PopulateTotalDutyPayable(sadResponse);
        }

        /// <summary>
        /// Returns the Currency entity found by the given code through a single query.
        /// </summary>
        private static Currency GetCurrencyFromString(string currencyCode, PersistenceManager persistenceManager)
        {
            return persistenceManager.GetEntity<Currency>(
                RdbQueryLibrary.GetCurrencyFromCode(currencyCode) );
        }

        /// <summary>
        /// Sums Revenue over the header tax amounts whose TaxTypeCode starts with "A". With codes
        /// "A1" and "A2" and revenues 10.5 and 4.5 the total is 15, while a "B1" entry is ignored.
        /// DefaultIfEmpty makes an empty list sum to 0.
        /// </summary>
        private void PopulateTotalDutyPayable(SadAcceptanceResponse sadResponse)
        {
            var totalMoaForTax = Convert.ToDouble(
                        m_Message.HeaderTaxAmounts.Where(taxSeg => taxSeg.TaxTypeCode.StartsWith("A")).Select(taxSeg => taxSeg.Revenue).DefaultIfEmpty().Sum());

            // The total passes through double before it is converted to decimal.
            sadResponse.CustomsDutyPayable = Convert.ToDecimal(totalMoaForTax);
                
        }
    }
}
