/*
 * Handles the synchronous response that says a request to send a declaration reached Helios. It
 * reads the LocalReferenceNumber metadata value and writes it to the debug log. Nothing is stored,
 * updated or published by this handler.
 */
using System;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Mpe.Ics.Contracts;


namespace CYRETIX.Sequoia.Mpe.Ics.MessageHandlers
{
    public class SendDeclarationRequestSuccessHandler : IHeliosRequestSuccessHandler
    {
        /// <summary>
        /// A single static logger serves all instances and is named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public void HandleMessage(HeliosMessagePayload messagePayload)
        {
            Logger.Debug(x => x.Message("Processing synchonous response which indicates that the request to send an ics declaration was successfully passed to Helios"));

            // The LRN feeds only the following debug message.
            String localReferenceNumber = messagePayload.GetMetaDataValue("LocalReferenceNumber");

            Logger.Debug(x => x.Message("The request to send ics declaration was successfully sent to Helios for declaration with LRN: [{0}]", localReferenceNumber));
        }
    }
}
