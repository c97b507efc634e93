namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Workflow.ComponentModel;

    public class ProcessCusDecMessageActivity : Activity
    {
        public static DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessCusDecMessageActivity>(x => x.SourceMessage), typeof(IEdiMessage), typeof(ProcessCusDecMessageActivity));

        public IEdiMessage SourceMessage
        {
            get => (IEdiMessage)GetValue(SourceMessageProperty);
            set => SetValue(SourceMessageProperty, value);
        }

        public ProcessCusDecMessageActivity() => InitializeComponent();

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            var processorModule = new CusDecDevProcessor(executionContext);
 
            processorModule.ProcessCusDecDevMessage(SourceMessage);
            
            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "ProcessCusDecMessageActivity";
        }
    }
}
