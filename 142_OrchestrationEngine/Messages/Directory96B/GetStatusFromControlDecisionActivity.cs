using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusres;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory96B
{
    public class GetStatusFromControlDecisionActivity : Activity
    {
        public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<GetStatusFromControlDecisionActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(GetStatusFromControlDecisionActivity));

        public IEdiMessage SourceMessage
        {
            get { return ((IEdiMessage)(base.GetValue(SourceMessageProperty))); }
            set { base.SetValue(SourceMessageProperty, value); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private NctsStatusEnum _messageStatus;
        public NctsStatusEnum MovementStatus
        {
            get { return _messageStatus; }
            private set { _messageStatus = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private NctsDeclarationStatusEnum _declarationStatus;
        public NctsDeclarationStatusEnum DeclarationStatus
        {
            get { return _declarationStatus; }
            private set { _declarationStatus = value; }
        }

        public GetStatusFromControlDecisionActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.CorrectMessageType<Cusres96BMessage>(SourceMessage);
            var message = SourceMessage as Cusres96BMessage;
            if (message.MessageSubType != "009") throw new InvalidOperationException("Invalid message passed");
            var movementRefenced = GetIndicatorSegment(message, "117");
            if (movementRefenced.ProcessingIndicator == "1")
            {
                MovementStatus = NctsStatusEnum.DeclarationCancelled;
                DeclarationStatus = NctsDeclarationStatusEnum.DeclarationCancelled;
                return ActivityExecutionStatus.Closed;
            }
            var cancelMovement = GetIndicatorSegment(message, "70");
            if (cancelMovement.ProcessingIndicator == "1")
            {
                MovementStatus = NctsStatusEnum.DeclarationCancelled;
                DeclarationStatus = NctsDeclarationStatusEnum.DeclarationCancelled;

            }
            else
            {
                MovementStatus = NctsStatusEnum.DeclarationCancellationRefused;
                DeclarationStatus = NctsDeclarationStatusEnum.DeclarationCancellationRefused;
            }
            return ActivityExecutionStatus.Closed;
        }

        private static Directory96BGisSegment GetIndicatorSegment(Cusres96BMessage message, string qualifier)
        {
            var result = message.GeneralIndicatorDetails.Where(gisSegment => gisSegment.CodeListQualifier == qualifier).FirstOrDefault();
            if (result == null) throw new InvalidOperationException("Missing mandatory segment");
            return result;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [GeneratedCodeAttribute("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetStatusFromControlDecisionActivity";
        }
    }
}
