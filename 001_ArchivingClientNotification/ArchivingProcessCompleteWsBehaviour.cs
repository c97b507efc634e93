/*
 * Serves a WebSocket endpoint for clients that want to hear that archiving has completed. Each
 * incoming message only produces a debug log entry.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace CYRETIX.Archiving.ClientNotification
{
    public class ArchivingProcessCompleteWsBehaviour : WebSocketBehavior
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Whatever the client sends, this writes the same fixed debug line and sends nothing back.
        /// </summary>
        protected override void OnMessage(MessageEventArgs e)
        {
            Logger.Debug(x => x.Message("A user subscribed to Archiving Progress Completed"));
        }
    }
}
