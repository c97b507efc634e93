/*
 * Code-behind for the unsolicited CUKFSA workflow: the designer tree first converts the message
 * log, then branches on P5, E0, G5 or H3, and binds activities to ConvertedMessage here.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive {
    using System;
    using System.Reflection;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;

    public sealed partial class UnsolicitedCukfsaWorkflow : BaseEdiMessageWorkflow {
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public UnsolicitedCukfsaWorkflow() {
            InitializeComponent();
        }

        /// <summary>
        /// The `as` cast yields null when MessageToProcess is not a CukFsaMessage, and the designer
        /// bindings then receive null.
        /// </summary>
        public CukFsaMessage ConvertedMessage {
            get {
                return MessageToProcess as CukFsaMessage;
            }
        }

        /// <summary>
        /// Runs from the LogP5DebugInfo code activity as the first step of the P5 branch.
        /// </summary>
        private void LogP5DebugInformation(object sender, EventArgs e) {
            Logger.Debug("Processing CUKFSA P5 Message");
        }

        private void LogE0DebugInformation(object sender, EventArgs e) {
            Logger.Debug("Processing CUKFSA E0 Message");
        }

        private void LogG5DebugInformation(object sender, EventArgs e) {
            Logger.Debug("Processing CUKFSA G5 Message");
        }

        /// <summary>
        /// The H3 branch holds only this step, and G5 does likewise.
        /// </summary>
        private void LogH3DebugInformation(object sender, EventArgs e) {
            Logger.Debug("Processing CUKFSA H3 Message");
        }
    }
}
