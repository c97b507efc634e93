namespace CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport
{
    using System;

    /// <summary>
    /// Define the interface for the CT Guarantee Report download controller.
    /// </summary>
    public interface ICtGuaranteeReportDownloadController
    {
        /// <summary>
        /// Save the CT Guarantee Report locally.
        /// </summary>
        /// <param name="reportId">the report ID</param>
        /// <param name="conversationId">the conversation ID</param>
        void SaveCtGuaranteeReportLocally(Guid reportId, Guid? conversationId);
    }
}
