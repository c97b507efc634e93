/*
 * Tells the Quanebex service client, from inside a Windows Workflow, that the central inventory
 * has been updated for one inventory identified by a Guid. At validation time a nested validator
 * adds error 5001 when the ErtsInventoryId dependency property has no binding and the activity
 * sits inside a parent. At run time Execute rejects an empty Guid, takes a client factory and a
 * domain entities provider from the execution context, wraps the Guid in an entity identifier,
 * calls the service and closes at once.
 */
using System;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.QuanebexService;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.AopPatterns;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    /// <summary>
    /// Activity notifying the QUANEBEX service that the central inventory has been updated for an QUANEBEX inventory
    /// </summary>
    [ActivityValidator(typeof(AfterCentralInventoryUpdatedActivityValidator))]
    public class AfterCentralInventoryUpdatedActivity : Activity
    {
        #region Classes

        /// <summary>
        /// Provides capabilities to validate values supplied to the <see cref="AfterCentralInventoryUpdatedActivity"/> workflow activity.
        /// </summary>
        private class AfterCentralInventoryUpdatedActivityValidator : ActivityValidator
        {
            /// <inheritdoc />
            [LogAspect]
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Any other object type makes the cast yield null, which is thrown as an exception
                // rather than reported as a validation error.
                var activity = obj as AfterCentralInventoryUpdatedActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (AfterCentralInventoryUpdatedActivity)));

                // Base errors are collected first so the binding check below appends to the same
                // collection.
                var errors = base.ValidateProperties(manager, obj);
                // A parentless activity, such as a root being designed on its own, skips the
                // binding check.
                if (activity.Parent != null)
                {
                    CheckErtsInventoryId(activity, errors);
                }

                return errors;
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// The logger is keyed by this class's type, resolved through reflection during static
        /// initialisation.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Dependency Properties
        /// <summary>
        /// ErtsInventoryId property of AfterCentralInventoryUpdatedActivity
        /// </summary>
        public static readonly DependencyProperty ErtsInventoryIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<AfterCentralInventoryUpdatedActivity>(x => x.ErtsInventoryId), typeof(Guid), typeof(AfterCentralInventoryUpdatedActivity));

        #endregion


        #region Properties
        /// <summary>
        /// Gets or sets value of ErtsInventoryId property
        /// </summary>
        [LogAspect]
        public Guid ErtsInventoryId
        {
            // The value lives in the workflow property store, so a binding set in the designer is
            // resolved here when the property is read.
            get { return (Guid)GetValue(ErtsInventoryIdProperty); }
            set { SetValue(ErtsInventoryIdProperty, value); }
        }

        #endregion

        #region Constructors

        public AfterCentralInventoryUpdatedActivity()
        {
            // Each instance starts with this same name.
            Name = "AfterCentralInventoryUpdatedActivity";
        }

        #endregion


        /// <summary>
        /// Produces some events of QUANEBEX WS.
        /// </summary>
        [LogAspect]
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Check for bound
            Guard.Check.PropertyNotEmptyGuid(ErtsInventoryId, this.GetMemberName(activity => activity.ErtsInventoryId));

            Logger.Debug(x => x.Message("About to invoked QuanebexService to publish quanebexInventoryStatus1Set event for QUANEBEX Inventory with ID [{0}] can update the central inventory", ErtsInventoryId));

            // The factory is obtained from the services available to the execution context.
            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
            var serviceClient = serviceClientFactory.GetServiceClient<IQuanebexServiceClient>();

            var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            // The raw Guid is turned into an identifier typed for IQuanebexInventory before being
            // sent to the service.
            serviceClient.AfterCentralInventoryUpdated(domainEntitiesProvider.MakeEntityIdentifier<IQuanebexInventory>(ErtsInventoryId));

            Logger.Debug(x => x.Message("QuanebexService invoked to publish quanebexInventoryStatus1Set event for QUANEBEX Inventory with ID [{0}] can update the central inventory", ErtsInventoryId));

            // Closed is returned synchronously, so the workflow moves on as soon as the call
            // returns; an exception from the call propagates instead.
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Validates if <c>ErtsInventoryId</c> is bound or not null
        /// </summary>
        [LogAspect]
        private static void CheckErtsInventoryId(AfterCentralInventoryUpdatedActivity activity, ValidationErrorCollection errors)
        {
            // The error is added whenever the property carries no binding.
            if (activity.GetBinding(ErtsInventoryIdProperty) == null)
            {
                string name = activity.GetMemberName(x => x.ErtsInventoryId);
                // Passing false marks this as an error rather than a warning, and passing the
                // property name links it to that property.
                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001, false, name);
                errors.Add(error);
            }
        }
    }
}
