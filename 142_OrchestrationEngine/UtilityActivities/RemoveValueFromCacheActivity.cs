using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
	[ActivityValidator(typeof(RemoveValueFromCacheActivityValidator))]
	public class RemoveValueFromCacheActivity : Activity
	{
		///<summary>
		/// Dependendency Property: Category
		///</summary>
		public static readonly DependencyProperty CategoryProperty = DependencyProperty.Register(Utilities.GetMemberName<RemoveValueFromCacheActivity>(x => x.Category), typeof(String), typeof(RemoveValueFromCacheActivity));

		///<summary>
		/// Dependendency Property: Key
		///</summary>
		public static readonly DependencyProperty KeyProperty = DependencyProperty.Register(Utilities.GetMemberName<RemoveValueFromCacheActivity>(x => x.Key), typeof(String), typeof(RemoveValueFromCacheActivity));

		/// <summary>
		/// Gets or sets the Category property.
		/// </summary>
		[ValidationOption(ValidationOption.Required)]
		public String Category
		{
			get
			{
				return ((String)(base.GetValue(RemoveValueFromCacheActivity.CategoryProperty)));
			}
			set
			{
				base.SetValue(RemoveValueFromCacheActivity.CategoryProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the Key property.
		/// </summary>
		[ValidationOption(ValidationOption.Required)]
		public String Key
		{
			get
			{
				return ((String)(base.GetValue(RemoveValueFromCacheActivity.KeyProperty)));
			}
			set
			{
				base.SetValue(RemoveValueFromCacheActivity.KeyProperty, value);
			}
		}

		[NonSerialized]
		private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		///<summary>
		/// Default constructor that calls make generated code call InitializeComponent()
		///</summary>
		public RemoveValueFromCacheActivity()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Executes the activity and removes a value from the cache based on input Category and Key.
		/// </summary>
		/// <param name="executionContext">Execution context passed by the framework.</param>
		/// <returns>Activity status of closed.</returns>
		protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
		{
			Check.PropertyNotNullString(Category, "Category");
			Check.PropertyNotNullString(Key, "Key");

			Logger.Debug(x => x.Message("Removing key [{0}] from cache category [{1}]", Key, Category));

			IDataCache dataCache = DataCacheFactory.Instance.GetDataCache(Category);

			dataCache.Remove(Key);

			return ActivityExecutionStatus.Closed;
		}

		[DebuggerNonUserCode]
		[System.CodeDom.Compiler.GeneratedCode("", "")]
		private void InitializeComponent()
		{
			this.Name = "RemoveValueFromCacheActivity";
		}

		private class RemoveValueFromCacheActivityValidator : ActivityValidator
		{
			public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
			{
				RemoveValueFromCacheActivity activity = obj as RemoveValueFromCacheActivity;

				if (activity == null)
				{
					throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(RemoveValueFromCacheActivity)));
				}

				ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

				// be careful not to validate the activity if it's bound
				if (activity.Parent != null)
				{
					CheckCategory(activity, errors);
					CheckKey(activity, errors);
				}

				return errors;
			}

			private static void CheckCategory(RemoveValueFromCacheActivity activity, ValidationErrorCollection errors)
			{
				if ((activity.GetBinding(RemoveValueFromCacheActivity.CategoryProperty) == null))
				{
					string propertyFieldName = ExtentionMethods.GetMemberName<RemoveValueFromCacheActivity, string>(activity, (x) => x.Category);

					ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyFieldName), 5001, false, propertyFieldName);

					errors.Add(error);
				}
			}

			private static void CheckKey(RemoveValueFromCacheActivity activity, ValidationErrorCollection errors)
			{
				if ((activity.GetBinding(RemoveValueFromCacheActivity.KeyProperty) == null))
				{
					string propertyFieldName = ExtentionMethods.GetMemberName<RemoveValueFromCacheActivity, string>(activity, (x) => x.Key);

					ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyFieldName), 5001, false, propertyFieldName);

					errors.Add(error);
				}
			}
		}
	}
}
