namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    using System;
    using System.Workflow.Activities;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.DirectDataAccess;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.UkCtrl;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
    using System.Globalization;

    /// <summary>
    /// This workflow processes a UKCTRL response message received for a DEP header.
    /// </summary>
    public sealed partial class ReceiveUkctrlForDepHeaderHostedWorkflow : SequentialWorkflowActivity
    {
        #region Private Methods

        /// <summary>
        /// Sets the UKCTRL sub-type and stores a value in the associated variable.
        /// </summary>
        /// <param name="sender">The sender activity.</param>
        /// <param name="e">The event arguments.</param>
        private void SetUkctrlSubType(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(((ISequoiaMessage)MessageToProcess).MessageSubType))
            {
                return;
            }

            if (string.Compare(((ISequoiaMessage)MessageToProcess).MessageSubType, "ack", StringComparison.OrdinalIgnoreCase) == 0)
            {
                this.IsMessageUkctrlAck = true;
            }
            else if (string.Compare(((ISequoiaMessage)MessageToProcess).MessageSubType, "nak", StringComparison.OrdinalIgnoreCase) == 0)
            {
                this.IsMessageUkctrlNak = true;
            }
        }

        /// <summary>
        /// Sets a human readable version of the message being responded to.
        /// </summary>
        /// <param name="sender">The sender activity.</param>
        /// <param name="e">The event arguments.</param>
        private void SetOriginalMessageDescription(object sender, EventArgs e)
        {
            switch (this.LookupOriginalMessageType.OriginalMessageType.ToLower(CultureInfo.InvariantCulture))
            {
                case "ukcinveal":
                    this.OriginalMessageDescription = "UKCINV EAL (DEP Arrival)";
                    break;
                case "ukcinvedlw":
                    this.OriginalMessageDescription = "UKCINV EDL (DEP Withdrawal)";
                    break;
                case "ukcinvedld":
                    this.OriginalMessageDescription = "UKCINV EDL (DEP Departure)";
                    break;
                case "ukcinveacd":
                    this.OriginalMessageDescription = "UKCINV EAC (UCR Disassociation)";
                    break;
                default:
                    this.OriginalMessageDescription = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Checks if the print object is one wherein only the UKCTRL Dec Ref is known, or one with full job references.
        /// </summary>
        /// <param name="sender">The sender activity.</param>
        /// <param name="e">The event arguments.</param>
        private void DetermineObjectToPrint(object sender, EventArgs e)
        {
            PrintObject = null != this.UpdatePrintObjectWithJobReference.UpdatedPrintObject ? this.UpdatePrintObjectWithJobReference.UpdatedPrintObject : this.UpdatePrintObjectUcrDetailsWithoutJob.UpdatedPrintObject;
        }

        #endregion
        
        #region Public Properties

        /// <summary>
        /// Holds the DEP header which relates to this ReceiveUkctrlForDepHeaderHostedWorkflow instance.
        /// </summary>
        public BusinessObjectSummary DepHeaderSummary
        {
            get
            {
                return (BusinessObjectSummary)this.GetValue(DepHeaderSummaryProperty);
            }

            set
            {
                this.SetValue(DepHeaderSummaryProperty, value);
            }
        }

        /// <summary>
        /// Holds the EDI message part that relates to this ReceiveUkctrlForDepHeaderHostedWorkflow instance.
        /// </summary>
        public IEdiMessage MessageToProcess
        {
            get
            {
                return (IEdiMessage)this.GetValue(MessageToProcessProperty);
            }

            set
            {
                this.SetValue(MessageToProcessProperty, value);
            }
        }

        /// <summary>
        /// Holds the Gateway ID that sent this message.
        /// </summary>
        public string SourceGateway
        {
            get
            {
                return (string)this.GetValue(SourceGatewayProperty);
            }

            set
            {
                this.SetValue(SourceGatewayProperty, value);
            }
        }

        /// <summary>
        /// Holds the Message Log ID that relates to this ReceiveUkctrlForDepHeaderHostedWorkflow instance.
        /// </summary>
        public Guid MessageLogId
        {
            get
            {
                return (Guid)this.GetValue(MessageLogIdProperty);
            }

            set
            {
                this.SetValue(MessageLogIdProperty, value);
            }
        }

        /// <summary>
        /// Holds whether the message is a UKCTRL ACK message, this determines whether certain status values should be updated.
        /// </summary>
        public bool IsMessageUkctrlAck { get; private set; }

        /// <summary>
        /// Holds whether the message is a UKCTRL NAK message, this determines whether an error report should be printed.
        /// </summary>
        public bool IsMessageUkctrlNak { get; private set; }

        /// <summary>
        /// Holds a better description of the originating message which raised a NAK response from UKCTRL.
        /// </summary>
        public string OriginalMessageDescription { get; private set; }

        /// <summary>
        /// Holds the object to print, whether or not it has been populated with the Job reference.
        /// </summary>
        public object PrintObject { get; set; }
        #endregion

        /// <summary>
        /// The workflow constructor.
        /// </summary>
        public ReceiveUkctrlForDepHeaderHostedWorkflow()
        {
            this.InitializeComponent();
        }
    }
}
