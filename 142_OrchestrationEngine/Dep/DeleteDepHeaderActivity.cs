using System;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using PostSharp;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    using System.Workflow.ComponentModel.Design;
    using System.Security.Permissions;

    /// <summary>
    /// Deletes the selected DEP header by marking it deleted and saving the header.
    /// </summary>
    [ActivityValidator(typeof(DeleteDepHeaderActivity.DeleteDepHeaderActivityValidator))]
    public class DeleteDepHeaderActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty DepHeaderIdProperty = DependencyProperty.Register("DepHeaderId", typeof(Guid), typeof(DeleteDepHeaderActivity));
        public Guid DepHeaderId
        {
            get { return (Guid)GetValue(DepHeaderIdProperty);}
            set { SetValue(DepHeaderIdProperty, value); }
        }

        public BusinessObjectSummary TaskSummary { get; private set; }

        private class DeleteDepHeaderActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Causes the activity to do some stuff to validate properties
            /// </summary>
            /// <param name="manager">validation manager</param>
            /// <param name="obj">the activity</param>
            /// <returns>an error collection</returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as DeleteDepHeaderActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(DeleteDepHeaderActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDepHeaderId(activity, errors);
                }
                return errors;
            }

            /// <summary>
            /// Check that we have a depHeaderSummary to work with
            /// </summary>
            /// <param name="activity">the activity</param>
            /// <param name="errors">collection of errors</param>
            private static void CheckDepHeaderId(DeleteDepHeaderActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(DepHeaderIdProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.DepHeaderId);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the DeleteDepHeaderActivity class.
        /// </summary>
        /// <remarks>
        /// Hook up event handlers in this contructor
        /// </remarks>
        public DeleteDepHeaderActivity()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Deletes a DEP Header
        /// </summary>
        /// <param name="executionContext">the execution context</param>
        /// <returns>Status</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotEmptyGuid(this.DepHeaderId, this.GetMemberName(x => x.DepHeaderId));

            try
            {
                Logger.Debug("About to get DepHeader record to we can tidy up JobTask Status");
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                var depHeaderQuery = DepHeaderQueries.GetDepHeaderFromId(this.DepHeaderId);
                Logger.Debug("About to retrieve DepHeader using FensaFen");
                var depHeader = persistenceManager.GetEntity<DepHeader>(depHeaderQuery);
                var jobStatus = depHeader.JobTaskStatus;

                // Create the Audit Trail Data Context Information
                Logger.Debug("About to create data context");
                TaskSummary = BusinessObjectSummary.Create(jobStatus);

                Logger.DebugFormat("About to delete dep header for depHeaderId:{0}",this.DepHeaderId);
                depHeader.IsDeleted = true;
                depHeader.ModifiedOn = DateTime.Now;
                jobStatus.Delete();
                persistenceManager.SaveChanges();

            }
            catch (System.Exception e)
            {
                Logger.Error("Unexpected error occurred {0}", e);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// This method is required for Visual Studio support.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "DeleteDepHeaderActivity";
        }
    }
}
