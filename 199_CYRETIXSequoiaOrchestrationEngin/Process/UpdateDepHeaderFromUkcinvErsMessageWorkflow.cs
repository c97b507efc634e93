/*
 * Runs a workflow that applies an incoming EDI message to the DEP header in Entity, updates the
 * DEP state and loads the linked job header. When the IsJobAssociatedToDepHeader rule holds, it
 * also updates the job task and finalised status and publishes jobUpdated, then publishes
 * depStatusUpdate. Any exception is logged, published to RequestingClient and rethrown. The
 * designer bindings read the two dependency properties below by the names SourceMessage and
 * GatewayName.
 */
#region

using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Process
{
    public sealed partial class UpdateDepHeaderFromUkcinvErsMessageWorkflow
    {
        public UpdateDepHeaderFromUkcinvErsMessageWorkflow()
        {
            // Builds the activity tree and its bindings; the activity fields stay null until this
            // runs.
            InitializeComponent();
        }

        #region Public Dependency Properties

        /// <summary>
        /// Registered under the name taken from the lambda, which must stay equal to the
        /// SourceMessage path used by the designer binding.
        /// </summary>
        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateDepHeaderFromUkcinvErsMessageWorkflow>(x => x.SourceMessage),
                                        typeof(IEdiMessage),
                                        typeof(UpdateDepHeaderFromUkcinvErsMessageWorkflow));

        public IEdiMessage SourceMessage
        {
            get
            {
                return ((IEdiMessage)(base.GetValue(SourceMessageProperty)));
            }
            set
            {
                base.SetValue(SourceMessageProperty, value);
            }
        }

        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateDepHeaderFromUkcinvErsMessageWorkflow>(x => x.GatewayName),
                                        typeof(string),
                                        typeof(UpdateDepHeaderFromUkcinvErsMessageWorkflow));

        public string GatewayName
        {
            get
            {
                return ((string)(base.GetValue(GatewayNameProperty)));
            }
            set
            {
                base.SetValue(GatewayNameProperty, value);
            }
        }

        #endregion
    }
}
