/*
 * Disassociates a shipment, or sends one message per consignment job header, as a workflow
 * sequence. GetConsignmentsToDisassociate first looks up job header keys for the bound
 * ShipmentSummary. If the rule condition JobHeaderListIsPopulated holds, SetDisAssociationUri sets
 * AssociationUri, and a while loop driven by ConsignmentRequiresProcessing invokes the send
 * workflow once per key. Each run gets RequestingClient, AssociationUri, CurrentJobHeader and
 * UserId through parameter bindings. Otherwise DisassociateShipment runs and a
 * "shipmentLinksModified" notification carrying ShipmentSummary is published. The nested validator
 * demands the three inputs be set or bound.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Shipments;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
    [ActivityValidator(typeof (DisassociateShipmentAndSendMessagesActivityValidator))]
    public partial class DisassociateShipmentAndSendMessagesActivity : SequenceActivity
    {
        private class DisassociateShipmentAndSendMessagesActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Throws when handed any other activity type, then appends the property checks to the
            /// errors from base validation.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DisassociateShipmentAndSendMessagesActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (DisassociateShipmentAndSendMessagesActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Checks run only for an activity placed inside a parent; a standalone definition
                // is not required to supply its inputs.
                if (activity.Parent != null)
                {
                    CheckShipmentSummary(activity, errors);
                    CheckRequestingClient(activity, errors);
                    CheckUserId(activity, errors);
                }

                return errors;
            }
        }

        #region Activity DependencyProperties

        /// <summary>
        /// The property is registered under the name read from the lambda, so the validator's
        /// member names and the designer bind paths all use the same string.
        /// </summary>
        public static readonly DependencyProperty ShipmentSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<DisassociateShipmentAndSendMessagesActivity>(x => x.ShipmentSummary),
                typeof(BusinessObjectSummary),
                typeof(DisassociateShipmentAndSendMessagesActivity)
            );

        public BusinessObjectSummary ShipmentSummary
        {
            get { return (BusinessObjectSummary)GetValue(ShipmentSummaryProperty); }
            set { SetValue(ShipmentSummaryProperty, value); }
        }

        public static readonly DependencyProperty RequestingClientProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<DisassociateShipmentAndSendMessagesActivity>(x => x.RequestingClient),
                typeof(string),
                typeof(DisassociateShipmentAndSendMessagesActivity));

        public string RequestingClient
        {
            get { return (string)GetValue(RequestingClientProperty); }
            set { SetValue(RequestingClientProperty, value); }
        }

        public static readonly DependencyProperty UserIdProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<DisassociateShipmentAndSendMessagesActivity>(x => x.UserId),
                typeof(Guid),
                typeof(DisassociateShipmentAndSendMessagesActivity)
            );

        public Guid UserId
        {
            get { return (Guid)GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        #endregion

        /// <summary>
        /// Position of the next job header key to hand out; advanced only by
        /// ProcessNextConsignment.
        /// </summary>
        int m_ConsignmentIndex = 0;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ProcessUri _AssociationUri;

        /// <summary>
        /// Set by the SetDestinationUri code activity before the loop starts and read by the
        /// DestinationProcessUri parameter binding of every invocation.
        /// </summary>
        public ProcessUri AssociationUri
        {
            get { return _AssociationUri; }
            private set { _AssociationUri = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BusinessObjectSummary _CurrentJobHeader;

        /// <summary>
        /// Read through the Entity parameter binding, so it must hold the current key's summary
        /// before each loop body runs.
        /// </summary>
        public BusinessObjectSummary CurrentJobHeader
        {
            get { return _CurrentJobHeader; }
            private set { _CurrentJobHeader = value; }
        }

        /// <summary>
        /// The designer default target is DummyWorkflow. It is replaced only when the entry
        /// assembly's simple name matches the orchestration engine. Any exception here is caught,
        /// so the default then stays.
        /// </summary>
        public DisassociateShipmentAndSendMessagesActivity()
        {
            InitializeComponent();

            try
            {
                if (Assembly.GetEntryAssembly().FullName.Split(',')[0].Trim().Equals("CYRETIX.Sequoia.OrchestrationEngine", StringComparison.InvariantCultureIgnoreCase))
                    SetTargetWorkflow();
            }
            catch(Exception){}
        }

        private void SetTargetWorkflow()
        {
            Type targetWorkflow = OrchestrationEngineTypeResolver.GetOrchestrationEngineType("CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send.SendDisassociationUkcinvMessageWorkflow");
            // When the type name does not resolve, the invoke keeps its earlier target.
            if (targetWorkflow != null) InvokeSendDisassociationMessageWorkflow.TargetWorkflow = targetWorkflow;
        }

        /// <summary>
        /// Condition of WhileConsignmentsNeedDisassociating, evaluated before every iteration; true
        /// runs the invoke once more.
        /// </summary>
        private void ConsignmentRequiresProcessing(object sender, ConditionalEventArgs e)
        {
            e.Result = ProcessNextConsignment();
        }

        /// <summary>
        /// With three keys, calls return true for indexes 0, 1 and 2, each time setting
        /// CurrentJobHeader and moving the index on. The fourth call sees index 3 equal to the
        /// length and returns false, ending the loop.
        /// </summary>
        private bool ProcessNextConsignment()
        {
            if (m_ConsignmentIndex == GetConsignmentsToDisassociate.JobHeaderPrimaryKeys.Length)
                return false; // no more consignments

            CurrentJobHeader = BusinessObjectSummary.Create(GetConsignmentsToDisassociate.JobHeaderPrimaryKeys[m_ConsignmentIndex], typeof(JobHeader));
            m_ConsignmentIndex++;

            return true; // yep, we've got one. Go and get it.
        }

        private void SetDisAssociationUri(object sender, EventArgs e)
        {
            AssociationUri = new ProcessUri("process://ukcinv.eacd.ccsuk");
        }

        private static void CheckShipmentSummary(DisassociateShipmentAndSendMessagesActivity activity, ValidationErrorCollection errors)
        {
            // Either a non-null value or a binding satisfies the check; only null and unbound
            // together adds error 5001, raised as an error, not a warning.
            if (activity.ShipmentSummary == null && activity.GetBinding(ShipmentSummaryProperty) == null)
            {
                var memberName = activity.GetMemberName(x => x.ShipmentSummary);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }
        private static void CheckRequestingClient(DisassociateShipmentAndSendMessagesActivity activity, ValidationErrorCollection errors)
        {
            if (activity.RequestingClient == null && activity.GetBinding(RequestingClientProperty) == null)
            {
                var memberName = activity.GetMemberName(x => x.RequestingClient);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }
        private static void CheckUserId(DisassociateShipmentAndSendMessagesActivity activity, ValidationErrorCollection errors)
        {
            // Guid is a value type and is never null, so only a binding counts here; a value set
            // directly without a binding still adds error 5001.
            if (activity.GetBinding(UserIdProperty) == null)
            {
                var memberName = activity.GetMemberName(x => x.UserId);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                errors.Add(error);
            }
        }
    }
}
