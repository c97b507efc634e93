using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
   /// <summary>
   /// This Activity attempts to look-up a Print Client configured for a user based
   /// upon the badge of the person who received the ERTS.
   /// </summary>
   [ActivityValidator(typeof(ConfigureUserPrintingFromErtsRecordActivity.ConfigureUserPrintingFromErtsRecordActivityValidator))]
   public class ConfigureUserPrintingFromErtsRecordActivity : Activity,
	  IGetPrintClientConfigurationFromBusinessObjectActivity
   {
	  [NonSerialized]
	  private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

	  public static readonly DependencyProperty ErtsInventoryBusinessObjectSummaryProperty =
		 DependencyProperty.Register(Utilities.GetMemberName<ConfigureUserPrintingFromErtsRecordActivity>(x => x.ErtsInventoryBusinessObjectSummary),
			typeof(BusinessObjectSummary), typeof(ConfigureUserPrintingFromErtsRecordActivity));

	  public static readonly DependencyProperty UserIdProperty =
		 DependencyProperty.Register(Utilities.GetMemberName<ConfigureUserPrintingFromErtsRecordActivity>(x => x.UserId),
									 typeof(Guid), typeof(ConfigureUserPrintingFromErtsRecordActivity));

	  [ValidationOption(ValidationOption.Required)]
	  public BusinessObjectSummary ErtsInventoryBusinessObjectSummary
	  {
		 get { return ((BusinessObjectSummary) (base.GetValue(ErtsInventoryBusinessObjectSummaryProperty))); }
		 set { base.SetValue(ErtsInventoryBusinessObjectSummaryProperty, value); }
	  }

	  public Guid UserId
	  {
		 get { return ((Guid) (base.GetValue(UserIdProperty))); }
		 set { base.SetValue(UserIdProperty, value); }
	  }

	  public string PrintClientName
	  {
		 get;
		 private set;
	  }

	  public string UserRole
	  {
		 get;
		 private set;
	  }

	  public string Badge
	  {
		 get;
		 private set;
	  }

	  public ConfigureUserPrintingFromErtsRecordActivity()
	  {
		 InitializeComponent();
	  }

	  protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
	  {
		 Guard.Check.PropertyNotNull(ErtsInventoryBusinessObjectSummary, "ErtsInventoryBusinessObjectSummary");

		 try
		 {
			Logger.Debug("About to create persistence manager connection");
			PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

			User user;
			if (UserId == Guid.Empty)
			{
			   Logger.Debug("About to get erts inventory business object");
			   // Grab the erts business object representation
			   var ertsInventory = (ErtsInventory)ErtsInventoryBusinessObjectSummary.GetBusinessObject(persistenceManager);

			   // depending on the state of the object, get either the created by or the modified by user
			   UserId = ertsInventory.ModifiedBy ?? ertsInventory.CreatedBy;
			   Badge = ertsInventory.Badge.UnLocation.IataPortCode + ertsInventory.Badge.Role;
			}
			else if (String.IsNullOrEmpty(Badge))
			{
			   Logger.Debug("About to get QUANEBEX release note inventory business object");
			   var erts = ErtsInventoryBusinessObjectSummary.GetBusinessObject(persistenceManager) as ErtsReleaseNote;

			   if (erts != null)
				  Badge = erts.ErtsInventory.Badge.UnLocation.IataPortCode + erts.ErtsInventory.Badge.Role;
			}

			Logger.Debug("About to get user information");
			// Find user info associated with the person who printed / went to print
			user = persistenceManager.GetEntity
			   <User>(UserQueries.GetUserByUserId(UserId));

			if (user.IsBusinessObjectNull())
			{
			   // no user found - use defaults
			   Logger.Debug("Unable to identify user: Using defaults");

			   PrintClientName = ".";
			   UserRole = "Unknown Role";

			   return ActivityExecutionStatus.Closed;
			}

			// retrieve the role that the user has in the org for determining what 
			// printer to print to

			Logger.Debug("About to get user role");
			GetUserRole<ErtsRole>(user);
		 }
		 catch (Exception ex)
		 {
			Logger.Error("Unexpected error occurred {0}", ex);
			throw;
		 }

		 return ActivityExecutionStatus.Closed;
	  }

	  private void GetUserRole<TRole>(User user) where TRole : RoleBase, IRole
	  {
		 Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));

		 var userRole = user.RolesOfType<TRole>().FirstOrDefault();

		 if (userRole.IsBusinessObjectNull())
		 {
			// user has no role of the requested type - return default
			Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), (user.UserName));

			this.PrintClientName = ".";

			this.UserRole = "Unknown Role";
		 }
		 else
		 {
			// have matching role - return it
			this.PrintClientName = userRole.PrintClientName;
			this.UserRole = userRole.RoleName;

			Logger.DebugFormat("PrintClientName is {0}", this.PrintClientName);
			Logger.DebugFormat("UserRole is {0}", this.UserRole);
		 }
	  }

	  [DebuggerNonUserCode]
	  [GeneratedCode("", "")]
	  private void InitializeComponent()
	  {
		 this.Name = "ConfigureUserPrintingFromErtsRecordActivity";
	  }

	  #region Activity validator

	  private class ConfigureUserPrintingFromErtsRecordActivityValidator : ActivityValidator
	  {
		 public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
		 {
			var activity = obj as ConfigureUserPrintingFromErtsRecordActivity;

			if (activity == null)
			   throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ConfigureUserPrintingFromErtsRecordActivity)));

			ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

			if (activity.Parent != null)
			   CheckErtsBusinessObjectSummary(activity, errors);
			return errors;
		 }

		 private static void CheckErtsBusinessObjectSummary(ConfigureUserPrintingFromErtsRecordActivity activity, ValidationErrorCollection errors)
		 {
			// one or other property is needed
			if (activity.ErtsInventoryBusinessObjectSummary == null &&
			   activity.GetBinding(ErtsInventoryBusinessObjectSummaryProperty) == null)
			{
			   string propertyName = activity.GetMemberName<ConfigureUserPrintingFromErtsRecordActivity, BusinessObjectSummary>(x => x.ErtsInventoryBusinessObjectSummary);

			   var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
					propertyName), 5001) { PropertyName = propertyName };

			   errors.Add(error);
			}
		 }
	  }

	  #endregion
   }
}
