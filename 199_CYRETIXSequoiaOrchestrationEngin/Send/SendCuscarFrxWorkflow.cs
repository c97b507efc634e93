/*
 * Logs a debug line when a CUSCAR FRX message has been sent. The workflow exposes a fixed process
 * URI, and LogMessageWasSent, an activity handler, reads the message held by the
 * CreateNewMessageAndLog activity and builds a consignment key for the log entry.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    using System;
    using System.Reflection;
    using System.Text;
    using System.Workflow.Activities;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cuscar;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cuscar;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

    public sealed partial class SendCuscarFrxWorkflow : BaseWcfObjectWorkflow
    {
        // retrieve a logger for this class
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// A new ProcessUri with the same fixed string is built on every read.
        /// </summary>
        public ProcessUri ProcessUri
        {
            get
            {
                return new ProcessUri("process://cuscar.frx.ccsuk");
            }
        }

        public SendCuscarFrxWorkflow()
        {
            InitializeComponent();
        }

        #region Methods called by activities

        private void LogMessageWasSent(object sender, EventArgs e)
        {
            // The `as` cast gives null when no message is present or it is not a CuscarFrxMessage,
            // and nothing is logged in that case.
            var cuscarMessage = this.CreateNewMessageAndLog.NewMessage as CuscarFrxMessage;

            if (cuscarMessage == null)
            {
                return;
            }

            // The arrival shed and port are joined with no separator, then a space and the waybill
            // number, then "-house" only if present: shed "AB", port "LHR", waybill "123", house
            // "H1" gives "ABLHR 123-H1".
            var builder = new StringBuilder();
            builder.Append(cuscarMessage.LocLocationOfGoods.ArrivalShed);
            builder.Append(cuscarMessage.LocLocationOfGoods.ArrivalPort);
            builder.Append(" ");
            builder.Append(cuscarMessage.BgmBeginningOfMessage.AirWaybillNumber);
            if (!string.IsNullOrEmpty(cuscarMessage.BgmBeginningOfMessage.HouseBillNumber))
            {
                builder.AppendFormat("-{0}", cuscarMessage.BgmBeginningOfMessage.HouseBillNumber);
            }

            Logger.Debug(x => x.Message("CUSCAR FRX message for consignment [{0}] sent to CCSUK", builder.ToString()));
        }
        #endregion
    }
}
