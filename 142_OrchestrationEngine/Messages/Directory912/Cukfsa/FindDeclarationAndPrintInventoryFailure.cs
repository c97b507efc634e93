/*
 * Handles an inventory-failure message by finding the matching declaration and, when allowed,
 * marking it failed and printing a report. The activity runs two children in order.
 * FindRelatedDeclaration takes the shed, airport, airway bill, split and entry values from this
 * activity's properties. CheckDeclarationFound then runs its single branch only when the rule
 * condition "WasCdeclarationFound" holds. Inside that branch, a second rule,
 * "DeclarationStatusUpdateCheck", decides whether to update the status to InventoryFailure, create
 * an acceptance response from SourceMessage and GatewayName, read the print configuration and
 * print "CUKFSA-E0". Children pass data to each other through ActivityBind name and path pairs
 * rather than through fields set in code.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    using System;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using EdiMessages.Edifact.Directory912.CukFsa;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Common;
    using OrchestrationEngine.Common;
    using Omu.ValueInjecter;
    using Printing;
    using DirectDataAccess;

    /// <summary>
    /// Ties the private validator below to this activity, so workflow validation reports a missing
    /// GatewayName or SourceMessage before the activity runs.
    /// </summary>
    [ActivityValidator(typeof(FindDeclarationAndPrintInventoryFailureActivity.FindDeclarationAndPrintInventoryFailureActivityValidator))]
    public class FindDeclarationAndPrintInventoryFailureActivity : SequenceActivity
    {
        /// <summary>
        /// Runs only when the rule condition "WasCdeclarationFound" is true. It first runs the
        /// status check and then the update decision, in that order.
        /// </summary>
        private IfElseBranchActivity DeclarationFound;
        /// <summary>
        /// Holds only the DeclarationFound branch and has no else branch, so when no declaration is
        /// found the activity completes without doing anything.
        /// </summary>
        private IfElseActivity CheckDeclarationFound;
        /// <summary>
        /// Runs before CheckCanUpdateDeclaration inside DeclarationFound. It receives
        /// FindRelatedDeclaration.OriginalDeclarationSummary through a binding.
        /// </summary>
        private CheckForDeclarationStatusUpdateActivity CheckForDeclarationStatusUpdate;
        /// <summary>
        /// Guarded by the rule condition "DeclarationStatusUpdateCheck". Its four children run in
        /// sequence because later children read values that earlier ones produce.
        /// </summary>
        private IfElseBranchActivity DeclarationCanBeUpdated;
        private IfElseActivity CheckCanUpdateDeclaration;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity GetPrintConfigurationFromDeclaration;
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity PrintReport;
        private FindDeclarationFromCukFsaMessageActivity FindRelatedDeclaration;
        /// <summary>
        /// Sets the bound declaration summary to DeclarationStatusEnum.InventoryFailure with
        /// TerminateWorkflow set to false. It is the first child of DeclarationCanBeUpdated.
        /// </summary>
        private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity UpdateStatusToInventoryFailure;
        /// <summary>
        /// Receives the declaration Id through the path "OriginalDeclarationSummary.Id", plus
        /// GatewayName and SourceMessage from this activity. PrintReport reads its ObjectToPrint
        /// output.
        /// </summary>
        private CreateSadAcceptanceResponseActivity CreateNewSadAcceptanceResponse;

        public FindDeclarationAndPrintInventoryFailureActivity()
        {
            // Must run in the constructor because the child activities, bindings and conditions
            // exist only after it. Validation and execution both depend on that tree.
            InitializeComponent();
        }

        #region Workflow Code
        /// <summary>
        /// GatewayName is read only by CreateNewSadAcceptanceResponse, through the binding path
        /// "GatewayName". The validator requires either a value or a binding for it.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.GatewayName), typeof(string), typeof(FindDeclarationAndPrintInventoryFailureActivity));
        public string GatewayName
        {
            [MethodExecutionAspect]
            get
            {
                return (string)GetValue(GatewayNameProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(GatewayNameProperty, value);
            }
        }

        /// <summary>
        /// SourceMessage is passed by binding to CreateNewSadAcceptanceResponse. Like GatewayName,
        /// it must be non-null or bound once the activity has a parent.
        /// </summary>
        public static readonly DependencyProperty SourceMessageProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.SourceMessage), typeof(CukFsaMessage), typeof(FindDeclarationAndPrintInventoryFailureActivity));

        public CukFsaMessage SourceMessage
        {
            [MethodExecutionAspect]
            get
            {
                return (CukFsaMessage)GetValue(SourceMessageProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(SourceMessageProperty, value);
            }
        }
        public static readonly DependencyProperty AgentCodeProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.AgentCode), typeof(string), typeof(FindDeclarationAndPrintInventoryFailureActivity));

        public string AgentCode
        {
            [MethodExecutionAspect]
            get
            {
                return (string)GetValue(AgentCodeProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(AgentCodeProperty, value);
            }
        }
        /// <summary>
        /// ShedCode is bound into FindRelatedDeclaration.ShedCodeProperty. None of the lookup
        /// properties is validated, so a null value reaches the lookup as null.
        /// </summary>
        public static readonly DependencyProperty ShedCodeProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.ShedCode), typeof(string), typeof(FindDeclarationAndPrintInventoryFailureActivity));

        public string ShedCode
        {
            [MethodExecutionAspect]
            get
            {
                return (string)GetValue(ShedCodeProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(ShedCodeProperty, value);
            }
        }
        public static readonly DependencyProperty AirportCodeProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.AirportCode), typeof(string), typeof(FindDeclarationAndPrintInventoryFailureActivity));

        public string AirportCode
        {
            [MethodExecutionAspect]
            get
            {
                return (string)GetValue(AirportCodeProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(AirportCodeProperty, value);
            }
        }
        /// <summary>
        /// AirWaybillPrefix feeds the lookup's PrefixProperty, so its name differs from the input
        /// it fills.
        /// </summary>
        public static readonly DependencyProperty AirWaybillPrefixProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.AirWaybillPrefix), typeof(string), typeof(FindDeclarationAndPrintInventoryFailureActivity));

        public string AirWaybillPrefix
        {
            [MethodExecutionAspect]
            get
            {
                return (string)GetValue(AirWaybillPrefixProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(AirWaybillPrefixProperty, value);
            }
        }
        /// <summary>
        /// MasterAirwaybillNumber feeds the lookup's MasterProperty.
        /// </summary>
        public static readonly DependencyProperty MasterAirwaybillNumberProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.MasterAirwaybillNumber), typeof(string), typeof(FindDeclarationAndPrintInventoryFailureActivity));

        public string MasterAirwaybillNumber
        {
            [MethodExecutionAspect]
            get
            {
                return (string)GetValue(MasterAirwaybillNumberProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(MasterAirwaybillNumberProperty, value);
            }
        }
        /// <summary>
        /// HouseAirwaybillNumber feeds the lookup's HouseProperty.
        /// </summary>
        public static readonly DependencyProperty HouseAirwaybillNumberProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.HouseAirwaybillNumber), typeof(string), typeof(FindDeclarationAndPrintInventoryFailureActivity));

        public string HouseAirwaybillNumber
        {
            [MethodExecutionAspect]
            get
            {
                return (string)GetValue(HouseAirwaybillNumberProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(HouseAirwaybillNumberProperty, value);
            }
        }
        /// <summary>
        /// SplitReference is bound into FindRelatedDeclaration.SplitReferenceProperty.
        /// </summary>
        public static readonly DependencyProperty SplitReferenceProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.SplitReference), typeof(string), typeof(FindDeclarationAndPrintInventoryFailureActivity));

        public string SplitReference
        {
            [MethodExecutionAspect]
            get
            {
                return (string)GetValue(SplitReferenceProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(SplitReferenceProperty, value);
            }
        }
        /// <summary>
        /// EntryEpuNumber, EntryNumber and EntryDate are each bound into the lookup input of the
        /// same name. EntryDate is passed on as a string, and no conversion happens here.
        /// </summary>
        public static readonly DependencyProperty EntryEpuNumberProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.EntryEpuNumber), typeof(string), typeof(FindDeclarationAndPrintInventoryFailureActivity));

        public string EntryEpuNumber
        {
            [MethodExecutionAspect]
            get
            {
                return (string)GetValue(EntryEpuNumberProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(EntryEpuNumberProperty, value);
            }
        }
        public static readonly DependencyProperty EntryNumberProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.EntryNumber), typeof(string), typeof(FindDeclarationAndPrintInventoryFailureActivity));

        public string EntryNumber
        {
            [MethodExecutionAspect]
            get
            {
                return (string)GetValue(EntryNumberProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(EntryNumberProperty, value);
            }
        }
        public static readonly DependencyProperty EntryDateProperty = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<FindDeclarationAndPrintInventoryFailureActivity>(x => x.EntryDate), typeof(string), typeof(FindDeclarationAndPrintInventoryFailureActivity));

        public string EntryDate
        {
            [MethodExecutionAspect]
            get
            {
                return (string)GetValue(EntryDateProperty);
            }
            [MethodExecutionAspect]
            set
            {
                SetValue(EntryDateProperty, value);
            }
        }
        /// <summary>
        /// Validates the activities properties.
        /// </summary>
        private class FindDeclarationAndPrintInventoryFailureActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Base property validation runs first, and the two property checks add their errors to
            /// the same collection. The caller therefore receives every problem in one pass.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                FindDeclarationAndPrintInventoryFailureActivity activity = obj as FindDeclarationAndPrintInventoryFailureActivity;
                // An object of another type is a usage error rather than a validation result, so
                // it throws instead of adding to the collection.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FindDeclarationAndPrintInventoryFailureActivity)));
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // The required-property checks are skipped when the activity has no parent. An
                // activity that stands as the root is therefore not flagged for unset GatewayName
                // or SourceMessage.
                if (activity.Parent != null)
                {
                    CheckGatewayName(activity, errors);
                    CheckSourceMessage(activity, errors);
                }
                return errors;
            }

            private static void CheckGatewayName(FindDeclarationAndPrintInventoryFailureActivity activity, ValidationErrorCollection errors)
            {
                // Either a non-null value or a binding satisfies the rule. For example, a
                // GatewayName bound to a parent property passes even though its current value is
                // null.
                if (activity.GatewayName == null && activity.GetBinding(FindDeclarationAndPrintInventoryFailureActivity.GatewayNameProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.GatewayName);
                    // Both checks use code 5001 with the same resource message, so the property
                    // name is the only thing that tells the two errors apart.
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001);
                    // Setting PropertyName attaches the error to that property rather than to the
                    // activity as a whole.
                    error.PropertyName = propertyName;
                    errors.Add(error);
                }
            }
            private static void CheckSourceMessage(FindDeclarationAndPrintInventoryFailureActivity activity, ValidationErrorCollection errors)
            {
                // Applies the same value-or-binding rule to SourceMessage.
                // CreateNewSadAcceptanceResponse depends on this property.
                if (activity.SourceMessage == null && activity.GetBinding(FindDeclarationAndPrintInventoryFailureActivity.SourceMessageProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.SourceMessage);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001);
                    error.PropertyName = propertyName;
                    errors.Add(error);
                }
            }
        }
        #endregion

        #region FindDeclarationAndPrintInventoryFailureActivity
        /// <summary>
        /// Builds the child tree while CanModifyActivities is true and sets it back to false at the
        /// end. The order of the Activities.Add calls is the execution order. PrintReport binds
        /// ObjectToPrint from CreateNewSadAcceptanceResponse and PrintClientName and UserRole from
        /// GetPrintConfigurationFromDeclaration. Moving PrintReport ahead of either of those would
        /// make it read values that have not been produced yet. Likewise, FindRelatedDeclaration
        /// must stay ahead of CheckDeclarationFound.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference2 = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind17 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind18 = new System.Workflow.ComponentModel.ActivityBind();
            this.PrintReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity();
            this.GetPrintConfigurationFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity();
            this.CreateNewSadAcceptanceResponse = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateSadAcceptanceResponseActivity();
            this.UpdateStatusToInventoryFailure = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity();
            this.DeclarationCanBeUpdated = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckCanUpdateDeclaration = new System.Workflow.Activities.IfElseActivity();
            this.CheckForDeclarationStatusUpdate = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CheckForDeclarationStatusUpdateActivity();
            this.DeclarationFound = new System.Workflow.Activities.IfElseBranchActivity();
            this.CheckDeclarationFound = new System.Workflow.Activities.IfElseActivity();
            this.FindRelatedDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationFromCukFsaMessageActivity();
            // 
            // PrintReport
            // 
            this.PrintReport.Author = "AutoGenerated";
            this.PrintReport.BadgeCode = null;
            this.PrintReport.Name = "PrintReport";
            activitybind3.Name = "CreateNewSadAcceptanceResponse";
            activitybind3.Path = "ObjectToPrint";
            activitybind4.Name = "GetPrintConfigurationFromDeclaration";
            activitybind4.Path = "PrintClientName";
            this.PrintReport.ReferenceNumber = "ReferenceNumber";
            this.PrintReport.ReportName = "CUKFSA-E0";
            activitybind5.Name = "GetPrintConfigurationFromDeclaration";
            activitybind5.Path = "UserRole";
            this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.ObjectToPrintProperty, activitybind3);
            this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.PrintClientNameProperty, activitybind4);
            this.PrintReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.PrintReportActivity.UserRoleProperty, activitybind5);
            // 
            // GetPrintConfigurationFromDeclaration
            // 
            activitybind6.Name = "FindRelatedDeclaration";
            activitybind6.Path = "OriginalDeclarationSummary";
            this.GetPrintConfigurationFromDeclaration.Name = "GetPrintConfigurationFromDeclaration";
            this.GetPrintConfigurationFromDeclaration.UserId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.GetPrintConfigurationFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, activitybind6);
            // 
            // CreateNewSadAcceptanceResponse
            // 
            activitybind7.Name = "FindRelatedDeclaration";
            activitybind7.Path = "OriginalDeclarationSummary.Id";
            activitybind8.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            activitybind8.Path = "GatewayName";
            this.CreateNewSadAcceptanceResponse.Name = "CreateNewSadAcceptanceResponse";
            this.CreateNewSadAcceptanceResponse.ObjectToPrint = null;
            this.CreateNewSadAcceptanceResponse.SadAcceptanceResponseId = new System.Guid("00000000-0000-0000-0000-000000000000");
            activitybind9.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            activitybind9.Path = "SourceMessage";
            this.CreateNewSadAcceptanceResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateSadAcceptanceResponseActivity.DeclarationIdProperty, activitybind7);
            this.CreateNewSadAcceptanceResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateSadAcceptanceResponseActivity.GatewayNameProperty, activitybind8);
            this.CreateNewSadAcceptanceResponse.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CreateSadAcceptanceResponseActivity.SourceMessageProperty, activitybind9);
            // 
            // UpdateStatusToInventoryFailure
            // 
            activitybind10.Name = "FindRelatedDeclaration";
            activitybind10.Path = "OriginalDeclarationSummary";
            this.UpdateStatusToInventoryFailure.DeclarationStatus = CYRETIX.Sequoia.DirectDataAccess.DeclarationStatusEnum.InventoryFailure;
            this.UpdateStatusToInventoryFailure.Name = "UpdateStatusToInventoryFailure";
            this.UpdateStatusToInventoryFailure.TerminateWorkflow = false;
            this.UpdateStatusToInventoryFailure.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres.UpdateDeclarationStatusActivity.DeclarationProperty, activitybind10);
            // 
            // DeclarationCanBeUpdated
            // 
            this.DeclarationCanBeUpdated.Activities.Add(this.UpdateStatusToInventoryFailure);
            this.DeclarationCanBeUpdated.Activities.Add(this.CreateNewSadAcceptanceResponse);
            this.DeclarationCanBeUpdated.Activities.Add(this.GetPrintConfigurationFromDeclaration);
            this.DeclarationCanBeUpdated.Activities.Add(this.PrintReport);
            ruleconditionreference1.ConditionName = "DeclarationStatusUpdateCheck";
            this.DeclarationCanBeUpdated.Condition = ruleconditionreference1;
            this.DeclarationCanBeUpdated.Name = "DeclarationCanBeUpdated";
            // 
            // CheckCanUpdateDeclaration
            // 
            this.CheckCanUpdateDeclaration.Activities.Add(this.DeclarationCanBeUpdated);
            this.CheckCanUpdateDeclaration.Name = "CheckCanUpdateDeclaration";
            // 
            // CheckForDeclarationStatusUpdate
            // 
            activitybind1.Name = "FindRelatedDeclaration";
            activitybind1.Path = "OriginalDeclarationSummary";
            this.CheckForDeclarationStatusUpdate.Name = "CheckForDeclarationStatusUpdate";
            this.CheckForDeclarationStatusUpdate.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.CheckForDeclarationStatusUpdateActivity.DeclarationProperty, activitybind1);
            // 
            // DeclarationFound
            // 
            this.DeclarationFound.Activities.Add(this.CheckForDeclarationStatusUpdate);
            this.DeclarationFound.Activities.Add(this.CheckCanUpdateDeclaration);
            ruleconditionreference2.ConditionName = "WasCdeclarationFound";
            this.DeclarationFound.Condition = ruleconditionreference2;
            this.DeclarationFound.Name = "DeclarationFound";
            // 
            // CheckDeclarationFound
            // 
            this.CheckDeclarationFound.Activities.Add(this.DeclarationFound);
            this.CheckDeclarationFound.Name = "CheckDeclarationFound";
            // 
            // FindRelatedDeclaration
            // 
            activitybind11.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            activitybind11.Path = "AirportCode";
            activitybind12.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            activitybind12.Path = "EntryDate";
            activitybind13.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            activitybind13.Path = "EntryEpuNumber";
            activitybind14.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            activitybind14.Path = "EntryNumber";
            activitybind15.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            activitybind15.Path = "HouseAirwaybillNumber";
            activitybind2.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            activitybind2.Path = "MasterAirwaybillNumber";
            this.FindRelatedDeclaration.Name = "FindRelatedDeclaration";
            activitybind16.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            activitybind16.Path = "AirWaybillPrefix";
            activitybind17.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            activitybind17.Path = "ShedCode";
            activitybind18.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            activitybind18.Path = "SplitReference";
            this.FindRelatedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationFromCukFsaMessageActivity.AirportCodeProperty, activitybind11);
            this.FindRelatedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationFromCukFsaMessageActivity.EntryDateProperty, activitybind12);
            this.FindRelatedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationFromCukFsaMessageActivity.EntryEpuNumberProperty, activitybind13);
            this.FindRelatedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationFromCukFsaMessageActivity.EntryNumberProperty, activitybind14);
            this.FindRelatedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationFromCukFsaMessageActivity.HouseProperty, activitybind15);
            this.FindRelatedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationFromCukFsaMessageActivity.MasterProperty, activitybind2);
            this.FindRelatedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationFromCukFsaMessageActivity.PrefixProperty, activitybind16);
            this.FindRelatedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationFromCukFsaMessageActivity.ShedCodeProperty, activitybind17);
            this.FindRelatedDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa.FindDeclarationFromCukFsaMessageActivity.SplitReferenceProperty, activitybind18);
            // 
            // FindDeclarationAndPrintInventoryFailureActivity
            // 
            this.Activities.Add(this.FindRelatedDeclaration);
            this.Activities.Add(this.CheckDeclarationFound);
            this.Name = "FindDeclarationAndPrintInventoryFailureActivity";
            this.CanModifyActivities = false;

        }
        #endregion
    }
}
