using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Resources;
using static CYRETIX.Common.Guard;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
    [ActivityValidator(typeof (WaitForLockedCacheActivityValidator))]
    public class WaitForLockedCacheActivity : Activity
    {
        #region Injectables

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion


        #region Constructor
        public WaitForLockedCacheActivity()
        {
            InitializeComponent();
        }
        #endregion

        #region Dependency property fields

        [ValidationOption(ValidationOption.Required)]
        public string Category
        {
            get { return (string)GetValue(CategoryProperty); }
            set { SetValue(CategoryProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string Key
        {
            get { return (string)GetValue(KeyProperty); }
            set { SetValue(KeyProperty, value); }
        }

        [ValidationOption(ValidationOption.Required)]
        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        #endregion

        #region Names of dependency properties

        public static readonly DependencyProperty CategoryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<WaitForLockedCacheActivity>(x => x.Category), typeof (string), typeof (WaitForLockedCacheActivity));

        public static readonly DependencyProperty KeyProperty = DependencyProperty.Register(
            Utilities.GetMemberName<WaitForLockedCacheActivity>(x => x.Key), typeof(string), typeof(WaitForLockedCacheActivity));

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            Utilities.GetMemberName<WaitForLockedCacheActivity>(x => x.Value), typeof(string), typeof(WaitForLockedCacheActivity));

        #endregion

        #region Execute method

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNullString(Category, "Category");
            Check.PropertyNotNullString(Key, "Key");

            Logger.Debug(x => x.Message("Getting cahce for category: [{0}]", Category));

            var cache = DataCacheFactory.Instance.GetDataCache(Category);

            int exceptionCounter = 0;

            while (exceptionCounter < 30)
            {
                try
                {
                    Logger.Debug(x => x.Message("About to try to add the Key [{0}] to the cache as InsertOnly. Iteration: [{1}]", Key, exceptionCounter));

                    if (!cache.Add(Key, Value ?? String.Empty, new CacheAddOptions(){UpdateType = CacheInsertType.InsertOnly }))
                    {
                        exceptionCounter++;

                        if (exceptionCounter == 30)
                            throw new InvalidOperationException("Unable to get lock on cache after 30 attempts");

                        Logger.Debug(x => x.Message("Key [{0}] wasn't added to cache - retrying", Key));

                        new ThreadWrapper().Sleep(500);
                    }
                    else
                    {
                        Logger.Debug(x => x.Message("Key [{0}] added to cache so we must have a lock", Key));

                        break;
                    }
                }
                catch (InvalidOperationException)
                {
                    exceptionCounter++;

                    if (exceptionCounter >= 30)
                    {
                        Logger.Debug(x => x.Message("Exception thrown by Cache when trying to lock Key [{0}], already tried 30 times", Key));

                        throw;
                    }
                    
                    Logger.Debug(x => x.Message("Exception thrown by cache when trying to add Key [{0}] - retrying", Key));

                    new ThreadWrapper().Sleep(500);
                }
            }
            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region Validator

        private class WaitForLockedCacheActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                WaitForLockedCacheActivity activity = obj as WaitForLockedCacheActivity;

                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(WaitForLockedCacheActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckCategory(activity, errors);
                    CheckKey(activity, errors);
                }

                return errors;
            }

            private static void CheckCategory(WaitForLockedCacheActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(WaitForLockedCacheActivity.CategoryProperty) != null || !String.IsNullOrEmpty(activity.Category))
                    return;

                string propertyName = activity.GetMemberName(x => x.Category);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                errors.Add(error);
            }

            private static void CheckKey(WaitForLockedCacheActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(WaitForLockedCacheActivity.KeyProperty) != null)
                    return;

                string propertyName = activity.GetMemberName(x => x.Key);
                var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                errors.Add(error);
            }
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "WaitForLockedCacheActivity";
        }

        #endregion
    }
}
