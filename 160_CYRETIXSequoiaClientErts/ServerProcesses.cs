namespace CYRETIX.Sequoia.Client.Erts
{
    static class ServerProcesses
    {
        /// <summary>
        /// Each address is a separate process; keep the exact text, since it is used as a key.
        /// </summary>
        internal const string SendErtsReceiptWorkflowProcessUri = "process://send.ertsreceipt.ccsuk";
        internal const string SendInterShedRemovalWorkflowProcessUri = "process://cusdec.isr.ccsuk";
        internal const string ProcessErtsReceiptAmendmentsWorkflowProcessUri = "process://update.erts.receipt";
        internal const string FsnResendWorkflowProcessUri = "process://cukfsr.fsn.ccsuk";
        internal const string SendFrxMessageProcessUri = "process://fallback.frx.ccsuk";

    }
}
