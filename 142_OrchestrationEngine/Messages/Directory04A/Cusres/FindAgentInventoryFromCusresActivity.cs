/*
 * A composite workflow sequence takes a CUSRES EDI message, a gateway name and a declaration
 * business object summary, and looks up the matching agent inventory record. Its three children
 * run in the order they are added. LookupBadgeFromPima turns the message recipient address into an
 * agent badge. GetConsignmentReferenceFromMasterUcr derives airport, shed, air waybill and split
 * reference values from the declaration summary. FindAgentInventory then takes all of these
 * through activity bindings. The result properties pass through the last child's values, and a
 * nested validator requires the three inputs to be set or bound.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Permissions;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    /// <summary>
    /// Attaching the validator lets workflow compilation report a missing input as an error instead
    /// of failing at run time.
    /// </summary>
    [ActivityValidator(typeof(FindAgentInventoryFromCusresActivity.FindAgentInventoryFromCusresActivityValidator))]
	public class FindAgentInventoryFromCusresActivity : SequenceActivity
	{
		#region Activity Validator Helper Methods

		private class FindAgentInventoryFromCusresActivityValidator : ActivityValidator
		{
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Passing any other activity type is treated as a programming error, so it throws
                // rather than adding to the error collection.
                var activity = obj as FindAgentInventoryFromCusresActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(FindAgentInventoryFromCusresActivity)));
                }

                // The property checks add their errors to the collection returned by base
                // validation, so both sets are reported together.
                var errors = base.ValidateProperties(manager, obj);

                // only validate when the activity is attached to a Workflow
                if (activity.Parent != null)
                {
                    CheckCimfsnMessage(activity, errors);
                    CheckGateway(activity, errors);
                    CheckDeclarationBusinessObject(activity, errors);
                }
                return errors;
            }

            private static void CheckCimfsnMessage(FindAgentInventoryFromCusresActivity activity, ValidationErrorCollection errors)
            {
                // A property passes if it holds a value or carries a binding, because a bound
                // value is only known at run time.
                if (activity.CusresMessage == null && activity.GetBinding(CusresMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.CusresMessage);
                    // Error number 5001 is raised as an error rather than a warning, and it is
                    // tied to the property name so it is reported against that property.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckGateway(FindAgentInventoryFromCusresActivity activity, ValidationErrorCollection errors)
            {
                // Only null is tested, so an empty Gateway string passes validation.
                if (activity.Gateway == null && activity.GetBinding(GatewayProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.Gateway);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckDeclarationBusinessObject(FindAgentInventoryFromCusresActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationBusinessObjectSummary == null && activity.GetBinding(DeclarationBusinessObjectSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion

        #region Child Activities

        /// <summary>
        /// These children are created and wired in InitializeComponent, and the output properties
        /// below read FindAgentInventory directly.
        /// </summary>
        private FindAgentInventoryActivity FindAgentInventory;
        private GetConsignmentReferenceFromMasterUcrActivity GetConsignmentReferenceFromMasterUcr;
        private LookupBadgeFromPimaActivity LookupBadgeFromPima;

        #endregion

        #region Properties

        public IEdiMessage CusresMessage
        {
            get { return (IEdiMessage)GetValue(CusresMessageProperty);}
            set { SetValue(CusresMessageProperty, value); }
        }
        public static readonly DependencyProperty CusresMessageProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<FindAgentInventoryFromCusresActivity>(x => x.CusresMessage), typeof(IEdiMessage), typeof(FindAgentInventoryFromCusresActivity));

        public string Gateway
        {
            get { return (string)GetValue(GatewayProperty); }
            set { SetValue(GatewayProperty, value); }
        }
        public static readonly DependencyProperty GatewayProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<FindAgentInventoryFromCusresActivity>(x => x.Gateway), typeof(string), typeof(FindAgentInventoryFromCusresActivity));

        public static DependencyProperty DeclarationBusinessObjectSummaryProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<FindAgentInventoryFromCusresActivity>(x => x.DeclarationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(FindAgentInventoryFromCusresActivity));
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationBusinessObjectSummaryProperty); }
            set { SetValue(DeclarationBusinessObjectSummaryProperty, value); }
        }

        // Output
        public bool AgentInventoryRecordFound
        {
            // The output properties only read FindAgentInventory and have no setters. Their values
            // mean something only after the sequence has executed that child.
            get { return FindAgentInventory.AgentInventoryFound;} 
        }

        public BusinessObjectSummary AgentInventorySummary
        {
            get { return FindAgentInventory.AgentInventorySummary; }
        }

        public string CustomsStatusCode
        {
            get { return FindAgentInventory.CustomsStatusCode; }
        }

        public bool Status1Set
        {
            get { return FindAgentInventory.Status1Set; }
        }

        #endregion

        public FindAgentInventoryFromCusresActivity()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Children can only be added while CanModifyActivities is true, so it is reset to false
        /// afterwards. The children execute in Activities.Add order. FindAgentInventory binds to
        /// outputs of the other two children, so it must stay last. Bindings naming
        /// "FindAgentInventoryFromCusresActivity" refer to this activity by the Name assigned at
        /// the end, so renaming one requires renaming the other.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            CanModifyActivities = true;

            FindAgentInventory = new FindAgentInventoryActivity();
            GetConsignmentReferenceFromMasterUcr = new GetConsignmentReferenceFromMasterUcrActivity();
            LookupBadgeFromPima = new LookupBadgeFromPimaActivity();

            // find the agent inventory using the badge and the consignment reference parts
            FindAgentInventory.Name = "FindAgentInventory";
            FindAgentInventory.SetBinding(FindAgentInventoryActivity.AgentCodeProperty, new ActivityBind("LookupBadgeFromPima", "Badge"));
            FindAgentInventory.SetBinding(FindAgentInventoryActivity.AirportCodeProperty, new ActivityBind("GetConsignmentReferenceFromMasterUcr", "Airport"));
            FindAgentInventory.SetBinding(FindAgentInventoryActivity.AirWaybillPrefixProperty, new ActivityBind("GetConsignmentReferenceFromMasterUcr", "MasterAirWaybillPrefix"));
            FindAgentInventory.SetBinding(FindAgentInventoryActivity.HouseAirWaybillNumberProperty, new ActivityBind("GetConsignmentReferenceFromMasterUcr", "HouseAirWaybillNumber"));
            FindAgentInventory.SetBinding(FindAgentInventoryActivity.MasterAirWaybillNumberProperty, new ActivityBind("GetConsignmentReferenceFromMasterUcr", "MasterAirWaybillNumber"));
            FindAgentInventory.SetBinding(FindAgentInventoryActivity.ShedCodeProperty, new ActivityBind("GetConsignmentReferenceFromMasterUcr", "Shed"));
            FindAgentInventory.SetBinding(FindAgentInventoryActivity.SplitReferenceNumberProperty, new ActivityBind("GetConsignmentReferenceFromMasterUcr", "SplitReferenceNumber"));

            // split the declaration's master UCR into its consignment reference parts
            GetConsignmentReferenceFromMasterUcr.Name = "GetConsignmentReferenceFromMasterUcr";
            GetConsignmentReferenceFromMasterUcr.SetBinding(GetConsignmentReferenceFromMasterUcrActivity.BusinessObjectSummaryProperty, new ActivityBind("FindAgentInventoryFromCusresActivity", "DeclarationBusinessObjectSummary"));

            // resolve the agent's badge from the message recipient address
            LookupBadgeFromPima.CodeType = CodeType.Badge;
            LookupBadgeFromPima.Name = "LookupBadgeFromPima";
            LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.GatewayNameProperty, new ActivityBind("FindAgentInventoryFromCusresActivity", "Gateway"));
            LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.MessageProperty, new ActivityBind("FindAgentInventoryFromCusresActivity", "CusresMessage"));
            LookupBadgeFromPima.SetBinding(LookupBadgeFromPimaActivity.PimaAddressProperty, new ActivityBind("FindAgentInventoryFromCusresActivity", "CusresMessage.RecipientAddress"));

            Activities.Add(LookupBadgeFromPima);
            Activities.Add(GetConsignmentReferenceFromMasterUcr);
            Activities.Add(FindAgentInventory);

            Name = "FindAgentInventoryFromCusresActivity";
            CanModifyActivities = false;
        }
	}
}
