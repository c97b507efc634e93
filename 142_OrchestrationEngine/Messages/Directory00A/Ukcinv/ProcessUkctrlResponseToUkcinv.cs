using System.Linq.Expressions;
using System.Resources;
using System.Workflow.ComponentModel;
using PostSharp.Extensibility;
using Microsoft.Practices.Unity;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Associations;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv
{
    public class ExecuteProcessUkctrlResponseToUkcinvMessageActivity : Activity
    {
        #region DependencyProperty Properties
        
        public static readonly DependencyProperty MessageToProcessProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<ExecuteProcessUkctrlResponseToUkcinvMessageActivity>(x => x.MessageToProcess), typeof(IEdiMessage), typeof(ExecuteProcessUkctrlResponseToUkcinvMessageActivity));
        public IEdiMessage MessageToProcess
        {
            get { return ((IEdiMessage)base.GetValue(ExecuteProcessUkctrlResponseToUkcinvMessageActivity.MessageToProcessProperty)); }
            set { base.SetValue(ExecuteProcessUkctrlResponseToUkcinvMessageActivity.MessageToProcessProperty, value); }
        }
        
        public static readonly DependencyProperty MessageAcknowledgementTypeProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<ExecuteProcessUkctrlResponseToUkcinvMessageActivity>(x => x.MessageAcknowledgementType), typeof(UkctrlMessageType), typeof(ExecuteProcessUkctrlResponseToUkcinvMessageActivity));
        public UkctrlMessageType MessageAcknowledgementType
        {
            get { return ((UkctrlMessageType)base.GetValue(ExecuteProcessUkctrlResponseToUkcinvMessageActivity.MessageAcknowledgementTypeProperty)); }
            set { base.SetValue(ExecuteProcessUkctrlResponseToUkcinvMessageActivity.MessageAcknowledgementTypeProperty, value); }
        }
        
        #endregion
        
        public ExecuteProcessUkctrlResponseToUkcinvMessageActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            var container = executionContext.GetService<IUnityContainer>();
            var processUkCnvMessageForAssociations = container.Resolve<ProcessUkCtrlMessageForAssociations>();
            
            // process UKCnv
            processUkCnvMessageForAssociations.ProcessUkCtrlTypeForUkcinvMessage(MessageToProcess, MessageAcknowledgementType);

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "ExecuteProcessUkctrlResponseToUkcinvMessageActivity";
        }
    }
}
