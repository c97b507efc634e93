/*
 * Applies a CIMFNA rejection to the objects passed in. A Shipment gets its FHL status set to
 * errors-notified and is saved; an XDocument gets the message's reasons for rejection added as
 * XML. Message must be set first. Translate checks it, then handles each object in array order and
 * skips types it does not know. The shipment save retries on deadlocks as the CIMFMA translator
 * does, and the XML step reuses or creates a cimfnaReport and a rejections container before
 * appending to it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fna;
using CYRETIX.Sequoia.OrchestrationEngine;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    /// <summary>
    /// Class for handling the CIMFNA message we receive from the CIM.
    /// </summary>
    public class CimFnaMessageTranslator : IMessageTranslator
    {
        #region Logging

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        FnaMessage m_Message;
        /// <summary>
        /// Used twice: as the status value written to FhlStatus and as the retry limit in
        /// PopulateShipment.
        /// </summary>
        private const int ErrorsNotified = 3;

        public IEdiMessage Message
        {
            get { return m_Message; }
            // The as cast stores null for anything that is not an FnaMessage.
            set { m_Message = value as FnaMessage; }
        }

        /// <summary>
        /// Translates the specified gateway.
        /// </summary>
        /// <param name="gateway">The gateway.</param>
        /// <param name="objectsToPopulate">The objects to populate.</param>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.CorrectMessageType<FnaMessage>(m_Message);

            Logger.Debug("Starting to translate the CIMFNA");

            foreach (var sourceObject in objectsToPopulate)
            {
                if (sourceObject is Shipment)
                {
                    PopulateShipment(sourceObject as Shipment);
                }
                else if (sourceObject is XDocument)
                {
                    PopulateReportXml(sourceObject as XDocument);
                }
            }
        }

        /// <summary>
        /// Populates the Xml document with the CIMFNA rejection error messages.
        /// </summary>
        /// <param name="xDocument">The target for the CIMFNA Rejection reasons.</param>
        private void PopulateReportXml(XDocument xDocument)
        {
            Logger.DebugFormat("Populating XML from CIMFNA message");

            // Searches all descendants by local name only, so an existing cimfnaReport is found in
            // any namespace and at any depth; DefaultIfEmpty(null) adds nothing beyond what
            // FirstOrDefault already does.
            var report = (from element in xDocument.Descendants()
                          where element.Name.LocalName == "cimfnaReport"
                          select element).DefaultIfEmpty(null).FirstOrDefault();

            if(report == null)
            {
                // A new report goes under the root element, or becomes the root when the document
                // has none.
                report = new XElement("cimfnaReport");
                ((XContainer)xDocument.Root ?? xDocument).Add(report);
            }

            // The rejections container is looked up anywhere below the report and is created
            // directly under it when absent.
            var rejections = (from element in report.Descendants()
                              where element.Name.LocalName == "rejections"
                              select element).DefaultIfEmpty(null).FirstOrDefault();

            if(rejections == null)
            {
                rejections = new XElement("rejections");
                report.Add(rejections);
            }


            // Reasons are appended, not replaced, so translating twice into the same document
            // lists every reason twice.
            foreach (var reasonForRejection in m_Message.ReasonsForRejection)
            {
                var rejectionElement = new XElement("rejection", reasonForRejection);
                rejections.Add(rejectionElement);
            }
        }

        private void PopulateShipment(Shipment shipment)
        {
            Logger.DebugFormat("Translating CIMFNA message for Shipment ID[{0}]", shipment.ShipmentID);

            int i = 0;

            while (true)
            {
                try
                {
                    shipment.FhlStatus = ErrorsNotified;
                    shipment.FhlStatusDateTime = DateTime.Now;
                    shipment.PersistenceManager.SaveChanges();
                    break;
                }
                catch (Exception ex)
                {
                    // With ErrorsNotified at 3, i runs from 0 to 3, giving four save attempts one
                    // second apart before a deadlock is rethrown.
                    if(ex.Message.Contains("deadlock") && i < ErrorsNotified)
                    {
                        i++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: [{0}]", i);
                        System.Threading.Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error(x => x.Message("Throwing the exception").Exception(ex));
                        throw;
                    }
                }
            }
            
            
        }
    }
}
