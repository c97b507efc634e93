using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
	[ActivityValidator(typeof(DetermineNctsDeclarationItemCountActivity.DetermineNctsDeclarationItemCountActivityValidator))]
	public class DetermineNctsDeclarationItemCountActivity
		: Activity
	{
		public static readonly DependencyProperty NctsDeclarationBusinessObjectSummaryProperty
			= DependencyProperty.Register(Utilities.GetMemberName<DetermineNctsDeclarationItemCountActivity>(x => x.NctsDeclarationBusinessObjectSummary),
			                              typeof(BusinessObjectSummary),
			                              typeof(DetermineNctsDeclarationItemCountActivity));


		/// <summary>
		/// Gets or sets (binding) the NctsDeclarationBusinessObjectSummary property.
		/// </summary>
		/// <value>BusinessObjectSummary</value>
		public BusinessObjectSummary NctsDeclarationBusinessObjectSummary
		{
			get
			{
				return (BusinessObjectSummary)GetValue(NctsDeclarationBusinessObjectSummaryProperty);
			}
			set
			{
				SetValue(NctsDeclarationBusinessObjectSummaryProperty, value);
			}
		}

        public int NumberOfItems
        {
            get
            {
                return numberOfItems;
            }
            private set
            {
                numberOfItems = value;
            }
        }

        #region Instance Data Members

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int numberOfItems;

		#endregion

		#region Constructors

		public DetermineNctsDeclarationItemCountActivity()
		{
			InitializeComponent();
		}

		#endregion

		#region Instance Methods

		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Check.PropertyNotNull(NctsDeclarationBusinessObjectSummary, this.GetMemberName(x => x.NctsDeclarationBusinessObjectSummary));

			// Get the active BusinessObject.
			var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
			var boNctsDeclaration = NctsDeclarationBusinessObjectSummary.GetBusinessObject(persistenceManager) as NctsDeclaration;
			Check.ValidBusinessObject<NctsDeclaration>(boNctsDeclaration);

			// Count the items.
			NumberOfItems = boNctsDeclaration.NctsDeclarationHeader.NctsDeclarationItems.Count;

			// Return.
			return ActivityExecutionStatus.Closed;
		}

		#endregion

		#region Sub Classes

        /// <summary>
        /// Activity Validator for the DetermineNctsDeclarationItemCountActivity Activity.
        /// </summary>
        private class DetermineNctsDeclarationItemCountActivityValidator
            : ActivityValidator
        {
            /// <summary>
            /// Validate the activity.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Attempt to cast the object to an DetermineNctsDeclarationItemCountActivity object
                var activity = obj as DetermineNctsDeclarationItemCountActivity;

                // Throw an exception if the object to validate is not the correct type
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DetermineNctsDeclarationItemCountActivity)));
                }

                // Call the base validation
                var errors = base.ValidateProperties(manager, obj);

                // If the activity has a parent then validate the properties
                if (activity.Parent == null)
                {
                    return errors;
                }

				// Validate the NctsDeclarationBusinessObjectSummary Property.
				CheckDeclarationBusinessObjectSummary(activity, errors);

                // Return validation error collection
                return errors;
            }

			private static void CheckDeclarationBusinessObjectSummary(DetermineNctsDeclarationItemCountActivity activity, ValidationErrorCollection errors)
			{
				if (activity.NctsDeclarationBusinessObjectSummary == null	                // The BusinessObject has not be set, and
					&& activity.GetBinding(NctsDeclarationBusinessObjectSummaryProperty) == null)	// has not been bound.
				{
					var propertyName = activity.GetMemberName(x => x.NctsDeclarationBusinessObjectSummary);
					var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
					errors.Add(error);
				}
			}
        }

		#endregion

		#region Windows Workflow Designer generated code

        [DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			Name = "DetermineNctsDeclarationItemCountActivity";
		}

		#endregion
	}
}
