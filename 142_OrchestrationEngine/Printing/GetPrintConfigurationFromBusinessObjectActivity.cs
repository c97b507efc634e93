namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    using System;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Linq.Expressions;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.Resources;

    /// <summary>
    /// A wrapper activity to call appropriate activity based on Business Object Type
    /// </summary>
    [ActivityValidator(typeof(GetPrintConfigurationFromBusinessObjectActivity.GetPrintConfigurationFromBusinessObjectValidator))]
   public class GetPrintConfigurationFromBusinessObjectActivity : SequenceActivity
    {
        #region ValidatorClass

        private class GetPrintConfigurationFromBusinessObjectValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetPrintConfigurationFromBusinessObjectActivity;
                if (activity == null) throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetPrintConfigurationFromBusinessObjectActivity)));

                var errors = base.ValidateProperties(manager, obj);
                 if(activity.Parent != null)
                {
                    CheckBusinessObjectSummary(activity, errors);
                }
                return errors;
            }

            private static void CheckBusinessObjectSummary(GetPrintConfigurationFromBusinessObjectActivity activity, ValidationErrorCollection errors)
            {
                if (activity.BusinessObjectSummary == null && activity.GetBinding(BusinessObjectSummaryProperty) == null)
                {
                    string propertyNameValue = activity.GetMemberName(x => x.BusinessObjectSummary);
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyNameValue), 5001) { PropertyName = propertyNameValue };
                    errors.Add(validationError);
                }
            }
        }
        #endregion

        private IfElseBranchActivity RemovalReportObject;
        private GetPrintConfigurationFromRemovalReportActivity GetPrintConfigurationFromRemovalReport;
        private DefaultPrintConfigurationActivity SetDefaultValues;
        private IfElseBranchActivity ConsolidationObject;
        private GetPrintConfigurationFromConsolidationActivity GetPrintConfigurationFromConsolidation;
        private IfElseBranchActivity DeclarationObject;
        private GetPrintConfigurationFromDeclarationActivity GetPrintConfigurationFromDeclaration;
        private IfElseBranchActivity DepheaderObject;
        private GetPrintConfigurationFromDepHeaderActivity GetPrintConfigurationFromDepHeader;
        private IfElseBranchActivity JobHeaderObject;
        private GetPrintConfigurationFromJobHeaderActivity GetPrintConfigurationFromJobHeader;
        private IfElseBranchActivity ShipmentObject;
        private GetPrintConfigurationFromShipmentActivity GetPrintConfigurationFromShipment;
        private IfElseBranchActivity UnexpectedObject;
        private GetPrintClientConfigurationFromAgentInventoryActivity GetPrintClientConfigurationFromAgentInventory;
        private ConfigureUserPrintingFromErtsRecordActivity GetPrintClientConfigurationFromErtsInventory;
        private IfElseBranchActivity ErtsInventoryObject;
        private IfElseBranchActivity AgentInventoryObject;
        private IfElseActivity DetermineBusinessObjectType;

        #region Generated Designer
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind5 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind6 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind7 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind12 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind13 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind14 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind15 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind16 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.Activities.Rules.RuleConditionReference IsRemovalReport = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference IsShipment = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference IsJobheader = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference IsErtsInventory = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference IsDepHeader = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference IsDeclaration = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference IsConsolidation = new System.Workflow.Activities.Rules.RuleConditionReference();
            System.Workflow.Activities.Rules.RuleConditionReference IsAgentInventory = new System.Workflow.Activities.Rules.RuleConditionReference();
            this.SetDefaultValues = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.DefaultPrintConfigurationActivity();
            this.GetPrintConfigurationFromRemovalReport = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromRemovalReportActivity();
            this.GetPrintConfigurationFromShipment = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromShipmentActivity();
            this.GetPrintConfigurationFromJobHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromJobHeaderActivity();
            this.GetPrintClientConfigurationFromErtsInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.ConfigureUserPrintingFromErtsRecordActivity();
            this.GetPrintConfigurationFromDepHeader = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDepHeaderActivity();
            this.GetPrintConfigurationFromDeclaration = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity();
            this.GetPrintConfigurationFromConsolidation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromConsolidationActivity();
            this.GetPrintClientConfigurationFromAgentInventory = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintClientConfigurationFromAgentInventoryActivity();
            this.UnexpectedObject = new System.Workflow.Activities.IfElseBranchActivity();
            this.RemovalReportObject = new System.Workflow.Activities.IfElseBranchActivity();
            this.ShipmentObject = new System.Workflow.Activities.IfElseBranchActivity();
            this.JobHeaderObject = new System.Workflow.Activities.IfElseBranchActivity();
            this.ErtsInventoryObject = new System.Workflow.Activities.IfElseBranchActivity();
            this.DepheaderObject = new System.Workflow.Activities.IfElseBranchActivity();
            this.DeclarationObject = new System.Workflow.Activities.IfElseBranchActivity();
            this.ConsolidationObject = new System.Workflow.Activities.IfElseBranchActivity();
            this.AgentInventoryObject = new System.Workflow.Activities.IfElseBranchActivity();
            this.DetermineBusinessObjectType = new System.Workflow.Activities.IfElseActivity();
            // 
            // SetDefaultValues
            // 
            this.SetDefaultValues.Name = "SetDefaultValues";
            // 
            // GetPrintConfigurationFromRemovalReport
            // 
            this.GetPrintConfigurationFromRemovalReport.Name = "GetPrintConfigurationFromRemovalReport";
            activitybind1.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind1.Path = "BusinessObjectSummary";
            activitybind2.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind2.Path = "UserId";
            this.GetPrintConfigurationFromRemovalReport.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromRemovalReportActivity.RemovalReportBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            this.GetPrintConfigurationFromRemovalReport.SetBinding(GetPrintConfigurationFromRemovalReportActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
            // 
            // GetPrintConfigurationFromShipment
            // 
            this.GetPrintConfigurationFromShipment.Name = "GetPrintConfigurationFromShipment";
            activitybind3.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind3.Path = "BusinessObjectSummary";
            activitybind4.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind4.Path = "UserId";
            this.GetPrintConfigurationFromShipment.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromShipmentActivity.ShipmentBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
            this.GetPrintConfigurationFromShipment.SetBinding(GetPrintConfigurationFromShipmentActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind4)));
            // 
            // GetPrintConfigurationFromJobHeader
            // 
            activitybind5.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind5.Path = "BusinessObjectSummary";
            this.GetPrintConfigurationFromJobHeader.Name = "GetPrintConfigurationFromJobHeader";
            activitybind6.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind6.Path = "UserId";
            this.GetPrintConfigurationFromJobHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromJobHeaderActivity.JobHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind5)));
            this.GetPrintConfigurationFromJobHeader.SetBinding(GetPrintConfigurationFromJobHeaderActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind6)));
            // 
            // GetPrintClientConfigurationFromErtsInventory
            // 
            activitybind7.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind7.Path = "BusinessObjectSummary";
            this.GetPrintClientConfigurationFromErtsInventory.Name = "GetPrintClientConfigurationFromErtsInventory";
            activitybind8.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind8.Path = "UserId";
            this.GetPrintClientConfigurationFromErtsInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.ConfigureUserPrintingFromErtsRecordActivity.ErtsInventoryBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind7)));
            this.GetPrintClientConfigurationFromErtsInventory.SetBinding(ConfigureUserPrintingFromErtsRecordActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
            // 
            // GetPrintConfigurationFromDepHeader
            // 
            activitybind9.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind9.Path = "BusinessObjectSummary";
            this.GetPrintConfigurationFromDepHeader.Name = "GetPrintConfigurationFromDepHeader";
            activitybind10.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind10.Path = "UserId";
            this.GetPrintConfigurationFromDepHeader.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDepHeaderActivity.DepHeaderBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
            this.GetPrintConfigurationFromDepHeader.SetBinding(GetPrintConfigurationFromDepHeaderActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
            // 
            // GetPrintConfigurationFromDeclaration
            // 
            activitybind11.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind11.Path = "BusinessObjectSummary";
            this.GetPrintConfigurationFromDeclaration.Name = "GetPrintConfigurationFromDeclaration";
            activitybind12.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind12.Path = "UserId";
            this.GetPrintConfigurationFromDeclaration.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromDeclarationActivity.DeclarationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
            this.GetPrintConfigurationFromDeclaration.SetBinding(GetPrintConfigurationFromDeclarationActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind12)));
            // 
            // GetPrintConfigurationFromConsolidation
            // 
            activitybind13.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind13.Path = "BusinessObjectSummary";
            this.GetPrintConfigurationFromConsolidation.Name = "GetPrintConfigurationFromConsolidation";
            activitybind14.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind14.Path = "UserId";
            this.GetPrintConfigurationFromConsolidation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintConfigurationFromConsolidationActivity.ConsolidationBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind13)));
            this.GetPrintConfigurationFromConsolidation.SetBinding(GetPrintConfigurationFromConsolidationActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind14)));
            // 
            // GetPrintClientConfigurationFromAgentInventory
            // 
            activitybind15.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind15.Path = "BusinessObjectSummary";
            this.GetPrintClientConfigurationFromAgentInventory.Name = "GetPrintClientConfigurationFromAgentInventory";
            activitybind16.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            activitybind16.Path = "UserId";
            this.GetPrintClientConfigurationFromAgentInventory.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing.GetPrintClientConfigurationFromAgentInventoryActivity.AgentInventoryBusinessObjectSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind15)));
            this.GetPrintClientConfigurationFromAgentInventory.SetBinding(GetPrintClientConfigurationFromAgentInventoryActivity.UserIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind16)));
            // 
            // UnexpectedObject
            // 
            this.UnexpectedObject.Activities.Add(this.SetDefaultValues);
            this.UnexpectedObject.Name = "UnexpectedObject";
            // 
            // RemovalReportObject
            // 
            this.RemovalReportObject.Activities.Add(this.GetPrintConfigurationFromRemovalReport);
            IsRemovalReport.ConditionName = "Object Is RemovalReport";
            this.RemovalReportObject.Condition = IsRemovalReport;
            this.RemovalReportObject.Name = "RemovalReportObject";
            // 
            // ShipmentObject
            // 
            this.ShipmentObject.Activities.Add(this.GetPrintConfigurationFromShipment);
            IsShipment.ConditionName = "Object is Shipment";
            this.ShipmentObject.Condition = IsShipment;
            this.ShipmentObject.Name = "ShipmentObject";
            // 
            // JobHeaderObject
            // 
            this.JobHeaderObject.Activities.Add(this.GetPrintConfigurationFromJobHeader);
            IsJobheader.ConditionName = "Object is JobHeader";
            this.JobHeaderObject.Condition = IsJobheader;
            this.JobHeaderObject.Name = "JobHeaderObject";
            // 
            // ErtsInventoryObject
            // 
            this.ErtsInventoryObject.Activities.Add(this.GetPrintClientConfigurationFromErtsInventory);
            IsErtsInventory.ConditionName = "Object Is ErtsInventory";
            this.ErtsInventoryObject.Condition = IsErtsInventory;
            this.ErtsInventoryObject.Name = "ErtsInventoryObject";
            // 
            // DepheaderObject
            // 
            this.DepheaderObject.Activities.Add(this.GetPrintConfigurationFromDepHeader);
            IsDepHeader.ConditionName = "Object is DepHeader";
            this.DepheaderObject.Condition = IsDepHeader;
            this.DepheaderObject.Name = "DepheaderObject";
            // 
            // DeclarationObject
            // 
            this.DeclarationObject.Activities.Add(this.GetPrintConfigurationFromDeclaration);
            IsDeclaration.ConditionName = "Object is Declaration";
            this.DeclarationObject.Condition = IsDeclaration;
            this.DeclarationObject.Name = "DeclarationObject";
            // 
            // ConsolidationObject
            // 
            this.ConsolidationObject.Activities.Add(this.GetPrintConfigurationFromConsolidation);
            IsConsolidation.ConditionName = "Object is Consolidation";
            this.ConsolidationObject.Condition = IsConsolidation;
            this.ConsolidationObject.Name = "ConsolidationObject";
            // 
            // AgentInventoryObject
            // 
            this.AgentInventoryObject.Activities.Add(this.GetPrintClientConfigurationFromAgentInventory);
            IsAgentInventory.ConditionName = "Object Is AgentInventory";
            this.AgentInventoryObject.Condition = IsAgentInventory;
            this.AgentInventoryObject.Name = "AgentInventoryObject";
            // 
            // DetermineBusinessObjectType
            // 
            this.DetermineBusinessObjectType.Activities.Add(this.AgentInventoryObject);
            this.DetermineBusinessObjectType.Activities.Add(this.ConsolidationObject);
            this.DetermineBusinessObjectType.Activities.Add(this.DeclarationObject);
            this.DetermineBusinessObjectType.Activities.Add(this.DepheaderObject);
            this.DetermineBusinessObjectType.Activities.Add(this.ErtsInventoryObject);
            this.DetermineBusinessObjectType.Activities.Add(this.JobHeaderObject);
            this.DetermineBusinessObjectType.Activities.Add(this.ShipmentObject);
            this.DetermineBusinessObjectType.Activities.Add(this.RemovalReportObject);
            this.DetermineBusinessObjectType.Activities.Add(this.UnexpectedObject);
            this.DetermineBusinessObjectType.Name = "DetermineBusinessObjectType";
            // 
            // GetPrintConfigurationFromBusinessObjectActivity
            // 
            this.Activities.Add(this.DetermineBusinessObjectType);
            this.Name = "GetPrintConfigurationFromBusinessObjectActivity";
            this.CanModifyActivities = false;

        }
        #endregion


        public static readonly DependencyProperty BusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromBusinessObjectActivity>(x => x.BusinessObjectSummary), typeof(BusinessObjectModel.BusinessObjectSummary), typeof(GetPrintConfigurationFromBusinessObjectActivity));

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectModel.BusinessObjectSummary BusinessObjectSummary
        {
            get { return (BusinessObjectModel.BusinessObjectSummary)GetValue(BusinessObjectSummaryProperty); }
            set { SetValue(BusinessObjectSummaryProperty, value); }
        }

        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromBusinessObjectActivity>(x => x.UserId), typeof(Guid), typeof(GetPrintConfigurationFromBusinessObjectActivity));
        public Guid UserId
        {
            get { return (Guid)GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        /// <summary>
        /// Gets the print client name.
        /// </summary>
        /// <value>The print client name.</value>
        public string PrintClientName
        {
            get { return GetPrintClientName(); }
        }

        /// <summary>
        /// Gets the user role.
        /// </summary>
        /// <value>The user role.</value>
        public string UserRole
        {
            get { return GetUserRole(); }
        }


        /// <summary>
        /// Gets the badge.
        /// </summary>
        /// <value>The badge.</value>
        public string Badge
        {
            get { return GetBadge(); }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public GetPrintConfigurationFromBusinessObjectActivity()
        {
            InitializeComponent();
        }

        #region Private Methods
        /// <summary>
        /// Gets the name of the print client.
        /// </summary>
        /// <returns>Returns the print client name.</returns>
        private string GetPrintClientName()
        {
            foreach (IfElseBranchActivity activity in this.DetermineBusinessObjectType.Activities)
            {
                var getPrintclient = (IGetPrintClientConfigurationFromBusinessObjectActivity)activity.Activities[0];
                var printClientName = getPrintclient.PrintClientName;
                if (!string.IsNullOrEmpty(printClientName))
                    return printClientName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the user role.
        /// </summary>
        /// <returns>Returns the User Role.</returns>
        private string GetUserRole()
        {
            foreach (IfElseBranchActivity activity in this.DetermineBusinessObjectType.Activities)
            {
                var getPrintclient = (IGetPrintClientConfigurationFromBusinessObjectActivity)activity.Activities[0];
                var userRole = getPrintclient.UserRole;
                if (!string.IsNullOrEmpty(userRole))
                    return userRole;
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the badge.
        /// </summary>
        /// <returns>Returns the badge.</returns>
        private string GetBadge()
        {
            foreach (IfElseBranchActivity activity in this.DetermineBusinessObjectType.Activities)
            {
                var getPrintclient = (IGetPrintClientConfigurationFromBusinessObjectActivity)activity.Activities[0];
                var badge = getPrintclient.Badge;
                if (!string.IsNullOrEmpty(badge))
                    return badge;
            }
            return string.Empty;
        }

        #endregion

    }
}
