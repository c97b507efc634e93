/*
 * Records the error responses from a parsed inbound EDI message against a declaration, as one step
 * of a workflow. The workflow binds the message, the gateway name and the declaration id through
 * dependency properties. Execute checks the gateway name and declaration id first. It then takes
 * services from the execution context and has a translator fill an empty response object. Finally
 * it sends the collected errors and the response time to the declaration service client.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Translators;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using Microsoft.Practices.Unity;
using System.Workflow.ComponentModel;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages
{
    public class ExecuteProcessUkctrlResponseToErrorMessageActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registering these as dependency properties lets the workflow bind their values; the
        /// getters below cast whatever value is stored.
        /// </summary>
        public static readonly DependencyProperty MessageToProcessProperty =
            DependencyProperty.Register(Utilities.GetMemberName<ExecuteProcessUkctrlResponseToErrorMessageActivity>(x => x.MessageToProcess), typeof (IEdiMessage),
                                        typeof (ExecuteProcessUkctrlResponseToErrorMessageActivity));

        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(Utilities.GetMemberName<ExecuteProcessUkctrlResponseToErrorMessageActivity>(x => x.GatewayName), typeof (string),
                                        typeof (ExecuteProcessUkctrlResponseToErrorMessageActivity));

        public static readonly DependencyProperty DeclarationIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<ExecuteProcessUkctrlResponseToErrorMessageActivity>(x => x.DeclarationId), typeof (Guid),
                                        typeof (ExecuteProcessUkctrlResponseToErrorMessageActivity));

        public IEdiMessage MessageToProcess
        {
            get { return (IEdiMessage) GetValue(MessageToProcessProperty); }
            set { SetValue(MessageToProcessProperty, value); }
        }

        public string GatewayName
        {
            get { return (string) GetValue(GatewayNameProperty); }
            set { SetValue(GatewayNameProperty, value); }
        }

        public Guid DeclarationId
        {
            get { return (Guid) GetValue(DeclarationIdProperty); }
            set { SetValue(DeclarationIdProperty, value); }
        }

        /// <summary>
        /// Every instance gets this same default Name.
        /// </summary>
        public ExecuteProcessUkctrlResponseToErrorMessageActivity()
        {
            Name = "ExecuteProcessUkctrlResponseToErrorMessageActivity";
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Both checks run before the try block, so a failure here is not logged by the catch
            // below.
            Check.PropertyNotNullString(GatewayName, this.GetMemberName(x => x.GatewayName));
            Check.PropertyNotEmptyGuid(DeclarationId, this.GetMemberName(x => x.DeclarationId));

            

            try
            {
                Logger.Debug(x => x.Message("Retrieving DomainEntitiesProvider from execution context"));
                var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();

                // The raw Guid is wrapped as an identifier for a declaration entity, which is the
                // form AddErrorResponses takes.
                var declarationId = domainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(DeclarationId);
                var sadResponse = domainEntitiesProvider.CreateSequoiaEntity<IGbSadResponse>();
                // The list starts empty so the translator has a collection to fill; if the message
                // yields no errors, an empty list is sent.
                sadResponse.SadErrorResponses = new List<IGbSadErrorResponse>();

                Logger.Debug(x => x.Message("Calling message translator to translate which populates saderrorresponses"));
                var ukCtrlMessageFacadeFactory = new EdiMessages.Translators.MessageFacadeFactory();
                // The factory chooses the translator from the message itself, so different message
                // types can be handled by different translators.
                var translator = ukCtrlMessageFacadeFactory.Get(MessageToProcess);
                translator.Translate(GatewayName, sadResponse);

                Logger.Debug(x => x.Message("Retrieving ServiceClientFactory from execution context"));
                var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
                Logger.Debug(x => x.Message("Using ServiceClientFactory to retrieve DeclarationServiceClient"));
                var declarationServiceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
                // ResponseTime is read only after Translate has run, so it holds whatever value
                // translation left on the response.
                declarationServiceClient.AddErrorResponses(declarationId, sadResponse.ResponseTime,
                                                           sadResponse.SadErrorResponses);
            }
            catch (Exception ex)
            {
                // The failure is logged with its exception before it is passed on.
                Logger.Debug(
                    x => x.Message("An unexpected error occured whilst trying to ExecuteProcessUkctrlResponseToErrorMessageActivity").Exception(ex));

                // A bare throw keeps the original stack trace and lets the fault reach the
                // workflow runtime instead of closing normally.
                throw;
            }
            

            // All the work finishes within this call, so the activity reports Closed at once.
            return ActivityExecutionStatus.Closed;
        }
    }
}
