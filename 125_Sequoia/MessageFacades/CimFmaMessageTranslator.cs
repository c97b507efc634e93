/*
 * Marks a shipment's FHL as sent and acknowledged when a CIMFMA message is processed. Message must
 * be set before Translate is called. Translate checks the message with the Guard, then walks the
 * supplied objects, updating each Shipment and ignoring every other type. Each update sets the
 * status and a local timestamp, then saves through the shipment's own persistence manager,
 * retrying when the save fails with a deadlock.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.CargoImp.Fma;
using CYRETIX.Sequoia.OrchestrationEngine;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    /// <summary>
    /// Class for handling the CIMFMA message we receives from the CIM.
    /// </summary>
    public class CimFmaMessageTranslator : IMessageTranslator
    {
        #region Logging

        /// <summary>
        /// Inside a static field initializer the current method is the type initializer, so
        /// DeclaringType gives this class and one logger is shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        FmaMessage m_Message;
        const int SentAndAcknowledged = 1;

        /// <summary>
        /// Gets or sets the message on which the translator is operating.
        /// </summary>
        /// <value>The message.</value>
        public IEdiMessage Message
        {
            get { return m_Message; }
            // The as cast stores null for any message that is not an FmaMessage, instead of
            // throwing.
            set { m_Message = value as FmaMessage; }
        }

        /// <summary>
        /// Translates the specified gateway.
        /// </summary>
        /// <param name="gateway">The gateway.</param>
        /// <param name="objectsToPopulate">The objects to populate.</param>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.CorrectMessageType<FmaMessage>(m_Message);

            Logger.Debug("Starting to translate the CIMFMA");

            foreach (var sourceObject in objectsToPopulate)
            {
                if (sourceObject is Shipment)
                {
                    PopulateShipment(sourceObject as Shipment);
                }
            }
        }

        private void PopulateShipment(Shipment shipment)
        {
            Logger.DebugFormat("Translating CIMFMA message for Shipment ID[{0}]", shipment.ShipmentID);

            int i = 0;

            while (true)
            {
                try
                {
                    // Status and time are reassigned on every attempt, so a retried save carries
                    // the time of that attempt.
                    shipment.FhlStatus = SentAndAcknowledged;
                    shipment.FhlStatusDateTime = DateTime.Now;
                    shipment.PersistenceManager.SaveChanges();
                    break;
                }
                catch (Exception ex)
                {
                    // Retries only when the exception text contains "deadlock", at most three
                    // times with a one-second pause. i goes 0, 1, 2, 3, so the fourth failure, or
                    // any other error, is logged and rethrown with its original stack.
                    if (ex.Message.Contains("deadlock") && i < 3)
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
