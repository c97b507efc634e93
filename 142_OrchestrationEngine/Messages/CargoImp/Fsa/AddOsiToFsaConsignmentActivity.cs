/*
 * Adds one other-service-information (OSI) entry to an FSA consignment and fills its free text
 * from an ERTS inventory record, as a step in a workflow. Execute checks both inputs and creates
 * the entry on the consignment. It then loads the full inventory from its summary and writes the
 * first free-text line from the shipment description code, adding customs details unless the
 * customs status code is "CC". A second fixed line is set when the inventory has child
 * inventories. A nested validator reports either input that is neither set nor bound, but only
 * once the activity sits inside a parent.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.CargoImp.Fsa
{
    #region Using Directives
    using System;
    using System.Globalization;
    using System.Linq.Expressions;
    using System.Text;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.EdiMessages.CargoImp.Fsa;
    using CYRETIX.Sequoia.Common.Resources;
    #endregion

  /// <summary>
  /// Attaches the nested validator, so workflow validation runs it for every instance of this
  /// activity.
  /// </summary>
  [ActivityValidator(typeof(AddOsiToFsaConsignmentActivity.AddOsiToFsaConsignmentValidator))]
  public class AddOsiToFsaConsignmentActivity : Activity
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AddOsiToFsaConsignmentActivity class.
        /// </summary>
        public AddOsiToFsaConsignmentActivity()
        {
            // Only sets the default activity Name.
            this.InitializeComponent();
        }
        #endregion

        #region Properties
        #region FsaConsignmentToPopulate
        /// <summary>
        /// Dependency Property for the <see cref = "FsaConsignmentToPopulate" /> property.
        /// </summary>
        public static readonly DependencyProperty FsaConsignmentToPopulateProperty = DependencyProperty.Register(Utilities.GetMemberName<AddOsiToFsaConsignmentActivity>(thisActivity => thisActivity.FsaConsignmentToPopulate), typeof(FsaConsignment), typeof(AddOsiToFsaConsignmentActivity));

        /// <summary>
        /// Gets or sets the <see cref="FsaConsignment"/> that should be updated.
        /// </summary>
        /// <value>The FSA Consignment.</value>
        [ValidationOption(ValidationOption.Required)]
        public FsaConsignment FsaConsignmentToPopulate
        {
            get
            {
                return (FsaConsignment)GetValue(FsaConsignmentToPopulateProperty);
            }
            set
            {
                SetValue(FsaConsignmentToPopulateProperty, value);
            }
        }
        #endregion
        #region SourceErtsInventory
        /// <summary>
        /// Dependency Property for the <see cref = "SourceErtsInventory" /> property.
        /// </summary>
        public static readonly DependencyProperty SourceErtsInventoryProperty = DependencyProperty.Register(Utilities.GetMemberName<AddOsiToFsaConsignmentActivity>(thisActivity => thisActivity.SourceErtsInventory), typeof(BusinessObjectSummary), typeof(AddOsiToFsaConsignmentActivity));

        /// <summary>
        /// Gets or sets the <see cref="BusinessObjectSummary"/> for the source ERTSInventory load.
        /// </summary>
        /// <value>The source ERTS inventory summary.</value>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary SourceErtsInventory
        {
            get
            {
                return (BusinessObjectSummary)GetValue(SourceErtsInventoryProperty);
            }
            set
            {
                SetValue(SourceErtsInventoryProperty, value);
            }
        }
        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Validate entry into Execute.
            Check.PropertyNotNull(this.FsaConsignmentToPopulate, this.GetMemberName(x => x.FsaConsignmentToPopulate));
            Check.PropertyNotNull(this.SourceErtsInventory, this.GetMemberName(x => x.SourceErtsInventory));

            // The entry is created on the consignment here and filled in only after the inventory
            // has been read.
            var otherServiceInfo = this.FsaConsignmentToPopulate.AddOtherServiceInfo();

            var freeTextLine1 = new StringBuilder();

            // A new persistence manager is created on each execution and is used only to turn the
            // summary into the full business object.
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            // The cast throws InvalidCastException if the summary resolves to anything other than
            // an ErtsInventory.
            var ertsInventory = (ErtsInventory)this.SourceErtsInventory.GetBusinessObject(persistenceManager);

            // The line always starts with "SDC " and the code; a null code formats as an empty
            // string, leaving just "SDC ".
            freeTextLine1.AppendFormat("SDC {0}", ertsInventory.ShipmentDescriptionCode);

            if (ertsInventory.CustomsStatus.Code != null && !ertsInventory.CustomsStatus.Code.Equals("CC"))
            {
                string summaryText = ertsInventory.CustomsSummaryText;
                // Date and time default to empty, so a missing customs time still yields the
                // separating spaces.
                string summaryDate = string.Empty;
                string summaryTime = string.Empty;

                if (ertsInventory.CustomsSummaryTime.HasValue)
                {
                    var sb = new System.Text.StringBuilder();
                    // Builds a compact date: a two-digit day, then the abbreviated month name from
                    // the current culture, upper-cased invariantly, then a four-digit year, all
                    // run together.
                    sb.Append(ertsInventory.CustomsSummaryTime.Value.Date.ToString("dd"));
                    sb.Append(ertsInventory.CustomsSummaryTime.Value.Date.ToString("MMM").ToUpper(CultureInfo.InvariantCulture));
                    sb.Append(ertsInventory.CustomsSummaryTime.Value.Date.ToString("yyyy"));
                    summaryDate = sb.ToString();
                    // 24-hour hours and minutes with no separator, e.g. 1407 for 2:07 pm.
                    summaryTime = ertsInventory.CustomsSummaryTime.Value.ToString("HHmm");
                }

                // Pieces are padded with spaces. For example, code X, 3 pieces, text HELD and no
                // time give "SDC X 3 HELD  ", with two trailing spaces.
                freeTextLine1.AppendFormat(" {0} ", ertsInventory.PiecesExpected);
                freeTextLine1.AppendFormat("{0} {1} {2}", summaryText, summaryDate, summaryTime);
            }

            // Assigned whether or not the customs branch ran.
            otherServiceInfo.FreeTextLine1 = freeTextLine1.ToString();

            // FreeTextLine2 is set only when there is at least one child inventory; otherwise it
            // is left untouched.
            if (ertsInventory.ChildErtsInventories != null && ertsInventory.ChildErtsInventories.Count > 0)
                otherServiceInfo.FreeTextLine2 = "SEE KQ ON LUCAS PRINT MANAGER FOR HAWBS OR SRFS";

            // All the work is synchronous, so the activity closes at once.
            return ActivityExecutionStatus.Closed;
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Initializes the component.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "AddOsiForNonCcStatusToFsaConsignmentActivity";
        }
        #endregion
        #region AddOsiToFsaConsignmentValidator class

        /// <summary>
        /// Design-time checks that each required input has either a value or a binding.
        /// </summary>
        private class AddOsiToFsaConsignmentValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // A wrong object type is raised as an exception rather than returned as a
                // validation error.
                if (obj is AddOsiToFsaConsignmentActivity == false)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(AddOsiToFsaConsignmentActivity)));

                var activity = (AddOsiToFsaConsignmentActivity)obj;

                // Errors from the base validator come first, and the checks below add to that same
                // collection.
                var errors = base.ValidateProperties(manager, obj);
                // A parent-less activity, such as the activity definition on its own, is not
                // flagged for unset inputs.
                if (activity.Parent != null)
                {
                    AddOsiToFsaConsignmentValidator.CheckFsaConsignmentToPopulate(activity, errors);
                    AddOsiToFsaConsignmentValidator.CheckSourceErtsInventory(activity, errors);
                }
                return errors;
            }

            private static void CheckFsaConsignmentToPopulate(AddOsiToFsaConsignmentActivity activity, ValidationErrorCollection errors)
            {
                // The check passes if either a literal value or a binding exists; only when both
                // are missing is error 5001 added, as an error rather than a warning.
                if (activity.FsaConsignmentToPopulate == null && activity.GetBinding(AddOsiToFsaConsignmentActivity.FsaConsignmentToPopulateProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.FsaConsignmentToPopulate);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        5001, false, propertyName);

                    errors.Add(error);
                }
            }

            private static void CheckSourceErtsInventory(AddOsiToFsaConsignmentActivity activity, ValidationErrorCollection errors)
            {
                // Same rule and error number as the consignment check, applied to the inventory
                // summary property.
                if (activity.SourceErtsInventory == null && activity.GetBinding(AddOsiToFsaConsignmentActivity.SourceErtsInventoryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.SourceErtsInventory);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        5001, false, propertyName);

                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
